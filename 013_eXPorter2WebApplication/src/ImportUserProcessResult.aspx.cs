/*
 * Page that hosts the user-process import result control, takes its title from that control, and
 * builds links to itself from an import index and an import type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public partial class ImportUserProcessResult : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportUserProcessResult1.GetPageTitle());
        }
    
        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportUserProcessResult.aspx?index={0}&importType={1}", index, (int)importType);
        }
        /// <summary>
        /// Unlike the ~/admin/ form used for server-side redirects, this path is relative, so the
        /// browser can use it for window.location.
        /// </summary>
        public static string GetRedirectAddressForJavascript(int index, EImportType importType)
        {
            return string.Format("ImportUserProcessResult.aspx?index={0}&importType={1}", index, (int)importType);
        }
    }
}
