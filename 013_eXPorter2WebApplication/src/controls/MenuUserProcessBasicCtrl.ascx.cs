/*
 * Renders two menu links for a user's process area. Each click asks a target page class for its
 * redirect address and sends the browser there through HistoryManager. Any exception raised on the
 * way is shown to the user as an error alert.
 */
namespace eXPorter2WebApplication.controls
{
    using eXPorter2Common;
    using System;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using eXPorter2Worker;
    using System.Web.UI;
    using System.ServiceModel;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2Configuration;

    public class MenuUserProcessBasicCtrl : eXPorter2Control
    {
        protected LinkButton LinkLPs;
        protected LinkButton LinkOutputs;

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinkLPs_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(LPList.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                // The sender is the clicked LinkButton, so the alert is attached to that link.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void LinkOutputs_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(FileManagementUserProcess.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        #endregion
    }
}
