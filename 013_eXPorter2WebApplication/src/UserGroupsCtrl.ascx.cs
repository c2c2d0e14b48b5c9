namespace eXPorter2WebApplication
{
    using System;
    using System.Data;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2DataAccess;
    using eXPorter2DataSets;
    using eXPorter2Utils;
    using Flan.Controls;

    /// <summary>
    /// User-Groups management.
    /// </summary>
    public class UserGroupsCtrl : eControl
    {
        private const string OldUsergroupnameKey = "OldUsergroupName";

        private const string DeleteUsergroupnameKey = "DeleteUsergroupName";
        #region HTML Controls

        protected Label lblSelectTables;
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl Div_ajax;
        protected ArrowGridView GridViewUserGroups;
        protected Button ButtonAdd;
        protected Button ButtonBack;
        protected Panel PanelConfirmDelete;
        protected Label LabelConfirmDelete;
        protected Button ButtonDeleteYes;
        protected Button ButtonDeleteNo;
        protected Panel PanelAdd;
        protected Label LabelAdd;
        protected eTextBox TextBoxAdd;
        protected Button ButtonAddOK;
        protected Button ButtonAddCancel;
        protected RegularExpressionValidator RegularExpressionValidator_Add;
        protected CustomValidator CustomValidator_Add;
        protected RequiredFieldValidator RequiredFieldValidator_Add;
        protected Panel PanelEdit;
        protected Label LabelEdit;
        protected eTextBox TextBoxEdit;
        protected Button ButtonEditOK;
        protected Button ButtonEditCancel;
        protected RegularExpressionValidator RegularExpressionValidator_Edit;
        protected CustomValidator CustomValidator_Edit;
        protected RequiredFieldValidator RequiredFieldValidator_Edit;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        #endregion

        /// <summary>
        /// Page load for User Groups.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request, postbacks included, because the grid calls back to this
            // delegate each time it rebinds and the delegate is not kept across requests.
            this.GridViewUserGroups.GetDataTableDelegate = this.GetDataTable;
            if (!IsPostBack)
            {
                // Bind only on the first load; on postback the grid rebinds itself inside the mode
                // switches below.
                this.GridViewUserGroups.MyDataBind();

                // Set focus at grid (select the first row of the table).
                this.Page.SetFocus(this.GridViewUserGroups);
            }
        }

        private UserGroupsParams Parameters
        {
            get
            {
                // This control only works when hosted on the UserGroups page; any other host makes
                // this cast throw.
                return ((UserGroups)this.Page).Parameters;
            }
        }

        /// <summary>
        /// Gets the data table for sortgridview.
        /// </summary>
        /// <returns>
        /// The data as datatable.
        /// </returns>
        private DataTable GetDataTable()
        {
            ds1.UsergroupDataTable dataTable = CManagerUsers.GetUsergroups();
            return dataTable;
        }

        private string OldUsergroupName
        {
            get
            {
                // The names are kept in ViewState because the grid row may be rebound or moved
                // between the postback that opens a mode and the one that confirms it.
                return this.ViewState[OldUsergroupnameKey] as string;
            }

            set
            {
                this.ViewState[OldUsergroupnameKey] = value;
            }
        }

        private string DeleteUsergroupName
        {
            get
            {
                return this.ViewState[DeleteUsergroupnameKey] as string;
            }

            set
            {
                this.ViewState[DeleteUsergroupnameKey] = value;
            }
        }

        private string GetUsergroupNameByRowId(int rowId)
        {
            // The cell holds HTML-encoded text that may carry markup, so tags are stripped and
            // entities decoded to recover the plain group name. The row index is relative to the
            // current grid page.
            return HttpUtility.HtmlDecode(eBoundField.StripTags(this.GridViewUserGroups.Rows[rowId].Cells[0].Text));
        }

        /// <summary>
        /// Saves controls values before edit mode.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void GridViewUserGroups_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The name is captured before any rebind; the rename later uses it as the key of the
            // group to update.
            this.OldUsergroupName = GetUsergroupNameByRowId(e.NewEditIndex);
            string message = string.Empty;
            object obj = this.GetLocalResourceObject("UserGroupNameMessage");
            if (obj != null)
            {
                message = obj.ToString();
            }

            // If the resource is missing the message is empty, so the label shows nothing rather
            // than failing.
            message = Utils.BuildMessage(message, this.OldUsergroupName);
            this.OnStartRowEditing(message);
        }

        /// <summary>
        /// Sets focus for row editing.
        /// </summary>
        private void SetFocusForRowEditing()
        {
            this.Page.SetFocus(this.TextBoxEdit);
            this.TextBoxEdit.Attributes["onfocus"] = "exp_userGroup.SetSelected(this);";
        }

        /// <summary>
        /// Called when row is n edit mode.
        /// </summary>
        /// <param name="message">Description to show.</param>
        private void OnStartRowEditing(string message)
        {
            // Hide 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = false;
            // Columns are found by position, so 1 and 2 must stay Permissions and Users in the
            // markup. The grid is rebound so the change shows.
            this.GridViewUserGroups.Columns[2].Visible = false;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = false;
            this.PanelEdit.Visible = true;
            this.TextBoxEdit.Text = this.OldUsergroupName;
            this.LabelEdit.Text = message;

            // Done last, after rebinding, so the focus is not lost when the grid redraws.
            this.SetFocusForRowEditing();
        }

        /// <summary>
        /// Called when row is not in edit mode (after save or cancel buttons).
        /// </summary>
        private void OnFinishRowEditing()
        {
            // Show 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = true;
            this.GridViewUserGroups.Columns[2].Visible = true;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = true;
            this.PanelEdit.Visible = false;

            // The user caches are cleared after cancel as well, since a rename may already have
            // changed the group that users belong to.
            CManagerUsers.ClearUsersBuffer(true);
            CManagerUsers.ClearFetchViewUsersBuffer(true);
        }

        /// <summary>
        /// Server-side validation of user group name in row edit mode.
        /// </summary>
        /// <param name="source">Event sender.</param>
        /// <param name="args">Event parameters.</param>
        protected void CustomValidator_Edit_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The rename happens inside the validator, so a valid result means the change is
            // already saved. ButtonEditOK_Click only tidies up the screen.
            string newUsergroupName = args.Value.Trim();
            EUpdateUserGroupResult result = CManagerUsers.UpdateUserGroup(this.OldUsergroupName, newUsergroupName);

            if (result == EUpdateUserGroupResult.Success)
            {
                // Moves the grid to the page that shows the renamed group, found through the user
                // group name column.
                this.GridViewUserGroups.GotoPage(new ds1.UserDataTable().UsergroupNameColumn.ColumnName, newUsergroupName);
                // Lets the user details screen follow the new name so it does not keep the old
                // one.
                UserDetailsCtrl.OnUsergroupRename(this.OldUsergroupName, newUsergroupName);
                args.IsValid = true;
                return;
            }

            // Other failures leave the validator's default text and only mark the input as
            // invalid.
            if (result == EUpdateUserGroupResult.NameAlreadyTaken)
            {
                this.CustomValidator_Edit.Text = Utils.BuildMessage(
                    "The name \"<b>{0}</b>\" is already taken. Please select a different name.",
                    newUsergroupName);
                this.SetFocusForRowEditing();
            }

            // Reached on every non-success result, which keeps the edit panel open.
            args.IsValid = false;
        }

        /// <summary>
        /// Occurs when user clicked OK in row edit mode.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonEditOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate detail.
                if (this.Page.IsValid)
                {
                    // Page.IsValid also reflects CustomValidator_Edit, whose success means the
                    // rename was saved.
                    this.OnFinishRowEditing();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Occurs when user clicked Cancel in row edit mode.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonEditCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnFinishRowEditing();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Called when add button pressed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnStartRowAdding();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Sets focus for a new row.
        /// </summary>
        private void SetFocusForRowAdding()
        {
            this.Page.SetFocus(this.TextBoxAdd);
            this.TextBoxAdd.Attributes["onfocus"] = "exp_userGroup.SetSelected(this);";
        }

        /// <summary>
        /// Called when row is in add new mode.
        /// </summary>
        private void OnStartRowAdding()
        {
            // Hide 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = false;
            this.GridViewUserGroups.Columns[2].Visible = false;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = false;
            this.PanelAdd.Visible = true;
            // Placeholder text; the onfocus script set just after it selects the text so it can be
            // typed over.
            this.TextBoxAdd.Text = "New User Group Name";

            this.SetFocusForRowAdding();
        }

        /// <summary>
        /// Called when row is not in add new mode (after save or cancel buttons).
        /// </summary>
        private void OnFinishRowAdding()
        {
            // Show 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = true;
            this.GridViewUserGroups.Columns[2].Visible = true;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = true;
            this.PanelAdd.Visible = false;
        }

        /// <summary>
        /// Server-side validation of user group name in add mode.
        /// </summary>
        /// <param name="source">Event sender.</param>
        /// <param name="args">Event parameters.</param>
        protected void CustomValidator_Add_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string newUsergroupName = args.Value.Trim();
            // The add happens inside the validator, so the group is created before
            // ButtonAddOK_Click runs.
            EAddUserGroupResult result = CManagerUsers.AddUserGroup(newUsergroupName);

            if (result == EAddUserGroupResult.Success)
            {
                this.GridViewUserGroups.GotoPage(new ds1.UserDataTable().UsergroupNameColumn.ColumnName, newUsergroupName);
                args.IsValid = true;
                return;
            }

            if (result == EAddUserGroupResult.NameAlreadyTaken)
            {
                string message = string.Empty;
                object obj = this.GetLocalResourceObject("NameAlreadyTakenMessage");
                if (obj != null)
                {
                    message = obj.ToString();
                }

                // A missing resource gives an empty message, so the validator text becomes blank.
                this.CustomValidator_Add.Text = Utils.BuildMessage(message, newUsergroupName);
                this.SetFocusForRowAdding();
            }

            // Any non-success result keeps the add panel open.
            args.IsValid = false;
        }

        /// <summary>
        /// Occurs when user clicked OK in row add mode.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonAddOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate detail.
                if (this.Page.IsValid)
                {
                    this.OnFinishRowAdding();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Occurs when user clicked Cancel in row new mode.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonAddCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnFinishRowAdding();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Occurs when user wants to delete a user group.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void GridViewUserGroups_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Nothing is deleted here. The grid delete only opens the confirmation step, and the
            // name is kept in ViewState for ButtonDeleteYes_Click.
            this.DeleteUsergroupName = this.GetUsergroupNameByRowId(e.RowIndex);
            ds1.UserRow[] userRows = CManagerUsers.GetUsersByUsergroup(this.DeleteUsergroupName);
            string message;

            if (userRows.Length > 0)
            {
                // Compose the list of users.
                var users = new StringBuilder();
                foreach (ds1.UserRow r in userRows)
                {
                    // User names are HTML-encoded because the message is shown as HTML; the "<br
                    // />" separators are left as markup on purpose.
                    users.Append(Utils.HtmlEncode(r.UserName));
                    users.Append("<br />");
                }

                // Ask the user to confirm.
                message = string.Empty;
                object obj = this.GetLocalResourceObject("UserGroupDeleteConfirmationMessage");
                if (obj != null)
                {
                    message = obj.ToString();
                }

                // string.Format is used here, so the resource text needs {0} for the group and {1}
                // for the user list. Any other braces in it make this throw.
                message = string.Format(
                    message,
                    Utils.HtmlEncode(this.DeleteUsergroupName),
                    users.ToString());
            }
            else
            {
                // Ask the user to confirm.
                message = string.Empty;
                // The group has no users, so the message uses the text that needs only the group
                // name.
                object obj = this.GetLocalResourceObject("UserGroupDeleteConfirmationMessage2");
                if (obj != null)
                {
                    message = obj.ToString();
                }

                message = Utils.BuildMessage(
                    message,
                    this.DeleteUsergroupName);
            }

            // Display the question and wait for the user to confirm before carrying out the action.
            this.OnStartRowDelete(message);
        }

        /// <summary>
        /// Called when row is about to be deleted.
        /// </summary>
        /// <param name="message">Description to show.</param>
        private void OnStartRowDelete(string message)
        {
            // Hide 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = false;
            this.GridViewUserGroups.Columns[2].Visible = false;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = false;
            this.PanelConfirmDelete.Visible = true;
            this.LabelConfirmDelete.Text = message;

            // Focus goes to the Yes button so the confirmation can be answered straight from the
            // keyboard.
            this.Page.SetFocus(this.ButtonDeleteYes);
        }

        /// <summary>
        /// Called when row is not in delete mode (after save or cancel buttons).
        /// </summary>
        private void OnFinishRowDelete()
        {
            // Show 'Permissions' and 'Users' columns.
            this.GridViewUserGroups.Columns[1].Visible = true;
            this.GridViewUserGroups.Columns[2].Visible = true;
            this.GridViewUserGroups.MyDataBind();

            this.ButtonAdd.Enabled = true;
            this.PanelConfirmDelete.Visible = false;

            CManagerUsers.ClearUsersBuffer(true);
            CManagerUsers.ClearFetchViewUsersBuffer(true);
        }
        
        /// <summary>
        /// Occurs when user confirms deleting a user group.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonDeleteYes_Click(object sender, EventArgs e)
        {
            try
            {
                // The group is deleted first, then the details screen is told, then the grid is
                // rebound. If the delete throws, the confirmation panel stays open and an alert is
                // shown.
                CManagerUsers.DeleteUsergroup(this.DeleteUsergroupName);
                UserDetailsCtrl.OnUsergroupDelete(this.DeleteUsergroupName);
                this.OnFinishRowDelete();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Occurs when user cancels deleting a user group.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonDeleteNo_Click(object sender, EventArgs e)
        {
            try
            {
                this.OnFinishRowDelete();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns to the parent page.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns back to previous page.
        /// </summary>
        private void GoBack()
        {
            // History is updated before the redirect, because Response.Redirect ends the request.
            HistoryManager.OnCancelButtonClick();

            // Return back to the user details page.
            this.Response.Redirect(UserDetails.GetRedirectAddress(this.Parameters, this.Parameters.index.Value));
        }

        /// <summary>
        /// Gets the title of the menu object for User-Groups.
        /// </summary>
        /// <returns>
        /// The title of the menu object for User-Groups.
        /// </returns>
        public string GetMenuTitle()
        {
            string title = string.Empty;

            // A missing resource gives an empty title rather than null.
            object obj = this.GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                title = obj.ToString();
            }

            return title;
        }

        /// <summary>
        /// Gets the title of page for User-Groups.
        /// </summary>
        /// <returns>
        /// An object containing data about title of the page.
        /// </returns>
        public object GetPageTitle()
        {
            // Returns the raw resource object, which may be null if the resource is missing.
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
