/*
 * Code-behind for the DSN login page: it titles the page and supplies the menu title from its
 * embedded control, and builds the URL that other steps redirect to, carrying the DSN and driver
 * context forward.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Principal;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
	public partial class DSNLogin : eXPorter2Page<DSNLoginParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(DSNLogin1.GetPageTitle());
		}

		public static string GetRedirectAddress(SelectDSNParams dsnParams, string driverName)
		{
			// For createDict only dsnName, dsnDriver and driverName are passed; cmd and dictName
			// are left out of the URL.
			if(dsnParams.cmd == ECmd.createDict)
				return Utils.BuildUrl("~/admin/DSNLogin.aspx?dsnName={0}&dsnDriver={1}&driverName={2}", dsnParams.dsnName, dsnParams.dsnDriver, driverName);

			// Any cmd other than update is written as based.
			string strCmd = (dsnParams.cmd == ECmd.update) ? "update" : "based";
			return Utils.BuildUrl("~/admin/DSNLogin.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}", strCmd, dsnParams.dictName, dsnParams.dsnName, dsnParams.dsnDriver, driverName);
		}
		public override string GetMenuTitle()
		{
			return DSNLogin1.GetMenuTitle();
		}
	}
}
