/*
 * Hosts the user import result control and builds addresses to it. The server-side address always
 * sends the user import type. The relative script address sends whatever type the caller passes,
 * as its integer value.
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
    public partial class ImportUserResult : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(ImportUserResult1.GetPageTitle());
        }

        public static string GetRedirectAddress(int index)
        {
            return string.Format("~/admin/ImportUserResult.aspx?index={0}&importType={1}",
                                index, (int)EImportType.user);
        }

        public static string GetRedirectAddressForJavascript(int index, EImportType importType)
        {
            return string.Format("ImportUserResult.aspx?index={0}&importType={1}",
                                    index, (int)importType);
        }

    }
}
