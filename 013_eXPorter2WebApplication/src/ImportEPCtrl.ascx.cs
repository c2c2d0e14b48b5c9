/*
 * First step of importing an exported item. On first load it shows a localized title and pre-fills
 * the file name from the hosting page's parameters. Browse redirects to a file chooser that
 * returns here. Next checks that exactly one source is given: a server file name, or an uploaded
 * file. It stores import settings in session under a random key and redirects to the second step
 * with that key. Cancel clears session import settings and returns to the main panel. Exceptions
 * from every handler are shown as alerts instead of propagating.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan.Controls;
using System.Data.SqlClient;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2WebApplication;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using System.Data.Odbc;

using eXPorter2Controls;
using eXPorter2Configuration;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public partial class ImportEPCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the controls keep what the user entered, so binding runs only on the
            // first request.
            if (!this.IsPostBack)
            {
                this.SetTitle();
                this.MyDataBind();
            }
        }

        private void SetTitle()
        {
            string retVal = string.Empty;
            // If the resource is missing, the label keeps its markup text.
            object toRetVal = base.GetLocalResourceObject("Step1Title");
            if (toRetVal != null)
            {
                retVal = toRetVal.ToString();

                // Step information is filled in from the page's base type and the non-dictionary
                // import type.
                retVal = ImportParams.FillStepInfo(
                    retVal,
                    this.Page.GetType().BaseType,
                    EImportType.NonDictionaryProcess
                );

                this.LabelTitle.Text = retVal;
            }
        }

		/// <summary>
		/// The control assumes it is hosted in an ImportEP page; in any other page the cast yields
		/// null and reading Parameters throws.
		/// </summary>
		private ImportEPParams Parameters {
			get {
				return (this.Page as ImportEP).Parameters;
			}
		}

        private void MyDataBind()
        {
            {
                chkPreferReplace.Checked = ImportSettings.defPreferReplace;
            }

            if (!string.IsNullOrEmpty(this.Parameters.path))
            {
                // A returned path is shown unless the parameters mark the choice as cancelled.
                if (this.Parameters.cancelled == null || this.Parameters.cancelled.Value == false)
                {
                    string path = this.Parameters.path;
                    this.TextBoxFileName.Text = path;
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
                string msg = MyError.Print(ex);
                WebUtils.Alert(msg, "error", sender as Control);
            }
        }

        private void OnChooseFile()
        {
            // The chooser receives this page's address so it can redirect back here with the
            // chosen path. It is limited to exportEP entries and starts from an empty folder.
            string redirectAddress = ImportEP.GetRedirectAddress();
			string startFolder = "";

            HistoryManager.Redirect(
                ChooseAnyFileAdmin.GetRedirectAddress(
                    eXPorter2Logic.fileManager.EFSEntryType.exportEP,
                    "", startFolder,
					redirectAddress
                )
            );
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                string msg = MyError.Print(ex);
                WebUtils.Alert(msg, "error", sender as Control);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole validation, file access and redirect run inside the impersonation
                // scope, which ends when the using block exits.
                using (new eXPorter2Configuration.Impersonator())
                {
                    string errMsg = null;

                    string fileName = TextBoxFileName.Text.Trim();
                    bool hasFileName = !string.IsNullOrEmpty(fileName);

                    // There are four cases: neither source gives an error, both sources give an
                    // error, only a name uses that server file, and only an upload is validated
                    // and saved to a temporary file.
                    if (!hasFileName && FileUpload1.HasFile == false)
                    {
                        errMsg = "Please select a file to import.";
                    }
                    else if (hasFileName && FileUpload1.HasFile == true)
                    {
                        errMsg = "Please select only a single file to import.";
                    }
                    else if (hasFileName == true)
                    {
                        // The typed or chosen name is resolved to an absolute path before it goes
                        // into the settings.
                        string path = eXPorter2Configuration.FolderManager.GetAbsolutePath(fileName);

                        // The random key links the session settings to the step-two URL; step two
                        // reads the settings back with it.
                        int settingsKey = Utils.random.Next();

                        bool preferReplace = chkPreferReplace.Checked;

                        eXPorter2Logic.exportImport.SessionSettingsManager<eXPorter2Logic.exportImport.ImportSettings>.SetToSession(
                            settingsKey,
                            eXPorter2Logic.exportImport.ImportSettings.CreateForNonDict(
                                path,
                                preferReplace
                            )
                        );

                        HistoryManager.Redirect(
                            ImportUserStep2.GetRedirectAddress(
                                settingsKey, eXPorter2Common.EImportType.NonDictionaryProcess
                            )
                        );
                    }
                    else
                    {
                        string fileNamePlain = FileUpload1.FileName;//sempre su server non refresca
                        // The uploaded name's extension is lowercased before the exact comparison
                        // with the export extension, e.g. "data.ABC" gives ".abc".
                        string extension = Path.GetExtension(fileNamePlain).ToLower();
                        string fileExtension = FileManagerControl.GetExportFileExtension(EFSEntryType.exportEP);
                        if (extension != fileExtension)
                        {
                            string upLoadErrorMessage = string.Empty;
                            object toRetVal = base.GetGlobalResourceObject("WebResources", "FileExtensionMessage");
                            if (toRetVal != null)
                            {
                                upLoadErrorMessage = toRetVal.ToString();
                            }

                            // The message is the resource text with the expected extension
                            // appended.
                            StringBuilder message = new StringBuilder(upLoadErrorMessage);
                            message.Append(fileExtension);

                            errMsg = message.ToString();
                        }
                        else if (FileUpload1.PostedFile.ContentLength > Constants.maxImportFileSize)
                        {
                            string upLoadErrorMessage = string.Empty;
                            object toRetVal = base.GetGlobalResourceObject("WebResources", "FileSizeMessage");
                            if (toRetVal != null)
                            {
                                upLoadErrorMessage = toRetVal.ToString();
                            }

                            // The resource text is used as a format string whose {0} receives the
                            // printed maximum size.
                            errMsg = string.Format(
                                upLoadErrorMessage,
                                Utils.PrintFileSize(Constants.maxImportFileSize)
                            );
                        }
                        else
                        {
                            // The upload is copied to a temporary file, and that path, not the
                            // client's file name, goes into the settings.
                            string tempFilePath = TempUtils.GetTemporaryFilePath(false);

                            FileUpload1.SaveAs(tempFilePath);

                            int settingsKey = Utils.random.Next();

                            bool preferReplace = chkPreferReplace.Checked;

                            eXPorter2Logic.exportImport.SessionSettingsManager<eXPorter2Logic.exportImport.ImportSettings>.SetToSession(
                                settingsKey,
                                eXPorter2Logic.exportImport.ImportSettings.CreateForNonDict(
                                    tempFilePath,
                                    preferReplace
                                )
                            );

                            HistoryManager.Redirect(
                                ImportUserStep2.GetRedirectAddress(
                                    settingsKey, eXPorter2Common.EImportType.NonDictionaryProcess
                                )
                            );
                        }
                    }

                    // errMsg is set only by the validation branches; the successful branches
                    // redirect and leave it null.
                    if (errMsg != null)
                    {
                        WebUtils.Alert(errMsg, "uploadError", this.ButtonNext);
                    }

                }//chiude using impersonator
            }
            catch (Exception ex)
            {
                string msg = MyError.Print(ex);
                WebUtils.Alert(msg, "error", sender as Control);
            }
        }

        /// <summary>
        /// Import settings are cleared from session before leaving, so a later import starts
        /// without them.
        /// </summary>
        private void GoBack()
        {
            Importing.Clear();

            HistoryManager.Redirect(
				MainPanel.GetRedirectAddress()
			);
        }

        /// <summary>
        /// Removes both the ImportSettings and the EPImportSettings session entries. GoBack calls
        /// Importing.Clear rather than this method.
        /// </summary>
        public static void Clear()
        {
            eXPorter2Logic.exportImport.SessionSettingsManager<eXPorter2Logic.exportImport.ImportSettings>.Clear();
            eXPorter2Logic.exportImport.SessionSettingsManager<eXPorter2Logic.exportImport.EPImportSettings>.Clear();
        }


        /// <summary>
        /// Returns an empty string when the resource is missing. GetPageTitle returns the raw
        /// resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object toRetVal = base.GetLocalResourceObject("MenuTitle");
            if (toRetVal != null)
                title = toRetVal.ToString();
            return title;
        }

        public object GetPageTitle()
        {
            return base.GetLocalResourceObject("PageTitle");
        }

    }//chiude la classe

}//chiude il namespace
