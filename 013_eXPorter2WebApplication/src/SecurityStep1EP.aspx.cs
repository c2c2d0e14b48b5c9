/*
 * Code-behind for the first security step page: it titles the page from its embedded control and
 * offers two redirect URLs, a bare one and one that carries a parameter set.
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
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
	public partial class SecurityStep1EP : eXPorter2Page<SecurityStep1EPParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(SecurityStep1EP1.GetPageTitle());
		}

		public static string GetRedirectAddress()
		{
			return "~/admin/SecurityStep1EP.aspx";
		}

		/// <summary>
		/// Appends whatever pars.Print returns directly to the path; no separator is added here.
		/// </summary>
		public static string GetRedirectAddress(SecurityStep1EPParams pars)
		{
			return "~/admin/SecurityStep1EP.aspx" + pars.Print ();
		}

		public override string GetMenuTitle()
		{
			return SecurityStep1EP1.GetMenuTitle();
		}
	}
}
