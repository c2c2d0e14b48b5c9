/*
 * Hosts the variable import control, taking the page title from it, and builds this page's address
 * from an import index and the import type's integer value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ImportVariable : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportVariable1.GetPageTitle());
        }

        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportVariable.aspx?index={0}&importType={1}",
                                    index, (int)importType);
        }

    }
}
