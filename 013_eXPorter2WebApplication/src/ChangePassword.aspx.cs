/*
 * Hosts the password-change control and titles the page with the application name followed by the
 * control's page title, leaving the title unchanged when the control supplies none.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication 
{
    public class ChangePassword : eXPorter2Controls.ePage
    {
        protected controls.Header Header1;
        protected ChangePasswordCtrl ChangePassword1;

        protected void Page_Load(object sender, EventArgs e)
        {
            object title = this.ChangePassword1.GetPageTitle();
            if (title != null)
            {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + title.ToString();
            }
        }

        /// <summary>
        /// URL-encodes the return address into the back query value, so characters such as &amp; or
        /// ? in it survive the round trip.
        /// </summary>
        public static string GetRedirectAddress(string back)
        {
            return string.Format("~/ChangePassword.aspx?back={0}",
                                eXPorter2Utils.Utils.UrlEncode(back));
        }
    }
}
