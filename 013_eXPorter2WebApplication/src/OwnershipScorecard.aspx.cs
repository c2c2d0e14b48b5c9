/*
 * Admin page for editing scorecard ownership through OwnershipScorecardGrid. Save writes the
 * grid's data through RepoOwnership, stores the resulting change summary and redirects to the
 * summary page; Back returns to the main panel. Both handlers show any exception as an alert
 * beside the clicked button.
 */
using eXPorter2Common;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication {
    public class OwnershipScorecard : eXPorter2Page<OwnershipScorecardParams> {
        protected Label lblTitle;
        protected OwnershipScorecardGrid OwnershipScorecardGrid1;
        protected Button btnBack;
        protected Button btnSave;
        protected Panel pnlError;
        protected Label lblError;

        protected void Page_Load( object sender, EventArgs e ) {
            SetTitle( "Scorecard ownership" );
        }

        public static string GetRedirectAddress() {
            return "~/admin/OwnershipScorecard.aspx";
        }

        public override string GetMenuTitle() {
            return "Scorecard own.";
        }

        #region event handlers

        protected void btnBack_Click( object sender, EventArgs e ) {
            try {
                GoBack();
            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }

        protected void btnSave_Click( object sender, EventArgs e ) {
            try {


                // SetScorecardOwnership takes the grid data and returns a change summary, and Save
                // is called on the same repository before anything is stored or redirected.
                var dict = OwnershipScorecardGrid1.FetchData();
                eXPorter2DataRepo.models.RepoOwnership repo = new eXPorter2DataRepo.models.RepoOwnership();
                var changeSummary = repo.SetScorecardOwnership( dict );
                repo.Save();

                // SetToStore returns a new id; the security summary is stored under that same id,
                // so the one id passed to OwnershipScorecardSummary.GetRedirectAddress refers to
                // both entries.
                int id = eXPorter2Utils.DataStore<eXPorter2DataRepo.models.ScorecardOwnershipChangeSummary>.SetToStore( changeSummary );
                eXPorter2Utils.DataStore<eXPorter2DataRepo.models.SecurityResultSummary>.SetToStore( changeSummary.securityResultSummary, id );
                Response.Redirect( OwnershipScorecardSummary.GetRedirectAddress( id ) );

            }
            catch ( Exception ex ) {
                WebUtils.Alert( MyError.Print( ex ), "error", (Control)sender );
            }
        }
        #endregion

        #region private logic

        private void GoBack() {
            // History is updated before redirecting to MainPanel.
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect( MainPanel.GetRedirectAddress() );

        }
        #endregion
    }
}
