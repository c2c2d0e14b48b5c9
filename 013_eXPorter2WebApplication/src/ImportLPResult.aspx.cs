using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class ImportLPResult : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportLPResult1.GetPageTitle());
        }

        /// <summary>
        /// Returns the address of the page containing the new ID given.
        /// </summary>
        /// <param name="index">The new ID</param>
        static public string GetRedirectAddress(int index, EImportType importType)
        {
            // The import type is sent as its integer value in the query string. This address is
            // app-relative for server redirects.
            return string.Format("~/admin/ImportLPResult.aspx?index={0}&importType={1}", index, (int)importType);
        }

        static public string GetRedirectAddressForJavascript(int index, EImportType importType)
        {
            // Relative to the current folder, for use in client script where "~" is not resolved.
            return string.Format("ImportLPResult.aspx?index={0}&importType={1}", index, (int)importType);
        }
    }
}
