/*
 * Confirmation page for deleting the scorecard named by the scId request value. The first load
 * looks the scorecard up and shows its name; the Delete button loads it again and deletes it.
 * Every normal exit returns to the scorecard main page. Both steps check CanBeDeletedBy for the
 * current user name, so a user without delete rights is sent back instead.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using Logic = eXPorter2Logic;

namespace eXPorter2WebApplication.scorecards
{
    public class DelScorecard : KpiDesignerFrm
    {
        protected Label lblTitle;
        protected Label lblName;
        protected Panel pnlError;
        protected Label lblError;
        protected Button btnCancel;
        protected Button btnDelete;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        private int? scorecardId
        {
            get
            {
                // Parsed from the request on every read, so it gives the same value on the first
                // load and on the postback.
                return Request["scId"].ParseInt();
            }
        }

        private void ShowError(string msg)
        {
            lblError.Text = msg;
            pnlError.Visible = true;
        }

        private void MyDataBind()
        {
            // A missing id returns the user to the main page, while an id with no matching
            // scorecard throws.
            if (scorecardId == null)
            {
                GoBack();
                return;
            }

            ScorecardManager man = new ScorecardManager();
            Scorecard scorecard = man.GetScorecard(scorecardId.Value);
            if (scorecard == null)
            {
                throw new Exception("Scorecard not found.");
            }

            if (!scorecard.CanBeDeletedBy(Logic.Current.user.UserName))
            {
                Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }

            lblName.Text = scorecard.Name;

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            GoBack();
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ScorecardManager man = new ScorecardManager();
                // Looked up again because the click arrives as a separate request; permission is
                // checked again for the same reason.
                Scorecard scorecard = man.GetScorecard(scorecardId.Value);
                if (scorecard == null)
                {
                    throw new Exception("Scorecard not found.");
                }

                if (!scorecard.CanBeDeletedBy(Logic.Current.user.UserName))
                {
                    GoBack();
                    return;
                }

                man.DelScorecard(scorecard.ScorecardId);
                GoBack();
            }
            catch (Exception ex)
            {
                // Any error, such as a scorecard that no longer exists, is shown in the error
                // panel and the user stays on the page.
                ShowError(ex.Message);
            }
        }

        private void GoBack()
        {
            Response.Redirect(ScMain.GetRedirectAddress());
        }

    }

}
