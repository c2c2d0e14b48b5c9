/*
 * Lets the user pick a file or folder through a file-manager control and sends the choice back to
 * a page named in the request. On first load it reads the hosting page's parameters to pick a
 * filter (folders only, a known entry type, or a custom extension) and a start directory, taken
 * from a given folder or from the folder part of a given file. OK and Cancel both end in GoBack.
 * GoBack appends the chosen or original path to the return URL as a "path" query value, but only
 * when IsLocalUrl accepts that URL; otherwise it goes to the designer start page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ServiceModel;

using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;

using eXPorter2Controls;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.WebControls.Label LabelFile;
        protected System.Web.UI.WebControls.Label LabelFolder;
        protected eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
        protected System.Web.UI.WebControls.Button ButtonCancel;
        protected System.Web.UI.WebControls.Button ButtonOK;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is nothing to filter by or return to, so the user is sent
            // to the designer page.
            if(this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            // Filter and start folder are set only once; postbacks keep whatever state the file
            // manager already holds.
            if(!IsPostBack)
            {
                // The filter branches are checked in order and only one applies: chooseFolder wins
                // over fsEntryType, which wins over extension. With none of them set, no filter is
                // assigned.
                if(Parameters.chooseFolder)
                {
                    FileManagerControl1.extFilter = new controls.ExtFilterKnown(EFSEntryType.folder);
                    LabelFile.Visible = false;
                    LabelFolder.Visible = true;
                }
                else if(Parameters.fsEntryType != null)
                {
                    FileManagerControl1.extFilter = new controls.ExtFilterKnown(Parameters.fsEntryType.Value);
                }
                else if(!string.IsNullOrEmpty(Parameters.extension))
                {
                    FileManagerControl1.extFilter = new controls.ExtFilterCustom(Parameters.extension);
                }

                // A given folder takes precedence over a given file when choosing the start
                // directory.
                if(Parameters.folder != null)
                {
                    FileManagerControl1.relStartDir = Parameters.folder;
                }
                else if(Parameters.file != null)
                {
                    string s = Parameters.file;
                    // Keeps everything up to and including the last slash, so "reports/sub/a.txt"
                    // gives "reports/sub/". A name with no slash gives LastIndexOf -1,
                    // Substring(0, 0) and so an empty start directory.
                    s = s.Substring(0, s.LastIndexOf('/') + 1);
                    FileManagerControl1.relStartDir = s;
                }
            }
        }

        /// <summary>
        /// Reads the parameters parsed by the hosting ChooseAnyFile page; the cast throws if this
        /// control sits on any other page type.
        /// </summary>
        ChooseAnyFileParams Parameters
        {
            get { return ((ChooseAnyFile)this.Page).Parameters; }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //since this is cancel, i pass other data...
                GoBack(null);
            }
            catch(Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The same empty-selection check guards both modes; only the alert wording
                // differs.
                string relPath = this.FileManagerControl1.GetSelectedRelPath();
                if(Parameters.chooseFolder)
                {
                    if(!string.IsNullOrEmpty(relPath))
                    {
                        GoBack(relPath);
                    }
                    else
                    {
                        // The alert is queued as a startup script that runs after 100 ms. Both
                        // messages share the key "EXP_pleaseSelect", so only one of them is
                        // registered per response.
                        ScriptManager.RegisterStartupScript(sender as Control, typeof(string), "EXP_pleaseSelect", "setTimeout(\"alert('Please select a single folder.');\", 100);\r\n", true);
                    }
                }
                else
                {
                    if(!string.IsNullOrEmpty(relPath))
                    {
                        GoBack(relPath);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(sender as Control, typeof(string), "EXP_pleaseSelect", "setTimeout(\"alert('Please select a single file.');\", 100);\r\n", true);
                    }
                }
            }
            catch(Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Passing null hands back the caller's original file, if there is one, as the returned
        /// path, which is how Cancel returns an unchanged value.
        /// </summary>
        void GoBack(string path)
        {
            path = System.Web.HttpUtility.UrlDecode(path);
            string retUrl = this.Parameters.back;
            // The return URL comes from the request, so a value that IsLocalUrl rejects is
            // replaced by the designer start page and nothing is appended to it.
            if(!IsLocalUrl(retUrl))
            {
                WebLogic.HistoryManager.OnCancelButtonClick();
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
                return;
            }
            if(path != null)
            {
                // The path is joined with "&" and no "?" check, so the value in back is used as a
                // URL that already carries a query string.
                retUrl += "&path=" + System.Web.HttpUtility.UrlEncode(path);
            }
            else if(this.Parameters.file != null)
            {
                retUrl += "&path=" + System.Web.HttpUtility.UrlEncode(this.Parameters.file);
            }
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(retUrl);
        }

        private static bool IsLocalUrl(string url)
        {
            if(string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach(char c in url)
            {
                if(char.IsControl(c))
                {
                    return false;
                }
            }
            if(url.StartsWith("~/"))
            {
                url = url.Substring(1);
            }
            if(url[0] == '/' || url[0] == '\\')
            {
                // A lone "/" passes; a second slash or backslash right after it would form a
                // protocol-relative address.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            Uri uri;
            return !char.IsWhiteSpace(url[0]) && Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        #region IMenuController Members

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public String GetMenuTitle()
        {
            string ret = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if(obj != null)
            {
                ret = obj.ToString();
            }
            return ret;
        }

        #endregion

        #region IPageTitle Members

        /// <summary>
        /// Unlike GetMenuTitle, this returns the raw resource object, which is null when the
        /// resource is absent.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
