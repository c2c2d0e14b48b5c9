/*
 * A wait panel shown during export. It registers its embedded script, shows a localized
 * "exporting" text, and gives an abort link that runs script supplied by the caller. On the first
 * request it starts a one-second timer that calls exp_waitPanel.WaitPanelProgress with the client
 * ID of the dots span.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public class WaitPanelCtrl : eControl
    {
        protected HtmlAnchor linkAbort;
        protected Image Image2;
        protected Literal LiteralExporting;
        protected HtmlGenericControl spanDots;

        protected void Page_Load(object sender, EventArgs e)
        {
            Page.ClientScript.RegisterClientScriptResource(typeof(WaitPanelCtrl), "eXPorter2WebApplication.controls.WaitPanelCtrl.js");

            if (!IsPostBack)
            {
                LiteralExporting.Text = GetGlobalResourceObject("WebResources", "ExportingData") as string;
            }
        }

        public void MyDataBind(string jsOnAbort)
        {
            // The caller's script replaces any onclick set earlier.
            linkAbort.Attributes["onclick"] = jsOnAbort;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!IsPostBack)
            {
                // The client ID is placed in quotes inside the timer string; the interval is 1000
                // ms.
                string script = string.Format("setInterval(\"exp_waitPanel.WaitPanelProgress('{0}')\", 1000);", spanDots.ClientID);

                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startWaitPanel", script, true);
            }

            base.OnPreRender(e);
        }
    }
}
