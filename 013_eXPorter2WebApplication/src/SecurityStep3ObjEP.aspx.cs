/*
 * Third step of per-object EP security: shows an EP's id, name, dictionary and owner, and hosts
 * grids for its users and user groups. On Save, edits from both grids become search filters,
 * RepoSecurity assigns rights to the matching users and groups and saves them, and several report
 * buffers are cleared. The result summary then goes into DataStore, and the user is redirected to
 * the result page with that store ID. Failures keep the user on this page and show the message in
 * the error panel.
 */
using System;
using System.Collections.Generic; 
using System.Web.UI.WebControls;

using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;


namespace eXPorter2WebApplication
{ 
    public partial class SecurityStep3ObjEP : eXPorter2Page<SecurityStep3ObjEPParams>
    {
         
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback any earlier error is hidden; ShowError reveals it again if the save
            // fails.
            if (!IsPostBack)
            {
                SetTitle("EP Security");
                MyDataBind();
            }
            else
                pnlError.Visible = false;
        }
         

        static public string GetRedirectAddress(SecurityStep2EPParams pars)
        {
            return "~/admin/SecurityStep3ObjEP.aspx" + pars.Print();
        }
         
        public override string GetMenuTitle()
        {
            return "EP Security";
        }


        private void MyDataBind()
        {
            RepoSecurity rep = new RepoSecurity();
            // The EP with this id and its Report must exist; only a null OwnershipEP falls back to
            // an empty owner label.
            EP ep = rep.GetEP(base.Parameters.idReport);

            lblIdReport.Text = base.Parameters.idReport.ToString();
            lblEPName.Text = ep.EPName;
            lblDictName.Text = ep.Report.DictName;
            lblOwner.Text = (ep.Report.OwnershipEP != null ? ep.Report.OwnershipEP.UserName : "");
        }

       

        // buttons
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back returns to step 2 with object security selected and no group.
            SecurityStep1EPParams step1pars = new SecurityStep1EPParams()
            {
                groupName = null,
                securityType = controls.SecurityStep1Ctrl.ESecurityType.obj
            };
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjEP.GetRedirectAddress(step1pars));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // ids
                int idReport = base.Parameters.idReport;

                // users
                Nullable<bool> inactive;
                Dictionary<string, bool> modifiedUsersDict;
                // Each grid returns a nullable flag and a map of per-name changes, which are
                // passed unchanged to the matching search.
                SecurityStep3ObjEPUsersGrid1.FetchData(out inactive, out modifiedUsersDict);

                // usergroups
                Nullable<bool> unassign;
                Dictionary<string, bool> modifiedUsergroups;
                SecurityStep3ObjEPUserGroupsGrid1.FetchData(out unassign, out modifiedUsergroups);

                // assign rights and save in session
                RepoSecurity rep = new RepoSecurity();
                List<eXPorter2DataRepo.models.User> users = rep.SearchEPUsers(idReport, null, null, true, inactive, modifiedUsersDict);
                List<eXPorter2DataRepo.models.Usergroup> usergroups = rep.SearchEPUsergroups(idReport, null, true, unassign, modifiedUsergroups);
                // Rights are assigned from the found users and groups, and the summary describes
                // the outcome for the result page.
                SecurityResultSummary result = rep.AssignEPRights(idReport, users, usergroups);
                // Changes are persisted before the report buffers are cleared, so later lists
                // rebuild from the saved rights.
                rep.Save();

                // Clear buffers
                CManagerReport.ClearGroupEPsBuffer(false);
                CManagerReport.ClearViewEPsViaGroupBuffer(false);
                CManagerReport.ClearEPListBuffer_byUser(false);
                CManagerReport.ClearEPListBuffer(false);

                // display results
                int proceedID = DataStore<SecurityResultSummary>.SetToStore(result);
                // The result page reads the summary back from DataStore using this ID.
                Response.Redirect(SecurityStepResult.GetRedirectAddress(proceedID));
            }
            catch (Exception ex)
            {
                // The message and stack trace are shown in the page's error panel instead of being
                // rethrown.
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
