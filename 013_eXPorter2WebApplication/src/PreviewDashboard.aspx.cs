/*
 * Code-behind for a dashboard preview control that does nothing on load and only supplies its page
 * title from the local resource entry PageTitle.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.reportExport;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication {
    public partial class PreviewDashboardCtrl : eControl {
        protected void Page_Load(object sender, EventArgs e) {
        }

        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
