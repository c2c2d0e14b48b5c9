using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SecurityLPUser : eXPorter2Page<SecurityLPUserParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityLPUser1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep2LPParams pars, string userName)
        {
            return "~/admin/SecurityLPUser.aspx" + pars.Print(String.Format("userName={0}", Utils.UrlEncode(userName)));
        }

        public override string GetMenuTitle()
        {
            return SecurityLPUser1.GetMenuTitle();
        }
    }

    public class SecurityLPUserParams : SecurityStep2LPParams
    {
        public string userName;

        /// <summary>
        /// A missing or whitespace-only userName makes the page parameters invalid.
        /// </summary>
        public override bool Gather()
        {
            string userName = WebUtils.Request("userName");
            if (userName == null || userName.Trim().Length == 0)
            {
                return false;
            }
            this.userName = userName;
            return base.Gather();
        }
    }
}
