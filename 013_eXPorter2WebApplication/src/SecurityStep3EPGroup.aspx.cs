/*
 * Hosts the step-three EP group control and reports that control's page title and menu title as
 * its own. The page address is the page path followed by the printed step-one EP parameters.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityStep3EPGroup : eXPorter2Page<SecurityStep3EPGroupParams>
    {
		protected SecurityStep3EPGroupCtrl SecurityStep3EPGroup1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep3EPGroup1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1EPParams pars)
        {
            return "~/admin/SecurityStep3EPGroup.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep3EPGroup1.GetMenuTitle();
        }
    }
}
