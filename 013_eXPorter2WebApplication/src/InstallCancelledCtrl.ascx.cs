/*
 * Shows the page telling the user the installation was cancelled and offers a link to start it
 * again. The message is a localized format string filled with the application name and version on
 * every load. On the first load the install link points at the update step when the install state
 * is silent, and at step 0 otherwise. Focus goes to the close area in IE; in other browsers the
 * close area is hidden and the link gets focus.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class InstallCancelledCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            object res = GetLocalResourceObject("Cancelled");
            // If the Cancelled resource is missing, the label keeps the text from its markup.
            if (res != null)
            {
                LabelCancelled.Text = string.Format(
                    res.ToString(),
                    Common.GetAppName(),
                    Common.GetAppVersion()
                    );
            }

            if (!IsPostBack)
            {
                if (InstallManager.InstallState is CInstallState_InstallSilent)
                {
                    LinkInstall.NavigateUrl = InstallStepUpdate.GetRedirectAddress();
                }
                else
                {
                    LinkInstall.NavigateUrl = InstallStep0.GetRedirectAddress();
                }

                if(Request.Browser.IsBrowser("IE"))
                {
                    Page.SetFocus(DivClose);
                }
                else
                {
                    DivClose.Visible = false;
                    Page.SetFocus(LinkInstall);
                }                
            }
        }

        // I have to put it here, because from an InstallCancelledCtrl instance
        // I cannot know the real runtime-type, so I cannot cast it to the eXPorter2WebAppl.InstallCancelled...
        #region implementation of IControlMenu
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
