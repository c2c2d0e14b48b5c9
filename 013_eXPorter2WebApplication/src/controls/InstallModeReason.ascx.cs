/*
 * Shows why the application is in install mode and, when the hosting page allows it, offers a link
 * that restarts the application. The reason text is set only on the first request. The
 * AllowRestart setter shows or hides the link and its separator together.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataSets;
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Common;



using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public partial class InstallModeReason : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LabelReason.Text = InstallManager.InstallState.Print();
            }
        }

        public bool AllowRestart
        {
            set
            {
                LabelSeparator.Visible = value;
                LinkRestart.Visible = value;
            }
        }

        /// <summary>
        /// Restarts through InstallManager and then redirects to the login address; an exception
        /// from the restart is shown as an alert.
        /// </summary>
        protected void LinkRestart_Click(object sender, EventArgs e)
        {
            try
            {
                InstallManager.RestartApplication();
                Response.Redirect(Login.GetRedirectAddress());
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
    }
}
