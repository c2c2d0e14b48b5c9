/*
 * Hosts the second LP import step control, taking the page title from it. It also builds the
 * address to this step from a stored import index and an import type. The type is sent as its
 * integer enum value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using Resources;

namespace eXPorter2WebApplication
{
    public partial class ImportLPStep2 : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportLPStep2_1.GetPageTitle());
        }

        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportLPStep2.aspx?index={0}&importType={1}",
                                    index, (int)importType);
        }

    }
}
