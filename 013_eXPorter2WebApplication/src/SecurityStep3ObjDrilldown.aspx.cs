/*
 * Edits which users and user groups may access one drilldown. The first load shows the drilldown's
 * id, name and owner. Save turns both grids' selections into user and group lists through the
 * repository, assigns the rights, saves, stores the summary, and redirects to the result page with
 * its store id. Errors appear in a panel that each postback hides again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataRepo.models;
using System.Collections.Generic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDrilldown : eXPorter2Page<SecurityStep3ObjDrilldownParams>
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetTitle("Drilldown Security");

                MyDataBind();
            }
            else
            {
                this.pnlError.Visible = false;
            }
        }

        public static string GetRedirectAddress(SecurityStep2DrilldownParams pars)
        {
            return "~/admin/SecurityStep3ObjDrilldown.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return "Drilldown Security";
        }

        /// <summary>
        /// The id comes from the gathered idDrilldown query value; a null owner shows as an empty
        /// label.
        /// </summary>
        private void MyDataBind()
        {
            var repoSecurity = new RepoSecurity();
            Drilldown drilldown = repoSecurity.GetDrilldown(this.Parameters.idDrilldown);

            this.lblJsDrilldownId.Text = drilldown.IDDrilldown.ToString();
            this.lblDrilldownName.Text = drilldown.Name;
            this.lblOwner.Text = drilldown.Owner ?? "";
        }

        /// <summary>
        /// Goes to the second drilldown step for object security with no group, after recording a
        /// cancel in the history manager.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            SecurityStep1DrilldownParams pars = new SecurityStep1DrilldownParams()
            {
                groupName = null,
                securityType = SecurityStep1Ctrl.ESecurityType.obj
            };
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjDrilldown.GetRedirectAddress(pars));
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                int idDrilldown = this.Parameters.idDrilldown;

                bool? gridViewUser_UserSelected;
                Dictionary<string, bool> gridViewUser_UsersSelected;
                // Each grid yields an optional select-all flag plus per-row choices keyed by
                // string. The repository searches below combine these with the drilldown id to
                // produce the chosen users and groups.
                this.SecurityStep3ObjDrilldownUsersGrid1.FetchData(
                    out gridViewUser_UserSelected, out gridViewUser_UsersSelected);

                bool? gridViewUserGroup_UserGroupSelected;
                Dictionary<string, bool> gridViewUserGroup_UserGroupsSelected;
                this.SecurityStep3ObjDrilldownUserGroupsGrid1.FetchData(
                    out gridViewUserGroup_UserGroupSelected, out gridViewUserGroup_UserGroupsSelected);

                var repo  = new RepoSecurity();

                List<User> users = repo.SearchDrilldownUsers(idDrilldown, null, null, true,
                    gridViewUser_UserSelected, gridViewUser_UsersSelected);
                List<Usergroup> userGroups = repo.SearchDrilldownUsergroups(idDrilldown, null, true,
                    gridViewUserGroup_UserGroupSelected, gridViewUserGroup_UserGroupsSelected);

                // Save runs after the assignment so that the assigned rights are included. The
                // summary is kept in DataStore, and only its id travels in the result page
                // address.
                SecurityResultSummary result = repo.AssignDrilldownRights(idDrilldown, users, userGroups);
 

                repo.Save();

                int resultId = DataStore<SecurityResultSummary>.SetToStore(result);
                Response.Redirect(SecurityStepResult.GetRedirectAddress(resultId));
            }
            catch (Exception ex)
            {
                // The message and the stack trace go into the error label, and the panel stays
                // visible until the next postback.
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
