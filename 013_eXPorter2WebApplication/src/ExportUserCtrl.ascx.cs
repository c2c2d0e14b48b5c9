/*
 * Drives the user-export form. An admin ticks users and usergroups in two checkbox grids, enters a
 * destination folder and a file name, then runs the export. The settings live in a session
 * dictionary keyed by a random index that travels in the page parameters. Each browse or
 * select-all action writes the current form into that dictionary before redirecting or rebinding,
 * and MyDataBind reads it back through LocalExportOptions. Coming back from the folder or file
 * chooser brings a new index plus the chosen path, which LocalExportOptions merges into the stored
 * settings on the first load. A successful export stores the settings under a fresh index and
 * redirects to the result page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic.exportImport;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.fileManager;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class ExportUserCtrl : eControl
    {
        protected Label LabelTitle;
        protected Label lblhelpmessage;
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl div_Ajax;
        protected CheckBoxGridView GridViewUsers;
        protected Button ButtonSelectAllUsers;
        protected Button ButtonDeselectAllUsers;
        protected CheckBoxGridView GridViewUsergroups;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Label LabelDestinationFolder;
        protected eTextBox TextBoxDestFolder;
        protected Button ButtonBrowseFolder;
        protected Label LabelWorkbookName;
        protected eTextBox TextBoxFileName;
        protected Button ButtonBrowseFile;
        protected RequiredFieldValidator RequiredFieldValidatorFileName;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFileName;
        protected UpdatePanel UpdatePanel3;
        protected Button ButtonSelectAllUsergroups;
        protected Button ButtonDeselectAllUsergroups;
        protected UpdateProgress UpdateProgress3;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender3;
        protected UpdatePanel UpdatePanel2;
        protected Button ButtonCancel;
        protected Button ButtonNext;
        protected UpdateProgress UpdateProgress2;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;

        /// <summary>
        /// Without page parameters there is no index to look settings up with, so the user is
        /// redirected to the main panel.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)//here will be affected at the situation when you use histry forward enven if you hit the help button
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }

            // The row-source delegates are set on every request, not only the first. MyDataBind is
            // skipped on postbacks, yet the grids still need a source for their rows then.
            this.GridViewUsers.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableUsers);
            this.GridViewUsergroups.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTableUsergroups);

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Casts the hosting page to ExportUser, so the control works only on that page; anywhere
        /// else the cast throws.
        /// </summary>
        private ExportUserParams Parameters
        {
            get { return ((ExportUser)this.Page).Parameters; }
        }

        /// <summary>
        /// Fills the form from the stored settings. The folder is turned into its display text, and
        /// the saved names become the grids' selected values before each grid binds.
        /// </summary>
        private void MyDataBind()
        {
            UserExportSettings exportOptions = LocalExportOptions;

            TextBoxDestFolder.Text = CExportReportManager.GenerateDisplayFolder(exportOptions.folder);
            TextBoxFileName.Text = exportOptions.filename;

            this.GridViewUsers.SelectedValues = exportOptions.userNames;
            this.GridViewUsergroups.SelectedValues = exportOptions.usergroupNames;

            this.GridViewUsers.MyDataBind();
            this.GridViewUsergroups.MyDataBind();

        }

        /// <summary>
        /// Clear drops the whole session dictionary, every index and not only this one, before the
        /// cancel is recorded and the user leaves for the main panel.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Clear();

                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Full user table used as the row source of the users grid.
        /// </summary>
        private DataTable GetDataTableUsers()
        {
            ds1.UserDataTable dt = CManagerUsers.GetUsers();
            return dt;
        }

        private DataTable GetDataTableUsergroups()
        {
            ds1.UsergroupDataTable dt = CManagerUsers.GetUsergroups();
            return dt;
        }

        /// <summary>
        /// Copies the grid's selected names into a new list. An empty or missing selection gives
        /// null rather than an empty list, and both cases count as "nothing chosen" in
        /// ButtonNext_Click.
        /// </summary>
        public List<string> GetSelectedUsers()
        {
            List<string> values = this.GridViewUsers.SelectedValues;
            if (values != null && values.Count > 0)
            {
                List<string> result = new List<string>(values.Count);

                foreach (string value in values)
                {
                    result.Add(value);
                }
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same as GetSelectedUsers, but for the usergroup grid.
        /// </summary>
        public List<string> GetSelectedUsergroups()
        {
            List<string> values = this.GridViewUsergroups.SelectedValues;
            if (values != null && values.Count > 0)
            {
                List<string> result = new List<string>(values.Count);

                foreach (string value in values)
                {
                    result.Add(value);
                }
                return result;
            }
            else
            {
                return null;
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid covers the required file-name validator. Beyond that, at least one
                // user or usergroup must be chosen, or a localized warning is shown and nothing is
                // exported.
                if (this.Page.IsValid)
                {
                    UserExportSettings options = GetOptions();

                    if ((options.userNames == null || options.userNames.Count == 0)
                        && (options.usergroupNames == null || options.usergroupNames.Count == 0))
                    {
                        string error = string.Empty;
                        object oError = GetGlobalResourceObject("WebResources", "SelectUser");
                        if (null != oError)
                        {
                            error = oError.ToString();
                        }
                        WebUtils.Alert(error, "SelectUser", (Control)this.ButtonNext);
                        return;
                    }

                    // Only the typed extension is lowercased before the comparison. If the export
                    // extension were ".x", "list.X" would be kept as it is, while "list" would
                    // become "list.x".
                    string options_filename_Ext = System.IO.Path.GetExtension(options.filename).ToLower();
                    string needExternion = FileManagerControl.GetExportFileExtension(EFSEntryType.exportUser);
                    if (options_filename_Ext != needExternion)
                    {
                        options.filename = options.filename + needExternion;
                    }

                    // ExportUsers returns null on success. Any other value is inserted into the
                    // localized ExportingUsersError text through string.Format.
                    string daObj = UserExportManager.ExportUsers(options);

                    if (daObj != null)
                    {
                        string error = string.Empty;
                        object oError = GetLocalResourceObject("ExportingUsersError");
                        if (null != oError)
                        {
                            error = oError.ToString();
                        }
                        error = string.Format(error, daObj);
                        WebUtils.Alert(error, "ErrorExporting", (Control)this.ButtonNext);
                    }
                    else
                    {
                        // The final settings go under a fresh random non-negative key, and the
                        // result page reads them back by that index. A key already in use would be
                        // overwritten.
                        int index = Utils.random.Next();
                        SetExportOptionsToSession(index, options);
                        HistoryManager.Redirect(ExportUserResult.GetRedirectAddress(index));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Builds settings from the form. The folder display text is turned back into a relative
        /// directory, and a blank file name becomes null.
        /// </summary>
        private UserExportSettings GetOptions()
        {
            List<string> userNames = GetSelectedUsers();
            List<string> usergroupNames = GetSelectedUsergroups();

            string folder = CExportReportManager.DisplayTextToRelativeDir(this.TextBoxDestFolder.Text.Trim());
            string fileName = this.TextBoxFileName.Text.Trim();
            if (fileName.Length == 0)
            {
                fileName = null;
            }

            UserExportSettings exportOptions = new UserExportSettings(userNames, usergroupNames, folder, fileName);
            return exportOptions;
        }

        /// <summary>
        /// Creates the dictionary the first time it is needed. Storing twice under the same index
        /// keeps only the later settings object.
        /// </summary>
        private static void SetExportOptionsToSession(int index, UserExportSettings exportOptions)
        {
            HttpSessionState Session = HttpContext.Current.Session;
            Dictionary<int, UserExportSettings> exportOptionsDictionaly = Session[oldWSKeys.ExportUser_Temp] as Dictionary<int, UserExportSettings>;
            if (exportOptionsDictionaly == null)
            {
                exportOptionsDictionaly = new Dictionary<int, UserExportSettings>();
                Session[oldWSKeys.ExportUser_Temp] = exportOptionsDictionaly;
            }
            exportOptionsDictionaly[index] = exportOptions;
        }

        /// <summary>
        /// Sets the session entry to null, which removes every index saved in this session at once.
        /// </summary>
        private static void ClearSessionExportOptions()
        {
            HttpSessionState Session = HttpContext.Current.Session;
            Session[oldWSKeys.ExportUser_Temp] = null;
        }

        public static void Clear()
        {
            ClearSessionExportOptions();
        }

        /// <summary>
        /// Returns the session settings for Parameters.index and creates defaults when none exist.
        /// The returned object is the one held in session, so changes made here or by callers are
        /// seen by later reads in the same session.
        /// </summary>
        private UserExportSettings LocalExportOptions
        {
            get
            {
                UserExportSettings exportOptions = GetExportOptionsFromSession(Parameters.index);

                if (exportOptions != null)
                {
                    if (!IsPostBack)
                    {
                        // Applies the chooser's result only on the first load and only when it was
                        // not cancelled. A null cancelled flag counts as not cancelled. pathIsFile
                        // distinguishes a picked file from a picked folder.
                        if (Parameters.pathIsFile.HasValue && (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value))
                        {
                            string strPath = Parameters.path;
                            if (null != strPath)
                            {
                                if (Parameters.pathIsFile.Value)
                                {
                                    string folder = System.IO.Path.GetDirectoryName(strPath).Replace('\\', '/');
                                    string fileName = System.IO.Path.GetFileNameWithoutExtension(strPath);

                                    exportOptions.folder = folder;
                                    exportOptions.filename = fileName;
                                }
                                else
                                {
                                    exportOptions.folder = strPath;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No settings exist under this index yet. The code starts from the default
                    // display folder and stores the result, so later reads with this index return
                    // this same object.
                    exportOptions = new UserExportSettings(CExportReportManager.GenerateDefaultDisplayFolder());
                    SetExportOptionsToSession(Parameters.index, exportOptions);
                }

                return exportOptions;
            }
        }

        /// <summary>
        /// Returns null when there is no dictionary in session or when the index is absent from it.
        /// </summary>
        public static UserExportSettings GetExportOptionsFromSession(int index)
        {
            HttpSessionState Session = HttpContext.Current.Session;
            Dictionary<int, UserExportSettings> exportOptionsDictionaly = Session[oldWSKeys.ExportUser_Temp] as Dictionary<int, UserExportSettings>;
            if (exportOptionsDictionaly != null && exportOptionsDictionaly.ContainsKey(index))
            {
                return exportOptionsDictionaly[index];
            }

            return null;
        }

        /// <summary>
        /// Saves the current form under a new index and puts that index in the return URL. When the
        /// folder chooser returns, LocalExportOptions finds these settings and applies the chosen
        /// path.
        /// </summary>
        private void OnChooseFolder()
        {
            UserExportSettings options = GetOptions();

            int index = Utils.random.Next();
            SetExportOptionsToSession(index, options);

            string retUrl = ((ExportUser)this.Page).GetRedirectAddressForReturnFromFolderSelection(index);
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(options.folder, retUrl, true));
        }

        /// <summary>
        /// Works like OnChooseFolder, but opens the chooser for an export-user file and passes it
        /// the current folder and file name.
        /// </summary>
        private void OnChooseFile()
        {
            UserExportSettings options = GetOptions();

            int index = Utils.random.Next();
            SetExportOptionsToSession(index, options);

            string retUrl = ((ExportUser)this.Page).GetRedirectAddressForReturnFromFileSelection(index);
            HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportUser, options.folder, options.filename, retUrl));
        }

        protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                OnChooseFolder();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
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

        /// <summary>
        /// Saves the form first, then fills userNames with every user on that same stored object.
        /// MyDataBind reads session again through LocalExportOptions, so all users appear ticked.
        /// Because this is a postback, the chooser path is not applied again, and the typed folder
        /// and file name survive.
        /// </summary>
        protected void ButtonSelectAllUsers_Click(object sender, EventArgs e)
        {
            try
            {
                UserExportSettings exportOptions = GetOptions();
                SetExportOptionsToSession(Parameters.index, exportOptions);

                ds1.UserDataTable dt = CManagerUsers.GetUsers();
                exportOptions.userNames = new List<string>(dt.Count);
                foreach (ds1.UserRow uRow in dt)
                {
                    exportOptions.userNames.Add(uRow.UserName);
                }
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Setting userNames to null on the stored object leaves the users grid empty after the
        /// rebind. The usergroup selection and the typed fields keep their values.
        /// </summary>
        protected void ButtonDeselectAllUsers_Click(object sender, EventArgs e)
        {
            try
            {
                UserExportSettings exportOptions = GetOptions();
                SetExportOptionsToSession(Parameters.index, exportOptions);
                exportOptions.userNames = null;
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Usergroup counterpart of ButtonSelectAllUsers_Click. It fills usergroupNames on the
        /// stored settings with every usergroup name and then rebinds.
        /// </summary>
        protected void ButtonSelectAllUsergroups_Click(object sender, EventArgs e)
        {
            try
            {
                UserExportSettings exportOptions = GetOptions();
                SetExportOptionsToSession(Parameters.index, exportOptions);

                ds1.UsergroupDataTable dt = CManagerUsers.GetUsergroups();
                exportOptions.usergroupNames = new List<string>(dt.Count);
                foreach (ds1.UsergroupRow uRow in dt)
                {
                    exportOptions.usergroupNames.Add(uRow.UsergroupName);
                }
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Setting usergroupNames to null on the stored settings unticks every usergroup after the
        /// rebind.
        /// </summary>
        protected void ButtonDeselectAllUsergroups_Click(object sender, EventArgs e)
        {
            try
            {
                UserExportSettings exportOptions = GetOptions();
                SetExportOptionsToSession(Parameters.index, exportOptions);
                exportOptions.usergroupNames = null;
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object value = GetLocalResourceObject("MenuTitle");
            if (value != null)
            {
                menuTitle = value.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
