using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class ImportDashResult : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportDashResult1.GetPageTitle());
        }

        /// <summary>
        /// Returns the address of the page containing the new ID given.
        /// </summary>
        /// <param name="index">The new ID</param>
        static public string GetRedirectAddress(int index)
        {
            // The import type is always fixed to Dashboard, so callers pass only the index.
            return string.Format("~/admin/ImportDashResult.aspx?index={0}&importType={1}", index, (int)EImportType.Dashboard);
        }

        static public string GetRedirectAddressForJavascript(int index)
        {
            // Same query as GetRedirectAddress but relative, for client script where "~" cannot be
            // used.
            return string.Format("ImportDashResult.aspx?index={0}&importType={1}", index, (int)EImportType.Dashboard);
        }
    }
}
