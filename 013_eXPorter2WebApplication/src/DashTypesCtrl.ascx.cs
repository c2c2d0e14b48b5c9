/*
 * Lets the user list, add, rename and delete dashboard types in a sortable grid, whose rows come
 * from CManagerDashTypes.GetDashTypes through a delegate. Each action works in two steps: a start
 * method hides grid columns 1 and 2, rebinds, disables the Add button and shows one panel (add,
 * edit or confirm delete), and a finish method undoes those steps. The name being renamed or
 * deleted is kept in view state between the two postbacks. Adds and renames are written inside the
 * custom validators' server handlers, so the OK buttons close their panel only when Page.IsValid
 * reports that validation, and with it the write, succeeded.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using AjaxControlToolkit;
using System.Web;

namespace eXPorter2WebApplication
{
    public partial class DashTypesCtrl : eControl
    {
        /// <summary>
        /// The grid calls the delegate whenever MyDataBind rebinds, so it is assigned on every
        /// request, postbacks included. The first binding and the initial focus happen only on the
        /// first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Parameters come from the hosting DashTypes page. When there are none, the user is
            // sent to the dashboard list address instead.
            if (Parameters == null) {
                HistoryManager.Redirect(DashboardList.GetRedirectAddress(), true);
            }

            ((SortGridView)GridViewDashTypes).GetDataTableDelegate = GetDataTable;

            if (!IsPostBack) {
                ((SortGridView)GridViewDashTypes).MyDataBind();
                Page.SetFocus(GridViewDashTypes);
            }
        }

        /// <summary>
        /// Casts the hosting page to DashTypes, so this control throws if it is placed on any other
        /// page.
        /// </summary>
        private DashTypesParams Parameters {
            get { return ((DashTypes)Page).Parameters; }
        }

        private DataTable GetDataTable()
        {
            ds1.DashTypeDataTable ret = CManagerDashTypes.GetDashTypes();
            return ret;
        }


        /// <summary>
        /// RowEditing and the validator that performs the rename run in separate postbacks, so the
        /// original name is carried between them in view state.
        /// </summary>
        private string OldDashTypeName {
            get { return ViewState["OldDashTypeName"] as string; }
            set { ViewState["OldDashTypeName"] = value; }
        }

        /// <summary>
        /// Set in RowDeleting and read back by ButtonDeleteYes_Click on the next postback.
        /// </summary>
        private string DeleteDashTypeName {
            get { return ViewState["DeleteDashTypeName"] as string; }
            set { ViewState["DeleteDashTypeName"] = value; }
        }

        /// <summary>
        /// Reads the first cell's text, passes it through eBoundField.StripTags and then
        /// HTML-decodes it. For example, a cell holding "A &amp;amp; B" yields "A &amp; B", which
        /// is the form the manager methods receive.
        /// </summary>
        private string GetDashTypeNameByRowId(int rowId) {
            string dashTypeName = HttpUtility.HtmlDecode(eBoundField.StripTags(GridViewDashTypes.Rows[rowId].Cells[0].Text));
            return dashTypeName;
        }

        /// <summary>
        /// Only captures the current name and opens the edit panel. The prompt is the
        /// InsertDashboardTypeName resource formatted with that name, and a missing resource leaves
        /// an empty template.
        /// </summary>
        protected void GridViewDashTypes_RowEditing(object sender, GridViewEditEventArgs e)
        {
            OldDashTypeName = GetDashTypeNameByRowId(e.NewEditIndex);

            string message = string.Empty;
            object messageObj = GetLocalResourceObject("InsertDashboardTypeName");
            if (messageObj != null) {
                message = messageObj.ToString();
            }
            message = Utils.BuildMessage(message, OldDashTypeName);

            OnStartRowEditing(message);
        }

        private void SetFocusForRowEditing()
        {
            Page.SetFocus(TextBoxEdit);
            TextBoxEdit.Attributes["onfocus"] = "exp_dashTypes.SetSelected(this);";
        }

        private void OnStartRowEditing(string message)
        {
            // Hiding columns 1 and 2 and disabling Add keeps other grid commands out of reach
            // while a panel is open. The rebind that follows applies the column change.
            GridViewDashTypes.Columns[1].Visible = false;
            GridViewDashTypes.Columns[2].Visible = false;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = false;

            PanelEdit.Visible = true;
            TextBoxEdit.Text = OldDashTypeName;
            LabelEdit.Text = message;

            SetFocusForRowEditing();
        }

        /// <summary>
        /// Reverses OnStartRowEditing. The same pattern is used by OnFinishRowAdding and
        /// OnFinishRowDelete for their panels.
        /// </summary>
        private void OnFinishRowEditing()
        {
            GridViewDashTypes.Columns[1].Visible = true;
            GridViewDashTypes.Columns[2].Visible = true;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = true;

            PanelEdit.Visible = false;
        }

        /// <summary>
        /// Performs the rename rather than only checking it. On Ok, the grid moves to the page
        /// holding the new name and DashboardDetailsCtrl is told of the change. On
        /// NameAlreadyTaken, the validator text names the taken value and focus returns to the edit
        /// box. Any other result fails with the validator's text unchanged.
        /// </summary>
        protected void CustomValidator_Edit_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string newDashTypeName = args.Value.Trim();
            // The name is trimmed before the update, so "  Sales " is stored as "Sales", and that
            // trimmed value is also used for paging and the rename notification.
            EUpdateDashTypeResult ret = CManagerDashTypes.UpdateDashType(OldDashTypeName, newDashTypeName);
            if (ret == EUpdateDashTypeResult.Ok) {
                ((SortGridView)GridViewDashTypes).GotoPage(new ds1.DashTypeDataTable().DashTypeNameColumn.ColumnName, newDashTypeName);

                DashboardDetailsCtrl.OnDashTypeRename(OldDashTypeName, newDashTypeName);

                args.IsValid = true;
                return;
            }

            if (ret == EUpdateDashTypeResult.NameAlreadyTaken) {
                string message = string.Empty;
                object messageObj = GetLocalResourceObject("NameAlreadyTakenMessage");
                if (messageObj != null) {
                    message = messageObj.ToString();
                }

                CustomValidator_Edit.Text = Utils.BuildMessage(message, newDashTypeName);
                SetFocusForRowEditing();
            }
            args.IsValid = false;
        }

        /// <summary>
        /// Page.IsValid includes the validator that stored the rename. After a failed write, the
        /// panel therefore stays open with its message.
        /// </summary>
        protected void ButtonEditOK_Click(object sender, EventArgs e)
        {
            try {
                if (!Page.IsValid)
                    return;

                OnFinishRowEditing();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonEditCancel_Click(object sender, EventArgs e)
        {
            try {
                OnFinishRowEditing();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try {
                OnStartRowAdding();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void SetFocusForRowAdding()
        {
            Page.SetFocus(TextBoxAdd);
            TextBoxAdd.Attributes["onfocus"] = "exp_dashTypes.SetSelected(this);";
        }

        /// <summary>
        /// Mirrors OnStartRowEditing, but shows the add panel with a fixed default name in the text
        /// box instead of a prompt label.
        /// </summary>
        private void OnStartRowAdding()
        {
            GridViewDashTypes.Columns[1].Visible = false;
            GridViewDashTypes.Columns[2].Visible = false;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = false;

            PanelAdd.Visible = true;
            TextBoxAdd.Text = "New Dashboard Type";

            SetFocusForRowAdding();
        }

        private void OnFinishRowAdding()
        {
            GridViewDashTypes.Columns[1].Visible = true;
            GridViewDashTypes.Columns[2].Visible = true;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = true;

            PanelAdd.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern as the edit validator, calling AddDashType with the trimmed
        /// name. Unlike a rename, a new type triggers no call to DashboardDetailsCtrl.
        /// </summary>
        protected void CustomValidator_Add_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string dashTypeName = args.Value.Trim();
            EAddDashTypeResult ret = CManagerDashTypes.AddDashType(dashTypeName);
            if (ret == EAddDashTypeResult.Ok) {
                ((SortGridView)GridViewDashTypes).GotoPage(new ds1.DashTypeDataTable().DashTypeNameColumn.ColumnName, dashTypeName);
                args.IsValid = true;
                return;
            }

            if (ret == EAddDashTypeResult.NameAlreadyTaken) {
                string message = string.Empty;
                object messageObj = GetLocalResourceObject("NameAlreadyTakenMessage");
                if (messageObj != null) {
                    message = messageObj.ToString();
                }

                CustomValidator_Add.Text = Utils.BuildMessage(message, dashTypeName);
                SetFocusForRowAdding();
            }
            args.IsValid = false;
        }

        /// <summary>
        /// Closes the add panel only when the add validator, and so the insert, succeeded.
        /// </summary>
        protected void ButtonAddOK_Click(object sender, EventArgs e)
        {
            try {
                if (!Page.IsValid)
                    return;

                OnFinishRowAdding();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonAddCancel_Click(object sender, EventArgs e)
        {
            try {
                OnFinishRowAdding();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Only records the name and asks for confirmation. Nothing is deleted until
        /// ButtonDeleteYes_Click runs on a later postback.
        /// </summary>
        protected void GridViewDashTypes_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DeleteDashTypeName = GetDashTypeNameByRowId(e.RowIndex);

            string message = string.Empty;
            object messageObj = GetLocalResourceObject("DashboardTypeDeleteConfirmation");
            if (messageObj != null) {
                message = messageObj.ToString();
            }
            message = Utils.BuildMessage(message, DeleteDashTypeName);

            OnStartRowDelete(message);
        }

        private void OnStartRowDelete(string message)
        {
            GridViewDashTypes.Columns[1].Visible = false;
            GridViewDashTypes.Columns[2].Visible = false;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = false;

            PanelConfirmDelete.Visible = true;
            LabelConfirmDelete.Text = message;

            // This panel has no input, so focus goes to the Yes button.
            Page.SetFocus(ButtonDeleteYes);
        }

        private void OnFinishRowDelete()
        {
            GridViewDashTypes.Columns[1].Visible = true;
            GridViewDashTypes.Columns[2].Visible = true;
            ((SortGridView)GridViewDashTypes).MyDataBind();

            ButtonAdd.Enabled = true;

            PanelConfirmDelete.Visible = false;
        }

        /// <summary>
        /// The panel closes only after both the delete and the notification return. If either
        /// throws, an alert is shown and the panel stays open.
        /// </summary>
        protected void ButtonDeleteYes_Click(object sender, EventArgs e)
        {
            try {
                CManagerDashTypes.DeleteDashType(DeleteDashTypeName);

                DashboardDetailsCtrl.OnDashTypeDelete(DeleteDashTypeName);

                OnFinishRowDelete();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonDeleteNo_Click(object sender, EventArgs e)
        {
            try {
                OnFinishRowDelete();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try {
                GoBack();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Tells HistoryManager about the cancel, then redirects to the dashboard details address
        /// built from this page's parameters cast to DashboardDetailsParams.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(DashboardDetails.GetRedirectAddress((DashboardDetailsParams)Parameters));
        }

        //MasterReferences
        public string GetMenuTitle()
        {
            // A missing MenuTitle resource yields an empty string. GetPageTitle, by contrast,
            // returns the raw resource object, which may be null.
            string ret = string.Empty;
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
                ret = titleObj.ToString();

            return ret;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
