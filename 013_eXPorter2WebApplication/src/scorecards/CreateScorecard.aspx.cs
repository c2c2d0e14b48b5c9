/*
 * Scorecard creation page that works as a small controller. The first request binds the edit
 * control in create mode. A postback carrying btnSaveClick=1 reads the form, creates the scorecard
 * and writes a JSON reply instead of HTML: {ok:true,url} with the main scorecards address, or
 * {ok:false,msg} with the exception message.
 */
using System;

using ScorecardsLogic = eXPorter2Logic.scorecards;
using eXPorter2Logic.scorecards;
using eXPorter2WebApplication;
using eXPorter2Logic;

namespace eXPorter2WebApplication.scorecards {
    public partial class CreateScorecard : KpiDesignerFrm {
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                MyDataBind();
            } else {
                // Any other postback, such as Cancel, goes on to its control event handler.
                if (Request["btnSaveClick"] == "1") {
                    OnBtnSaveClick();
                }
            }
        }

        public static string GetRedirectAddress() {
            // The address keeps its trailing '?' even though it carries no parameters.
            return String.Format("~/scorecards/CreateScorecard.aspx?");
        }

        #region controller actions

        private void MyDataBind() {
            EditScorecardCtrl1.MyDataBind_Create();
        }

        private void OnBtnSaveClick() {
            try {
                // null is passed as the id because the scorecard does not exist yet; EditScorecard
                // passes its real id here.
                ScorecardEditFVM scorecard = EditScorecardCtrl1.FetchData(null);

                ScorecardManager mgr = new ScorecardManager();
                mgr.CreateScorecard(scorecard);

                var x = new { ok = true, url = ScMain.GetRedirectAddressJs() };

                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string str = js.Serialize(x);

                Response.Write(str);
            } catch (Exception ex) {
                var x = new { ok = false, msg = ex.Message };

                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string str = js.Serialize(x);

                Response.Write(str);
            }

            // Response.End stops the page, so no page markup is written after the JSON text.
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
