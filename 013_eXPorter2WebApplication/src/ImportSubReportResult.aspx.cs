/*
 * Hosts the sub-report import result control and takes its title from it. Both address builders
 * take the index and import type, writing the enum as its integer value.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Utils;
using eXPorter2DataRepo.models;
using System.ServiceModel;

using m = System.Collections.Generic.Dictionary<string, string>;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.WebLogic;

#endregion


namespace eXPorter2WebApplication
{
    public class ImportSubReportResult : ImportPage<ImportParams>
    {
        #region Control Members

        protected ImportSubReportResultCtrl ImportSubReportResult1;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportSubReportResult1.GetPageTitle());
        }

        #endregion


        #region Public Static Methods

        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportSubReportResult.aspx?index={0}&importType={1}", index, (int)importType);
        }

        /// <summary>
        /// This relative form, without ~/admin/, is for script code, where the application-root
        /// tilde is not resolved. It resolves against the calling page's folder, so that page must
        /// already be in admin.
        /// </summary>
        public static string GetRedirectAddressForJavascript(int index, EImportType importType)
        {
            return string.Format("ImportSubReportResult.aspx?index={0}&importType={1}", index, (int)importType);
        }

        #endregion
    }
}
