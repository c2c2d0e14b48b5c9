/*
 * Edits which users and user groups have rights to one LP, named by the "lpName" request value.
 * SecurityStep3ObjLPParams gathers that name. The page shows the LP and its owner on first load
 * and hides any earlier error on postbacks. Save turns the selection state of the two grids into
 * user and group lists, assigns the rights, saves, and clears the cached dictionary, EP and LP
 * lists. It then stores the result summary and redirects to the result page under the returned ID.
 * Back returns to the step-2 LP list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2WebApplication;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Worker;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjLPParams : IGather
    {
        public string lpName { get; private set; }

        /// <summary>
        /// Returns false when lpName is missing or empty, leaving the property unset.
        /// </summary>
        public bool Gather()
        {
            string lpName = WebUtils.Request("lpName");
            if (!string.IsNullOrEmpty(lpName))
            {
                this.lpName = lpName;
            }
            else
            {
                return false;
            }
            return true;
        }
    }
    public class SecurityStep3ObjLP : eXPorter2Page<SecurityStep3ObjLPParams>
    {
        protected Label lblEdit;
        protected Label lblLPName;
        protected Label lblOwner;
        protected SecurityStep3ObjLPUsersGrid SecurityStep3ObjLPUsersGrid1;
        protected SecurityStep3ObjLPUserGroupsGrid SecurityStep3ObjLPUserGroupsGrid1;
        protected Button btnBack;
        protected Button btnSave;
        protected Panel pnlError;
        protected Label lblError;
        protected Label lblJsLPName;

        #region Event handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("LP Security");
                MyDataBind();
            }
            else
            {
                // Postbacks hide the error panel, so a message from an earlier failed save does
                // not stay on screen.
                this.pnlError.Visible = false;
            }
        }

        #endregion

        public static string GetRedirectAddress(SecurityStep2LPParams pars)
        {
            return "~/admin/SecurityStep3ObjLP.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "LP Security";
        }

        #region Data Access

        private void MyDataBind()
        {
            RepoSecurity repoSecurity = new RepoSecurity();
            LP lp = repoSecurity.GetLP(base.Parameters.lpName);
            this.lblJsLPName.Text = lp.LPName;
            this.lblLPName.Text = lp.LPName;

            // An LP without an ownership record shows an empty owner.
            if (lp.OwnershipLP != null)
            {
                this.lblOwner.Text = lp.OwnershipLP.UserName;
            }
            else
            {
                this.lblOwner.Text = "";                
            }
        }

        #endregion




        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back goes to the step-2 LP list for object security with no group filter.
            SecurityStep1LPParams pars = new SecurityStep1LPParams()
            {
                groupName = null,
                securityType = SecurityStep1Ctrl.ESecurityType.obj
            };
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjLP.GetRedirectAddress(pars));
        }




        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string lpName = base.Parameters.lpName;

                bool? checkedUsers;
                Dictionary<string, bool> selectionUsers;
                // Each grid reports an overall checked state plus per-row selections, and neither
                // is final until it is resolved against the LP below.
                this.SecurityStep3ObjLPUsersGrid1.FetchData(out checkedUsers, out selectionUsers);

                bool? checkedUsergroups;
                Dictionary<string, bool> selectionUsergroups;
                this.SecurityStep3ObjLPUserGroupsGrid1.FetchData(out checkedUsergroups, out selectionUsergroups);

                RepoSecurity repoSecurity = new RepoSecurity();
                // The grid state goes through SearchLPUsers and SearchLPUsergroups, and
                // AssignLPRights receives the lists they return.
                List<User> assignedUsers = repoSecurity.SearchLPUsers(lpName, null, null, true, checkedUsers, selectionUsers);
                List<Usergroup> assignedUsergroups = repoSecurity.SearchLPUsergroups(lpName, null, true, checkedUsergroups, selectionUsergroups);
                SecurityResultSummary summary = repoSecurity.AssignLPRights(lpName, assignedUsers, assignedUsergroups);
                // Saved before any buffer is cleared. Any exception up to here skips the clearing
                // and the redirect and goes to the error panel.
                repoSecurity.Save();

                #region clear simili cache

                // Rights affect the per-user and per-group views of dictionaries, EPs and LPs, so
                // those buffers are cleared after the save.
                CManagerDicts.ClearViewDictByUserBuffer(false);
                CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                CManagerReport.ClearViewEPsViaGroupBuffer(false);
                CManagerReport.ClearEPListBuffer_byUser(false);
                CManagerReport.ClearEPListBuffer(false);

                CManagerDicts.ClearGroupDictsBuffer(false);
                CManagerDicts.ClearViewDictByGroupBuffer(false);
                CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                CManagerReport.ClearGroupEPsBuffer(false);
                CManagerReport.ClearEPListBuffer_byUser(false);
                CManagerReport.ClearEPListBuffer(false);
                CManagerReport.ClearViewEPsViaGroupBuffer(false);

                CManagerLP.ClearGroupLPsBuffer(false);
                CManagerLP.ClearLPListBuffer(false);
                CManagerLP.ClearViewLPsViaGroupBuffer(false);

                #endregion

                // The summary is kept in DataStore, and only its ID travels in the redirect to the
                // result page.
                int id = DataStore<SecurityResultSummary>.SetToStore(summary);
                Response.Redirect(SecurityStepResult.GetRedirectAddress(id));
            }
            catch (System.Exception ex)
            {
                // On failure the user stays on this page and sees the message with the stack
                // trace.
                ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        private void ShowError(string msg)
        {
            this.pnlError.Visible = true;
            this.lblError.Text = msg;
        }



    }
}
