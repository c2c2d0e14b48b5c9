/*
 * User control around the file manager, with a back button. On the first load, basic users get a
 * read-only file manager, and the back button is hidden unless the back parameter is a local
 * address. A click runs the history cancel step, checks the address again and then redirects to
 * it. Any error is shown as an alert. The parameters come from the hosting
 * FileManagementUserProcess page, so the control works only inside that page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;

namespace eXPorter2WebApplication {
    public class FileManagementUserProcessCtrl : eControl {

        protected Label Label1;
        protected eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
        protected Button ButtonBack;

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                if (Current.user.IsBasic) {
                    FileManagerControl1.readOnly = true;
                }
                if (!IsLocalAddress(Parameters.back)) {
                    ButtonBack.Visible = false;
                }
            }
        }

        /// <summary>
        /// Casts the hosting page, so an exception follows if the control is placed on any other
        /// page type.
        /// </summary>
        private FileManagementUserProcessParams Parameters {
            get { return ((FileManagementUserProcess) Page).Parameters; }
        }

        private bool IsLocalAddress(string url) {
            if (string.IsNullOrEmpty(url)) {
                return false;
            }
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri)) {
                return false;
            }
            if (uri.IsAbsoluteUri) {
                return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            // Rejects leading "//", "/\" and "\" because a browser can read these as addresses on
            // another host.
            return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\");
        }

        protected void ButtonBack_Click(object sender, EventArgs e) {
            try {
                HistoryManager.OnCancelButtonClick();
                // Checked again on click because the back value is read from the request again on
                // each postback, not kept from the first load.
                if (IsLocalAddress(Parameters.back)) {
                    Response.Redirect(Parameters.back, true);
                }
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control) sender);
            }
        }

        public string GetMenuTitle() {
            string menuTitle = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null) {
                menuTitle = o.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }

    }

}
