/*
 * Runs the first step of a dictionary import, where the source is either a file already on the
 * server or an upload. The server file's path is typed in or picked through the file chooser,
 * which returns here with the path in the parameters. ButtonNext requires exactly one source and
 * checks an upload's extension and size. It saves an upload to a temporary file, stores
 * ImportSettings in session under a random integer ID and redirects to ImportUserStep2 with that
 * ID. Handler failures are shown as alerts on the page instead of propagating.
 */
using System;
using System.IO;
using System.Text;
using System.Web.UI;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class ImportDictCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Title and prefilled path are set only on the first load; on postback the text box
            // keeps the user's edit from view state.
            if (!IsPostBack)
            {
                SetTitle();
                MyDataBind();
            }
        }

        private void SetTitle()
        {
            string title = string.Empty;
            var resobj = GetLocalResourceObject("Step1Title");
            if (resobj != null)
            {
                title = resobj.ToString();
                // At runtime the page object is the compiled ASPX class derived from the
                // code-behind, so BaseType gives the code-behind page type used to fill in the
                // step info. If the resource is missing, the label keeps its markup text.
                title = ImportParams.FillStepInfo(title, Page.GetType().BaseType, EImportType.Dictionaries);
                LabelTitle.Text = title;
            }
        }

        private ImportDictParams Parameters
        {
            get
            {
                // The cast requires this control to be hosted on an ImportDict page.
                return ((ImportDict) Page).Parameters;
            }
        }

        private void MyDataBind()
        {
            if (!string.IsNullOrEmpty(Parameters.path))
            {
                // The path is prefilled when the chooser returned a file and cancelled is null or
                // false; a cancelled choice leaves the box as it was.
                if (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value)//cancel
                {
                    string filename = Parameters.path;
                    TextBoxFileName.Text = filename;
                }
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
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void OnChooseFile()
        {
            // This step's address is passed as the return address, so the chooser comes back here
            // after a file is picked.
            string lasturl = ImportDict.GetRedirectAddress();


            string prefix = "";
            string url = ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportDict, "", prefix, lasturl);
            HistoryManager.Redirect(url);
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                using (new Impersonator())
                {
                    // file names
                    string relativePath = TextBoxFileName.Text.Trim();
                    // A path of only whitespace counts as no path because of the Trim.
                    bool existsRelative = !string.IsNullOrEmpty(relativePath);
                    string message = null;

                    // Neither source or both sources only set a message, so no redirect happens
                    // and the user is alerted instead.
                    if (!existsRelative && !FileUpload1.HasFile)
                        message = "Please select a file to import.";
                    else if (existsRelative && FileUpload1.HasFile)
                        message = "Please select only a single file to import.";
                    else if (existsRelative)
                    {
                        // The server-side branch resolves the relative path to an absolute one and
                        // skips the extension and size checks applied to uploads.
                        string absolutePath = FolderManager.GetAbsolutePath(relativePath);
                        // The random ID keys the settings in session; the next step receives the
                        // same ID in its URL and reads them back.
                        int newID = Utils.random.Next();
                        bool allowPartialImport = chkAllowPartialImport.Checked;
                        SessionSettingsManager<ImportSettings>.SetToSession(newID, ImportSettings.CreateForDict(absolutePath, allowPartialImport));
                        HistoryManager.Redirect(ImportUserStep2.GetRedirectAddress(newID, EImportType.Dictionaries));
                    }
                    else
                    {
                        string FileName = FileUpload1.FileName;
                        // Path.GetExtension includes the dot and the result is lowercased, so
                        // "Data.XML" becomes ".xml" before comparison.
                        string ext = Path.GetExtension(FileName).ToLower();
                        string extDict = FileManagerControl.GetExportFileExtension(EFSEntryType.exportDict);

                        if (ext != extDict)
                        {
                            string str = string.Empty;
                            var reswbj = GetGlobalResourceObject("WebResources", "FileExtensionMessage");
                            if (reswbj != null)
                                str = reswbj.ToString();
                            var sb = new StringBuilder(str);
                            sb.Append(extDict);
                            // The message is the resource text followed directly by the expected
                            // extension.
                            message = sb.ToString();
                        }
                        else if (FileUpload1.PostedFile.ContentLength > Constants.maxImportFileSize)
                        {
                            // The resource text is used as a format string with the printed size
                            // limit as its argument. A missing resource leaves an empty message,
                            // which is still not null and therefore still alerts.
                            message = string.Empty;
                            var reswbj = GetGlobalResourceObject("WebResources", "FileSizeMessage");
                            if (reswbj != null)
                                message = reswbj.ToString();
                            message = string.Format(message, Utils.PrintFileSize(Constants.maxImportFileSize));
                        }
                        else
                        {
                            // The upload is saved to a temporary file so that the next step reads
                            // it through a path, exactly as in the server-file branch.
                            string tempName = TempUtils.GetTemporaryFilePath(false);
                            FileUpload1.SaveAs(tempName);
                            int newID = Utils.random.Next();
                            bool allowPartialImport = chkAllowPartialImport.Checked;
                            SessionSettingsManager<ImportSettings>.SetToSession(newID, ImportSettings.CreateForDict(tempName, allowPartialImport));
                            HistoryManager.Redirect(ImportUserStep2.GetRedirectAddress(newID, EImportType.Dictionaries));
                        }
                    }

                    // A null message means a redirect was issued; any other value, even empty,
                    // produces an alert.
                    if (message != null)
                        WebUtils.Alert(message, "uploadError", ButtonNext);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void GoBack()
        {
            // Import session state is reset before returning to the main panel.
            Importing.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress());
        }

        /// <summary>
        /// Static, so other pages can clear both import setting stores without an instance of this
        /// control.
        /// </summary>
        static public void Clear()
        {
            SessionSettingsManager<ImportSettings>.Clear();
            SessionSettingsManager<DictImportSettings>.Clear();
        }

        #region public members
        /// <returns>
        /// Returns the name that should be displayed in the menu for the given page.
        /// </returns>
        public string GetMenuTitle()
        {
            // Falls back to an empty string rather than null when the resource is missing.
            string title = string.Empty;
            var resobj = GetLocalResourceObject("MenuTitle");
            if (resobj != null)
                title = resobj.ToString();
            return title;
        }
        /// <returns>
        /// Returns the title that should be displayed for the page.
        /// </returns>

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
