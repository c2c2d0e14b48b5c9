/*
 * Page that hosts the ChooseAnyFile1 control and takes both its page title (set on load) and its
 * menu title from it. Three static helpers build app-relative addresses to
 * ~/lpDesigner/ChooseAnyFile.aspx. One filters by entry type, one by file extension, and one asks
 * for a folder. Each carries a starting folder and an encoded back address to return to.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class ChooseAnyFile : eXPorter2Page<ChooseAnyFileParams>, ICustomIECompatibility
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ChooseAnyFile1.GetPageTitle());
        }

        public static string GetRedirectAddressFS(EFSEntryType? fsEntryType, string folder, string file, string back)
        {
            // back is a whole URL, so it is encoded as one value; for example /a.aspx?x=1 becomes
            // %2fa.aspx%3fx%3d1 and stays a single back parameter instead of splitting the query.
            back = System.Web.HttpUtility.UrlEncode(back);

            // A null fsEntryType formats as an empty value, giving fsEntryType=&folder=...;
            // otherwise the enum's integer value is written.
            return string.Format("~/lpDesigner/ChooseAnyFile.aspx?fsEntryType={0}&folder={1}&file={2}&back={3}",
                fsEntryType == null ? null : (int?)fsEntryType.Value,
                Utils.UrlEncode(folder),
                Utils.UrlEncode(file),
                back
                );
        }

        public static string GetRedirectAddressExt(string extension, string folder, string file, string back)
        {
            back = System.Web.HttpUtility.UrlEncode(back);

            return string.Format("~/lpDesigner/ChooseAnyFile.aspx?extension={0}&folder={1}&file={2}&back={3}",
                Utils.UrlEncode(extension),
                Utils.UrlEncode(folder),
                Utils.UrlEncode(file),
                back
                );
        }

        public static string GetRedirectAddress(string folder, string back, bool chooseFolder)
        {
            back = System.Web.HttpUtility.UrlEncode(back);

            // chooseFolder is written as 1 or 0 rather than True or False.
            return string.Format("~/lpDesigner/ChooseAnyFile.aspx?folder={0}&chooseFolder={1}&back={2}",
                Utils.UrlEncode(folder), chooseFolder ? "1" : "0",
                back
                );
        }

        public override string GetMenuTitle()
        {
            return this.ChooseAnyFile1.GetMenuTitle();
        }

        #region ICustomIECompatibility

        public string Get_X_UA_Compatible()
        {
            // IE=edge asks Internet Explorer for its newest document mode.
            return "IE=edge";
        }

        #endregion
    }
}
