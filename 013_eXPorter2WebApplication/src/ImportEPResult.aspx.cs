/*
 * Hosts the EP import result control and builds addresses to it for a stored import index and an
 * import type. The ~ form is for server redirects and the relative form is for client script. Both
 * send the type as its integer enum value: index 5 with a type valued 2 gives
 * "?index=5&importType=2".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public partial class ImportEPResult : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportEPResult1.GetPageTitle());
        }

        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportEPResult.aspx?index={0}&importType={1}",
                                    index, (int)importType);
        }

        public static string GetRedirectAddressForJavascript(int index, EImportType importType)
        {
            return string.Format("ImportEPResult.aspx?index={0}&importType={1}",
                                    index, (int)importType);
        }
    }
}
