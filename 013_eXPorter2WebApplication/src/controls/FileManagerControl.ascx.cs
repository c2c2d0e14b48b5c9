/*
 * Prepares a file-manager user control for its client-side script. On the first request it either
 * hides the file table and shows a fallback panel for Internet Explorer below version 8, or fills
 * hidden links with the endpoint addresses the browser calls for directory trees, folder contents,
 * commands, uploads and downloads. Options that the host page sets before load (readOnly,
 * extFilter, relStartDir, includeExportFileFormats) reach the client as label texts, where "1"
 * marks a flag as on. The start folder is resolved to a file-system entry id. After a postback,
 * GetSelectedRelPath turns the id the client stored in a hidden field back into a "/UserData/"
 * path.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication.controls
{
    public class FileManagerControl : System.Web.UI.UserControl
    {
        protected Panel divFsTable;
        protected HtmlTable grid;
        protected HtmlGenericControl pager;
        protected Panel pnlOldIE;
        protected HyperLink lnkInitDirTreeGridUrl;
        protected HyperLink lnkDirTreeGridUrl;
        protected HyperLink lnkDirContentsGridUrl;
        protected Label lblInitFsEntryId;
        protected HyperLink lnkDownloadUrl;
        protected HyperLink lnkCmd;
        protected HyperLink lnkUpload;
        protected DropDownList ddlFileType;
        protected Label lblReadOnly;
        protected Label lblOpenFilter;
        protected Label lblDocTypeFilterValue;
        protected Label lblFilterIsDir;
        protected Label lblDocTypeFilterValidate;
        protected Label lblCustomExtFilterValidate;
        protected HiddenField hfSelectedFsEntryId;

        /// <summary>
        /// MyDataBind turns this into "1" in lblReadOnly, and only on the first request, so the
        /// host page must set it before Page_Load runs.
        /// </summary>
        public bool readOnly = false;
        /// <summary>
        /// Optional; when null, none of the filter labels are written and they keep their markup
        /// text.
        /// </summary>
        public IExtFilter extFilter = null;

        private String _relStartDir = null;
        /// <summary>
        /// Start folder relative to the user-data root; the setter strips one leading "/UserData/"
        /// in any letter case, so "/userdata/a/docs" is stored as "a/docs".
        /// </summary>
        public String relStartDir
        {
            get
            {
                return _relStartDir;
            }
            set
            {
                _relStartDir = MakeValidVirtualPath(value);
            }
        }

        /// <summary>
        /// Passed to GetFSEntryTypeFilterList to choose the entries of the file-type dropdown.
        /// </summary>
        public bool includeExportFileFormats;

        //---------------------------------------------------------------------

        protected void Page_Load(object sender, EventArgs e)
        {
            // All binding happens only on the first request; postbacks leave the links and labels
            // untouched here.
            if (!IsPostBack)
            {
                // Browser name "IE" with a major version below 8 gets the fallback panel instead
                // of the grid.
                if ((Request.Browser.Browser == "IE") &&
                    (Request.Browser.MajorVersion < 8))
	            {
                    MyDataBind_oldIE();
	            }
                else
                {
                    MyDataBind();
                }
            }
        }

        private void MyDataBind_oldIE()
        {
            divFsTable.Visible = false;
            pnlOldIE.Visible = true;
        }

        private void MyDataBind()
        {
            lnkInitDirTreeGridUrl.NavigateUrl = JsonFSDirs.GetRedirectAddress_WholeDirTree();
            lnkDirTreeGridUrl.NavigateUrl = JsonFSDirs.GetRedirectAddress_SubDirs();
            lnkDirContentsGridUrl.NavigateUrl = JsonFSContents.GetRedirectAddress_Contents();
            lnkDownloadUrl.NavigateUrl = DownloadFile.GetRedirectAddress_fileManager();
            lnkCmd.NavigateUrl = JsonFSContents.GetRedirectAddress_Cmd();
            lnkUpload.NavigateUrl = JsonFSContents.GetRedirectAddress_Upload();

            ddlFileType.DataSource = FileSystemProvider.GetFSEntryTypeFilterList(includeExportFileFormats);
            ddlFileType.DataBind();

            if (extFilter != null)
            {
                // The filter is opened on the client only when a document-type value exists; isDir
                // is written only in that case too.
                if (!String.IsNullOrEmpty(extFilter.docTypeFilterValue))
                {
	                lblOpenFilter.Text = "1";
	                lblDocTypeFilterValue.Text = extFilter.docTypeFilterValue;
	                if (extFilter.isDir)
	                {
	                    lblFilterIsDir.Text = "1";
	                }
                }
                // Only one validation rule is passed: the document-type one wins, and the custom
                // extension one is used only when the first is null or empty.
                if (!String.IsNullOrEmpty(extFilter.docTypeFilterValidate))
                {
                    lblDocTypeFilterValidate.Text = extFilter.docTypeFilterValidate;
                }
                else if (!String.IsNullOrEmpty(extFilter.customExtFilterValidate))
                {
                    lblCustomExtFilterValidate.Text = extFilter.customExtFilterValidate;
                }
            }

            if (readOnly)
            {
                lblReadOnly.Text = "1";
            }

            String initDir;
            // initDir always ends in one backslash: with no start folder it is the current user's
            // folder, otherwise "a/b/" becomes "a\b\", is trimmed by RemoveLastSlash and
            // RemoveStartingSlash, and is appended to absRootDir as "a\b\".
            if (String.IsNullOrEmpty(relStartDir))
            {
                initDir = FileSystemProvider.absRootDir + Current.user.UserName + "\\";
            }
            else
            {
                // Assigning back goes through the setter again, so MakeValidVirtualPath is
                // reapplied to the intermediate value.
                relStartDir = relStartDir.Replace("/", "\\");
                relStartDir = FileSystemProvider.RemoveStartingSlash(FileSystemProvider.RemoveLastSlash(relStartDir));
                initDir = FileSystemProvider.absRootDir + relStartDir + "\\";
            }

            // This id tells the client script which folder to open first.
            int fsEntryId = FileSystemProvider.instance.GetFSEntryId(initDir);
            lblInitFsEntryId.Text = fsEntryId.ToString();
        }
        
        //---------------------------------------------------------------------

        public string GetSelectedRelPath()
        {
            // The hidden field holds the entry id chosen on the client; when ParseInt yields no
            // value, the method returns null.
            int? intFsEntryId = Utils.ParseInt(hfSelectedFsEntryId.Value);

            if (intFsEntryId.HasValue)
            {
                string absPath = FileSystemProvider.ReplaceAbsWithRel(FileSystemProvider.instance.GetFSEntryById(intFsEntryId.Value));
                // The "/UserData/" prefix added here is the one MakeValidVirtualPath strips, so
                // the result can be given back to relStartDir.
                return "/UserData/" + FileSystemProvider.RemoveStartingSlash(absPath);
            }
            return null;
        }

        /// <summary>
        /// Null is returned as null, and only a single leading prefix is removed.
        /// </summary>
        public static String MakeValidVirtualPath(string virtualPath)
        {
            if (virtualPath == null)
                return null;
            if (virtualPath.StartsWith("/UserData/", StringComparison.InvariantCultureIgnoreCase))
                virtualPath = virtualPath.Substring(10); // "/UserData/".Length = 10
            return virtualPath;
        }

        /// <summary>
        /// Maps the five export entry types to their file extensions; every other type gives null.
        /// </summary>
        public static string GetExportFileExtension(EFSEntryType fsEntryType)
        {
            switch (fsEntryType)
            {
                case EFSEntryType.exportUser:
                    return ".xus";
                case EFSEntryType.exportDict:
                    return ".xdi";
                case EFSEntryType.exportEP:
                    return ".xep";
                case EFSEntryType.exportLP:
                    return ".xlp";
                case EFSEntryType.exportDash:
                    return ".xda";
                default:
                    return null;
            }
        }
    }
}
