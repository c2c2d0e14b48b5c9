/*
 * JSON endpoint that stores the current user's chart theme choice for a drilldown (id) or else for
 * a drilldown set (idSet). It then writes the matching theme script file as the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo;
using System.Web.Configuration;
using eXPorter2Logic.drilldown;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonTheme : DrilldownUserFrm
    {
	protected void Page_Load(object sender, EventArgs e)
	{
	    Response.ContentType = "text/json";

	    //---------------------- INPUT --------------------------//
	    int idTheme = Int32.Parse(Request["idTheme"]);

	    //---------------------- SAVE THEME --------------------------//
	    string str_idDrilldown = Request["id"];
	    // id takes priority over idSet; when neither is given nothing is saved, but the theme file
	    // is still returned.
	    if (!String.IsNullOrEmpty(str_idDrilldown))
	    {
		int idDrilldown = Int32.Parse(str_idDrilldown);
		DrilldownCustUtil.SaveCustDrilldownTheme(idDrilldown, Current.user.UserName, Current.UserIsDrilldown(), idTheme);
	    }
	    else
	    {
		string str_idSet = Request["idSet"];
		if (!String.IsNullOrEmpty(str_idSet))
		{
		    int idSet = Int32.Parse(str_idSet);
		    DrilldownCustUtil.SaveCustDrilldownSetTheme(idSet, Current.user.UserName, Current.UserIsDrilldown(), idTheme);
		}
	    }
	    
	    //---------------------- RETURN THEME CONFIGURATION --------------------------//
	    string themeFilename = null;
	    if (idTheme == 1)
		themeFilename = "highchartsTheme_grid.js";
	    else if (idTheme == 2)
		themeFilename = "highchartsTheme_gray.js";
	    else if (idTheme == 3)
		themeFilename = "highchartsTheme_darkBlue.js";
	    else if (idTheme == 4)
		themeFilename = "highchartsTheme_darkGreen.js";

	    // Theme ids other than 1 to 4 map to no file, so the response body stays empty.
	    if (themeFilename != null)
		Response.WriteFile("~/scripts/" + themeFilename);
	}

    }
}
