/*
 * Code-behind for the import dashboard page. The page title and menu title both come from the
 * embedded dashboard control, and a static helper gives the page's fixed app-relative address.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class ImportDash : eXPorter2Page<ImportDashParams> {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ImportDash1.GetPageTitle());
        }

        public static string GetRedirectAddress() {
            return "~/admin/ImportDash.aspx";
        }

        public override string GetMenuTitle() {
            return ImportDash1.GetMenuTitle();
        }
    }
}
