/*
 * Summary page for a stored security-change result, addressed by store index. On first load it
 * checks that the summary exists and either shows the index or an error panel. Done removes the
 * stored summary and returns to the main panel.
 */
using System;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2DataRepo.models;
using eXPorter2Configuration;

namespace eXPorter2WebApplication {
    public partial class SecurityStepResult : eXPorter2Page<SecurityStepResultParams> {
        protected void Page_Load(object sender, EventArgs e) {
            if(!IsPostBack) {
                SetTitle("Security change summary");
                MyDataBind();
            }
        }

        /// <summary>
        /// The store index is the only query parameter, and SecurityStepResultParams.Gather reads
        /// it back.
        /// </summary>
        public static string GetRedirectAddress(int storeIdx) {
            return "~/admin/SecurityStepResult.aspx?storeIdx=" + storeIdx;
        }

        public override string GetMenuTitle() {
            return "Security summary";
        }

        private void MyDataBind() {
            // Only the existence of the summary is checked here, and the label receives just the
            // index.
            SecurityResultSummary summary = DataStore<SecurityResultSummary>.GetFromStore(Parameters.storeIdx);
            if(summary != null) {
                lblStoreId.Text = Parameters.storeIdx.ToString();
            } else {
                ShowError("No summary data found.");
            }
        }

        protected void btnDone_Click(object sender, EventArgs e) {
            try {
                // Once cleared, a JSON request for this index writes nothing, because the summary
                // lookup returns null.
                DataStore<SecurityResultSummary>.ClearStore(Parameters.storeIdx);
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(MainPanel.GetRedirectAddress());
            } catch(Exception ex) {
                // Shows the message and stack trace in the page's error panel instead of throwing.
                ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void ShowError(string msg) {
            pnlError.Visible = true;
            lblError.Text = msg;
        }
    }
}
