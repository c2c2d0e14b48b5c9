/*
 * First step of importing an LP file: the user either names a file already on the server, picked
 * through a file chooser page, or uploads one. On Next the choice is validated, an ImportSettings
 * for the file is stored in session under a new random index, and the browser is sent to step 2
 * with that index and the LP import type. Validation and other errors are reported as browser
 * alerts while the page stays in place.
 */
using eXPorter2Configuration;
using eXPorter2Logic.exportImport;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class ImportLPCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
                MyDataBind();
            }
        }

        private void SetTitle() // from Language Packs
        {
            string text = string.Empty;
            object res = GetLocalResourceObject("Step1Title");
            if (res != null)
            {
                text = res.ToString();
                // BaseType is the code-behind page class, since the page type at run time is the
                // class ASP.NET generates from the markup; the LP import type is passed
                // explicitly.
                text = ImportParams.FillStepInfo(text, this.Page.GetType().BaseType, EImportType.LP);
                LabelTitle.Text = text;
            }
        }

        #region Helpers

        private ImportLPParams Parameters { get { return (this.Page as ImportLP).Parameters; } }

        private void MyDataBind()
        {
            // Starts from the default preferReplace value of ImportSettings on each first load.
            chkPreferReplace.Checked = ImportSettings.defPreferReplace;

            if (!string.IsNullOrEmpty(Parameters.path))
            {
                // A path handed back by the file chooser is shown unless cancelled is true; a
                // missing cancelled value counts as not cancelled.
                if (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value)
                {
                    string path = Parameters.path;
                    TextBoxFileName.Text = path;
                }
            }
        }

        #endregion

        #region Buttons

        protected void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFile();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void OnChooseFile()
        {
            // The chooser is given this page's address as its return action and asked for exportLP
            // entries.
            string retAction = ImportLP.GetRedirectAddress(); // Go Back
            string forWhat = "";
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportLP, "", forWhat, retAction));
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // All file access below runs inside the Impersonator scope, which ends when the
                // using block is left.
                using (new Impersonator())
                {
                    string filePath = this.TextBoxFileName.Text.Trim();
                    bool filePathExists = !string.IsNullOrEmpty(filePath);
                    string errorMsg = null;

                    // Exactly one source is accepted, a path in the text box or an uploaded file;
                    // none or both only set an error message.
                    if (!filePathExists && !FileUpload1.HasFile)
                    {
                        errorMsg = "Please select a file to import.";
                    }
                    else if (filePathExists && FileUpload1.HasFile)
                    {
                        errorMsg = "Please select only a single file to import.";
                    }
                    else if (filePathExists)
                    {
                        string filePath_Abs = FolderManager.GetAbsolutePath(filePath);
                        // The random index is the session key for this import and travels to step
                        // 2 in the URL.
                        int index = Utils.random.Next();
                        bool preferReplace = chkPreferReplace.Checked;
                        SessionSettingsManager<ImportSettings>.SetToSession(
                            index,
                            ImportSettings.CreateForNonDict(
                                filePath_Abs,
                                preferReplace));
                        HistoryManager.Redirect(
                            ImportUserStep2.GetRedirectAddress(
                            index, EImportType.LP));
                    }
                    else
                    {
                        string name = FileUpload1.FileName;
                        // Path.GetExtension keeps the dot, so an upload named Data.LP gives ".lp"
                        // for comparison with the required export extension.
                        string extension = Path.GetExtension(name).ToLower();
                        string extensionReq = FileManagerControl.GetExportFileExtension(EFSEntryType.exportLP);
                        if (extension != extensionReq)
                        {
                            string text = string.Empty;
                            object res = GetGlobalResourceObject("WebResources", "FileExtensionMessage");
                            if (res != null)
                            {
                                text = res.ToString();
                            }
                            // The message is the localized text followed directly by the required
                            // extension; if the resource is missing only the extension is shown.
                            StringBuilder msgBuilder = new StringBuilder(text);
                            msgBuilder.Append(extensionReq);
                            errorMsg = msgBuilder.ToString();
                        }
                        else if (FileUpload1.PostedFile.ContentLength > Constants.maxImportFileSize)
                        {
                            // The size resource is used as a format string filled with the
                            // readable form of maxImportFileSize from Utils.PrintFileSize.
                            errorMsg = string.Empty;
                            object res = GetGlobalResourceObject("WebResources", "FileSizeMessage");
                            if (res != null)
                            {
                                errorMsg = res.ToString();
                            }
                            errorMsg = string.Format(errorMsg, Utils.PrintFileSize(Constants.maxImportFileSize));
                        }
                        else
                        {
                            // The upload is saved to a temporary file, and that path, not the
                            // uploaded name, goes into the import settings.
                            string filepath = TempUtils.GetTemporaryFilePath(false);
                            FileUpload1.SaveAs(filepath);

                            int index = Utils.random.Next();
                            bool preferReplace = chkPreferReplace.Checked;
                            SessionSettingsManager<ImportSettings>.SetToSession(
                                index,
                                ImportSettings.CreateForNonDict(
                                    filepath,
                                    preferReplace));
                            HistoryManager.Redirect(
                                ImportUserStep2.GetRedirectAddress(
                                index, EImportType.LP));
                        }
                    }
                    // Successful branches redirect and leave errorMsg null, so an alert appears
                    // only for a validation failure.
                    if (errorMsg != null)
                    {
                        WebUtils.Alert(errorMsg, "uploadError", ButtonNext);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void GoBack()
        {
            // Import state is cleared through Importing.Clear before returning to the main panel.
            Importing.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress());
        }

        /// <summary>
        /// Removes both the generic and the LP-specific import settings from session.
        /// </summary>
        public static void Clear()
        {
            SessionSettingsManager<ImportSettings>.Clear();
            SessionSettingsManager<LPImportSettings>.Clear();
        }

        #endregion

        #region Menu

        public string GetMenuTitle()
        {
            // Returns an empty string when the resource is missing, whereas GetPageTitle returns
            // the resource object as is.
            string title = string.Empty;
            object res = GetLocalResourceObject("MenuTitle");
            if (res != null)
            {
                title = res.ToString();
            }
            return title;
        }

        #endregion

        #region Address

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
