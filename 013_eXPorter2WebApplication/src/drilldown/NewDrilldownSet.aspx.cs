/*
 * On the first request, creates a fresh drilldown-set edit state and stores it for the current
 * user under a new index. It then redirects straight to the set-items page with that index;
 * postbacks do nothing.
 */
using System;
using System.Data.Sql;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
	public class NewDrilldownSet : DrilldownDesignerFrm
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				int newDDSetID = MyInit();
				Response.Redirect(DrilldownSetItems.GetRedirectAddress(newDDSetID));
			}
		}

		public static string GetRedirectAddress()
		{
			return "~/drilldown/NewDrilldownSet.aspx";
		}
		
		private int MyInit()
		{
			DrilldownSetEditState ddSetEditState = DrilldownSetEditState.CreateNew();
			// Set returns the index under which the state is stored, and that index is passed to
			// the next page.
			int iState = DrilldownSetEditStateProvider.userInstance.Set(ddSetEditState);
			return iState;
		}
	}
}
