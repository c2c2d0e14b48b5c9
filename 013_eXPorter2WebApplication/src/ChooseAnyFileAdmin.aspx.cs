/*
 * Lets an admin pick a file or folder in a file manager control and sends the choice back to the
 * page that asked for it. On the first load, the control reads its settings from the hosting
 * ChooseAnyFileAdmin page. These settings set the file manager's filter: folders only, one known
 * entry type, or no filter. They also set the start directory, taken from a given folder or from
 * the folder part of a given file. OK appends the selected relative path to the caller's return
 * address, and Cancel appends a cancel marker instead. Both go through GoBack, which follows the
 * return address only when IsLocalUrl accepts it and otherwise sends the user to the main panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileAdminCtrl : eXPorter2Controls.eControl
    {
        #region Controls

        protected Label LabelFile;
        protected Label LabelFolder;
        protected FileManagerControl FileManagerControl1;
        protected Button ButtonCancel;
        protected Button ButtonOK;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no parameters on the hosting page, there is nothing to choose for and no
            // address to return to, so the user is sent to the main panel.
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }

            // The filter and start directory are set only on the first request, so postbacks keep
            // the file manager's current state.
            if (!this.IsPostBack)
            {
                // Folder mode takes precedence over fsEntryType; when neither is set, extFilter is
                // not assigned here.
                if (Parameters.chooseFolder) //choose folder
                {
                    this.FileManagerControl1.extFilter = new ExtFilterKnown(EFSEntryType.folder);
                    this.LabelFile.Visible = false;
                    this.LabelFolder.Visible = true;
                }
                else if (Parameters.fsEntryType != null)
                {
                    this.FileManagerControl1.extFilter = new ExtFilterKnown(Parameters.fsEntryType.Value);
                    // Export file formats are offered only when the requested entry type is itself
                    // one of them.
                    this.FileManagerControl1.includeExportFileFormats =
                        eXPorter2Logic.fileManager.FileSystemProvider.IsExportFileFormat(Parameters.fsEntryType.Value);
                }

                // An explicit start folder wins over a file path; with neither, relStartDir is
                // left untouched.
                if (Parameters.folder != null)
                {
                    this.FileManagerControl1.relStartDir = Parameters.folder;
                }
                else if (Parameters.file != null)
                {
                    String curFile = Parameters.file;
                    // The folder part of the file path is kept, including the trailing slash:
                    // "docs/reports/a.xml" gives "docs/reports/". A path with no '/' gives
                    // LastIndexOf -1, so Substring(0, 0) returns an empty start directory.
                    curFile = curFile.Substring(0, curFile.LastIndexOf('/') + 1);
                    this.FileManagerControl1.relStartDir = curFile;
                }
            }
        }

        #endregion

        #region Variables and Properties

        /// <summary>
        /// Settings are always read from the hosting page, so this control works only on a
        /// ChooseAnyFileAdmin page.
        /// </summary>
        private ChooseAnyFileAdminParams Parameters
        {
            get { return ((ChooseAnyFileAdmin)this.Page).Parameters; }
        }

        #endregion

        #region Event Handling

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // A null path tells GoBack that the dialog was cancelled.
                this.GoBack(null);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancel);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                String relPath = FileManagerControl1.GetSelectedRelPath();

                // Both branches behave the same way and differ only in the resource key of the
                // "please select" message.
                if (Parameters.chooseFolder)
                {
                    if (!string.IsNullOrEmpty(relPath))
                    {
                        this.GoBack(relPath);
                    }
                    else
                    {
                        String msg = string.Empty;
                        // When the resource is missing, the alert still runs, with an empty
                        // message.
                        Object staticText = this.GetLocalResourceObject("SelectSingleFolder");
                        if (staticText != null)
                        {
                            msg = staticText.ToString();
                        }

                        // The alert is wrapped in setTimeout with a 100 ms delay. The message is
                        // escaped so that quotes in the localized text cannot break the generated
                        // JavaScript.
                        string script = String.Format("setTimeout(\"alert('{0}');\", 100);\r\n",
                            Common.EscapeValueForJavascript(msg));
                        ScriptManager.RegisterStartupScript((Control) sender, typeof(String), "EXP_pleaseSelect", script,
                            true);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(relPath))
                    {
                        this.GoBack(relPath);
                    }
                    else
                    {
                        String msg = string.Empty;
                        Object staticText = this.GetLocalResourceObject("SelectSingleFile");
                        if (staticText != null)
                        {
                            msg = staticText.ToString();
                        }

                        string script = String.Format("setTimeout(\"alert('{0}');\", 100);\r\n",
                            Common.EscapeValueForJavascript(msg));
                        ScriptManager.RegisterStartupScript((Control) sender, typeof(String), "EXP_pleaseSelect", script,
                            true);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonOK);
            }
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Builds the return address from Parameters.back and redirects to it. A non-null path
        /// becomes "path=…", and null means the dialog was cancelled.
        /// </summary>
        private void GoBack(String path)
        {
            // The path is decoded here and encoded again when appended, so a value that arrived
            // already encoded is not encoded twice.
            path = HttpUtility.UrlDecode(path);

            String back = Parameters.back;
            if (!IsLocalUrl(back))
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                return;
            }
            // A '?' or '&' is chosen so the new argument joins any existing query:
            // "Edit.aspx?id=3" plus path "a b.xml" gives "Edit.aspx?id=3&path=a+b.xml".
            if (!back.Contains("?"))
            {
                back += "?";
            }
            else
            {
                back += "&";
            }

            if (path != null)
            {
                back += "path=" + HttpUtility.UrlEncode(path); //return the chosen path
            }
            else
            {
                // On cancel, the former file path is still returned, so the caller can keep its
                // previous value.
                back += "cancelled=1";
                if (Parameters.file != null)
                {
                    back += "&path=" + HttpUtility.UrlEncode(Parameters.file); //return the former path
                }
            }

            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(back);
        }

        private static bool IsLocalUrl(String url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            String u = url.Trim().Replace('\\', '/');
            if (u.StartsWith("//"))
            {
                return false;
            }
            int colon = u.IndexOf(':');
            int sep = u.IndexOfAny(new char[] { '/', '?', '#' });
            return colon < 0 || (sep >= 0 && sep < colon);
        }

        /// <summary>
        /// Returns an empty string rather than null when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            String s = string.Empty;

            Object staticText = this.GetLocalResourceObject("MenuTitle");
            if (staticText != null)
            {
                s = staticText.ToString();
            }

            return s;
        }

        /// <summary>
        /// Unlike GetMenuTitle, this returns the raw resource object, which can be null.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
