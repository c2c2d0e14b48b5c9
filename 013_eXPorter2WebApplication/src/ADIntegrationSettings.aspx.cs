/*
 * Lets a user choose the default roles new users receive and how accounts are synchronized with
 * Active Directory, and adds Active Directory users with those defaults. On the first load the
 * page fills the synchronization radio lists, selects the stored mode and checks the stored
 * default roles. Later postbacks keep the control state and run only the handlers. The top list
 * holds no synchronization at index 0 and a parent entry at index 1; the parent's sub-list holds
 * container based (0) and full (1), and saving maps these indexes back to a stored mode. The
 * static members run without a page instance.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using System;
using System.Data;
using System.Text;
using System.Web.UI;

namespace eXPorter2WebApplication
{
    public partial class ADIntegrationSettings : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            eXPorter2Utils.ResourceHelper.AddLocalizedJavascript(Page, "~/admin/UserDetails.js");
            // The setup runs only on the first GET. Repeating it on a postback would reselect the
            // stored mode and overwrite what the user just picked.
            if (!IsPostBack)
            {
                LoadSynchronizationModes();
                // This call must come after LoadSynchronizationModes, because selecting by index
                // needs the list items in place.
                SelectCurrentSynchronizationMode();
                LoadDefaultUserRoles();
            }
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/ADIntegrationSettings.aspx";
        }

        /// <summary>
        /// Emits a startup script that gives exp_userDetailsManager the rendered client IDs of the
        /// nine role checkboxes, so client code can find them by their real element ids. It runs on
        /// every rendering request, including partial postbacks.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("exp_userDetailsManager.CheckBoxAdmin_Id = '" + CBRoleAdministrator.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxDesigner_Id = '" + CBRoleDesigner.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxNonDesigner_Id = '" + CBRoleNonDesigner.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxDashDesigner_Id = '" + CBRoleDashDesigner.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxDashUser_Id = '" + CBRoleDashUser.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxDrillDesigner_Id = '" + CBRoleDrillDesigner.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxDrillUser_Id = '" + CBRoleDrillUser.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxKpiDesigner_Id = '" + CBRoleKpiDesigner.ClientID + "';\r\n");
            builder.Append("exp_userDetailsManager.CheckBoxKpiUser_Id = '" + CBRoleKpiUser.ClientID + "';\r\n");

            // The fixed key EXP_startValues keeps the script from being registered twice in one
            // request. Passing true makes ScriptManager add the script tags.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", builder.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// The top list gets the manual entry at index 0 and the Mixed parent at index 1. The
        /// sub-list gets container based (value EADMode.Mixed) at index 0 and full (value
        /// EADMode.Full) at index 1. Other methods read both lists by SelectedIndex, so the order
        /// of these Add calls matters.
        /// </summary>
        private void LoadSynchronizationModes()
        {
            RblSynchronizationMode.Items.Clear();

            string manualModeName = string.Format("{0} only (no Active Directory synchronization)", Common.GetAppName());
            string mixedName = "Mixed";
            string containerModeName = "Container based";
            string fullModeName = "Full";

            RblSynchronizationMode.Items.Add(new System.Web.UI.WebControls.ListItem(manualModeName, EADMode.Manual.ToString()));
            RblSynchronizationMode.Items.Add(new System.Web.UI.WebControls.ListItem(mixedName, null));
            RblMixedSynchronization.Items.Add(new System.Web.UI.WebControls.ListItem(containerModeName, EADMode.Mixed.ToString()));
            RblMixedSynchronization.Items.Add(new System.Web.UI.WebControls.ListItem(fullModeName, EADMode.Full.ToString()));
        }

        /// <summary>
        /// Maps the stored mode to list indexes. Manual selects 0 and disables the sub-list and the
        /// synchronize button. Full selects 1 and 1 and shows PathLDAP. Mixed selects 1 and 0 and
        /// shows the container path, which LoadADContainerPath also makes editable.
        /// </summary>
        private void SelectCurrentSynchronizationMode()
        {
            EADMode syncMode = ManagerActiveDirectory.GetSynchronizationMode();
            if (syncMode == EADMode.Manual)
            {
                RblSynchronizationMode.SelectedIndex = 0;
                RblMixedSynchronization.Enabled = false;
                BtnSynchronize.Enabled = false;
            }
            else
            {
                RblSynchronizationMode.SelectedIndex = 1;

                // Any other non-Manual mode leaves the sub-list without a selection and the path
                // box unchanged, yet still enables the sub-list and the button.
                if (syncMode == EADMode.Full)
                {
                    RblMixedSynchronization.SelectedIndex = 1;
                    LoadFullADPath();
                }
                else if (syncMode == EADMode.Mixed)
                {
                    RblMixedSynchronization.SelectedIndex = 0;
                    LoadADContainerPath();
                }

                RblMixedSynchronization.Enabled = true;
                BtnSynchronize.Enabled = true;
            }
        }

        /// <summary>
        /// Reverses the mapping in SelectCurrentSynchronizationMode. Top 1 with sub 0 gives
        /// EADMode.Mixed, and top 1 with sub 1 gives Full. Top 1 with no sub selection (-1) keeps
        /// the default Manual, as does top 0.
        /// </summary>
        private void SaveSynchronizationMode()
        {
            EADMode syncMode = EADMode.Manual;

            if (RblSynchronizationMode.SelectedIndex == 1)
            {
                if (RblMixedSynchronization.SelectedIndex == 0)
                    syncMode = EADMode.Mixed;
                else if (RblMixedSynchronization.SelectedIndex == 1)
                    syncMode = EADMode.Full;
            }

            try
            {
                ManagerActiveDirectory.SetSynchronizationMode(syncMode);
                // Only container mode writes the typed path. In full mode the box shows PathLDAP
                // and its text is not written back.
                if (syncMode == EADMode.Mixed)
                    ManagerActiveDirectory.PathLDAPContainer = TbADPath.Text;
                LblUpdateSynchronizationMode.Text = "Synchronization mode was successfully updated.";
            }
            catch
            {
                // Every exception from either call ends here and is reported only through this
                // label. If the path assignment throws, SetSynchronizationMode has already
                // completed.
                LblUpdateSynchronizationMode.Text = "Synchronization mode update failed.";
            }
        }

        /// <summary>
        /// Checks the box of each role that UserRoleClass.GetList marks as default. A null list
        /// leaves every box unchanged, and names without a matching case are ignored.
        /// </summary>
        private void LoadDefaultUserRoles()
        {
            System.Collections.Generic.List<UserRole> defaultRoles = UserRoleClass.GetList();
            if (defaultRoles != null)
            {
                foreach (UserRole role in defaultRoles)
                {
                    System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(role.RoleName, role.RoleName);
                    item.Selected = role.IsDefault;
                    if (role.IsDefault)
                        SelectCheckboxByRoleName(role.RoleName);
                }
            }
        }

        /// <summary>
        /// Role names match exactly and case-sensitively. These nine cases must stay in step with
        /// the names written by SaveDefaultRoles and the checkboxes passed to the client in
        /// OnPreRender.
        /// </summary>
        private void SelectCheckboxByRoleName(string roleName)
        {
            switch (roleName)
            {
                case "Administrator":
                    {
                        CBRoleAdministrator.Checked = true; break;
                    }
                case "DashDesigner":
                    {
                        CBRoleDashDesigner.Checked = true; break;
                    }
                case "DashUser":
                    {
                        CBRoleDashUser.Checked = true; break;
                    }
                case "Designer":
                    {
                        CBRoleDesigner.Checked = true; break;
                    }
                case "NonDesigner":
                    {
                        CBRoleNonDesigner.Checked = true; break;
                    }
                case "DrillDesigner":
                    {
                        CBRoleDrillDesigner.Checked = true; break;
                    }
                case "DrillUser":
                    {
                        CBRoleDrillUser.Checked = true; break;
                    }
                case "KpiDesigner":
                    {
                        CBRoleKpiDesigner.Checked = true; break;
                    }
                case "KpiUser":
                    {
                        CBRoleKpiUser.Checked = true; break;
                    }
            }
        }

        /// <summary>
        /// Writes each checkbox to its role by name and carries on after a failed update, so every
        /// role is attempted. The results combine as a logical AND. If only the DashUser update
        /// returns false, globalDefaultUpdate ends false and the failure text shows, although the
        /// other eight calls reported success.
        /// </summary>
        private void SaveDefaultRoles()
        {
            bool globalDefaultUpdate = true;
            bool localDefaultUpdate = true;

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("Administrator", CBRoleAdministrator.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("DashDesigner", CBRoleDashDesigner.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("DashUser", CBRoleDashUser.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("Designer", CBRoleDesigner.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("NonDesigner", CBRoleNonDesigner.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("DrillDesigner", CBRoleDrillDesigner.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("DrillUser", CBRoleDrillUser.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("KpiDesigner", CBRoleKpiDesigner.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            localDefaultUpdate = UserRoleClass.UpdateByRoleName("KpiUser", CBRoleKpiUser.Checked);
            SetGlobalStatusByLocalStatus(ref globalDefaultUpdate, localDefaultUpdate);

            if (!globalDefaultUpdate)
                LblUpdateDefaultUserRolesMsg.Text = "Update of default user roles did not succeed.";
            else
                LblUpdateDefaultUserRolesMsg.Text = "Default user roles were successfully updated.";
        }

        /// <summary>
        /// This can only clear globalStatus and never sets it back to true, so one false among the
        /// updates decides the outcome.
        /// </summary>
        private void SetGlobalStatusByLocalStatus(ref bool globalStatus, bool localStatus)
        {
            if (!localStatus)
                globalStatus = false;
        }

        /// <summary>
        /// The path box is disabled first and enabled again only when container mode ends up
        /// selected. Choosing no synchronization or full mode therefore leaves it read-only.
        /// </summary>
        protected void RblSynchronizationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TbADPath.Enabled = false;

                if (RblSynchronizationMode.SelectedIndex == 1)
                {
                    RblMixedSynchronization.Enabled = true;

                    // With no sub-mode chosen yet, for example when the page started in Manual,
                    // container mode is picked and its stored path is loaded.
                    if (RblMixedSynchronization.SelectedIndex < 0)
                    {
                        RblMixedSynchronization.SelectedIndex = 0;
                        LoadADContainerPath();
                    }

                    if (RblMixedSynchronization.SelectedIndex == 0)
                        TbADPath.Enabled = true;

                    WebLogic.HelperControls.EnableButton(BtnSynchronize);
                }
                else
                {
                    RblMixedSynchronization.Enabled = false;

                    WebLogic.HelperControls.DisableButton(BtnSynchronize);
                }
            }
            catch (Exception ex)
            {
                // A failure becomes a browser alert registered against the sender instead of an
                // error page.
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Index 0 loads the editable container path, and any other index loads the read-only full
        /// LDAP path. The loaded text replaces anything typed but not yet saved.
        /// </summary>
        protected void RblMixedSynchronization_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (RblMixedSynchronization.SelectedIndex == 0)
                {
                    LoadADContainerPath();
                    TbADPath.Enabled = true;
                }
                else
                {
                    LoadFullADPath();
                    TbADPath.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        private void LoadFullADPath()
        {
            TbADPath.Text = ManagerActiveDirectory.PathLDAP;
        }

        private void LoadADContainerPath()
        {
            TbADPath.Text = ManagerActiveDirectory.PathLDAPContainer;
            // Because this line enables the box, callers that load the container path need not
            // enable it themselves.
            TbADPath.Enabled = true;
        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(MainPanel.GetRedirectAddress());
        }

        protected void BtnSaveDefaultRoles_Click(object sender, EventArgs e)
        {
            this.SaveDefaultRoles();
        }

        protected void BtnSynchronize_Click(object sender, EventArgs e)
        {
            // This only navigates; synchronization itself is started from the ADIntegrationSync
            // page.
            Response.Redirect(ADIntegrationSync.GetRedirectAddress());
        }

        protected void BtnSaveSynchronizationMode_Click(object sender, EventArgs e)
        {
            this.SaveSynchronizationMode();
        }

        /// <summary>
        /// Returns true exactly when CManagerUsers.GetUser returns a row for the name.
        /// </summary>
        public static bool IsUserInExporterDb(string userName)
        {
            bool isUserInDB = false;
            ds1.UserRow activeDirectoryUser = CManagerUsers.GetUser(userName);

            if (activeDirectoryUser != null)
                isUserInDB = true;

            return isUserInDB;
        }

        /// <summary>
        /// Creates an ActiveDirectoryUser account with the currently stored default role flags and
        /// a random password, and returns the result of UserManager.AddUser unchanged.
        /// </summary>
        public static EAddUserResult AddUser(string userName, string email, string fullName)
        {
            bool designer;
            bool nonDesigner;
            bool administrator;
            bool dashDesigner;
            bool dashUser;
            bool drillDesigner;
            bool drillUser;
            bool kpiDesigner;
            bool kpiUser;
            bool erpPlugin;
            bool mining;

            UserRoleClass.GetDefaultRoles(out administrator, out designer, out nonDesigner,
                out dashDesigner, out dashUser, out drillDesigner, out drillUser, out kpiDesigner, out kpiUser,
                out erpPlugin, out mining);

            // Four bytes from the cryptographic generator form an Int32, and the AND with
            // int.MaxValue clears the sign bit, giving 0 to 2147483647. On a little-endian
            // machine, bytes FB FF FF FF read as -5, and -5 & int.MaxValue gives the password text
            // 2147483643.
            byte[] randomBytes = new byte[4];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(randomBytes);
            string randomPass = (BitConverter.ToInt32(randomBytes, 0) & int.MaxValue).ToString();

            // The password reaches UserManager only after CryptUtil.Encrypt.
            EAddUserResult ret = UserManager.AddUser(userName, fullName,
                eXPorter2Utils.CryptUtil.Encrypt(randomPass),
                administrator, designer, nonDesigner,
                dashDesigner, dashUser, drillDesigner, drillUser, kpiDesigner, kpiUser,
                erpPlugin, mining,
                EUserType.ActiveDirectoryUser, null, email,
                null, false, true);

            return ret;
        }
    }
}
