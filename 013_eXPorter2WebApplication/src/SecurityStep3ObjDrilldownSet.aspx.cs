/*
 * Edits which users and user groups may use one drilldown set. On first load it shows the set's
 * id, name and owner from the repository. Save reads the selection state of the users grid and the
 * user groups grid and resolves it into lists. It then assigns rights, saves, stores the result
 * summary in DataStore and redirects to the result page with that index. Back returns to step 2,
 * and errors appear in a panel hidden again on each postback.
 */
using System;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System.Collections.Generic;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDrilldownSet : eXPorter2Page<SecurityStep3ObjDrilldownSetParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("Drilldown Set Security");
                MyDataBind();
            }
            else
            {
                // Clears an earlier error on each postback.
                pnlError.Visible = false;
            }
        }
        public static string GetRedirectAddress(SecurityStep2DrilldownSetParams pars)
        {
            return "~/admin/SecurityStep3ObjDrilldownSet.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Drilldown Set Security";
        }

        private void MyDataBind()
        {
            RepoSecurity repo = new RepoSecurity();
            DrilldownSet ds = repo.GetDrilldownSet(Parameters.idDrilldownSet);

            // The set id is written to a label as text.
            lblJsDrilldownSetId.Text = ds.IDDrilldownSet.ToString();
            lblDrilldownSetName.Text = ds.Name;
            // A null owner shows as empty.
            lblOwner.Text = ds.Owner ?? "";
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Back rebuilds step-1 parameters with no group and the object security type to form
            // the step-2 address.
            SecurityStep1DrilldownSetParams pars = new SecurityStep1DrilldownSetParams
            {
                groupName = null,
                securityType = SecurityStep1Ctrl.ESecurityType.obj
            };

            HistoryManager.OnCancelButtonClick();

            Response.Redirect(SecurityStep2ObjDrilldownSet.GetRedirectAddress(pars));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int idDrilldownSet = Parameters.idDrilldownSet;

                bool? usergrid_allSelected;
                Dictionary<string, bool> usergrid_rowSelectionInfo;
                // Each grid reports its all-selected flag and per-row selection map, read before
                // any repository work.
                SecurityStep3ObjDrilldownSetUsersGrid1.FetchData(out usergrid_allSelected, out usergrid_rowSelectionInfo);

                bool? usergroupgrid_allSelected;
                Dictionary<string, bool> usergroupgrid_rowSelectionInfo;
                SecurityStep3ObjDrilldownSetUserGroupsGrid1.FetchData(out usergroupgrid_allSelected, out usergroupgrid_rowSelectionInfo);

                RepoSecurity repo = new RepoSecurity();
                // Null name and group filters, with true in the checked-filter slot, resolve each
                // grid's selection into concrete lists.
                List<User> users = repo.SearchDrilldownSetUsers(idDrilldownSet, null, null, true, usergrid_allSelected, usergrid_rowSelectionInfo);
                List<Usergroup> groups = repo.SearchDrilldownSetUsergroups(idDrilldownSet, null, true, usergroupgrid_allSelected, usergroupgrid_rowSelectionInfo);
                SecurityResultSummary result = repo.AssignDrilldownSetRights(idDrilldownSet, users, groups);

                // Rights are saved before the summary is stored, so the result page only sees
                // saved assignments.
                repo.Save();

                // Only the summary's integer index goes into the redirect URL.
                int storeIdx = DataStore<SecurityResultSummary>.SetToStore(result);

                Response.Redirect(SecurityStepResult.GetRedirectAddress(storeIdx));
            }
            catch (Exception ex)
            {
                // Message and stack trace are shown together in the error panel.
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
