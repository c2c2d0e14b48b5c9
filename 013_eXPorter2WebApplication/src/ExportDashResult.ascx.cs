/*
 * Shows the result of a dashboard export: the exported dashboard names in a repeater and a
 * download link to the produced file. Both are read from export options kept in session under the
 * index from the page parameters. Leaving, either through Done or because data is missing, clears
 * the export state and returns to the main panel.
 */
using System;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Common.exportImport;

namespace eXPorter2WebApplication {
    public partial class ExportDashResultCtrl : eXPorter2Controls.eControl {

        protected void Page_Load(object sender, EventArgs e) {
            // Without parameters there is no export index to look up.
            if (Parameters == null) {
                GoBack();
            }

            if (!IsPostBack) {
                MyDataBind();
            }
        }

        private ExportDashResultParams Parameters { get { return ((ExportDashResult)this.Page).Parameters; } }

        private void MyDataBind() {

            DashExportSettings exportOptions = ExportDash.GetExportOptionsFromSession(Parameters.index);
            // The options may already be gone from session, for example after ExportDash.Clear, so
            // the page leaves instead of binding.
            if (exportOptions == null) {
                GoBack();
                return;
            }

            MyDataBind(exportOptions);
        }

        private void MyDataBind(DashExportSettings exportOptions) {
            RepeaterDashboards.DataSource = exportOptions.dashNames;
            RepeaterDashboards.DataBind();

            // The file name link and the download image both point to this one address.
            string linkDownload =
                DownloadFile.GetRedirectAddress_userData(exportOptions.folder, exportOptions.filename, false);

            LinkDownload.Text = exportOptions.filename;
            LinkDownload.NavigateUrl = linkDownload;
            HyperLinkImg.NavigateUrl = linkDownload;
        }

        protected void ButtonDone_Click(object sender, EventArgs e) {
            try {
                GoBack();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", (System.Web.UI.Control)sender);
            }
        }

        private void GoBack() {
            ExportDash.Clear();
            WebLogic.HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        #region IMenu Members

        public string GetMenuTitle() {
            string s = string.Empty;

            object pageTitle = GetLocalResourceObject("MenuTitle");
            if (pageTitle != null) {
                s = pageTitle.ToString();
            }
            return s;
        }
        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
