/*
 * An icon toolbar whose links call back into the host page. The host assigns the delegates. Each
 * click handler calls its delegate if one is set and turns any exception into an error alert on
 * the clicked link. The MyDataBind_ methods disable links on the server according to the report
 * state. OnPreRender then re-enables every disabled link and emits script that disables it in the
 * browser instead. For this reason the MyDataBind_ calls must happen before pre-render, or they
 * have no effect.
 */
using eXPorter2Common;
using eXPorter2Controls;
using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.controls
{
    public class EPDesignerIconMenu : eControl
    {
        /// <summary>
        /// A parameterless callback that the host supplies for one toolbar action.
        /// </summary>
        public delegate void IconMenuLinkDelegate();

        /// <summary>
        /// Each delegate is optional. If it is left null, its link does nothing when clicked.
        /// </summary>
        public IconMenuLinkDelegate linkNewDelegate;
        public IconMenuLinkDelegate linkOpenDelegate;
        public IconMenuLinkDelegate linkSaveDelegate;
        public IconMenuLinkDelegate linkPropertiesDelegate;
        public IconMenuLinkDelegate linkPreviewDelegate;
        public IconMenuLinkDelegate linkRunDelegate;
        public IconMenuLinkDelegate linkAddTableDelegate;
        public IconMenuLinkDelegate linkDesignLPDelegate;

        protected HtmlTable TopToolBar;
        protected LinkButton lnkIconNew;
        protected Image imgIconNew;
        protected LinkButton lnkIconOpen;
        protected Image imgIconOpen;
        protected LinkButton lnkIconSave;
        protected Image imgIconSave;
        protected LinkButton lnkIconProperties;
        protected Image imgIconProperties;
        protected LinkButton lnkIconPreview;
        protected Image imgIconPreview;
        protected LinkButton lnkIconRun;
        protected Image imgIconRun;
        protected LinkButton lnkIconAddTable;
        protected Image imgIconAddTable;
        protected LinkButton lnkIconDesignLP;
        protected Image imgIconDesignLP;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only sets Enabled to false. OnPreRender later turns this into a disable in the browser.
        /// </summary>
        private void DisableLink(WebControl linkButton)
        {
            linkButton.Enabled = false;
        }

        /// <summary>
        /// With no report items, the menu behaves as if no columns were selected: Save, Properties,
        /// Preview and Run are disabled.
        /// </summary>
        public void MyDataBind_NoReportItems()
        {
            OnNoColumnsSelected();
        }

        /// <summary>
        /// Disables links only when no columns are selected and otherwise changes nothing.
        /// MyDataBind_MultipleReportItems applies the same rule.
        /// </summary>
        public void MyDataBind_OneReportItem(bool hasSomeSelectedColumns)
        {
            if (!hasSomeSelectedColumns)
            {
                OnNoColumnsSelected();
            }
        }

        public void MyDataBind_MultipleReportItems(bool hasSomeSelectedColumns)
        {
            if (!hasSomeSelectedColumns)
            {
                OnNoColumnsSelected();
            }
        }
        /// <summary>
        /// Disables every link except lnkIconDesignLP, which no MyDataBind_ method ever disables.
        /// </summary>
        public void MyDataBind_NoDictionary()
        {
            DisableLink(lnkIconNew);
            DisableLink(lnkIconOpen);
            DisableLink(lnkIconSave);
            DisableLink(lnkIconProperties);
            DisableLink(lnkIconPreview);
            DisableLink(lnkIconRun);
            DisableLink(lnkIconAddTable);
        }

        /// <summary>
        /// New, Open, Add Table and Design LP stay enabled here.
        /// </summary>
        private void OnNoColumnsSelected()
        {
            DisableLink(lnkIconSave);
            DisableLink(lnkIconProperties);
            DisableLink(lnkIconPreview);
            DisableLink(lnkIconRun);
        }

        #region Links delegates

        protected void lnkIconNew_Click(object sender, EventArgs e)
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
                // sender is the clicked LinkButton, so the alert is tied to that control. Every
                // handler below uses the same pattern.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconOpen_Click(object sender, EventArgs e)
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
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconSave_Click(object sender, EventArgs e)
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
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconProperties_Click(object sender, EventArgs e)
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
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkPreviewDelegate != null)
                {
                    linkPreviewDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconRun_Click(object sender, EventArgs e)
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
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconAddTable_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkAddTableDelegate != null)
                {
                    linkAddTableDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void lnkIconDesignLP_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkDesignLPDelegate != null)
                {
                    linkDesignLPDelegate();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        #endregion

        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder jsScript = new StringBuilder();
            // Publishes the client IDs of Save, Properties, Preview and Run, which are the four
            // links OnNoColumnsSelected can disable.
            jsScript.Append("exp_epDesignerMenu.IconLinkSave_Id = '" + lnkIconSave.ClientID + "';\r\n");
            jsScript.Append("exp_epDesignerMenu.IconLinkProperties_Id = '" + lnkIconProperties.ClientID + "';\r\n");
            jsScript.Append("exp_epDesignerMenu.IconLinkPreview_Id = '" + lnkIconPreview.ClientID + "';\r\n");
            jsScript.Append("exp_epDesignerMenu.IconLinkExport_Id = '" + lnkIconRun.ClientID + "';\r\n");

            // Covers all eight links, so any link disabled on the server is handled below.
            WebControl[] links = new WebControl[] { lnkIconNew, lnkIconOpen, lnkIconDesignLP, lnkIconSave, lnkIconProperties, lnkIconAddTable, lnkIconPreview, lnkIconRun };
            foreach (var item in links)
            {
                if (!item.Enabled)
                {
                    // A LinkButton rendered with Enabled false has no postback href. The link is
                    // therefore rendered enabled, and the DisableControl call disables it in the
                    // browser instead.
                    item.Enabled = true;
                    jsScript.Append("exp_epDesignerMenu.DisableControl('" + item.ClientID + "');\r\n");
                }
            }

            // Registration uses a fixed type and key, and a second registration with the same pair
            // on one page is ignored.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_IconMenuStartValues", jsScript.ToString(), true);
            base.OnPreRender(e);
        }
    }
}
