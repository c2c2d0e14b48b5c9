/*
 * Page shell around SecurityStep1ScorecardCtrl: the page and menu titles come from the embedded
 * control, and GetRedirectAddress builds the page URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
	public class SecurityStep1Scorecard : eXPorter2Page<SecurityStep1ScorecardParams>
	{
		protected SecurityStep1ScorecardCtrl SecurityStep1Scorecard1;

		protected void Page_Load(object sender, EventArgs e)
		{
			SetTitle(SecurityStep1Scorecard1.GetPageTitle());
		}

		public static string GetRedirectAddress()
		{
			return "~/admin/SecurityStep1Scorecard.aspx";
		}
		public static string GetRedirectAddress(SecurityStep1ScorecardParams pars)
		{
			// The output of Print is appended directly after the path, with no separator added
			// here.
			return GetRedirectAddress() + pars.Print();
		}

		public override string GetMenuTitle()
		{
			return SecurityStep1Scorecard1.GetMenuTitle();
		}
	}
}
