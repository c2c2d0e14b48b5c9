/*
 * Shows the auto-update download page. On first load it reads the shared VersionCheckManager
 * result and either points the download link at its URL or hides the link. It also sets the Finish
 * button to navigate on the client to the login redirect address. Back posts to the server and
 * redirects to the main panel.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.autoUpdate;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class AutoUpdateDownload : eXPorter2Page<AutoUpdateDownloadParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("Auto update");
                MyDataBind();
            }
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/AutoUpdateDownload.aspx";
        }

        public override string GetMenuTitle()
        {
            return "Auto update";
        }

        /// <summary>
        /// Returns a URL only when a version check result exists, has no error message and allows a
        /// download; in every other case it returns null.
        /// </summary>
        private string GetDownloadUrl()
        {
            VersionCheckResult result = VersionCheckManager.result;
            if (result != null && result.errorMsg == null && result.canDownloadUpdate)
            {
                return result.downloadUrl;
            }
            return null;
        }

        private void MyDataBind()
        {
            string url = GetDownloadUrl();
            if (url != null)
            {
                lnkDownload.HRef = url;
            }
            else
            {
                // A null from GetDownloadUrl hides the anchor instead of setting its address.
                lnkDownload.Visible = false;
            }

            // The address is escaped for use inside the single-quoted JavaScript string, and
            // return false stops the button from posting back.
            btnFinish.OnClientClick = string.Format("javascript: window.location = '{0}'; return false;", Common.EscapeValueForJavascript(Login.GetRedirectAddressForJS()));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect(MainPanel.GetRedirectAddress());
        }
    }

    public class AutoUpdateDownloadParams : IGather
    {
        /// <summary>
        /// The page reads no query values, so gathering always succeeds.
        /// </summary>
        public bool Gather()
        {
            return true;
        }
    }
}
