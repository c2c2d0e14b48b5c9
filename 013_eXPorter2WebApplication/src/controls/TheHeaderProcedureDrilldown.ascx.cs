/*
 * Page header that shows the application name, a shortened version and the current user. It also
 * lets the user switch role, change password or log out, delegating role and logout handling to
 * the CommonMaster master page.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using System.Web.UI;
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2Logic;
    using eXPorter2WebApplication.WebLogic;

    public partial class HeaderDrilldown : eXPorter2Control, IHeader
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first load, because MyDataBind consumes the version
            // placeholder.
            if (!IsPostBack)
            {
                this.MyDataBind();
            }
        }

        private void MyDataBind()
        {
            this.LabelPageTitle.Text = Common.GetAppFullName();

            string versionStr = InstallManager.appVersion;
            // Drops one trailing .0 only. For example, x.y.0 becomes x.y.
            if (versionStr.EndsWith(".0")) { versionStr = versionStr.Substring(0, versionStr.Length - 2); }
            // The label's markup text is the format string, so after this call the {0} placeholder
            // is gone and formatting again would not insert the version.
            this.LabelVersion.Text = string.Format(this.LabelVersion.Text, versionStr);

            if (eXPorter2Logic.Current.user != null)
            {
                this.LabelUsername.Text = eXPorter2Logic.Current.user.UserName;
            }
        }

        public EUserRole SelectedRole
        {
            get
            {
                // Option values must be numeric strings in byte range. The setter writes the
                // role's integer value in the same form.
                return (EUserRole)byte.Parse(this.DDLSelectedRole.SelectedValue);
            }
            set
            {
                this.DDLSelectedRole.SelectedValue = ((int)value).ToString();
            }
        }

        protected void DDLSelectedRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Requires the master page to be a CommonMaster. A null result from ChangeRole
                // leaves the dropdown as the user set it, and a non-null role is shown instead.
                EUserRole? role = (this.Page.Master as CommonMaster).ChangeRole(this.SelectedRole);
                if (role != null)
                {
                    this.SelectedRole = role.Value;
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkLogout_Click(object sender, EventArgs e)
        {
            try
            {
                (this.Page.Master as CommonMaster).Logout(false);
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                // The current raw URL is passed on, presumably so the change-password page can
                // come back here.
                HistoryManager.Redirect(ChangePassword.GetRedirectAddress(this.Request.RawUrl));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// The header has no menu title: the getter always returns an empty string and the setter
        /// discards its value.
        /// </summary>
        public string MenuTitle
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
    }
}
