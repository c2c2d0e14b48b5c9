/*
 * Scorecard edit page keyed by the scId query value. The first request loads the scorecard, checks
 * that the current user may edit it and binds the edit control. A postback with btnSaveClick=1
 * repeats the existence and permission checks, reads the form, saves the changes and answers with
 * JSON instead of HTML. Cancel returns to the main scorecards page.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.scorecards;

using ScorecardsLogic = eXPorter2Logic.scorecards;
using eXPorter2Logic;

using System.Web;

using eXPorter2Logic.fileManager;
using eXPorter2Common;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication.scorecards {
    public partial class EditScorecard : KpiDesignerFrm {
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                MyDataBind();
            } else {
                // Any other postback goes to its control event handler.
                if (Request["btnSaveClick"] == "1") {
                    OnBtnSaveClick();
                }
            }
        }

        public static string GetRedirectAddress(int scorecardId) {
            return String.Format("~/scorecards/EditScorecard.aspx?scId={0}", scorecardId);
        }

        #region controller actions

        /// <summary>
        /// Read from the request on every access. It is null when Utils.ParseInt cannot read scId,
        /// for example when scId is missing.
        /// </summary>
        int? scorecardId {
            get {
                return Utils.ParseInt(Request["scId"]);
            }
        }

        private void MyDataBind() {
            int? scorecardId = this.scorecardId;

            // With no id there is nothing to edit, so the user is sent back to the main page.
            if (scorecardId == null) {
                GoBack();
                return;
            }

            ScorecardManager mgr = new ScorecardManager();

            Scorecard scorecard = mgr.GetScorecard(scorecardId.Value);

            if (scorecard == null) {
                // The not-found and permission failures throw out of Page_Load and are not turned
                // into a redirect.
                throw new Exception("Scorecard not found.");
            }

            if (!scorecard.CanBeEditedBy(Current.user.UserName, false)) {
                throw new Exception("You don't have permission to edit this Scorecard.");
            }

            EditScorecardCtrl1.MyDataBind_Edit(scorecard);
        }

        private void OnBtnSaveClick() {
            try {
                // Headers and buffered output are cleared so the body holds only the JSON text.
                Response.ClearHeaders();
                Response.Clear();
                Response.ContentType = "text/json";

                ScorecardManager mgr = new ScorecardManager();

                // The save fetches and checks the scorecard again because the postback is a
                // separate request from the first load. If scId is missing, .Value throws here and
                // the catch reports it as ok=false.
                Scorecard existing = mgr.GetScorecard(scorecardId.Value);

                if (existing == null) {
                    throw new Exception("Scorecard not found.");
                }

                if (!existing.CanBeEditedBy(Current.user.UserName, false)) {
                    throw new Exception("You don't have permission to edit this Scorecard.");
                }

                // The scorecard id is passed here, whereas CreateScorecard passes null.
                ScorecardEditFVM scorecard = EditScorecardCtrl1.FetchData(scorecardId.Value);

                mgr.ModifyScorecard(scorecardId.Value, scorecard);

                var x = new { ok = true, url = ScMain.GetRedirectAddressJs() };

                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string str = js.Serialize(x);

                Response.Write(str);
            } catch (Exception ex) {
                // Every exception, including the not-found and permission ones above, becomes
                // {ok:false,msg} carrying its message.
                var x = new { ok = false, msg = ex.Message };

                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string str = js.Serialize(x);

                Response.Write(str);
            }

            // Ends the request after the JSON so no page markup follows it.
            Response.End();
        }

        protected void btnCancel_Click(object sender, EventArgs e) {
            GoBack();
        }

        private void GoBack() {
            Response.Redirect(ScMain.GetRedirectAddress());
        }

        #endregion
    }
}
