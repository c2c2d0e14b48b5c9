/*
 * Runs the first step of exporting EPs. The page shows a destination folder, a file name, a type
 * list and a grid of EPs. It keeps the chosen settings in the session, in a dictionary keyed by
 * the integer index carried in the URL. On a first load it reads those settings, either creating
 * defaults or applying a path returned from the file chooser, and fills the controls. The Browse
 * buttons save the form under a fresh random index and redirect to the chooser, giving it a return
 * URL with that index. Next validates and stores the settings, then redirects to the working page.
 */
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic.exportImport;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using Flan.Controls;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Query-string values arrive through ExportEPParams, and every handler relies on
    /// Parameters.index to find its settings in the session dictionary.
    /// </summary>
    public class ExportEP : eXPorter2Page<ExportEPParams>
    {
        protected HtmlGenericControl div_Ajax;

        protected Label LabelTitle;

        protected Label Label1;

        protected ExportEPGrid ExportEPGrid1;

        protected Label lblError;
        protected Label LabelDestinationFolder;
        protected eTextBox TextBoxDestFolder;
        protected Button ButtonBrowseFolder;
        protected Label LabelFileName;
        protected eTextBox TextBoxFileName;
        protected Button ButtonBrowseFile;
        protected Button ButtonCancel;
        protected Button ButtonNextJS;
        protected UpdatePanel UpdatePanel1;
        protected Button ButtonNext;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Label lblDataUrl;

        protected DropDownList ddlEPType; 
        /// <summary>
        /// Without gathered parameters there is no index to look settings up with, so the user is
        /// sent back to the main panel. The controls are filled only on the first request, so a
        /// postback does not overwrite what the user typed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("Export EPs");
            if (Parameters == null)
            {
                HistoryManager.Redirect(eXPorter2WebApplication.MainPanel.GetRedirectAddress(), true);
            }

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// A fresh random index gives each new visit its own empty slot in the session dictionary,
        /// which LocalExportOptions then fills with defaults.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return string.Format("~/admin/ExportEP.aspx?index={0}", Utils.random.Next());
        }

        /// <summary>
        /// Return URL handed to the file chooser; pathIsFile=1 tells LocalExportOptions to split
        /// the returned path into a folder and a file name.
        /// </summary>
        public string GetRedirectAddressForReturnFromFileSelection(int index)
        {
            return string.Format("~/admin/ExportEP.aspx?index={0}&pathIsFile=1", index.ToString());
        }

        /// <summary>
        /// Folder variant of the return URL; pathIsFile=0 makes LocalExportOptions take the
        /// returned path as the folder alone.
        /// </summary>
        public string GetRedirectAddressForReturnFromFolderSelection(int index)
        {
            return string.Format("~/admin/ExportEP.aspx?index={0}&pathIsFile=0", index.ToString());
        }

        public override string GetMenuTitle()
        {
            return "Export EPs";
        }

        /// <summary>
        /// Shows the session settings in the form. The stored relative folder is turned into
        /// display text here, and GetOptions turns it back with DisplayTextToRelativeDir, so the
        /// two conversions must stay paired.
        /// </summary>
        private void MyDataBind()
        {
            EPExportSettings exportOptions = LocalExportOptions;


            TextBoxDestFolder.Text = CExportReportManager.GenerateDisplayFolder(exportOptions.folder);
            TextBoxFileName.Text = exportOptions.filename;
            lblDataUrl.Text = JsonExportEP.GetUrl(this.Parameters.index);
            RepoEP repoEP = new RepoEP();
            var EPTypes = repoEP.GetEPTypes();
            this.ddlEPType.DataSource = EPTypes;
            this.ddlEPType.DataBind();
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear empties the session dictionary for every index, not just this one, before
                // the history step and the redirect to the main panel.
                Clear();
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Validates and stores the form, then hands over to ExportWorking with the same index,
        /// which is how that page finds these settings.
        /// </summary>
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                EPExportSettings exportOptions = GetOptions(); 

                // An empty selection stops here with an alert, and nothing is saved to the
                // session.
                if (exportOptions.idReports == null || exportOptions.idReports.Count == 0)
                {
                    string msg = Resources.WebResources.SelectEpMessage;
                    WebUtils.Alert(msg, "SelectEP", ButtonNext);
                    return;
                }

                // GetOptions turns a blank or whitespace-only name into null, so this check
                // catches both.
                if (String.IsNullOrEmpty(exportOptions.filename))
                {
                    string msg = "Please provide the file name.";
                    WebUtils.Alert(msg, "FilenameEmpty", ButtonNext);
                    return;
                }

                int index = Parameters.index;
                // The settings are stored before the extension check below, but the session entry
                // holds this same object, so the appended extension is still seen by the next
                // page.
                SetExportOptionsToSession(index, exportOptions);
                string filecheckExt = System.IO.Path.GetExtension(exportOptions.filename).ToLower();
                string requiredExt = FileManagerControl.GetExportFileExtension(EFSEntryType.exportEP);
                // The comparison uses the lower-cased extension. The name "summary" has no
                // extension, so the required one is appended; a name with some other extension
                // keeps it and gets the required one added after it.
                if (filecheckExt != requiredExt)
                {
                    exportOptions.filename += requiredExt;
                }
                HistoryManager.Redirect(ExportWorking.GetRedirectAddress(index, EImportType.EP));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// The grid reports the header checkbox state and the per-row checks. SearchEPs combines
        /// them with the stored settings to yield the selected EPs, and only their IDReport values
        /// are kept.
        /// </summary>
        private List<int> GetSelectedEPs()
        {
            bool? headerChecked;
            Dictionary<int, bool> checkedEPs;
            ExportEPGrid1.FetchData(out headerChecked, out checkedEPs);

            EPExportSettings exportOptions = GetExportOptionsFromSession(Parameters.index);

            List<int> checkedIds
                = JsonExportEP.SearchEPs(exportOptions, null, null, null, null, true, headerChecked, checkedEPs)
                .Select(ep => ep.IDReport)
                .ToList();

            return checkedIds;
        }

        /// <summary>
        /// Builds a new settings object from the form rather than editing the session copy; the
        /// folder is converted from display text back to a relative directory.
        /// </summary>
        private EPExportSettings GetOptions()
        {
            List<int> checkedIds = GetSelectedEPs();
            string folder = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestFolder.Text.Trim());
            string fname = TextBoxFileName.Text.Trim();
            // An empty name becomes null, so the settings never hold an empty-string file name.
            if (fname.Length == 0)
                fname = null;

            EPExportSettings exportOptions = new EPExportSettings(checkedIds, folder, fname);
            return exportOptions;
        }

        /// <summary>
        /// Creates the session dictionary on first use; an existing entry for the same index is
        /// overwritten.
        /// </summary>
        private static void SetExportOptionsToSession(int index, EPExportSettings exportOptions)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            var dictionary = session[oldWSKeys.ExportEP_Temp] as Dictionary<int, EPExportSettings>;
            if (dictionary == null)
            {
                dictionary = new Dictionary<int, EPExportSettings>();
                session[oldWSKeys.ExportEP_Temp] = dictionary;
            }
            dictionary[index] = exportOptions;
        }

        /// <summary>
        /// Removes the whole dictionary, so settings saved under any index, including those made
        /// for the choosers, are lost.
        /// </summary>
        private static void ClearSessionExportOptions()
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            session[oldWSKeys.ExportEP_Temp] = null;
        }

        public static void Clear()
        {
            ClearSessionExportOptions();
        }

        /// <summary>
        /// Returns the settings for the current index, creating and storing defaults when none
        /// exist.
        /// </summary>
        private EPExportSettings LocalExportOptions
        {
            get
            {
                int index = Parameters.index;

                EPExportSettings exportOptions = GetExportOptionsFromSession(index);
                if (exportOptions != null)
                {
                    bool callback = IsPostBack;
                    // A returned path is applied only on the first request of a page reached with
                    // pathIsFile set and not cancelled. On postbacks the form controls already
                    // hold the user's values.
                    if (!callback && Parameters.pathIsFile.HasValue
                        && (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value))
                    {
                        var path = Parameters.path;
                        if (path != null)
                        {
                            if (Parameters.pathIsFile.Value)
                            {
                                // For a returned path "exports\\monthly\\summary.dat" the folder
                                // becomes "exports/monthly" and the name becomes "summary". The
                                // extension is dropped here, and ButtonNext_Click adds the
                                // required one again.
                                string folder = System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
                                string fname = System.IO.Path.GetFileNameWithoutExtension(path);

                                exportOptions.folder = folder;
                                exportOptions.filename = fname;
                            }
                            else
                            {
                                exportOptions.folder = path;
                            }
                        }
                    }
                }
                else
                {
                    // New settings start from the default display folder and are saved at once, so
                    // later reads of this index find them.
                    exportOptions = new EPExportSettings(CExportReportManager.GenerateDefaultDisplayFolder());
                    SetExportOptionsToSession(index, exportOptions);
                }

                return exportOptions;
            }
        }

        /// <summary>
        /// Returns null when either the dictionary or the index is missing; LocalExportOptions then
        /// creates defaults.
        /// </summary>
        public static EPExportSettings GetExportOptionsFromSession(int index)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            var dictionary = session[oldWSKeys.ExportEP_Temp] as Dictionary<int, EPExportSettings>;
            if (dictionary != null && dictionary.ContainsKey(index))
            {
                return dictionary[index];
            }
            return null;
        }

        /// <summary>
        /// The form is saved under a new random index rather than the current one, and the chooser
        /// returns to that index. This way the settings seen on return include the edits made
        /// before browsing.
        /// </summary>
        private void OnChooseFolder()
        {
            EPExportSettings exportOptions = GetOptions();

            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);

            string returnAddress = (this.Page as ExportEP).GetRedirectAddressForReturnFromFolderSelection(newIndex);
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(exportOptions.folder, returnAddress, true));
        }

        /// <summary>
        /// Works like OnChooseFolder, but the chooser also gets the current file name and the EP
        /// export entry type, and it returns with pathIsFile=1.
        /// </summary>
        private void OnChooseFile()
        {
            EPExportSettings exportOptions = GetOptions();

            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);

            string returnAddress = (this.Page as ExportEP).GetRedirectAddressForReturnFromFileSelection(newIndex);
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportEP, exportOptions.folder, exportOptions.filename, returnAddress));
        }

        protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFolder();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        protected void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFile();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }
    }

    /// <summary>
    /// Query-string values for the page. Gather fails only when index is absent, blank or not an
    /// integer; the other values stay null when absent.
    /// </summary>
    public class ExportEPParams : IGather
    {
        public int index;

        public bool? pathIsFile = null;

        public string path;

        public bool? cancelled = null;

        public bool Gather()
        {
            var index = WebUtils.Request("index");
            int _index;
            if (index != null && index.Trim() != String.Empty)
            {
                if (Int32.TryParse(index, out _index))
                {
                    this.index = _index;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            var pathIsFile = WebUtils.Request("pathIsFile");
            if (pathIsFile != null && pathIsFile.Trim() != String.Empty)
            {
                // Any non-blank value other than "1" gives false, so pathIsFile=0 marks a folder
                // choice.
                this.pathIsFile = pathIsFile == "1";
            }

            var path = WebUtils.Request("path");
            if (path != null && path.Trim() != String.Empty)
            {
                this.path = path;
            }

            var cancelled = WebUtils.Request("cancelled");
            if (cancelled != null && cancelled.Trim() != String.Empty)
            {
                // Same rule as pathIsFile: only "1" counts as cancelled, which makes
                // LocalExportOptions ignore the returned path.
                this.cancelled = cancelled == "1";
            }

            return true;
        }
    }
}
