/*
 * Code-behind for the license page: it titles the page and supplies the menu title from its
 * embedded control, and returns a fixed redirect URL that carries no query values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class License : eXPorter2Page<LicenseParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(License1.GetPageTitle());
		}

		public static string GetRedirectAddress()
		{
			return "~/admin/License.aspx";
		}
		public override string GetMenuTitle()
		{
			return License1.GetMenuTitle();
		}
	}
}
