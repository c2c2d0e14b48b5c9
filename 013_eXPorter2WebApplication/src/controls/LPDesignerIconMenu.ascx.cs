/*
 * Provides a seven-button toolbar whose actions are supplied by the hosting code through public
 * delegate fields. Each Click handler invokes its delegate if one is assigned and turns any
 * exception into a browser alert. The host disables buttons through MyDataBind or
 * MyDataBind_NoSteps, and ProtectScheduler can make the scheduler button show a message instead of
 * posting back. At pre-render, disabled buttons are re-enabled on the server and disabled again in
 * the browser by a startup script.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Logic;

namespace eXPorter2WebApplication.controls
{
    public partial class LPDesignerIconMenu : eXPorter2Controls.eControl
    {
        /// <summary>
        /// A delegate field left null makes its button do nothing on the server.
        /// </summary>
        public delegate void IconMenuLinkDelegate();
        public IconMenuLinkDelegate linkNewDelegate;
        public IconMenuLinkDelegate linkOpenDelegate;
        public IconMenuLinkDelegate linkSaveDelegate;
        public IconMenuLinkDelegate linkPropertiesDelegate;
        public IconMenuLinkDelegate linkRunDelegate;
        public IconMenuLinkDelegate linkSchedulerDelegate;
        public IconMenuLinkDelegate linkDesignerDelegate;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True makes the scheduler button alert the message, escaped for a JavaScript string, and
        /// return false so no postback happens. False removes the client handler.
        /// </summary>
        public void ProtectScheduler(bool value)
        {
            if (value)
            {
                ButtonLinkScheduler.OnClientClick = string.Format("javascript: alert('{0}'); return false;", eXPorter2Common.Common.EscapeValueForJavascript(MenuLPDesignerCtrl.protectSchedulerMsg));
            }
            else
            {
                ButtonLinkScheduler.OnClientClick = null;
            }
        }

        private void DisableLink(WebControl linkButton)
        {
            linkButton.Enabled = false;
        }

        /// <summary>
        /// Only the scheduler button depends on this: a null or empty DesignerParamsManager.lpName
        /// disables it.
        /// </summary>
        public void MyDataBind()
        {
            if (DesignerParamsManager.lpName == null || DesignerParamsManager.lpName.Length == 0)
            {
                DisableLink(ButtonLinkScheduler);
            }
        }

        /// <summary>
        /// Disables Save, Properties, Run and Scheduler, and leaves New, Open and Designer as they
        /// were.
        /// </summary>
        public void MyDataBind_NoSteps()
        {
            DisableLink(ButtonLinkSave);
            DisableLink(ButtonLinkProperties);
            DisableLink(ButtonLinkRun);
            DisableLink(ButtonLinkScheduler);
        }

        /// <summary>
        /// Every handler follows this pattern: invoke the delegate if assigned, and on any
        /// exception show MyError.Print's text in an alert attached to the clicked button.
        /// </summary>
        protected void ButtonLinkNew_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkNewDelegate != null)
                {
                    linkNewDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkOpen_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkOpenDelegate != null)
                {
                    linkOpenDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkSave_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkSaveDelegate != null)
                {
                    linkSaveDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkProperties_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkPropertiesDelegate != null)
                {
                    linkPropertiesDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkRun_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkRunDelegate != null)
                {
                    linkRunDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkScheduler_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkSchedulerDelegate != null)
                {
                    linkSchedulerDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonLinkDesigner_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                if (linkDesignerDelegate != null)
                {
                    linkDesignerDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Enabled is set back to true before view state is saved, so the disabled state does not
        /// carry into the next postback. The host must disable buttons again on each request, and
        /// the greyed-out look comes only from this script.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            WebControl[] buttons =
            {
                ButtonLinkNew,
                ButtonLinkOpen,
                ButtonLinkSave,
                ButtonLinkProperties,
                ButtonLinkRun,
                ButtonLinkScheduler,
                ButtonLinkDesigner
            };

            foreach (WebControl btn in buttons)
            {
                if (!btn.Enabled)
                {
                    btn.Enabled = true;
                    // The script sets the DOM disabled flag, replaces onclick with a function
                    // returning false, which also overrides ProtectScheduler's handler, and
                    // applies DisabledMenuItem through EXP_SetElementStyleClass, which the page
                    // must define.
                    sb.AppendLine("var exp_control = document.getElementById('" + btn.ClientID + "');");
                    sb.AppendLine("exp_control.disabled = true;");
                    sb.AppendLine("exp_control.onclick = new Function(\"return false;\");");
                    sb.AppendLine("EXP_SetElementStyleClass(exp_control, 'DisabledMenuItem', true);");
                }
            }

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_IconMenuStartValues", sb.ToString(), true);
            base.OnPreRender(e);
        }
    }
}
