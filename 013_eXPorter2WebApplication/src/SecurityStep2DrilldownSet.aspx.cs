/*
 * Page hosting SecurityStep2DrilldownSetCtrl and taking its page and menu titles from that
 * control.
 */
using System;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Common;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2DrilldownSet : eXPorter2Page<SecurityStep2DrilldownSetParams>
    {
        protected SecurityStep2DrilldownSetCtrl SecurityStep2DrilldownSet1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep2DrilldownSet1.GetPageTitle());
        }

        /// <summary>
        /// Takes the step-one parameter type, so this page's own SecurityStep2DrilldownSetParams,
        /// which derive from it, can be passed too.
        /// </summary>
        public static string GetRedirectAddress(SecurityStep1DrilldownSetParams pars)
        {
            return "~/admin/SecurityStep2DrilldownSet.aspx" + pars.Print();
        }
        
        public override string GetMenuTitle()
        {
            return SecurityStep2DrilldownSet1.GetMenuTitle();
        }
   }
}
