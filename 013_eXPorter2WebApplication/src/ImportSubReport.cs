/*
 * Web page for the sub-report step of the import wizard. On load it takes its title from the
 * embedded sub-report control, and its navigation comes from ImportPage.
 */
using System;
using System.Web;
using System.Web.UI;

namespace eXPorter2WebApplication
{
    public class ImportSubReport : ImportPage<ImportParams>
    {
        #region controls

        protected ImportSubReportCtrl ImportSubReport1;

        #endregion

        #region event handler

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.ImportSubReport1.GetPageTitle());
        }

        #endregion

        public static string GetRedirectAddress(int index, eXPorter2Common.EImportType importType)
        {
            // The import type is written as its integer value, in the same query string that
            // ImportParams is read from.
            return string.Format("~/admin/ImportSubReport.aspx?index={0}&importType={1}", index, (int)importType);
        }
    }
}
