/*
 * Shows the outcome of an EP import, whether run alone or as part of an LP or dashboard import. It
 * uses the settings left in the session under the index and type from the hosting ImportEPResult
 * page. The EP settings are read directly for an EP import and from inside the LP or dashboard
 * settings otherwise. If any selected item failed, the grid lists only failures and offers Back;
 * otherwise it lists every selected item, offers Done and clears the import state. Warnings about
 * missing objects from the dictionary part of the import appear below the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Common.exportImport;
using eXPorter2Common;
using System.Text;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public partial class ImportEPResultCtrl : eControl
    {
        protected Label LabelTitle;
        protected Label LabelSuccess;
        protected Label LabelFailed;
        protected GridView GridViewEPs;
        protected HtmlTableRow TrLabelWarning1;
        protected Label LabelWarning;
        protected HtmlTableRow TrLabelWarning2;
        protected Button ButtonBack;
        protected Button ButtonDone;

        /// <summary>
        /// With no parameters the wizard ends through GoDone. Binding and setting the title run
        /// only on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                GoDone();
            }

            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }

        /// <summary>
        /// Reads the hosting page's parameters, so this control depends on being placed on an
        /// ImportEPResult page.
        /// </summary>
        private ImportParams Parameters
        {
            get
            {
                return (Page as ImportEPResult).Parameters;
            }
        }

        /// <summary>
        /// Picks a local resource key by import type; if the lookup returns null, the title label
        /// is left unchanged.
        /// </summary>
        private void SetTitle()
        {
            string resourceKey = string.Empty;
            object resourceObj = null;

            if (Parameters.importType == EImportType.EP)
            {
                resourceKey = "ImportEPsTitle";
            }
            else if (Parameters.importType == EImportType.LP)
            {
                resourceKey = "ImportLPsTitle";
            }
            else if (Parameters.importType == EImportType.DASH)
            {
                resourceKey = "ImportDashboardsTitle";
            }

            resourceObj = GetLocalResourceObject(resourceKey);
            if (resourceObj != null)
            {
                this.LabelTitle.Text = resourceObj.ToString();
            }
        }

        /// <summary>
        /// Finds the EP settings for the import type. Any other type goes back to the main panel,
        /// and missing settings end the wizard through GoDone.
        /// </summary>
        private void MyDataBind()
        {
            EPImportSettings epImportSettings = null;
            if (Parameters.importType == EImportType.EP)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
            }
            else if (Parameters.importType == EImportType.LP)
            {
                LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                // The LP and dashboard settings may be missing from the session.
                epImportSettings = lpImportSettings != null ? lpImportSettings.epImportSettings : null;
            }
            else if (Parameters.importType == EImportType.DASH)
            {
                DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                epImportSettings = dashImportSettings != null ? dashImportSettings.lpImportSettings.epImportSettings : null;
            }
            else
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                return;
            }

            if (epImportSettings != null)
            {
                bool showFailedOnly = false;
                // One failed item is enough to switch the whole view to failures only, so the loop
                // stops at the first one.
                foreach (EPImportItem epItem in epImportSettings.GetSelectedItems())
                {
                    if (epItem.error != null)
                    {
                        showFailedOnly = true;
                        break;
                    }
                }

                MyDataBind(epImportSettings, showFailedOnly);
            }
            else
            {
                GoDone();
            }
        }

        /// <summary>
        /// Fills a DataTable so the grid gets display strings: action names and result text from
        /// the ImportManager global resources, plus a boolean ResultBool column.
        /// </summary>
        private void MyDataBind(EPImportSettings epImportSettings, bool showFailedOnly)
        {
            string strCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            string strReplace = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
            string strUseExisting = ResourceHelper.GetGlobalResourceString("ImportManager", "UseExisting");
            string strSuccess = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            string strFailure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

            System.Data.DataTable dtGridView = new System.Data.DataTable();
            dtGridView.Columns.Add("OldEPName");
            dtGridView.Columns.Add("NewEPName");
            dtGridView.Columns.Add("Action");
            dtGridView.Columns.Add("Result");
            dtGridView.Columns.Add("ResultBool", typeof(bool));

            foreach (EPImportItem epItem in epImportSettings.GetSelectedItems())
            {
                if (!showFailedOnly || epItem.error != null)
                {
                    System.Data.DataRow row = dtGridView.NewRow();
                    row["OldEPName"] = epItem.xepEPImport.epName;
                    row["NewEPName"] = epItem.newEPName;
                    // replace and create map to their own labels; every other action is shown as
                    // use existing.
                    row["Action"] = epItem.action.Value == EReportItemImportAction.replace ? strReplace
                        : epItem.action.Value == EReportItemImportAction.create ? strCreate : strUseExisting;
                    // The failure resource is used as a format string, with the item's error
                    // message as its argument.
                    row["Result"] = epItem.error == null ? strSuccess : String.Format(strFailure, epItem.error.Msg);
                    row["ResultBool"] = epItem.error == null;
                    dtGridView.Rows.Add(row);
                }
            }

            GridViewEPs.DataSource = dtGridView;
            GridViewEPs.DataBind();

            // Back is offered only when something failed, and Done only when nothing did.
            ButtonBack.Visible = showFailedOnly;
            ButtonDone.Visible = !showFailedOnly;

            LabelSuccess.Visible = !showFailedOnly;
            LabelFailed.Visible = showFailedOnly;

            DisplayWarning(epImportSettings.dictImportSettings);

            // The import state is cleared only after a fully successful run, so after a failure
            // the settings remain in the session.
            if (!showFailedOnly)
            {
                Importing.Clear();
            }
        }

        /// <summary>
        /// Collects missing-object messages from every dictionary item, skipping items that failed.
        /// CRLF line breaks become &lt;br /&gt; tags for the label, and both warning rows are
        /// hidden when nothing was collected.
        /// </summary>
        private void DisplayWarning(DictImportSettings dictImportSettings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DictImportItem item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all))
            {
                if (item.ErrorMsg == null)
                {
                    string msg = item.dictImportResult.GetMissingObjectsMessage(false);
                    if (msg != null)
                    {
                        sb.AppendLine(msg);
                    }
                }
            }

            if (sb.Length > 0)
            {
                TrLabelWarning1.Visible = true;
                TrLabelWarning2.Visible = true;
                LabelWarning.Text = sb.Replace("\r\n", "<br />").ToString();
            }
            else
            {
                TrLabelWarning1.Visible = false;
                TrLabelWarning2.Visible = false;
            }
        }

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                GoDone();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (Page as ImportEPResult).GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Ends the wizard: the history step is treated as a cancel, and the user goes to the main
        /// panel.
        /// </summary>
        private void GoDone()
        {
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        /// <summary>
        /// Used by the hosting page for its title, read from this control's local resources.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
