/*
 * Runs the first step of a user import, where the user picks the source file either as a server
 * path or as an upload. A path chosen on the file-chooser page comes back through the ImportUser
 * page's Parameters and is put in the text box on first load. On Next, exactly one source must be
 * given and the upload is checked for extension and size. The chosen or saved file path is then
 * stored as ImportSettings in session under a random key, and the user is sent to step 2 with that
 * key. Cancel clears the import-related session settings and returns to the main panel.
 */
using System;
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Utils;

using System.Text;
using eXPorter2Logic;
using eXPorter2Configuration;
using System.IO;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.exportImport;
using eXPorter2Controls;
using eXPorter2DataSources;
using System.Web.Caching;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public class ImportUserCtrl : eControl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.WebControls.Label lblUploadIn;
        protected global::System.Web.UI.WebControls.Label lblUseThis;
        protected global::System.Web.UI.WebControls.Label lblFileName;
        protected global::System.Web.UI.WebControls.Label lblUpload;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxFileName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonNext;
        /// <summary>
        /// The title and the returned path are set only on the first request, so on postbacks the
        /// text box keeps what the user typed.
        /// </summary>
        protected void Page_Load( object sender, EventArgs e )
        {
            if ( !IsPostBack ) {
                SetTitle();
                MyDataBind();
            }
        }

        private void SetTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject( "Step1Title" );
            if ( o != null ) {
                title = o.ToString();
                // The resource text goes through ImportParams.FillStepInfo with the page's base
                // type and the User import type. If the resource is missing, the label keeps its
                // markup text.
                title = ImportParams.FillStepInfo( title, Page.GetType().BaseType, EImportType.User );
                LabelTitle.Text = title;
            }
        }

        /// <summary>
        /// Assumes the control sits on an ImportUser page; on any other page the as-cast yields
        /// null and reading Parameters throws.
        /// </summary>
        private ImportUserParams Parameters
        {
            get
            {
                return ( this.Page as ImportUser ).Parameters;
            }
        }

        private void MyDataBind()
        {
            // A non-empty path means the user has come back from the file chooser. The path is
            // copied into the text box unless cancelled is explicitly true, and null counts as not
            // cancelled.
            bool justCame = !string.IsNullOrEmpty( Parameters.path );
            if ( justCame ) {
                bool? cancelled = Parameters.cancelled;
                bool wasCancelled = cancelled.HasValue && cancelled.Value;
                if ( !wasCancelled ) {
                    string path = Parameters.path;
                    TextBoxFileName.Text = path;
                }
            }
        }

        protected void ButtonBrowseFile_Click( object sender, EventArgs e )
        {
            try {
                OnChooseFile();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }

        private void OnChooseFile()
        {
            // This page's address is the chooser's next URL so it can return here, along with an
            // empty cancel URL and the user-export entry type.
            string nextUrl = ImportUser.GetRedirectAddress();
            string cancelUrl = string.Empty;
            HistoryManager.Redirect( ChooseAnyFileAdmin.GetRedirectAddress( EFSEntryType.exportUser, string.Empty, cancelUrl, nextUrl ) );
        }

        protected void ButtonCancel_Click( object sender, EventArgs e )
        {
            try {
                GoBack();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", ButtonCancel );
            }
        }

        protected void ButtonNext_Click( object sender, EventArgs e )
        {
            try {
                // All of the Next handling runs inside the using block of an Impersonator, which
                // is disposed after validation, saving and the redirect.
                using ( Impersonator im = new Impersonator() ) {
                    string path = TextBoxFileName.Text.Trim();
                    bool specifiedPath = !string.IsNullOrEmpty( path );
                    string nextAction = null;
                    // Exactly one source is accepted: no path and no upload, or both, produce a
                    // message instead of a redirect.
                    if ( !specifiedPath && !FileUpload1.HasFile ) {
                        nextAction = "Please select a file to import.";
                    }
                    else if ( specifiedPath && FileUpload1.HasFile ) {
                        nextAction = "Please select only a single file to import.";
                    }
                    else if ( specifiedPath ) {
                        // We have a path and no file upload
                        string absolutePath = FolderManager.GetAbsolutePath( path );
                        // A random integer keys the settings in session so step 2 can find them
                        // from its URL; the upload branch below uses the same pattern.
                        int rand = Utils.random.Next();
                        SessionSettingsManager<ImportSettings>.SetToSession( rand, new ImportSettings( absolutePath ) );
                        HistoryManager.Redirect( ImportUserStep2.GetRedirectAddress( rand, EImportType.User ) );
                    }
                    else {
                        // We have an upload file and no path
                        string fileName = FileUpload1.FileName;
                        // The uploaded extension is lower-cased and then compared case-sensitively
                        // with the expected extension for user exports.
                        string extension = Path.GetExtension( fileName ).ToLower();
                        string correctExtension = FileManagerControl.GetExportFileExtension( EFSEntryType.exportUser );
                        if ( extension != correctExtension ) {
                            string resourceString = string.Empty;
                            object o = GetGlobalResourceObject( "WebResources", "FileExtensionMessage" );
                            if ( o != null ) {
                                resourceString = o.ToString();
                            }
                            // The message is the resource text followed by the expected extension;
                            // if the resource is missing, only the extension remains.
                            StringBuilder v = new StringBuilder( resourceString );
                            v.Append( correctExtension );
                            nextAction = v.ToString();
                        }
                        else {
                            // Size is checked on the posted content length before anything is
                            // written to disk.
                            if ( FileUpload1.PostedFile.ContentLength > Constants.maxImportFileSize ) {
                                nextAction = string.Empty;
                                object o = GetGlobalResourceObject( "WebResources", "FileSizeMessage" );
                                if ( o != null ) {
                                    nextAction = o.ToString();
                                }
                                // The resource is a format string whose {0} receives the printed
                                // limit. A missing resource gives an empty format and so an empty
                                // message.
                                nextAction = string.Format( nextAction, Utils.PrintFileSize( Constants.maxImportFileSize ) );
                            }
                            else {
                                // The upload is saved to a temporary file, and that temporary
                                // path, not the uploaded name, goes into the import settings.
                                string savePath = TempUtils.GetTemporaryFilePath( false );
                                FileUpload1.SaveAs( savePath );
                                int rand = Utils.random.Next();
                                SessionSettingsManager<ImportSettings>.SetToSession( rand, new ImportSettings( savePath ) );
                                HistoryManager.Redirect( ImportUserStep2.GetRedirectAddress( rand, EImportType.User ) );
                            }
                        }
                    }
                    // nextAction stays null on both redirect paths, so an alert appears only for a
                    // validation message.
                    if ( nextAction != null ) {
                        WebUtils.Alert( nextAction, "uploadError", ButtonNext );
                    }
                }
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", ButtonNext );
            }
        }

        private void GoBack()
        {
            Clear();
            HistoryManager.Redirect( MainPanel.GetRedirectAddress() );
        }

        /// <summary>
        /// Static so it can be called without an instance; it clears the session stores for import,
        /// user-import and user-map settings.
        /// </summary>
        public static void Clear()
        {
            SessionSettingsManager<ImportSettings>.Clear();
            SessionSettingsManager<UserImportSettings>.Clear();
            SessionSettingsManager<UserMapSettings>.Clear();
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing, whereas GetPageTitle
        /// returns the raw resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject( "MenuTitle" );
            if ( o != null ) {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject( "PageTitle" );
        }
    }
}
