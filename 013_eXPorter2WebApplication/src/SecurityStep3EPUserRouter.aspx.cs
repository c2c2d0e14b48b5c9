/*
 * Hosts the step-three EP user control and takes its page title and menu title from it. Both
 * redirect helpers build the address from the printed step-two parameters, and the second also
 * names a user.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class SecurityStep3EPUser : eXPorter2Page<SecurityStep3EPUserParams>
    {
		protected SecurityStep3EPUserCtrl SecurityStep3EPUser1; 
		
		protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep3EPUser1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep2EPParams pars)
        {
            return "~/admin/SecurityStep3EPUser.aspx" + pars.Print();
        }

        public static string GetRedirectAddress(SecurityStep2EPParams pars, string username)
        {
            // The user name is URL-encoded and appended with '&', so a name holding spaces or
            // ampersands stays a single query value.
            return "~/admin/SecurityStep3EPUser.aspx" + pars.Print() + string.Format("&userName={0}", Utils.UrlEncode(username));
        }

        public override string GetMenuTitle()
        {
            return SecurityStep3EPUser1.GetMenuTitle();
        }

      
    }
}
