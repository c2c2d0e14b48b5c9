/*
 * Edits or creates a user account through a form of role checkboxes, user type, usergroup, contact
 * fields and password. On first load the form is filled from a session snapshot or from the stored
 * user row, and on OK it checks the admin rule and licence capacity before adding or updating the
 * user and redirecting to the users table. GetUserOptions reads the controls into a UserOptions
 * and MyDataBind writes one back, so the two are inverses. A session dictionary keyed by a random
 * int carries unsaved edits across a detour to the usergroups page. OnPreRender hands control IDs
 * and texts to the client-side exp_userDetailsManager object on every request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using System.Web.Services;
using eXPorter2Logic;
using AjaxControlToolkit;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public partial class UserDetailsCtrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// Handles every request for the control; the form is filled only on the first request,
        /// while postbacks keep the values the user typed through view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            eXPorter2Utils.ResourceHelper.AddLocalizedJavascript(Page, "~/admin/UserDetails.js");

            // Hidden on every request so an error message appears only on the request whose
            // handler called DisplayError.
            LabelMsg.Visible = false;

            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(TextBoxUserName);
            }
        }
        #region DataBinding
        /// <summary>
        /// Casts the hosting page to UserDetails, so this control only works when placed on that
        /// page type.
        /// </summary>
        private UserDetailsParams Parameters
        {
            get { return ((UserDetails)this.Page).Parameters; }
        }

        /// <summary>
        /// Prefers the snapshot stored in session under Parameters.index, which
        /// LinkButtonMaintainUserGroups_Click creates before leaving for the usergroups page. If
        /// there is no index or no entry for it, the options are loaded by Parameters.userName.
        /// Each get repeats the lookup.
        /// </summary>
        private UserOptions LocalUserOptions
        {
            get
            {
                if (Parameters.index != null)
                {
                    UserOptions uo = GetUserOptionsFromSession(Parameters.index.Value);

                    if (uo != null)
                    {
                        return uo;
                    }
                }

                return LoadUserOptions(Parameters.userName);
            }
        }

        /// <summary>
        /// A null name means a new user, so a default UserOptions is returned; otherwise the stored
        /// user row is fetched and wrapped.
        /// </summary>
        public static UserOptions LoadUserOptions(string userName)
        {
            if (userName != null)
            {
                ds1.UserRow user = eXPorter2DataAccess.CManagerUsers.GetUser(userName);
                UserOptions userOptions = new UserOptions(user);
                return userOptions;
            }
            else
            {
                return new UserOptions();
            }
        }

        /// <summary>
        /// Kept in ViewState so the mode survives postbacks. Setting true shows the password,
        /// confirm and cancel rows, enables both required validators and hides the change button
        /// row; setting false does the reverse. The getter reads false when nothing has been stored
        /// yet.
        /// </summary>
        private bool ChangingPassword
        {
            set
            {
                ViewState["ChangingPassword"] = value;
                TrChangePass.Visible = !value;
                TrPassword.Visible = value;
                TrConfirmPassword.Visible = value;
                TrCancelChangePass.Visible = value;
                RequiredFieldValidator_Password.Enabled = value;
                RequiredFieldValidator_ConfirmPassword.Enabled = value;
            }
            get
            {
                object obj = ViewState["ChangingPassword"];
                return (obj != null && ((bool)obj) == true);
            }
        }

        /// <summary>
        /// The usergroup list must be bound before MyDataBind(UserOptions) sets SelectedValue,
        /// because the selection is matched against the bound items.
        /// </summary>
        private void MyDataBind()
        {
            UserOptions uo = LocalUserOptions;
            bool adding = (Parameters.mode == UserDetailsParams.EMode.add);

            ButtonDelete.Visible = !adding;
            ButtonSettings.Visible = !adding;

            // The system admin can still edit email, SMS, usergroup and password, but not name,
            // roles, user type, the allow option or deletion.
            if (!adding && Constants.IsSysAdmin(uo.orgUserName))
            {
                TextBoxUserName.Enabled = false;
                TextBoxFullName.Enabled = false;
                CheckBoxAdmin.Enabled = false;
                CheckBoxDesigner.Enabled = false;
                CheckBoxNonDesigner.Enabled = false;
                CheckBoxDashDesigner.Enabled = false;
                CheckBoxDashUser.Enabled = false;
                CheckBoxDrillDesigner.Enabled = false;
                CheckBoxDrillUser.Enabled = false;
                CheckBoxKpiDesigner.Enabled = false;
                CheckBoxKpiUser.Enabled = false;
                CheckBoxProDesigner.Enabled = false;
                CheckBoxProUser.Enabled = false;
                CheckBoxAdmin.Enabled = false;
                ButtonDelete.Enabled = false;
                RadioButtonBasic.Enabled = false;
                RadioButtonMedium.Enabled = false;
                RadioButtonAdvanced.Enabled = false;
                CheckBoxAllow.Enabled = false;
            }

            // Visibility by mode: adding shows the password rows with validators on and hides both
            // change rows; editing without a change in progress shows only the change button row.
            TrChangePass.Visible = !adding && !ChangingPassword;
            TrCancelChangePass.Visible = !adding && ChangingPassword;

            TrPassword.Visible = adding || ChangingPassword;
            TrConfirmPassword.Visible = adding || ChangingPassword;

            RequiredFieldValidator_Password.Enabled = (adding || ChangingPassword);
            RequiredFieldValidator_ConfirmPassword.Enabled = (adding || ChangingPassword);

            // Group name is used for both the text and the value, so SelectedValue elsewhere is
            // the group name itself.
            ds1.UsergroupDataTable ugDataTable = eXPorter2DataAccess.CManagerUsers.GetUsergroups();
            ddlUsergroups.DataSource = ugDataTable;
            ddlUsergroups.DataTextField = ugDataTable.UsergroupNameColumn.ColumnName;
            ddlUsergroups.DataValueField = ugDataTable.UsergroupNameColumn.ColumnName;
            ddlUsergroups.DataBind();

            MyDataBind(LocalUserOptions);
        }

        /// <summary>
        /// Pro flags take precedence over the single-product boxes. For a user stored with
        /// isDesigner and isProDesigner both true, the Designer box stays unchecked and only Pro
        /// Designer is checked; GetUserOptions then ORs the Pro box back in, so isDesigner
        /// round-trips as true. User boxes are also cleared when Pro Designer is set.
        /// </summary>
        private void MyDataBind(UserOptions userOptions)
        {
            TextBoxUserName.Text = userOptions.newUserName;
            TextBoxFullName.Text = userOptions.fullName;
            CheckBoxAdmin.Checked = userOptions.isAdmin;
            CheckBoxDesigner.Checked = (userOptions.isDesigner && !userOptions.isProDesigner);
            CheckBoxNonDesigner.Checked = (userOptions.isNonDesigner && !userOptions.isProUser && !userOptions.isProDesigner);
            CheckBoxDashDesigner.Checked = (userOptions.isDashDesigner && !userOptions.isProDesigner);
            CheckBoxDashUser.Checked = (userOptions.isDashUser && !userOptions.isProUser && !userOptions.isProDesigner);
            CheckBoxDrillDesigner.Checked = (userOptions.isDrillDesigner && !userOptions.isProDesigner);
            CheckBoxDrillUser.Checked = (userOptions.isDrillUser && !userOptions.isProUser && !userOptions.isProDesigner);
            CheckBoxKpiDesigner.Checked = (userOptions.isKpiDesigner && !userOptions.isProDesigner);
            CheckBoxKpiUser.Checked = (userOptions.isKpiUser && !userOptions.isProUser && !userOptions.isProDesigner);
            CheckBoxProDesigner.Checked = userOptions.isProDesigner;
            CheckBoxProUser.Checked = userOptions.isProUser;
            // When userType matches none of the three values, no radio is checked and
            // GetUserOptions will then read the type as advanced.
            RadioButtonBasic.Checked = (userOptions.userType == EUserType.basic);
            RadioButtonMedium.Checked = (userOptions.userType == EUserType.medium);
            RadioButtonAdvanced.Checked = (userOptions.userType == EUserType.advanced);
            ddlUsergroups.SelectedValue = userOptions.usergroupName;
            TextBoxEmail.Text = userOptions.email;
            TextBoxSMS.Text = userOptions.smsAddress;
            CheckBoxAllow.Checked = userOptions.allowModifySQL;
            // Only meaningful for a session snapshot; OnPreRender also writes these texts into the
            // client fields while the password box is visible.
            TextBoxPassword.Text = userOptions.password;
            TextBoxConfirmPassword.Text = userOptions.confirmPassword;

            // Restores change mode from a snapshot and reapplies the row visibility through the
            // setter; in add mode the password rows are always shown anyway.
            if (Parameters.mode == UserDetailsParams.EMode.edit)
            {
                ChangingPassword = userOptions.changingPassword;
            }

            // GetUserOptions always reports an active user, so these rows only appear for options
            // loaded from the stored row.
            trUserIsInactive1.Visible = !userOptions.isActive;
            trUserIsInactive2.Visible = !userOptions.isActive;
        }

        #endregion

        #region Buttons

        #region OK

        /// <summary>
        /// Page.IsValid covers the password validators only when they are enabled, that is when
        /// adding or changing the password. Any exception, including an unknown add result, is
        /// shown as an alert.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    if (Parameters.mode == UserDetailsParams.EMode.add)
                    {
                        AddNewUser();
                    }
                    else
                    {
                        UpdateUserProfile();
                    }
                }
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// The edit flag lets LicenseManager word the message for an update rather than an add.
        /// </summary>
        private void DisplayLicenseError(LicenseManager.ELicenseRole? licenseRole, bool edit)
        {
            string s = LicenseManager.GetLicenseErrorMessage(licenseRole, edit);

            DisplayError(s);
        }

        /// <summary>
        /// Validates the admin rule, checks licence capacity for every requested role, then adds
        /// the user and reacts to the add result.
        /// </summary>
        private void AddNewUser()
        {
            UserOptions uo = GetUserOptions();

            // An administrator must also be an EP Designer or Professional Designer;
            // GetUserOptions already counts a checked Pro Designer box as designer.
            if (uo.isAdmin &&
                (!uo.isDesigner &&
                 !uo.isProDesigner))
            {
                DisplayError("An administrator account needs to be also marked as EP Designer or Professional Designer.");
            }
            else
            {
                LicenseManager licenseManager = new LicenseManager();

                LicenseManager.ELicenseRole? licenseRole =
                    licenseManager.CanAddUser(
                        uo.isDesigner,
                        uo.isNonDesigner,
                        uo.isDashDesigner,
                        uo.isDashUser,
                        uo.isDrillDesigner,
                        uo.isDrillUser,
                        uo.isKpiDesigner,
                        uo.isKpiUser,
                        uo.isProDesigner,
                        uo.isProUser);

                // Only ELicenseRole.Default means the roles fit the licence; a null or any other
                // role value is reported and nothing is saved.
                if (!licenseRole.HasValue || licenseRole != LicenseManager.ELicenseRole.Default)
                {
                    DisplayLicenseError(licenseRole, false);
                    return;
                }


                // The password is taken from the text box directly and encrypted, rather than from
                // uo.password, which is null when the box is empty.
                EAddUserResult result = UserManager.AddUser(
                    uo.newUserName,
                    uo.fullName,
                    eXPorter2Utils.CryptUtil.Encrypt(TextBoxPassword.Text),
                    uo.isAdmin,
                    uo.isDesigner,
                    uo.isNonDesigner,
                    uo.isDashDesigner,
                    uo.isDashUser,
                    uo.isDrillDesigner,
                    uo.isDrillUser,
                    uo.isKpiDesigner,
                    uo.isKpiUser,
                    uo.isProDesigner,
                    uo.isProUser,
                    uo.userType,
                    uo.usergroupName,
                    uo.email,
                    uo.smsAddress,
                    uo.allowModifySQL,
                    true);

                switch (result)
                {
                    case EAddUserResult.Added:
                        // Records the current URL under the UsersTable key before redirecting to
                        // the users table.
                        History.AddItem(typeof(UsersTable).ToString(), Request.RawUrl);
                        HistoryManager.Redirect(UsersTable.GetRedirectAddress(), true);
                        break;
                    case EAddUserResult.AlreadyExists:
                        // A missing resource leaves the message empty, so the label is shown with
                        // no text.
                        string s1 = string.Empty;
                        Object obj1 = GetLocalResourceObject("UserAlreadyExistMessage");
                        if (obj1 != null) { s1 = obj1.ToString(); }
                        DisplayError(s1);

                        break;
                    case EAddUserResult.BadUserName:
                        string s2 = string.Empty;
                        Object obj2 = GetLocalResourceObject("KeywordUserNameErrorMessage");
                        if (obj2 != null) { s2 = obj2.ToString(); }
                        DisplayError(s2);

                        break;
                    default:
                        // Caught by ButtonOK_Click and shown as an alert.
                        throw new Exception("Unknown EAddUserResult value.");
                }
            }
        }

        /// <summary>
        /// Unlike adding, only roles newly granted in this edit are counted against the licence.
        /// For a user stored as Designer only and submitted as Designer plus Dash User, only
        /// isNewDashUser is true, so removing roles or keeping existing ones never fails the
        /// licence check.
        /// </summary>
        private void UpdateUserProfile()
        {
            UserOptions uo = GetUserOptions();

            ds1.UserRow currentDBUser = eXPorter2DataAccess.CManagerUsers.GetUser(uo.orgUserName);

            bool orgIsAdmin = currentDBUser.IsAdmin;
            bool orgIsDesigner = currentDBUser.IsDesigner;
            bool orgIsNonDesigner = currentDBUser.IsNonDesigner;
            bool orgIsDashDesigner = currentDBUser.IsDashDesigner;
            bool orgIsDashUser = currentDBUser.IsDashUser;
            bool orgIsDrillDesigner = currentDBUser.IsDrillDesigner;
            bool orgIsDrillUser = currentDBUser.IsDrillUser;
            bool orgIsKpiDesigner = currentDBUser.IsKpiDesigner;
            bool orgIsKpiUser = currentDBUser.IsKpiUser;
            bool orgIsProDesigner = currentDBUser.IsProDesigner;
            bool orgIsProUser = currentDBUser.IsProUser;

            bool newIsAdmin = uo.isAdmin;
            bool newIsDesigner = uo.isDesigner;
            bool newIsNonDesigner = uo.isNonDesigner;
            bool newIsDashDesigner = uo.isDashDesigner;
            bool newIsDashUser = uo.isDashUser;
            bool newIsDrillDesigner = uo.isDrillDesigner;
            bool newIsDrillUser = uo.isDrillUser;
            bool newIsKpiDesigner = uo.isKpiDesigner;
            bool newIsKpiUser = uo.isKpiUser;
            bool newIsProDesigner = uo.isProDesigner;
            bool newIsProUser = uo.isProUser;

            // A stored user who is admin without either designer flag is treated as the system
            // admin and skips the admin rule entirely; everyone else must keep a designer role
            // when marked admin.
            if (orgIsAdmin && !orgIsDesigner && !orgIsProDesigner)
            {
                // it is system admin. Allow everything
            }
            else if (newIsAdmin &&
                     (!newIsDesigner && !newIsProDesigner))
            {
                DisplayError("An administrator account needs to be also marked as EP Designer or Professional Designer.");
                return;
            }

            bool isNewDesigner = (!orgIsDesigner && newIsDesigner);
            bool isNewNonDesigner = (!orgIsNonDesigner && newIsNonDesigner);
            bool isNewDashDesigner = (!orgIsDashDesigner && newIsDashDesigner);
            bool isNewDashUser = (!orgIsDashUser && newIsDashUser);
            bool isNewDrillDesigner = (!orgIsDrillDesigner && newIsDrillDesigner);
            bool isNewDrillUser = (!orgIsDrillUser && newIsDrillUser);
            bool isNewKpiDesigner = (!orgIsKpiDesigner && newIsKpiDesigner);
            bool isNewKpiUser = (!orgIsKpiUser && newIsKpiUser);
            bool isNewProDesigner = (!orgIsProDesigner && newIsProDesigner);
            bool isNewProUser = (!orgIsProUser && newIsProUser);


            LicenseManager licenseManager = new LicenseManager();

            LicenseManager.ELicenseRole? licenseRole =
                licenseManager.CanAddUser(
                    isNewDesigner,
                    isNewNonDesigner,
                    isNewDashDesigner,
                    isNewDashUser,
                    isNewDrillDesigner,
                    isNewDrillUser,
                    isNewKpiDesigner,
                    isNewKpiUser,
                    isNewProDesigner,
                    isNewProUser);

            if (!licenseRole.HasValue || licenseRole != LicenseManager.ELicenseRole.Default)
            {
                DisplayLicenseError(licenseRole, true);
                return;
            }

            // The group move is checked only when the user currently has a group; a user with no
            // group can be assigned one freely.
            string currentUsergroupName = currentDBUser.IsUsergroupNameNull() ? null : currentDBUser.UsergroupName;
            if (currentUsergroupName != null)
            {
                // check current user assignment
                string newUsergroupName = uo.usergroupName;

                if (currentUsergroupName != newUsergroupName)
                {
                    // user has changed its group
                    string videDe = UserManager.CanUserChangeGroup(currentDBUser.UserName, newUsergroupName);
                    if (videDe != null)
                    {
                        DisplayError(videDe.Replace("\r\n", "<br />"));
                        return;
                    }
                }
            }

            // A password is sent only when both boxes hold the same non-empty text; otherwise null
            // is passed through CryptUtil.Encrypt to UpdateUser. The original name is passed
            // alongside the new one so the user can be renamed.
            string password = TextBoxPassword.Text == TextBoxConfirmPassword.Text
                                && TextBoxPassword.Text.Length > 0
                                      ? TextBoxPassword.Text
                                      : null;

            eXPorter2DataAccess.CManagerUsers.UpdateUser(
                       uo.orgUserName,
                       uo.newUserName,
                       uo.fullName,
                       eXPorter2Utils.CryptUtil.Encrypt(password),
                       uo.isAdmin,
                       uo.isDesigner,
                       uo.isNonDesigner,
                       uo.isDashDesigner,
                       uo.isDashUser,
                       uo.isDrillDesigner,
                       uo.isDrillUser,
                       uo.isKpiDesigner,
                       uo.isKpiUser,
                       uo.isProDesigner,
                       uo.isProUser,
                       uo.userType,
                       uo.usergroupName,
                       uo.email,
                       uo.smsAddress,
                       uo.allowModifySQL,
                       true);


            // Same return path as a successful add.
            History.AddItem(typeof(UsersTable).ToString(), Request.RawUrl);
            HistoryManager.Redirect(UsersTable.GetRedirectAddress(), true);
        }

        /// <summary>
        /// Besides showing the message, registers a script under the key updateRoleChks that calls
        /// OnRoleChange(null) so the client-side role checkbox logic runs again after the server
        /// round trip.
        /// </summary>
        private void DisplayError(string errorMsg)
        {
            LabelMsg.Text = errorMsg;
            LabelMsg.Visible = true;

            string script = @"exp_userDetailsManager.OnRoleChange(null);";
            WebUtils.Script(script, "updateRoleChks", LabelMsg);
        }

        #endregion

        /// <summary>
        /// The Settings button is hidden in add mode, so Parameters.userName names an existing user
        /// here.
        /// </summary>
        protected void ButtonSettings_Click(object sender, EventArgs e)
        {
            try
            {
                string userName = Parameters.userName;

                Response.Redirect(AdminUserSettings.GetRedirectAddress(userName));
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// An Error result only shows a message. Any other result calls User.OnUserDeleted; a
        /// Deactivated result then shows a localized alert and redirects on the client through a
        /// startup script, while a full deletion returns through GoBack on the server.
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                CDeleteUserResult result = UserManager.DeleteUser(Parameters.userName);

                if (result.result == EDeleteUserResult.Error)
                {
                    DisplayError(string.Format("There was an error deleting the user: {0}", result.error.Msg));
                }
                else
                {
                    User.OnUserDeleted(Parameters.userName);

                    if (result.result == EDeleteUserResult.Deactivated)
                    {
                        string s = string.Empty;
                        Object obj = GetLocalResourceObject("UserDeactivationMessage");
                        if (obj != null) { s = obj.ToString(); }

                        // Both values are escaped because they are placed inside single-quoted
                        // JavaScript string literals.
                        string js = string.Format(
                            "exp_userDetailsManager.AlertAndRedirect('{0}', '{1}');\r\n",
                            Common.EscapeValueForJavascript(string.Format(s)),
                            Common.EscapeValueForJavascript(UsersTable.GetRedirectAddressForJavascript()));
                        ScriptManager.RegisterStartupScript(sender as Control, typeof(string), "EXP_Deactivated", js, true);

                        // Recorded after the script is registered; the navigation itself happens
                        // in the browser through AlertAndRedirect.
                        History.AddItem(typeof(UsersTable).ToString(), Request.RawUrl);
                    }
                    else
                    {
                        GoBack();
                    }
                }
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// Lets HistoryManager react to the cancel first, then returns to the URL stored under the
        /// UserDetails key, or to the users table when none is stored.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();

            if (History.HasItem(typeof(UserDetails).ToString()))
            {
                Response.Redirect(History.GetItem(typeof(UserDetails).ToString()));
            }
            else
            {
                Response.Redirect(UsersTable.GetRedirectAddress());
            }
        }

        /// <summary>
        /// The setter updates row visibility and validators on this postback, so the password
        /// fields appear without rebinding.
        /// </summary>
        protected void ButtonChange_Click(object sender, EventArgs e)
        {
            try
            {
                ChangingPassword = true;
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// Hides the password rows and disables their validators again, so a later OK skips the
        /// password requirement.
        /// </summary>
        protected void ButtonCancelChange_Click(object sender, EventArgs e)
        {
            try
            {
                ChangingPassword = false;
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }
        #endregion

        /// <summary>
        /// Both allow texts are passed to the client script, which picks which label to show for
        /// the allow checkbox.
        /// </summary>
        private string GetCheckboxAllowDesignerText()
        {
            string s = string.Empty;
            Object obj = GetLocalResourceObject("AllowUserToModifySql");
            if (obj != null) { s = obj.ToString(); }
            return s;
        }

        private string GetCheckboxAllowNonDesignerText()
        {
            string s = string.Empty;
            Object obj = GetLocalResourceObject("AllowInteractiveFileCopy");
            if (obj != null) { s = obj.ToString(); }
            return s;
        }

        /// <summary>
        /// Runs on every request, including postbacks that ended in an error, so the client manager
        /// is always reinitialised. The label id is fixed to AllowLabel so the script can find the
        /// allow checkbox label by that id.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            CheckBoxAllow.LabelAttributes["id"] = "AllowLabel";

            bool isSysAdmin = false;
            UserOptions uo = LocalUserOptions;
            bool adding = (Parameters.mode == UserDetailsParams.EMode.add); 
            // Same system admin test as MyDataBind, passed to the client so its role logic can
            // respect the locked controls.
            if (!adding && Constants.IsSysAdmin(uo.orgUserName))
            {
                isSysAdmin = true;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(@"exp_userDetailsManager.CheckBoxAdmin_Id = '" + CheckBoxAdmin.ClientID + @"';
exp_userDetailsManager.CheckBoxDesigner_Id = '" + CheckBoxDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxNonDesigner_Id = '" + CheckBoxNonDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxDashDesigner_Id = '" + CheckBoxDashDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxDashUser_Id = '" + CheckBoxDashUser.ClientID + @"';
exp_userDetailsManager.CheckBoxDrillDesigner_Id = '" + CheckBoxDrillDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxDrillUser_Id = '" + CheckBoxDrillUser.ClientID + @"';
exp_userDetailsManager.CheckBoxKpiDesigner_Id = '" + CheckBoxKpiDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxKpiUser_Id = '" + CheckBoxKpiUser.ClientID + @"';
exp_userDetailsManager.CheckBoxProDesigner_Id = '" + CheckBoxProDesigner.ClientID + @"';
exp_userDetailsManager.CheckBoxProUser_Id = '" + CheckBoxProUser.ClientID + @"';
exp_userDetailsManager.CheckBoxAllowLabel_Id = '" + CheckBoxAllow.LabelAttributes["id"] + @"';
exp_userDetailsManager.CheckBoxAllow_DesignerText = '" + Common.EscapeValueForJavascript(GetCheckboxAllowDesignerText()) + @"';
exp_userDetailsManager.CheckBoxAllow_NonDesignerText = '" + Common.EscapeValueForJavascript(GetCheckboxAllowNonDesignerText()) + @"';
exp_userDetailsManager.isSysAdmin = " + (isSysAdmin ? "true" : "false") + @";
exp_userDetailsManager.OnRoleChange(null);
");
            // Writes the current password texts into the client fields through script while the
            // row is visible, so typed passwords are restored after a postback.
            if (TextBoxPassword.Visible)
            {
                sb.Append("document.getElementById('" + TextBoxPassword.ClientID + "').value = '" + Common.EscapeValueForJavascript(TextBoxPassword.Text) + @"';
document.getElementById('" + TextBoxConfirmPassword.ClientID + "').value = '" + Common.EscapeValueForJavascript(TextBoxConfirmPassword.Text) + @"';
");
            }

            // A fixed key registers this script once per request for this control.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// Stashes the unsaved form in session under a random index and passes that index with the
        /// current parameters to the usergroups page; when this page is opened again with that
        /// index, LocalUserOptions restores the snapshot. A repeated random value overwrites the
        /// earlier entry.
        /// </summary>
        protected void LinkButtonMaintainUserGroups_Click(object sender, EventArgs e)
        {
            try
            {
                UserOptions uo = GetUserOptions();
                int index = eXPorter2Utils.Utils.random.Next();
                SetUserOptionsToSession(index, uo);

                HistoryManager.Redirect(UserGroups.GetRedirectAddress(Parameters, index));
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// Builds options from the form, with the Pro boxes implying their underlying roles: with
        /// only Pro User checked, isNonDesigner, isDashUser, isDrillUser, isKpiUser and isProUser
        /// are all true. Empty email, SMS and password texts become null, and no group selected
        /// gives a null group.
        /// </summary>
        private UserOptions GetUserOptions()
        {
            string orgUserName = Parameters.userName;
            string userName = TextBoxUserName.Text.Trim();
            string fullName = TextBoxFullName.Text.Trim();
            bool isAdmin = CheckBoxAdmin.Checked;
            bool isDesigner = CheckBoxDesigner.Checked || CheckBoxProDesigner.Checked;
            bool isNonDesigner = CheckBoxNonDesigner.Checked || CheckBoxProUser.Checked;
            bool isDashDesigner = CheckBoxDashDesigner.Checked || CheckBoxProDesigner.Checked;
            bool isDashUser = CheckBoxDashUser.Checked || CheckBoxProUser.Checked;
            bool isDrillDesigner = CheckBoxDrillDesigner.Checked || CheckBoxProDesigner.Checked;
            bool isDrillUser = CheckBoxDrillUser.Checked || CheckBoxProUser.Checked;
            bool isKpiDesigner = CheckBoxKpiDesigner.Checked || CheckBoxProDesigner.Checked;
            bool isKpiUser = CheckBoxKpiUser.Checked || CheckBoxProUser.Checked;
            bool isProDesigner = CheckBoxProDesigner.Checked;
            bool isProUser = CheckBoxProUser.Checked;
            // Basic wins over Medium, and Advanced is the fallback when neither of those is
            // checked.
            EUserType userType = RadioButtonBasic.Checked ? EUserType.basic : (RadioButtonMedium.Checked ? EUserType.medium : EUserType.advanced);
            string usergroupName = ddlUsergroups.SelectedIndex >= 0 ? ddlUsergroups.SelectedValue : null;
            string email = TextBoxEmail.Text.Trim();
            string smsAddress = TextBoxSMS.Text.Trim();
            bool allowModifySQL = CheckBoxAllow.Checked;
            string password = TextBoxPassword.Text.Length > 0 ? TextBoxPassword.Text : null;
            string confirmPassword = TextBoxConfirmPassword.Text.Length > 0 ? TextBoxConfirmPassword.Text : null;
            if (email.Length == 0)
            {
                email = null;
            }
            if (smsAddress.Length == 0)
            {
                smsAddress = null;
            }

            // Always true, so options built from the form never show the inactive rows.
            bool isActive = true;

            return new UserOptions(
                orgUserName,
                userName,
                fullName,
                isAdmin,
                isDesigner,
                isNonDesigner,
                isDashDesigner,
                isDashUser,
                isDrillDesigner,
                isDrillUser,
                isKpiDesigner,
                isKpiUser,
                isProDesigner,
                isProUser,
                userType,
                usergroupName,
                email,
                smsAddress,
                allowModifySQL,
                password,
                confirmPassword,
                ChangingPassword,
                isActive);
        }

        /// <summary>
        /// Creates the session dictionary the first time it is needed and replaces any entry
        /// already under the same index; entries are not removed here.
        /// </summary>
        private static void SetUserOptionsToSession(int index, UserOptions userOptions)
        {
            System.Web.SessionState.HttpSessionState si = System.Web.HttpContext.Current.Session;
            Dictionary<int, UserOptions> dicUserOptions = si[oldWSKeys.UserDetails_Temp] as Dictionary<int, UserOptions>;
            if (dicUserOptions == null)
            {
                dicUserOptions = new Dictionary<int, UserOptions>();
                si[oldWSKeys.UserDetails_Temp] = dicUserOptions;
            }

            dicUserOptions[index] = userOptions;
        }

        /// <summary>
        /// Returns null when the session has no dictionary or no entry for the index, which makes
        /// LocalUserOptions fall back to the database.
        /// </summary>
        public static UserOptions GetUserOptionsFromSession(int index)
        {
            System.Web.SessionState.HttpSessionState si = System.Web.HttpContext.Current.Session;
            Dictionary<int, UserOptions> dicUserOptions = si[oldWSKeys.UserDetails_Temp] as Dictionary<int, UserOptions>;
            if (dicUserOptions != null && dicUserOptions.ContainsKey(index))
            {
                return dicUserOptions[index];
            }

            return null;
        }

        /// <summary>
        /// A deletion is a rename to null, which leaves affected snapshots with no group selected.
        /// </summary>
        public static void OnUsergroupDelete(string usergroup_del)
        {
            OnUsergroupRename(usergroup_del, null);
        }

        /// <summary>
        /// Changes the stored UserOptions objects in place, so a snapshot restored later shows the
        /// renamed group or no group. Only field values change, not the dictionary, so the
        /// enumeration is not disturbed.
        /// </summary>
        public static void OnUsergroupRename(string usergroup_old, string usergroup_new)
        {
            System.Web.SessionState.HttpSessionState si = System.Web.HttpContext.Current.Session;
            Dictionary<int, UserOptions> dicUserOptions = si[oldWSKeys.UserDetails_Temp] as Dictionary<int, UserOptions>;
            if (dicUserOptions != null)
            {
                foreach (KeyValuePair<int, UserOptions> kvp in dicUserOptions)
                {
                    string usergroupName = kvp.Value.usergroupName;
                    if (usergroupName == usergroup_old)
                    {
                        kvp.Value.usergroupName = usergroup_new;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string s = string.Empty;
            Object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null) { s = obj.ToString(); }
            return s;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when the PageTitle resource is missing.
        /// </summary>
        public Object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
