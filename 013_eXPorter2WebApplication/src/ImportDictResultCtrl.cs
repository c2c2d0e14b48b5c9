/*
 * Shows the outcome of an import as a grid with one row per selected dictionary, for dictionary,
 * EP, LP and dashboard imports alike. The host page's ImportParams decide which settings type is
 * read from session and which title is shown, and for every type the nested dictionary settings
 * are pulled out. On first load, a single item with an error message switches the screen to
 * failure mode. In that mode only failed rows are listed and Back is offered; otherwise all rows
 * are listed, Done is offered and the Importing list is cleared. Missing-object warnings from
 * successful items are gathered into a warning row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

namespace eXPorter2WebApplication {
    /// <summary>
    /// Processus pour Importation/dictionnaires.ctrl
    /// </summary>
    public partial class ImportDictResultCtrl : eXPorter2Controls.eControl {

        /// <summary>
        /// Chargement de la page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e) {

            // Without parameters the import context is gone, so the user is sent back to the main
            // panel before anything reads Parameters.
            if (this.Parameters == null) {
                GoDone();
            }

            // Binding and title are set only on the first request, so postbacks from Back and Done
            // do not rebuild the grid.
            if (!IsPostBack) {

                // bind data
                MyDataBind();
                SetTitle();
            }
        }

        /// <summary>
        /// Récupère les paramètres
        /// </summary>
        private ImportParams Parameters {
            get {
                // The control only works inside an ImportDictResult page; any other host makes
                // this cast throw InvalidCastException.
                return ((ImportDictResult)this.Page).Parameters;
            }
        }

        /// <summary>
        /// Fixe le titre de la page
        /// </summary>
        private void SetTitle() {
            string resource = string.Empty;
            // The title resource key is picked from the import type, one key per supported type.
            switch (Parameters.importType) {
                case EImportType.dictionaries:
                    resource = "ImportDictionariesTitle";
                    break;
                case EImportType.eps:
                    resource = "ImportEPsTitle";
                    break;
                case EImportType.lps:
                    resource = "ImportLPsTitle";
                    break;
                case EImportType.dashboards:
                    resource = "ImportDashboardsTitle";
                    break;
            }
            // If the lookup returns null, the label keeps whatever text the markup gave it.
            object o = GetLocalResourceObject(resource);
            if (o != null) {
                LabelTitle.Text = o.ToString();
            }
        }

        /// <summary>
        /// DictImportSettings from session
        /// </summary>
        private DictImportSettings sessionDictImportSettings {
            get {
                // Each import type stores its own settings object in session under
                // Parameters.index. The dictionary settings sit one level deeper per level: inside
                // EP settings, inside LP via its EP settings, and inside dashboard via LP and then
                // EP.
                switch (Parameters.importType) {
                    case EImportType.dictionaries:
                        return SessionSettingsManager<DictImportSettings>.GetFromSession(Parameters.index);
                    case EImportType.eps: {
                            EPImportSettings epImportsettings = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
                            if (epImportsettings == null) {
                                // problème de session (p.ex sauvegarde de la page)
                                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                            }
                            return epImportsettings.dictImportSettings;
                        }
                    case EImportType.lps: {
                            LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                            if (lpImportSettings == null || lpImportSettings.epImportSettings == null || lpImportSettings.epImportSettings.dictImportSettings == null) {
                                // problème de session (p.ex sauvegarde de la page)
                                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                            }
                            return lpImportSettings.epImportSettings.dictImportSettings;
                        }
                    case EImportType.dashboards: {
                            DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                            if (dashImportSettings == null || dashImportSettings.lpImportSettings == null || dashImportSettings.lpImportSettings.epImportSettings == null || dashImportSettings.lpImportSettings.epImportSettings.dictImportSettings == null) {
                                // problème de session (p.ex sauvegarde de la page)
                                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                            }
                            return dashImportSettings.lpImportSettings.epImportSettings.dictImportSettings;
                        }
                    // Any other import type yields null, which MyDataBind treats as an error and
                    // answers by leaving for the main menu.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// bind l'écran
        /// </summary>
        private void MyDataBind() {
            DictImportSettings dictImportSettings = sessionDictImportSettings;
            if (dictImportSettings != null) {
                // any error?
                bool showFailedOnly = false;
                // The loop stops at the first item with an ErrorMsg; one failure is enough to put
                // the whole screen into failure mode.
                foreach (var item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all)) {
                    if (item.ErrorMsg != null) {
                        showFailedOnly = true;
                        break;
                    }
                }
                MyDataBind(dictImportSettings, showFailedOnly);
            } else {
                // error => can't show result...
                GoDone();
            }
        }

        /// <summary>
        /// bind l'écran
        /// </summary>
        private void MyDataBind(DictImportSettings dictImportSettings, bool showFailedOnly) {

            // These are localised strings. Failure is used as a format string that receives the
            // error text as {0}.
            string Update = eXPorter2Utils.ResourceHelper.GetGlobalResourceString("ImportManager", "Update");
            string Create = eXPorter2Utils.ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            string Success = eXPorter2Utils.ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            string Failure = eXPorter2Utils.ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

            // data
            DataTable data = new DataTable();
            data.Columns.Add("OldDictName");
            data.Columns.Add("OldDSN");
            data.Columns.Add("NewDictName");
            data.Columns.Add("NewDSN");
            data.Columns.Add("Action");
            data.Columns.Add("Result");
            // Only this column is typed bool, so the grid can bind success and failure marks to
            // it; the other columns default to string.
            data.Columns.Add("ResultBool", typeof(bool));

            // fill
            foreach (var item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all)) {

                // In failure mode only failed items get a row. In success mode every selected item
                // gets one, and all of them then have a null ErrorMsg.
                if (showFailedOnly == false || item.ErrorMsg != null) {

                    DataRow row = data.NewRow();
                    row["OldDictName"] = item.xdiDictImport.dictName;
                    row["OldDSN"] = item.xdiDictImport.dsn;
                    row["NewDictName"] = item.newDictName;
                    row["NewDSN"] = item.newDSNName;
                    // updateExistingDict is nullable, and .Value requires it to be set before this
                    // screen is reached.
                    row["Action"] = item.updateExistingDict.Value ? Update : Create;
                    // Windows line breaks become HTML breaks, so an error "a\r\nb" is shown on two
                    // lines inside the Failure text.
                    row["Result"] = (item.ErrorMsg == null) ? Success : string.Format(Failure, (item.ErrorMsg ?? "").Replace("\r\n", "<br />"));
                    row["ResultBool"] = (item.ErrorMsg == null);

                    data.Rows.Add(row);
                }
            }

            // bind to control
            GridViewDicts.DataSource = data;
            GridViewDicts.DataBind();

            // display content + mark success / failure + display history panel
            this.ButtonBack.Visible = showFailedOnly;
            this.ButtonDone.Visible = !showFailedOnly;
            this.LabelSuccess.Visible = !showFailedOnly;
            this.LabelFailed.Visible = showFailedOnly;

            // prepare warning msg
            DisplayWarning(dictImportSettings);

            // clear list since not needed any more
            if (!showFailedOnly) {
                // The Importing list is kept when some items failed, so the import state is still
                // there if the user goes back.
                Importing.Clear();
            }
        }

        /// <summary>
        /// Affiche le WarningMsg si besoin
        /// </summary>
        private void DisplayWarning(DictImportSettings dictImportSettings) {

            StringBuilder sb = new StringBuilder();

            foreach (var item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all)) {
                // Only successful items contribute warnings; failed items are already reported in
                // the grid.
                if (item.ErrorMsg == null) {
                    // oki
                    // msg from Importer
                    string msg = item.dictImportResult.GetMissingObjectsMessage(true);
                    if (msg != null) {
                        sb.AppendLine(msg);
                    }
                }
            }

            // maj control
            if (sb.Length > 0) {
                TrLabelWarning1.Visible = true;
                TrLabelWarning2.Visible = true;
                // AppendLine adds Environment.NewLine after each message, and the Replace turns
                // those line breaks into HTML breaks too.
                LabelWarning.Text = sb.Replace("\r\n", "<br />").ToString();
            } else {
                TrLabelWarning1.Visible = false;
                TrLabelWarning2.Visible = false;
            }
        }


        /// <summary>
        /// on submit la page
        /// </summary>
        protected void ButtonDone_Click(object sender, EventArgs e) {
            try {
                GoDone();
            } catch (Exception ex) {
                // Any exception is reported as an alert attached to the clicked button, and the
                // user stays on the page.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                return;
            }
        }

        /// <summary>
        /// on submit la page
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e) {
            try {
                ((ImportDictResult)this.Page).GoBack();
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                return;
            }
        }

        /// <summary>
        /// go back to main menu
        /// </summary>
        private void GoDone() {
            // The history is told the flow was cancelled before the redirect to the main panel.
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        /// <summary>
        /// MasterPage interface
        /// </summary>
        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
