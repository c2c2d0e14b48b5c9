/*
 * Hosts the LP security group control and takes both its page title and its menu title from that
 * control. The page address is the page path followed by the printed step-one parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;


namespace eXPorter2WebApplication
{
    public class SecurityLPGroup : eXPorter2Page<SecurityLPGroupParams>
    {
		protected SecurityLPGroupCtrl SecurityLPGroup1;

        protected void Page_Load(object sender, EventArgs e)
        {
			SetTitle(SecurityLPGroup1.GetPageTitle());
		}

        public static string GetRedirectAddress(SecurityStep1LPParams pars)
		{
            return "~/admin/SecurityLPGroup.aspx" + pars.Print();
		}

		public override string GetMenuTitle()
		{
			return SecurityLPGroup1.GetMenuTitle();
		}

    }
}
