/*
 * Admin page that hosts the SecurityStep1DrilldownSet1 control and takes both its page title and
 * its menu title from that control. The GetRedirectAddress overloads build the page's
 * application-relative address; one of them appends the parameter object's Print output.
 */
using System;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1DrilldownSet : eXPorter2Page<SecurityStep1DrilldownSetParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep1DrilldownSet1.GetPageTitle());
        }

        /// <summary>
        /// Marked new because it hides a static member of the same name in the base page. It
        /// returns the address without any parameters.
        /// </summary>
        public static new string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1DrilldownSet.aspx";
        }

        public static string GetRedirectAddress(SecurityStep1DrilldownSetParams pars)
        {
            return ("~/admin/SecurityStep1DrilldownSet.aspx" + pars.Print());
        }
        public override String GetMenuTitle()
        {
            return SecurityStep1DrilldownSet1.GetMenuTitle();
        }
    }
}
