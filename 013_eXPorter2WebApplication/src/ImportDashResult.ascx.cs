/*
 * Shows the outcome of a dashboard import held in the session under the page's index. If any
 * selected dashboard failed, only the failed rows are listed, with a Back button. Otherwise every
 * selected row is listed with Done, and the import state is cleared. Missing-object warnings from
 * the nested dictionary import settings appear below the grid. When no settings are stored, the
 * user goes straight to the main panel.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ImportDashResultCtrl : eXPorter2Controls.eControl
    {
        #region Private

        /// <summary>
        /// Reads the parameters of the hosting page, so this control works only on an
        /// ImportDashResult page; any other host fails the cast.
        /// </summary>
        private ImportParams Parameters
        {
            get
            {
                return ((ImportDashResult)Page).Parameters;
            }
        }

        private void SetTitle()
        {
            object title = GetLocalResourceObject("Title");
            if (title != null)
                LabelTitle.Text = title.ToString();
        }
        
        /// <summary>
        /// A single failed selected item switches the whole view to failed-only, and the loop stops
        /// at the first error.
        /// </summary>
        private void MyDataBind()
        {
            DashImportSettings settings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
            if(settings != null)
            {
                bool showFailedOnly = false;
                foreach (DashImportItem item in settings.GetSelectedItems())
                {
                    if (item.error != null)
                    {
                        showFailedOnly = true;
                        break;
                    }
                }
                MyDataBind(settings, showFailedOnly);
            }
            else
            {
                GoDone();
            }
        }

        /// <summary>
        /// Builds a five-column table for the grid: the old and new dashboard names, the action
        /// text (the Replace resource for replace, the Create resource otherwise), a localized
        /// result text and a boolean result.
        /// </summary>
        private void MyDataBind(DashImportSettings dashImportSettings, bool showFailedOnly)
        {
            string strCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            string strReplace = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
            string success = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            string failure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");


            DataTable dt = new DataTable();
            dt.Columns.Add("OldDashName");
            dt.Columns.Add("NewDashName");
            dt.Columns.Add("Action");
            dt.Columns.Add("Result");
            dt.Columns.Add("ResultBool", typeof(bool));

            foreach (var dashImportItem in dashImportSettings.GetSelectedItems())
            {
                if (!showFailedOnly || (dashImportItem.error != null))
                {
                    DataRow newRow = dt.NewRow();
                    newRow["OldDashName"] = dashImportItem.xdaDashImport.dashboardName;
                    newRow["NewDashName"] = dashImportItem.newDashName;
                    newRow["Action"] = dashImportItem.action.Value == EDashboardImportAction.replace ? strReplace : strCreate;

                    // The failure resource is used as a format string, with the error message
                    // filling its first placeholder.
                    newRow["Result"] = dashImportItem.error == null ? success : string.Format(failure, dashImportItem.error.Msg);
                    newRow["ResultBool"] = (dashImportItem.error == null);
                    dt.Rows.Add(newRow);
                }
            }


            GridViewDash.DataSource = dt;
            GridViewDash.DataBind();

            // Back shows together with the failure label, and Done together with the success
            // label, so exactly one pair is visible.
            ButtonBack.Visible = showFailedOnly;
            ButtonDone.Visible = !showFailedOnly;
            LabelSuccess.Visible = !showFailedOnly;
            LabelFailed.Visible = showFailedOnly;

            if (dashImportSettings.lpImportSettings != null && dashImportSettings.lpImportSettings.epImportSettings != null)
            {
                DisplayWarning(dashImportSettings.lpImportSettings.epImportSettings.dictImportSettings);
            }

            // Importing.Clear runs only when nothing failed; after a failure the import state is
            // left in place.
            if (!showFailedOnly)
            {
                Importing.Clear();
            }
        }

        /// <summary>
        /// Gathers the missing-object messages of all dictionary items that imported without error,
        /// one per line. Their \r\n line breaks become HTML breaks. When there are no messages,
        /// both warning rows are hidden.
        /// </summary>
        private void DisplayWarning(DictImportSettings dictImportSettings)
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            foreach (var dictImportItem in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all))
            {
                if (dictImportItem.ErrorMsg == null)
                {
                    string dictMessage = dictImportItem.dictImportResult.GetMissingObjectsMessage(false);
                    if (dictMessage != null)
                    {
                        message.AppendLine(dictMessage);
                    }
                }
            }
            if (message.Length > 0)
            {
                TrLabelWarning1.Visible = true;
                TrLabelWarning2.Visible = true;
                LabelWarning.Text = message.Replace("\r\n", "<br />").ToString();
            }
            else
            {
                TrLabelWarning1.Visible = false;
                TrLabelWarning2.Visible = false;
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Binding and the title are set only on the first load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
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

        protected void ButtonBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                ((ImportDashResult)Page).GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonDone_Click(object sender, System.EventArgs e)
        {
            try
            {
                GoDone();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Records the exit as a cancel in the history manager, then redirects to the main panel.
        /// </summary>
        private void GoDone()
        {
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
