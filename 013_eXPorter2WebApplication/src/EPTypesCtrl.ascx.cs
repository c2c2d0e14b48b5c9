/*
 * Shows the EP types in a grid and lets the user add, rename or delete one. The grid gets its rows
 * through a delegate to GetDataTable, which reads them from CManagerEPTypes. Each action takes two
 * postbacks. A start method hides grid columns 1 and 2, rebinds the grid, disables ButtonAdd and
 * shows a panel, and the matching finish method undoes those steps. The name being renamed or
 * deleted is kept in ViewState between the two requests. Add and rename are committed inside the
 * custom validators' server handlers, so each OK button only closes its panel when Page.IsValid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class EPTypesCtrl : eControl
    {
        protected Label lblSelectTables;
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl Div_ajax;
        protected ArrowGridView GridViewEPTypes;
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
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                // When the hosting page has no parameters, the user is sent to the designer
                // address built from the current user's default dictionary.
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // This is set on every request, not only the first, because the start and finish
            // methods rebind the grid on postbacks.
            GridViewEPTypes.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);

            if (!IsPostBack)
            {
                GridViewEPTypes.EmptyDataText = GetLocalResourceObject("NoEp") as string;
                GridViewEPTypes.Columns[0].HeaderText = GetLocalResourceObject("EpType") as string;
                GridViewEPTypes.MyDataBind();
                Page.SetFocus(GridViewEPTypes);
            }
        }

        /// <summary>
        /// Gives typed access to the hosting EPTypes page's parameters; the cast throws if this
        /// control is placed on any other page type.
        /// </summary>
        private EPTypesParams Parameters
        {
            get { return ((EPTypes)Page).Parameters; }
        }

        private DataTable GetDataTable()
        {
            ds1.EPTypeDataTable dt = CManagerEPTypes.GetEPTypes();

            return dt;
        }

        /// <summary>
        /// Holds the name of the type being renamed. RowEditing sets it and the edit validator
        /// reads it on the next postback, so it is kept in ViewState to survive between requests.
        /// </summary>
        private string OldEPTypeName
        {
            get 
            {
                return ViewState["OldEPTypeName"] as string;
            }
            set
            {
                ViewState["OldEPTypeName"] = value;
            }
        }

        /// <summary>
        /// Holds the name chosen for deletion between RowDeleting and the Yes click, stored in
        /// ViewState for the same reason as OldEPTypeName.
        /// </summary>
        private string DeleteEPTypeName
        {
            get 
            {
                return ViewState["DeleteEPTypeName"] as string;
            }
            set 
            {
                ViewState["DeleteEPTypeName"] = value;
            }
        }

        /// <summary>
        /// Strips markup from the first cell's rendered text and then decodes HTML entities, so a
        /// cell rendered as "A &amp;amp; B" yields "A &amp; B". The index refers to GridView.Rows,
        /// which holds only the rows of the current grid page.
        /// </summary>
        private string GetEPTypeNameByRowId(int rowId)
        {
            return HttpUtility.HtmlDecode(eBoundField.StripTags(GridViewEPTypes.Rows[rowId].Cells[0].Text));
        }

        /// <summary>
        /// Handles the grid's edit command without the GridView's own edit mode: EditIndex is never
        /// set, and the rename is typed in PanelEdit instead.
        /// </summary>
        protected void GridViewEPTypes_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // mem old value
            OldEPTypeName = GetEPTypeNameByRowId(e.NewEditIndex);
            
            // new message
            string message = string.Empty;
            // If the resource is missing, the template stays empty before BuildMessage inserts the
            // old name.
            object o = GetLocalResourceObject("InsertNewNameMessage");
            if (o != null)
                message = o.ToString();
            message = Utils.BuildMessage(message, OldEPTypeName);

            // start editing (custom)
            OnStartRowEditing(message);
        }

        private void SetFocusForRowEditing()
        {
            Page.SetFocus(TextBoxEdit);
            // Each time the box gets focus, it is passed to the client-side
            // exp_epTypes.SetSelected.
            TextBoxEdit.Attributes["onfocus"] = "exp_epTypes.SetSelected(this);";
        }

        private void OnStartRowEditing(string message)
        {
            // Hiding columns 1 and 2 and disabling ButtonAdd holds the grid in this state until
            // OnFinishRowEditing restores both. The add and delete flows follow the same pattern,
            // and a rebind is needed for the change of column visibility to render.
            GridViewEPTypes.Columns[1].Visible = false;
            GridViewEPTypes.Columns[2].Visible = false;
            GridViewEPTypes.MyDataBind();

            ButtonAdd.Enabled = false;
            PanelEdit.Visible = true;
            // Starts from the current name, which RowEditing stored in OldEPTypeName before
            // calling this method.
            TextBoxEdit.Text = OldEPTypeName;
            LabelEdit.Text = message;

            SetFocusForRowEditing();
        }

        private void OnFinishRowEditing()
        {
            GridViewEPTypes.Columns[1].Visible = true;
            GridViewEPTypes.Columns[2].Visible = true;
            GridViewEPTypes.MyDataBind();

            ButtonAdd.Enabled = true;
            PanelEdit.Visible = false;
        }

        /// <summary>
        /// The rename happens as a side effect of validation. On Success the grid moves to the page
        /// holding the new name and SaveEPCtrl is told about the rename. Any result other than
        /// Success or NewNameAlreadyExistsInDB fails validation without setting a message.
        /// </summary>
        protected void CustomValidator_Edit_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Surrounding spaces are dropped, so " Sales " is stored as "Sales".
            string newName = args.Value.Trim();
            EUpdateEPTypeResult result = CManagerEPTypes.UpdateEPType(OldEPTypeName, newName);

            if (result == EUpdateEPTypeResult.Success)
            {
                // A new typed table is built here only to read the column name that GotoPage
                // searches for the new name.
                GridViewEPTypes.GotoPage(new ds1.EPTypeDataTable().EPTypeNameColumn.ColumnName, newName);

                SaveEPCtrl.OnEPTypeRename(OldEPTypeName, newName);
                 
                args.IsValid = true;
                return;
            }
            else if (result == EUpdateEPTypeResult.NewNameAlreadyExistsInDB)
            {
                string message = string.Empty;
                object o = GetLocalResourceObject("NameAlreadyTaken");
                if (o != null)
                    message = o.ToString();

                // The localized template gets the rejected name, so trying "Sales" when it already
                // exists shows the message with "Sales" in it.
                CustomValidator_Edit.Text = Utils.BuildMessage(message, newName);

                // Focus goes back to the edit box and keeps its onfocus hook, so the user can
                // correct the name.
                SetFocusForRowEditing();
            }
            args.IsValid = false;
        }
        protected void ButtonEditOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid includes the result of CustomValidator_Edit. The panel closes only
                // after a successful rename; otherwise it stays open with the validator's message.
                if (Page.IsValid)
                {
                    OnFinishRowEditing();
                }
            }
            catch (Exception ex)
            {
                // Errors do not propagate: they are shown as a client alert tied to the clicked
                // button.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonEditCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only restores the grid and the add button. OldEPTypeName stays in ViewState
                // until the next edit overwrites it.
                OnFinishRowEditing();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                OnStartRowAdding();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void SetFocusForRowAdding()
        {
            Page.SetFocus(TextBoxAdd);
            TextBoxAdd.Attributes["onfocus"] = "exp_epTypes.SetSelected(this);";
        }

        private void OnStartRowAdding()
        {
            GridViewEPTypes.Columns[1].Visible = false;
            GridViewEPTypes.Columns[2].Visible = false;
            GridViewEPTypes.MyDataBind();

            ButtonAdd.Enabled = false;
            PanelAdd.Visible = true;
            // Fills the box with a localized default name; a missing resource makes the cast yield
            // null.
            TextBoxAdd.Text = GetLocalResourceObject("NewEpType") as string;

            SetFocusForRowAdding();
        }

        private void OnFinishRowAdding()
        {
            GridViewEPTypes.Columns[1].Visible = true;
            GridViewEPTypes.Columns[2].Visible = true;
            GridViewEPTypes.MyDataBind();
            
            ButtonAdd.Enabled = true;
            PanelAdd.Visible = false;
        }

        /// <summary>
        /// Like the edit validator, this inserts the type during validation and then shows the grid
        /// page that holds the new row. Results other than Success or NewNameAlreadyExistsInDB fail
        /// with no message.
        /// </summary>
        protected void CustomValidator_Add_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string newName = args.Value.Trim();
            EAddEPTypeResult result = CManagerEPTypes.AddEPType(newName);

            if (result == EAddEPTypeResult.Success)
            {
                GridViewEPTypes.GotoPage(new ds1.EPTypeDataTable().EPTypeNameColumn.ColumnName, newName);
                
                args.IsValid = true;
                return;
            }
            else if (result == EAddEPTypeResult.NewNameAlreadyExistsInDB)
            {
                string message = string.Empty;
                object o = GetLocalResourceObject("NameAlreadyTaken");
                if (o != null)
                    message = o.ToString();

                CustomValidator_Add.Text = Utils.BuildMessage(message, newName);

                // Focus returns to the add box so the name can be changed and submitted again.
                SetFocusForRowAdding();
            }
            args.IsValid = false;
        }

        protected void ButtonAddOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    // This is reached only when validation has already inserted the type, so the
                    // method just closes the panel and rebinds to show it.
                    OnFinishRowAdding();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonAddCancel_Click(object sender, EventArgs e)
        {
            try
            {
                OnFinishRowAdding();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Handles the grid's delete command without deleting anything. It stores the row's name
        /// and shows a confirmation panel, and the deletion itself waits for ButtonDeleteYes.
        /// </summary>
        protected void GridViewEPTypes_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // mem old value
            DeleteEPTypeName = GetEPTypeNameByRowId(e.RowIndex);

            // new message
            string message = string.Empty;
            object o = GetLocalResourceObject("DeleteEPTypeConfirmation");
            if (o != null)
                message = o.ToString();
            message = Utils.BuildMessage(message, DeleteEPTypeName);

            // start editing (custom)
            OnStartRowDelete(message);
        }

        private void OnStartRowDelete(string message)
        {
            GridViewEPTypes.Columns[1].Visible = false;
            GridViewEPTypes.Columns[2].Visible = false;
            GridViewEPTypes.MyDataBind();

            ButtonAdd.Enabled = false;
            PanelConfirmDelete.Visible = true;
            LabelConfirmDelete.Text = message;

            // Moves focus to the Yes button of the confirmation panel.
            Page.SetFocus(ButtonDeleteYes);
        }

        private void OnFinishRowDelete()
        {
            GridViewEPTypes.Columns[1].Visible = true;
            GridViewEPTypes.Columns[2].Visible = true;
            GridViewEPTypes.MyDataBind();

            ButtonAdd.Enabled = true;
            PanelConfirmDelete.Visible = false;
        }

        protected void ButtonDeleteYes_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes by the name stored at RowDeleting, then notifies SaveEPCtrl. If either
                // call throws, the alert is shown and the confirmation panel stays open.
                CManagerEPTypes.DeleteEPType(DeleteEPTypeName);
                SaveEPCtrl.OnEPTypeDelete(DeleteEPTypeName);
                OnFinishRowDelete();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonDeleteNo_Click(object sender, EventArgs e)
        {
            try
            {
                OnFinishRowDelete();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            // Returns to the save page, passing this page's parameters and their index to build
            // the address.
            Response.Redirect(SaveEP.GetRedirectAddressBackFromChooseFileFolder(Parameters, Parameters.index));
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
                title = o.ToString();

            return title;
        }

        /// <summary>
        /// Returns the raw resource object, which is null if the resource is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
