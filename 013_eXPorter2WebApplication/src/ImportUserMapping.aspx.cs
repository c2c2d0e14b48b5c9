/*
 * Hosts the user-mapping control as an import wizard page, takes its title from the control, and
 * builds the relative URLs that open this step for a session index and import type.
 */
using eXPorter2Common;
using System;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ImportUserMapping : ImportPage<ImportParamsUserMapping>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ImportUserMapping1.GetPageTitle());
        }

        #region Address

        public static string GetRedirectAddress(int index, EImportType importType)
        {
            // The import type is written as its integer value; the second builder adds
            // canAutomapGroups=0, the flag the control checks before preselecting a group by its
            // own name.
            return string.Format("~/admin/ImportUserMapping.aspx?index={0}&importType={1}",
                index, (int)importType);
        }

        public static string GetRedirectAddressWhenGettingBack(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportUserMapping.aspx?index={0}&importType={1}&canAutomapGroups=0", // back from ImportUser
                index, (int)importType);
        }

        #endregion
    }
}
