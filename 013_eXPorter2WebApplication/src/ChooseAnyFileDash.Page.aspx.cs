/*
 * Hosts the file chooser control on a dashboard page and takes its titles from that control. It
 * builds URLs for choosing either a file or a folder, and through ICustomIECompatibility it
 * supplies "IE=edge" as the page's X-UA-Compatible value.
 */
using System;
using System.Web;
using System.Web.UI;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2WebApplication.controls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class ChooseAnyFileDash : eXPorter2Page<ChooseAnyFileDashParams>, ICustomIECompatibility
    {
        protected ChooseAnyFileDashCtrl ChooseAnyFileDash1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ChooseAnyFileDash1.GetPageTitle());
        }
        
        /// <summary>
        /// Only back is URL-encoded; folder and file are inserted as given. A null entry type
        /// formats as an empty value, so folder "a", file "b" and back "x?y" give
        /// "?fsEntryType=&amp;folder=a&amp;file=b&amp;back=x%3fy".
        /// </summary>
        public static string GetRedirectAddress(EFSEntryType? fsEntryType, string folder, string file, string back)
        {
            back = HttpUtility.UrlEncode(back);
            return string.Format("~/dashboards/ChooseAnyFileDash.aspx?fsEntryType={0}&folder={1}&file={2}&back={3}", fsEntryType == null ? null : (int?)fsEntryType.Value, folder, file, back);
        }

        public static string GetRedirectAddress(string folder, string back, bool chooseFolder)
        {
            back = HttpUtility.UrlEncode(back);
            // chooseFolder is sent as "1" or "0", and here too only back is encoded.
            return string.Format("~/dashboards/ChooseAnyFileDash.aspx?folder={0}&chooseFolder={1}&back={2}", folder, chooseFolder ? "1" : "0", back);
        }

        public override string GetMenuTitle()
        {
            return ChooseAnyFileDash1.GetMenuTitle();
        }

        public string Get_X_UA_Compatible()
        {
            return "IE=edge";
        }
    }
}
