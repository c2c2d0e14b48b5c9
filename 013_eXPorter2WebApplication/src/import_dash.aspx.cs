using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.exportImport;
using eXPorter2DataAccess;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
namespace eXPorter2WebApplication
{
    /// <summary>
    /// First step of the dashboard import. The user either picks a server file through the file
    /// chooser or uploads one, but not both. The choice is stored in the session under a random
    /// key, and the user is redirected to the user-mapping step.
    /// </summary>
    public class ImportDashCtrl : eControl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblUploadIn;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblUseThis;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblFileName;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblUpload;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label2;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::eXPorter2Controls.eTextBox TextBoxFileName;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkPreferReplace;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        /// <summary>
        /// Control declaration.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button ButtonNext;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle();
                MyDataBind();
            }
        }

        private void SetTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("Step1Title");
            if (o != null)
            {
                title = o.ToString();
                title = ImportParams.FillStepInfo(title, this.Page.GetType().BaseType, EImportType.Dash);
                LabelTitle.Text = title;
            }
        }

        private ImportDashParams Parameters
        {
            get { return (this.Page as ImportDash).Parameters; }
        }

        private void MyDataBind()
        {
            this.chkPreferReplace.Checked = ImportSettings.defPreferReplace;
            if (!string.IsNullOrEmpty(this.Parameters.path))
            {
                // A path returned from the file chooser is shown only when the chooser was not
                // cancelled. A null cancelled value counts as not cancelled.
                if (!this.Parameters.cancelled.HasValue || this.Parameters.cancelled.Value == false)
                {
                    string filename = this.Parameters.path;
                    this.TextBoxFileName.Text = filename;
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
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void OnChooseFile()
        {
            //redirect
            string returnAddress = ImportDash.GetRedirectAddress();
            // An empty filter is passed, so the chooser applies no file-name restriction.
            string fileNameFilters = "";
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportDash, "", fileNameFilters, returnAddress));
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
                // File access runs inside the Impersonator scope, and the scope is disposed even
                // when a redirect or an exception leaves the block.
                using (new Impersonator())
                {
                    string filename = this.TextBoxFileName.Text.Trim();
                    // A non-empty text box means a server file is used. Having both that and an
                    // upload is rejected as ambiguous.
                    bool useFileFromServer = !string.IsNullOrEmpty(filename);

                    string errorMsg = null;
                    if (useFileFromServer == false && FileUpload1.HasFile == false)
                    {
                        errorMsg = "Please select a file to import.";
                    }
                    else if (useFileFromServer == true && FileUpload1.HasFile == true)
                    {
                        errorMsg = "Please select only a single file to import.";
                    }
                    else if (useFileFromServer == true)
                    {
                        string absoluteFilename = FolderManager.GetAbsolutePath(filename);

                        // The random key identifies this import in the session. Later steps find
                        // their settings through it in the redirect address.
                        int rndKey = Utils.random.Next();
                        bool preferReplace = this.chkPreferReplace.Checked;

                        SessionSettingsManager<ImportSettings>.SetToSession(rndKey, ImportSettings.CreateForNonDict(absoluteFilename, preferReplace));
                        HistoryManager.Redirect(ImportUserStep2.GetRedirectAddress(rndKey, EImportType.Dash));
                    }
                    else
                    {
                        string file = FileUpload1.FileName;
                        // The extension is compared in lower case, so the configured export
                        // extension is expected to be lower case.
                        string fileExt = System.IO.Path.GetExtension(file).ToLower();
                        string allowedExt = FileManagerControl.GetExportFileExtension(EFSEntryType.exportDash);
                        if (fileExt != allowedExt)
                        {
                            string str1 = string.Empty;
                            object o1 = GetGlobalResourceObject("WebResources", "FileExtensionMessage");
                            if (o1 != null)
                            {
                                str1 = o1.ToString();
                            }
                            StringBuilder sb1 = new StringBuilder(str1);
                            sb1.Append(allowedExt);
                            errorMsg = sb1.ToString();
                        }
                        else if (FileUpload1.PostedFile.ContentLength > Constants.maxImportFileSize)
                        {
                            errorMsg = string.Empty;
                            object o = GetGlobalResourceObject("WebResources", "FileSizeMessage");
                            if (o != null)
                            {
                                errorMsg = o.ToString();
                            }
                            errorMsg = string.Format(errorMsg, Utils.PrintFileSize(Constants.maxImportFileSize));
                        }
                        else
                        {
                            // The upload is saved to a temporary path, and the import settings
                            // point at that path from then on.
                            string tempDir = TempUtils.GetTemporaryFilePath(false);
                            FileUpload1.SaveAs(tempDir);

                            int rndKey = Utils.random.Next();
                            bool preferReplace = this.chkPreferReplace.Checked;

                            SessionSettingsManager<ImportSettings>.SetToSession(rndKey, ImportSettings.CreateForNonDict(tempDir, preferReplace));
                            HistoryManager.Redirect(ImportUserStep2.GetRedirectAddress(rndKey, EImportType.Dash));
                        }
                    }

                    if (errorMsg != null)
                    {
                        WebUtils.Alert(errorMsg, "uploadError", this.ButtonNext);
                        return;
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
            Importing.Clear();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress());
        }


        /// <summary>
        /// Removes both the import settings and the dashboard import settings from the session. It
        /// hides the inherited static Clear.
        /// </summary>
        public static new void Clear()
        {
            SessionSettingsManager<ImportSettings>.Clear();
            SessionSettingsManager<DashImportSettings>.Clear();
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                title = o.ToString();
            }
            return title;
        }


        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

    }
}
