/*
 * Shows the outcome of an LP import, run alone or nested in a dashboard import. It reads the
 * settings left in the session under the index and type given by the hosting ImportLPResult page.
 * If any selected LP failed, only failures are listed, with a Back button; otherwise every
 * selected LP is listed with Done, and the import state is cleared. When the LP import carried EP
 * settings, missing-object warnings from their dictionary part are shown under the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using eXPorter2Utils;
using eXPorter2Common.exportImport;
using eXPorter2Common;
using System.Text;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public class ImportLPResultCtrl : eControl
    {
        protected Label LabelTitle;
        protected Label LabelSuccess;
        protected Label LabelFailed;
        protected GridView GridViewLPs;
        protected HtmlTableRow TrLabelWarning1;
        protected Label LabelWarning;
        protected HtmlTableRow TrLabelWarning2;
        protected Button ButtonBack;
        protected Button ButtonDone;

        /// <summary>
        /// Without parameters the wizard ends through GoDone; binding and setting the title happen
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
        /// Depends on the control being placed on an ImportLPResult page, whose parameters give the
        /// import type and the session index.
        /// </summary>
        private ImportParams Parameters
        {
            get
            {
                return (Page as ImportLPResult).Parameters;
            }
        }

        /// <summary>
        /// Only LP and dashboard imports have a title key. For other types the key stays empty, and
        /// the label changes only if a resource comes back.
        /// </summary>
        private void SetTitle()
        {
            string resourceKey = string.Empty;
            object resourceObj = null;

            if (Parameters.importType == EImportType.LP)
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
        /// Any import type other than LP or dashboard goes to the main panel, and missing settings
        /// end the wizard.
        /// </summary>
        private void MyDataBind()
        {
            LPImportSettings lpImportSettings = null;
            if (Parameters.importType == EImportType.LP)
            {
                lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
            }
            else if (Parameters.importType == EImportType.DASH)
            {
                DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                // A dashboard import keeps its LP results nested inside it. When the dashboard
                // settings are no longer in session, lpImportSettings stays null.
                if (dashImportSettings != null)
                {
                    lpImportSettings = dashImportSettings.lpImportSettings;
                }
            }
            else
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                return;
            }

            if (lpImportSettings != null)
            {
                bool showFailedOnly = false;
                // The first failed LP switches the view to failures only, so the loop stops there.
                foreach (LPImportItem lpItem in lpImportSettings.GetSelectedItems())
                {
                    if (lpItem.error != null)
                    {
                        showFailedOnly = true;
                        break;
                    }
                }

                MyDataBind(lpImportSettings, showFailedOnly);
            }
            else
            {
                GoDone();
            }
        }

        /// <summary>
        /// Builds display rows from the selected LPs using ImportManager global resource strings;
        /// when showing failures only, successful LPs are left out.
        /// </summary>
        private void MyDataBind(LPImportSettings lpImportSettings, bool showFailedOnly)
        {
            string strCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            string strReplace = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
            string strUseExisting = ResourceHelper.GetGlobalResourceString("ImportManager", "UseExisting");
            string strSuccess = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            string strFailure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

            DataTable dtGridView = new DataTable();
            dtGridView.Columns.Add("OldLPName");
            dtGridView.Columns.Add("NewLPName");
            dtGridView.Columns.Add("Action");
            dtGridView.Columns.Add("Result");
            dtGridView.Columns.Add("ResultBool", typeof(bool));

            foreach (LPImportItem lpItem in lpImportSettings.GetSelectedItems())
            {
                if (!showFailedOnly || lpItem.error != null)
                {
                    DataRow row = dtGridView.NewRow();
                    row["OldLPName"] = lpItem.xlpLPImport.lpName;
                    row["NewLPName"] = lpItem.newLPName;

                    // REPLACE and CREATE get their own labels; any other action is shown as use
                    // existing.
                    row["Action"] = lpItem.action.Value == ELPImportAction.REPLACE ? strReplace
                        : lpItem.action.Value == ELPImportAction.CREATE ? strCreate : strUseExisting;

                    // The failure resource is used as a format string with the error message as
                    // its argument, while ResultBool keeps the plain success flag.
                    row["Result"] = lpItem.error == null ? strSuccess : String.Format(strFailure, lpItem.error.Msg);
                    row["ResultBool"] = lpItem.error == null;

                    dtGridView.Rows.Add(row);
                }
            }

            GridViewLPs.DataSource = dtGridView;
            GridViewLPs.DataBind();

            ButtonBack.Visible = showFailedOnly;
            ButtonDone.Visible = !showFailedOnly;

            LabelSuccess.Visible = !showFailedOnly;
            LabelFailed.Visible = showFailedOnly;

            // Warnings come from the EP settings nested in the LP import. When there are none,
            // this step is skipped and the warning rows keep their initial visibility.
            if (lpImportSettings.epImportSettings != null)
            {
                DisplayWarning(lpImportSettings.epImportSettings.dictImportSettings);
            }

            if (!showFailedOnly)
            {
                // Import state is cleared only when all LPs succeeded, so after a failure the
                // session still holds it.
                Importing.Clear();
            }
        }

        /// <summary>
        /// Gathers missing-object messages from dictionary items that did not fail. CRLF line
        /// breaks become &lt;br /&gt; for the label, and both warning rows are hidden when there is
        /// nothing to show.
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

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (Page as ImportLPResult).GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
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

        /// <summary>
        /// Treats the step as cancelled in the history and returns the user to the main panel.
        /// </summary>
        private void GoDone()
        {
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        /// <summary>
        /// Title read from this control's local resources, for use by the hosting page.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
