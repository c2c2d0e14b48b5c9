/*
 * Collects dictionary export options (selected dictionaries, destination folder and file name) and
 * hands them to the export worker page. The options live in the session in one dictionary keyed by
 * an integer index, and that index travels in the query string. Each trip to the file or folder
 * chooser, and the final Next, saves the form under a fresh random index. On return,
 * LocalExportOptions reads the entry for the URL index and applies the chosen path unless the
 * chooser was cancelled. Cancel discards every stored entry at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Worker;
using Resources;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;

namespace eXPorter2WebApplication
{
    public partial class ExportDict : eXPorter2Page<ExportDictParams>
    {
        #region Private

        /// <summary>
        /// Fills the form from the session entry for the current index and shows the data URL for
        /// that index. It also lists the data source names, sorted alphabetically, in the
        /// drop-down.
        /// </summary>
        private void MyDataBind()
        {
            DictExportSettings options = this.LocalExportOptions;
            TextBoxDestFolder.Text = CExportReportManager.GenerateDisplayFolder(options.folder);
            TextBoxFileName.Text = options.filename;

            lblDataUrl.Text = JsonExportDict.GetUrl(Parameters.index);

            var dsn = CManagerDSN.GetDSNData()
                .OrderBy(d => d.Name)
                .Select(d => d.Name)
                .ToList();
            ddlDSN.DataSource = dsn;
            ddlDSN.DataBind();
        }

        /// <summary>
        /// Returns the session options for Parameters.index, creating and storing defaults when
        /// none exist. On the first load after the chooser returns (pathIsFile present, not
        /// cancelled, path given), it writes the chosen path into the stored options. A file path
        /// such as exp\sub\dicts.xml becomes folder "exp/sub" and filename "dicts"; a folder path
        /// replaces only the folder.
        /// </summary>
        private DictExportSettings LocalExportOptions
        {
            get
            {
                DictExportSettings result = GetExportOptionsFromSession(Parameters.index);
                if (result != null)
                {
                    if (!IsPostBack && Parameters.pathIsFile.HasValue
                        && (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value))
                    {
                        string path = Parameters.path;
                        if (path != null)
                        {
                            if (Parameters.pathIsFile.Value)
                            {
                                string folder = Path.GetDirectoryName(path).Replace('\\', '/');
                                string filename = Path.GetFileNameWithoutExtension(path);

                                result.folder = folder;
                                result.filename = filename;
                            }
                            else
                            {
                                result.folder = path;
                            }
                        }
                    }
                }
                else
                {
                    result = new DictExportSettings(CExportReportManager.GenerateDefaultDisplayFolder());
                    SetExportOptionsToSession(Parameters.index, result);
                }
                return result;
            }
        }

        /// <summary>
        /// All entries share one session slot that holds an int-keyed dictionary, created on first
        /// use. Storing under an index that already exists replaces the earlier settings.
        /// </summary>
        private static void SetExportOptionsToSession(int index, DictExportSettings exportOptions)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, DictExportSettings> exportOptionsDict = session[oldWSKeys.ExportDict_Temp] as Dictionary<int, DictExportSettings>;
            if (exportOptionsDict == null)
            {
                exportOptionsDict = new Dictionary<int, DictExportSettings>();
                session[oldWSKeys.ExportDict_Temp] = exportOptionsDict;
            }
            exportOptionsDict[index] = exportOptions;
        }

        /// <summary>
        /// Setting the shared slot to null drops the settings for every index, not only the current
        /// one.
        /// </summary>
        private static void ClearSessionExportOptions()
        {
            HttpSessionState session = HttpContext.Current.Session;
            session[oldWSKeys.ExportDict_Temp] = null;
        }

        public static void Clear()
        {
            ClearSessionExportOptions();
        }

        /// <summary>
        /// Returns null when the session has no dictionary yet or has no entry for the index; in
        /// that case LocalExportOptions creates defaults.
        /// </summary>
        public static DictExportSettings GetExportOptionsFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, DictExportSettings> exportOptionsDict = session[oldWSKeys.ExportDict_Temp] as Dictionary<int, DictExportSettings>;
            if (exportOptionsDict != null && exportOptionsDict.ContainsKey(index))
            {
                return exportOptionsDict[index];
            }
            return null;
        }

        /// <summary>
        /// Saves the current form under a new random index before leaving, so the chooser's return
        /// address points back at exactly these options.
        /// </summary>
        private void OnChooseFolder()
        {
            DictExportSettings exportOptions = GetOptions();

            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);

            string nextAddress = ((ExportDict)Page).GetRedirectAddressForReturnFromFolderSelection(newIndex);
            HistoryManager.Redirect(
                ChooseAnyFileAdmin.GetRedirectAddress(exportOptions.folder, nextAddress, true));
        }

        /// <summary>
        /// Follows the same save-then-redirect pattern as OnChooseFolder. It opens the chooser in
        /// dictionary-export file mode, passing the current folder and file name, and returns with
        /// pathIsFile=1.
        /// </summary>
        private void OnChooseFile()
        {
            DictExportSettings exportOptions = GetOptions();

            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);

            string nextAddress = ((ExportDict)Page).GetRedirectAddressForReturnFromFileSelection(newIndex);
            HistoryManager.Redirect(
                ChooseAnyFileAdmin.GetRedirectAddress(
                                    EFSEntryType.exportDict,
                                    exportOptions.folder,
                                    exportOptions.filename,
                                    nextAddress));
        }
        #endregion

        #region Public

        /// <summary>
        /// pathIsFile=1 tells LocalExportOptions to split the returned path into a folder and a
        /// file name. The folder variant below sends 0, so the returned path becomes the folder.
        /// </summary>
        public string GetRedirectAddressForReturnFromFileSelection(int index)
        {
            return string.Format("~/admin/ExportDict.aspx?index={0}&pathIsFile=1", index.ToString());
        }

        public string GetRedirectAddressForReturnFromFolderSelection(int index)
        {
            return string.Format("~/admin/ExportDict.aspx?index={0}&pathIsFile=0", index.ToString());
        }

        #endregion

        #region Events

        /// <summary>
        /// Without gathered parameters the user is sent to the main panel. Data binding runs only
        /// on the first load, so postbacks keep what the user typed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle("Export Dictionaries");

            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFolder();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFile();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        /// <summary>
        /// Combines the grid's select-all flag and per-row choices with the session settings for
        /// the current index, and returns the names of the checked dictionaries.
        /// </summary>
        private List<string> GetSelectedDicts()
        {
            bool? dictSelected;
            Dictionary<string, bool> selectedDicts;
            ExportDictGrid1.FetchData(out dictSelected, out selectedDicts);

            DictExportSettings sessionSettings = GetExportOptionsFromSession(Parameters.index);

            //no need to apply filters here, because this list is from current grid state.
            List<string> selectedDictsNames = JsonExportDict.SearchDicts(sessionSettings,
                null, null, null, searchChecked: true, 
                allSelected:dictSelected, rowSelectionInfo: selectedDicts)
                .Select(d=>d.DictName)
                .ToList();

            return selectedDictsNames;
        }

        private DictExportSettings GetOptions()
        {
            List<string> selectedDicts = GetSelectedDicts();
            // The folder is converted from its display text back to a relative directory. A blank
            // file name becomes null so that ButtonNext_Click rejects it.
            string folder = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestFolder.Text.Trim());
            string filename = TextBoxFileName.Text.Trim();
            if (filename.Length == 0)
            {
                filename = null;
            }
            return new DictExportSettings(selectedDicts, folder, filename);
        }

        /// <summary>
        /// Validates in order: at least one dictionary, then a file name. On success the options
        /// are stored under a new random index, and the browser goes to the export worker page with
        /// that index and the dictionary import type.
        /// </summary>
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                DictExportSettings exportOptions = GetOptions();
                if (exportOptions.dictNames == null || exportOptions.dictNames.Count == 0)
                {
                    string message = string.Empty;
                    // The message comes from the WebResources global resources; if the key is
                    // missing, the alert shows an empty string.
                    object oMessage = GetGlobalResourceObject("WebResources", "SelectDictionary");
                    if (oMessage != null)
                    {
                        message = oMessage.ToString();
                    }
                    WebUtils.Alert(message, "SelectDictionary", ButtonNext);
                }
                else if (string.IsNullOrEmpty(exportOptions.filename))
                {
                    string message = "Please provide the file name.";
                    WebUtils.Alert(message, "FilenameEmpty", ButtonNext);
                }
                else
                {
                    int newIndex = Utils.random.Next();
                    SetExportOptionsToSession(newIndex, exportOptions);

                    // Path.GetExtension of "dicts" is empty, so the export extension is appended.
                    // A name with a different extension, such as "dicts.txt", keeps it and gets
                    // the export extension added after it.
                    string filenameExtension = Path.GetExtension(exportOptions.filename).ToLower();
                    string correctExtension = FileManagerControl.GetExportFileExtension(EFSEntryType.exportDict);
                    if (filenameExtension != correctExtension)
                    {
                        exportOptions.filename = exportOptions.filename + correctExtension;
                    }

                    HistoryManager.Redirect(ExportWorking.GetRedirectAddress(newIndex,EImportType.Dict));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ExportDict.Clear();

                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #endregion

        /// <summary>
        /// Each entry into the page gets a fresh random index, which usually has no session entry,
        /// so LocalExportOptions starts from defaults.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return string.Format("~/admin/ExportDict.aspx?index={0}", Utils.random.Next());
        }

        public override string GetMenuTitle()
        {
            return "Export Dictionaries";
        }
    }
}
