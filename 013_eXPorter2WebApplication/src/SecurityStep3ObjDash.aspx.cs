/*
 * Edits which users and user groups may see one dashboard. On first load it shows the dashboard
 * name and owner from the repository. Save reads the selection state of the users grid and the
 * user groups grid and turns it into user and group lists. It then assigns rights, saves, clears
 * the managers' buffers, stores the summary in DataStore and redirects to the result page with
 * that index. Errors appear in a panel that each postback hides again.
 */
using System;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System.Collections.Generic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDash : eXPorter2Page<SecurityStep3ObjDashParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("Dashboard Security");
                MyDataBind();
            }
            else
            {
                // Hides any earlier error on every postback, so only the latest failure shows.
                pnlError.Visible = false;
            }
        }
        public static string GetRedirectAddress(SecurityStep2DashParams pars)
        {
            return "~/admin/SecurityStep3ObjDash.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Dashboard Security";
        }

        private void MyDataBind()
        {
            RepoSecurity repo = new RepoSecurity();
            eXPorter2DataRepo.models.Dashboard dash = repo.GetDash(Parameters.dashName);

            lblJsDashName.Text = dash.DashboardName;
            lblDashName.Text = dash.DashboardName;
            // A dashboard without an ownership record shows an empty owner.
            lblOwner.Text = dash.OwnershipDashboard != null ? dash.OwnershipDashboard.UserName : "";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back builds step-1 parameters with no group and the object security type, then uses
            // them for the step-2 address.
            SecurityStep1DashParams pars = new SecurityStep1DashParams
            {
                groupName = null,
                securityType = SecurityStep1Ctrl.ESecurityType.obj
            };

            HistoryManager.OnCancelButtonClick();

            Response.Redirect(SecurityStep2ObjDash.GetRedirectAddress(pars));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string dashName = Parameters.dashName;

                bool? usergrid_allSelected;
                Dictionary<string, bool> usergrid_rowSelectionInfo;
                // Each grid returns its all-selected flag and per-row selection map; the two grids
                // are read separately.
                SecurityStep3ObjDashUsersGrid1.FetchData(out usergrid_allSelected, out usergrid_rowSelectionInfo);

                bool? usergroupgrid_allSelected;
                Dictionary<string, bool> usergroupgrid_rowSelectionInfo;
                SecurityStep3ObjDashUserGroupsGrid1.FetchData(out usergroupgrid_allSelected, out usergroupgrid_rowSelectionInfo);

                RepoSecurity repo = new RepoSecurity();
                // Null name and group filters, with true in the checked-filter slot that the JSON
                // handlers fill from the request, turn each grid's selection into concrete lists.
                List<User> users = repo.SearchDashUsers(dashName, null, null, true, usergrid_allSelected, usergrid_rowSelectionInfo);
                List<Usergroup> groups = repo.SearchDashUsergroups(dashName, null, true, usergroupgrid_allSelected, usergroupgrid_rowSelectionInfo);
                SecurityResultSummary result = repo.AssignDashRights(dashName, users, groups);

                // Saving comes before the buffer clearing below, so anything rebuilt after the
                // clears reads the saved rights.
                repo.Save();

                // Clears the buffers held by the dictionary, report, LP and dashboard managers
                // after the rights change, each call made with false.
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
                CManagerDashboard.ClearGroupDashBuffer(false);
                CManagerDashboard.ClearDashboardListBuffer(false);
                CManagerDashboard.ClearViewDashViaGroupBuffer(false);

                // Only the integer index of the stored summary travels in the redirect URL.
                int storeIdx = DataStore<SecurityResultSummary>.SetToStore(result);

                Response.Redirect(SecurityStepResult.GetRedirectAddress(storeIdx));
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are shown together on the page.
                ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void ShowError(string msg)
        {
            pnlError.Visible = true;
            lblError.Text = msg;
        }
    }
}
