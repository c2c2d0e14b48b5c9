/*
 * Shows the scorecard given by Parameters.idScorecard and, on save, assigns its rights from the
 * selections in the users and user-groups grids. btnSave_Click reads both grids, asks RepoSecurity
 * for the matching users and groups, assigns and saves the rights, then hands the result summary
 * to the result page through DataStore. Any exception is shown in pnlError instead.
 */
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using User = eXPorter2DataRepo.models.User;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjScorecard : eXPorter2Page<SecurityStep3ObjScorecardParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                SetTitle("Scorecard Security");
                MyDataBind();
            }
            else
            {
                // On postback the error panel is hidden first, so a message from an earlier failed
                // save does not linger; ShowError can show it again in the same request.
                pnlError.Visible = false;
            }
        }

        public override String GetMenuTitle()
        {
            return "Scorecard Security";
        }

        private void MyDataBind()
        {
            RepoSecurity repo = new RepoSecurity();
            Scorecard sc = repo.GetScorecard(this.Parameters.idScorecard);
            lblJsScorecardId.Text = sc.ScorecardId.ToString();
            lblScorecardName.Text = sc.Name;
            lblOwner.Text = sc.Owner ?? "";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            SecurityStep1ScorecardParams pars = new SecurityStep1ScorecardParams { groupName = null, securityType = controls.SecurityStep1Ctrl.ESecurityType.obj };
            // HistoryManager is notified of the cancel before the redirect, because
            // Response.Redirect ends the request.
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjScorecard.GetRedirectAddress(pars));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int idScorecard = this.Parameters.idScorecard;
                bool? usersAllowed;
                System.Collections.Generic.Dictionary<string, bool> userRights;
                this.SecurityStep3ObjScorecardUsersGrid1.FetchData(out usersAllowed, out userRights);
                bool? usersGroupsAllowed;
                System.Collections.Generic.Dictionary<string, bool> userGroupRights;
                this.SecurityStep3ObjScorecardUserGroupsGrid1.FetchData(out usersGroupsAllowed, out userGroupRights);
                RepoSecurity repo = new RepoSecurity();
                // The nullable flag and the string-to-bool dictionary from each grid go straight
                // into the repository search, which uses them to decide which users and groups
                // take part.
                System.Collections.Generic.List<User> users = repo.SearchScorecardUsers(idScorecard, null, null, true,
                    usersAllowed, userRights);

                System.Collections.Generic.List<Usergroup> groups = repo.SearchScorecardUsergroups(idScorecard, null, true,
                    usersGroupsAllowed, userGroupRights);

                SecurityResultSummary summary = repo.AssignScorecardRights(idScorecard, users, groups);

                repo.Save();

                // Only the serial ID that DataStore returns goes into the result page URL, so the
                // summary object itself never travels in the query string.
                int serialID = DataStore<SecurityResultSummary>.SetToStore(summary);
                Response.Redirect(SecurityStepResult.GetRedirectAddress(serialID));
            }
            catch (Exception ex)
            {
                ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void ShowError(String msg)
        {
            pnlError.Visible = true;
            lblError.Text = msg;
        }
    }
}
