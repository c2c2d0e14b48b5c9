/*
 * Collects settings for exporting LPs to a file: the user picks LPs in a grid, a destination
 * folder and a file name, and the settings are then handed to the export page. Settings live in
 * the session, in a dictionary keyed by the index from the query string, so several export
 * attempts can exist side by side. Browsing for a folder or file stores the current settings under
 * a fresh index and leaves for a chooser page whose return URL carries that index. On return, the
 * LocalExportOptions getter merges the returned path into those settings before they are bound.
 * Next validates the settings, saves them under the current index and redirects to the export
 * progress page; Cancel drops every stored setting.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2Logic.reportExport;
using eXPorter2DataRepo.models;
using eXPorter2Common.exportImport;
using System.IO;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;

#endregion

namespace eXPorter2WebApplication
{
    public class ExportLP : eXPorter2Page<ExportLPParams>
    {
        #region Control Members

        protected System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected System.Web.UI.WebControls.Label LabelTitle;
        protected System.Web.UI.WebControls.Label Label1;
        protected ExportLPGrid ExportLPGrid1;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Label LabelDestinationFolder;
        protected eXPorter2Controls.eTextBox TextBoxDestFolder;
        protected System.Web.UI.WebControls.Button ButtonBrowseFolder;
        protected System.Web.UI.WebControls.Label LabelFileName;
        protected eXPorter2Controls.eTextBox TextBoxFileName;
        protected System.Web.UI.WebControls.Button ButtonBrowseFile;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonNextJS;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button ButtonNext;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected System.Web.UI.WebControls.Label lblDataUrl;
        protected System.Web.UI.WebControls.DropDownList ddlLPType;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("Export LPs");

            // Without parameters there is no index to look settings up by, so the user is sent
            // back to the main panel before MyDataBind reads Parameters.index.
            if (Parameters == null)
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            if (!IsPostBack)
            {
                MyDataBind();

            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// A new random index gives each fresh visit its own empty slot in the session dictionary,
        /// so the page starts from default settings.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return string.Format("~/admin/ExportLP.aspx?index={0}", Utils.random.Next());
        }
        /// <summary>
        /// Used as the chooser's return URL: pathIsFile=1 tells LocalExportOptions to split the
        /// returned path into a folder and a file name, while pathIsFile=0 replaces only the
        /// folder.
        /// </summary>
        public string GetRedirectAddressForReturnFromFileSelection(int index)
        {
            return string.Format("~/admin/ExportLP.aspx?index={0}&pathIsFile=1", index.ToString());
        }
        public string GetRedirectAddressForReturnFromFolderSelection(int index)
        {
            return string.Format("~/admin/ExportLP.aspx?index={0}&pathIsFile=0", index.ToString());
        }
        #endregion

        #region eXPorter2Page Override Members

        public override string GetMenuTitle()
        {
            return "Export LPs";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fills the controls from the session settings for this index, which are created with
        /// defaults if none exist. It also sets the URL the grid loads its JSON from and lists the
        /// repository's LP types in the drop-down.
        /// </summary>
        private void MyDataBind()
        {
            LPExportSettings options = LocalExportOptions;
            TextBoxDestFolder.Text = CExportReportManager.GenerateDisplayFolder(options.folder);
            TextBoxFileName.Text = options.filename;
            lblDataUrl.Text = JsonExportLP.GetUrl(Parameters.index);
            RepoEP rep = new RepoEP();
            List<string> types = rep.GetLPTypes();
            ddlLPType.DataSource = types;
            ddlLPType.DataBind();
        }

        /// <summary>
        /// Reading this property can change session state. A missing entry is created with the
        /// default folder and stored, and on a non-postback return from the chooser the returned
        /// path is written into the stored settings.
        /// </summary>
        private LPExportSettings LocalExportOptions
        {
            get
            {
                LPExportSettings exportOptions = GetExportOptionsFromSession(Parameters.index);
                if (exportOptions == null)
                {
                    exportOptions = new LPExportSettings(CExportReportManager.GenerateDefaultDisplayFolder());
                    SetExportOptionsToSession(Parameters.index, exportOptions);
                }
                else
                {
                    // The path is applied only on a first request, only when the query carried
                    // pathIsFile, and only if cancelled is absent or false.
                    if (!IsPostBack && Parameters.pathIsFile != null && (Parameters.cancelled == null || !Parameters.cancelled.Value))
                    {
                        string path = Parameters.path;

                        if (path != null)
                        {
                            if (Parameters.pathIsFile.Value)
                            {
                                // Example: a returned path of exports\lp\list.xml gives the folder
                                // exports/lp and the file name list. The extension is dropped here
                                // and added back by ButtonNext_Click when it differs from the
                                // supported one.
                                string folder = Path.GetDirectoryName(path).Replace('\\', '/');
                                string filename = Path.GetFileNameWithoutExtension(path);

                                exportOptions.folder = folder;
                                exportOptions.filename = filename;
                            }
                            else
                            {
                                exportOptions.folder = path;
                            }
                        }
                    }
                }

                return exportOptions;
            }
        }

        /// <summary>
        /// Creates the session dictionary on first use; an existing entry for the same index is
        /// replaced.
        /// </summary>
        private static void SetExportOptionsToSession(int index, LPExportSettings exportOptions)
        {
            HttpSessionState session = HttpContext.Current.Session;

            Dictionary<int, LPExportSettings> temp = session[oldWSKeys.ExportLP_Temp] as Dictionary<int, LPExportSettings>;
            if (temp == null)
            {
                temp = new Dictionary<int, LPExportSettings>();
                session[oldWSKeys.ExportLP_Temp] = temp;
            }
            temp[index] = exportOptions;
        }

        /// <summary>
        /// Drops the dictionary for every index at once, not just the current one.
        /// </summary>
        private static void ClearSessionExportOptions()
        {
            HttpSessionState session = HttpContext.Current.Session;
            session[oldWSKeys.ExportLP_Temp] = null;
        }

        public static void Clear()
        {
            ClearSessionExportOptions();
        }

        /// <summary>
        /// Returns null when the dictionary or the index entry is missing; LocalExportOptions then
        /// creates defaults.
        /// </summary>
        public static LPExportSettings GetExportOptionsFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;

            Dictionary<int, LPExportSettings> temp = session[oldWSKeys.ExportLP_Temp] as Dictionary<int, LPExportSettings>;
            if (temp != null && temp.ContainsKey(index))
                return temp[index];
            else
                return null;
        }


        /// <summary>
        /// Settings are read from the current controls and stored under a new random index so they
        /// survive the trip to the chooser. The return URL brings that index back, so the page
        /// looks up these same settings.
        /// </summary>
        private void OnChooseFolder()
        {
            LPExportSettings exportOptions = GetOptions();
            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);
            string returnUrl = ((ExportLP)Page).GetRedirectAddressForReturnFromFolderSelection(newIndex);

            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(exportOptions.folder, returnUrl, true));
        }
        private void OnChooseFile()
        {
            LPExportSettings exportOptions = GetOptions();
            int newIndex = Utils.random.Next();
            SetExportOptionsToSession(newIndex, exportOptions);
            string returnUrl = ((ExportLP)Page).GetRedirectAddressForReturnFromFileSelection(newIndex);

            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportLP, exportOptions.folder, exportOptions.filename, returnUrl));
        }

        /// <summary>
        /// Any exception while reading settings or redirecting is shown to the user as an alert
        /// instead of an error page.
        /// </summary>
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
        /// Combines the grid's selection state, read from its hidden fields, with the settings
        /// stored for the current index. It then runs the LP search with null for the other search
        /// arguments and keeps only the LP names.
        /// </summary>
        private List<string> GetSelectedLPs()
        {
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;

            ExportLPGrid1.FetchData(out allSelected, out rowSelectionInfo);

            // This uses the stored session settings, not the text boxes, so the selection is
            // resolved against what was last saved for this index.
            LPExportSettings exportOptions = GetExportOptionsFromSession(Parameters.index);
            List<string> l = JsonExportLP.SearchLPs(exportOptions, null, null, null, true, allSelected, rowSelectionInfo).Select(lp => lp.LPName).ToList();
            return l;
        }

        /// <summary>
        /// Builds a new settings object from the selected LPs and the trimmed text boxes,
        /// converting the folder's display text back to a relative directory.
        /// </summary>
        private LPExportSettings GetOptions()
        {
            List<string> lps = GetSelectedLPs();

            string folder = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestFolder.Text.Trim());

            string filename = TextBoxFileName.Text.Trim();
            // A blank or whitespace-only name becomes null, which ButtonNext_Click rejects with
            // the file name alert.
            if (filename.Length == 0)
                filename = null;

            return new LPExportSettings(lps, folder, filename);
        }
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                LPExportSettings exportOptions = GetOptions();
                // Checks run in order: with no LPs selected the localized message is shown, then a
                // missing file name shows a fixed message. The settings are saved only when both
                // checks pass.
                if (exportOptions.lpNames == null || exportOptions.lpNames.Count == 0)
                {
                    string strMessage = String.Empty;
                    object resource = GetGlobalResourceObject("WebResources", "SelectLpMessage");
                    if (resource != null)
                        strMessage = resource.ToString();
                    WebUtils.Alert(strMessage, "SelectLP", ButtonNext);
                }
                else if (string.IsNullOrEmpty(exportOptions.filename))
                {
                    string msg = "Please provide the file name.";
                    WebUtils.Alert(msg, "FilenameEmpty", ButtonNext);
                }
                else
                {
                    int index = Parameters.index;

                    // The export page's address receives the same index that is used here for
                    // saving.
                    SetExportOptionsToSession(index, exportOptions);

                    // Example: if the supported extension were .xml, Report.XML lowercases to .xml
                    // and is kept, report has an empty extension and becomes report.xml, and
                    // report.txt becomes report.txt.xml.
                    string ext = Path.GetExtension(exportOptions.filename).ToLower();
                    string supportedExt = eXPorter2WebApplication.controls.FileManagerControl.GetExportFileExtension(EFSEntryType.exportLP);
                    if (ext != supportedExt)
                    {
                        exportOptions.filename += supportedExt;
                    }

                    HistoryManager.Redirect(ExportWorking.GetRedirectAddress(index, EImportType.ExportLP));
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

                // Clear empties the settings for all indices before the history is updated and the
                // user leaves.
                Clear();                

                HistoryManager.OnCancelButtonClick();

                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
        #endregion
    }
    /// <summary>
    /// Reads the query string for ExportLP. Gather returns false when index is missing or not an
    /// integer, and leaves the other fields at their defaults when their values are blank.
    /// </summary>
    public class ExportLPParams : IGather
    {
        #region Data Members

        public int index;
        public string path;
        /// <summary>
        /// Null when the query has no pathIsFile value; LocalExportOptions then ignores path.
        /// </summary>
        public bool? pathIsFile = null;
        public bool? cancelled = null;

        #endregion
        #region IGather Members

        public bool Gather()
        {
            string strIndex = WebUtils.Request("index");
            int intTemp;
            if (strIndex != null && strIndex.Trim() != string.Empty)
            {
                if (int.TryParse(strIndex, out intTemp))
                    index = intTemp;
                else
                    return false;
            }
            else
                return false;


            string strPathIsFile = WebUtils.Request("pathIsFile");
            if (strPathIsFile != null && strPathIsFile.Trim() != string.Empty)
                pathIsFile = (strPathIsFile == "1") ? true : false;


            string strPath = WebUtils.Request("path");
            if (strPath != null && strPath.Trim() != string.Empty)
                path = strPath;

            string strCancelled = WebUtils.Request("cancelled");
            if (strCancelled != null && strCancelled.Trim() != string.Empty)
                cancelled = (strCancelled == "1") ? true : false;


            return true;
        }

        #endregion
    }
}
