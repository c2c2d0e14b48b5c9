/*
 * Edits which users and user groups have rights on one KPI. On first load it shows the KPI's id,
 * name and owner. Save reads the selections from the two grids, looks up the matching users and
 * groups in the database, assigns the rights, and saves. The summary is then placed in DataStore,
 * and the browser is redirected to the result page with only its id. Errors are shown with the
 * stack trace in pnlError, which is hidden again on each postback.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjKpi : eXPorter2Page<SecurityStep3ObjKpiParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("KPI Security");
                MyDataBind();
            }
            else
            {
                pnlError.Visible = false;
            }
        }

        public override string GetMenuTitle()
        {
            return "KPI Security";
        }

        private void MyDataBind()
        {
            RepoSecurity repoSecurity = new RepoSecurity();

            Kpi kpi = repoSecurity.GetKpi(this.Parameters.idKpi);
            lblJsKpiId.Text = kpi.KpiId.ToString();
            lblKpiName.Text = kpi.Name;
            // A KPI with no owner shows an empty label instead of null.
            lblOwner.Text = kpi.Owner == null ? "" : kpi.Owner;
        }
        
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back builds fresh step-2 parameters with the object security type and no group, and
            // does not reuse this page's values.
            SecurityStep1KpiParams newParams = new SecurityStep1KpiParams() { groupName = null, securityType = SecurityStep1Ctrl.ESecurityType.obj };

            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjKpi.GetRedirectAddress(newParams));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int idKpi = Parameters.idKpi;
                
                // fetch sel users & gather assignments
                bool? allUser;
                Dictionary<string, bool> selUserRights;
                // allUser is a nullable flag, and the dictionary maps a key to a bool right. Both
                // are passed unchanged to SearchKpiUsers below, and the user-group grid works the
                // same way.
                SecurityStep3ObjKpiUsersGrid1.FetchData(out allUser, out selUserRights);


                // fetch sel usergroups & gather assignments
                bool? allUsergroup;
                Dictionary<string, bool> selUsergroupRights;
                SecurityStep3ObjKpiUserGroupsGrid1.FetchData(out allUsergroup, out selUsergroupRights);


                // save assignments to db
                RepoSecurity repoSecurity = new RepoSecurity();

                // fetch db users
                List<User> selUsers = repoSecurity.SearchKpiUsers(idKpi, null, null, true, allUser, selUserRights);
                // fetch db usergroups
                List<Usergroup> selUsergroups = repoSecurity.SearchKpiUsergroups(idKpi, null, true, allUsergroup, selUsergroupRights);

                // assign them users & usergroups - no need for JS info about user's groups
                SecurityResultSummary securityResultSummary = repoSecurity.AssignKpiRights(idKpi, selUsers, selUsergroups);

                // Save runs only after both lookups and the assignment have succeeded, so an
                // exception earlier leaves nothing written.
                repoSecurity.Save();

                // The summary object is kept in DataStore, and only the integer key it returns
                // travels in the redirect URL.
                int idKRS = DataStore<SecurityResultSummary>.SetToStore(securityResultSummary);
                Response.Redirect(SecurityStepResult.GetRedirectAddress(idKRS));
            }
            catch (Exception exc)
            {
                ShowError(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        private void ShowError(string msg)
        {
            pnlError.Visible = true;
            lblError.Text = msg;
        }
    }
}
