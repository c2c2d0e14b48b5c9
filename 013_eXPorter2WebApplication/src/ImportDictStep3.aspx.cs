/*
 * Code-behind for the third dictionary-import step. It takes its title from the embedded step
 * control and exposes a static builder for its own address.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class ImportDictStep3 : ImportPage<ImportParams> {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ImportDictStep3_1.GetPageTitle());
        }

        /// <summary>
        /// The query string carries the index, the integer value of the import type, and the flag
        /// as 1 or 0.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType importType, bool forRunVarsDict) {
            return string.Format("~/admin/ImportDictStep3.aspx?index={0}&importType={1}&forRunVarsDict={2}", index, (int)importType, forRunVarsDict ? 1 : 0);
        }
    }
}
