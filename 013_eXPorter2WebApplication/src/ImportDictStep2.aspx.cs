/*
 * Code-behind for the second dictionary-import step. The page title comes from the embedded step
 * control. Two static helpers build this page's app-relative address from a step index and an
 * import type, with an optional run-variables flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;

namespace eXPorter2WebApplication {
    public partial class ImportDictStep2 : ImportPage<ImportParams> {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ImportDictStep2_1.GetPageTitle());
        }

        /// <summary>
        /// The import type is written as its integer enum value, so the receiving page must parse
        /// it back as a number.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType importType) {
            return string.Format("~/admin/ImportDictStep2.aspx?index={0}&importType={1}", index, (int)importType);
        }
        /// <summary>
        /// The flag is encoded as 1 or 0; for example, index 2 with forRunVarsDict true appends
        /// &amp;forRunVarsDict=1.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType importType, bool forRunVarsDict) {
            return string.Format("~/admin/ImportDictStep2.aspx?index={0}&importType={1}&forRunVarsDict={2}", index, (int)importType, forRunVarsDict ? 1 : 0);
        }
    }
}
