/*
 * Shows the outcome of creating the selected users and usergroups, read from the
 * UserImportSettings in session under the wizard index. If any selected user carries an error,
 * only failed rows of both grids are listed and Back is offered; otherwise every row is listed,
 * Done is offered and the user import state is cleared. Missing parameters or settings end the
 * wizard by returning to the main panel.
 */
using eXPorter2WebApplication.WebLogic;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using eXPorter2Common;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class ImportUserResultCtrl : eXPorter2Controls.eControl
    {
        private ImportParams Parameters { get { return (this.Page as ImportUserResult).Parameters; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no parameters there is no session index, so the wizard ends at once.
            if (Parameters == null)
            {
                GoDone();
            }
            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }

        private void SetTitle() // from Language Packs
        {
            object res = GetLocalResourceObject("Title");
            if (res != null)
            {
                LabelTitle.Text = res.ToString();
            }
        }

        #region Data Binding

        private void MyDataBind()
        {
            var settings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            if (settings != null)
            {
                // Only user items are checked here; a usergroup error alone leaves showFailedOnly
                // false.
                bool showFailedOnly = false;
                foreach (var userItem in settings.GetSelectedUsers())
                {
                    if (userItem.error != null)
                    {
                        showFailedOnly = true;
                        break;
                    }
                }

                MyDataBind(settings, showFailedOnly);
            }
            else
            {
                // With no settings in session there is nothing to report, so the wizard ends.
                GoDone();
            }
        }

        private void MyDataBind(UserImportSettings userImportSettings, bool showFailedOnly)
        {
            // Action is the Create label on every row, since each listed item was selected for
            // creation.
            var lblCreate = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            var lblSuccessful = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            var lblFailure = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("OldUserName");
                dt.Columns.Add("NewUserName");
                dt.Columns.Add("Action");
                dt.Columns.Add("Result");
                dt.Columns.Add("ResultBool", typeof(bool));
                foreach (var userItem in userImportSettings.GetSelectedUsers())
                {
                    // In failed mode successful items are skipped; for example with three users of
                    // which one failed, only that one row is shown.
                    if (showFailedOnly && userItem.error == null)
                    {
                        continue;
                    }

                    DataRow dr = dt.NewRow();
                    dr["OldUserName"] = userItem.xusUserImport.userName;
                    dr["NewUserName"] = userItem.newUserName;
                    dr["Action"] = lblCreate;
                    // The failure text is used as a format string with the item's error message as
                    // its argument.
                    dr["Result"] = userItem.error == null ? lblSuccessful : string.Format(lblFailure, userItem.error.Msg);
                    // ResultBool is true exactly when the item has no error.
                    dr["ResultBool"] = userItem.error == null;
                    dt.Rows.Add(dr);
                }
                GridViewUsers.DataSource = dt;
                GridViewUsers.DataBind();
            }
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("OldUsergroupName");
                dt.Columns.Add("NewUsergroupName");
                dt.Columns.Add("Action");
                dt.Columns.Add("Result");
                dt.Columns.Add("ResultBool", typeof(bool));
                foreach (var userItem in userImportSettings.GetSelectedUsergroups())
                {
                    if (showFailedOnly && userItem.error == null)
                    {
                        continue;
                    }

                    DataRow dr = dt.NewRow();
                    dr["OldUsergroupName"] = userItem.xusUsergroupImport.usergroupName;
                    dr["NewUsergroupName"] = userItem.newUsergroupName;
                    dr["Action"] = lblCreate;
                    dr["Result"] = userItem.error == null ? lblSuccessful : string.Format(lblFailure, userItem.error.Msg);
                    dr["ResultBool"] = userItem.error == null;
                    dt.Rows.Add(dr);
                }
                GridViewUsergroups.DataSource = dt;
                GridViewUsergroups.DataBind();
            }

            // Failed mode offers Back to the previous step; success offers Done and the success
            // label.
            ButtonBack.Visible = showFailedOnly;
            ButtonDone.Visible = !showFailedOnly;

            LabelSuccess.Visible = !showFailedOnly;
            LabelFailed.Visible = showFailedOnly;

            if (!showFailedOnly)
            {
                // State is cleared only after full success, so a failed run keeps it for the Back
                // path.
                ImportUserCtrl.Clear();
            }
        }

        #endregion

        #region Buttons

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (this.Page as ImportUserResult).GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                GoDone();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void GoDone()
        {
            // Notifies HistoryManager as a cancel, then redirects to the main panel.
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }

        #endregion

        #region Address

        /// <summary>
        /// Called by the hosting page to set the browser title.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }


}
