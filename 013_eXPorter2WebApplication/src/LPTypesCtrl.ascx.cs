/*
 * Lists LP types in a grid and lets the user rename, add and delete them through panels shown one
 * at a time. Each action has a start method and a finish method. The start method hides grid
 * columns 1 and 2, rebinds, disables Add and shows its panel; the finish method reverses all four.
 * The database changes for rename and add run inside the custom validators, so the OK buttons
 * close their panel only when Page.IsValid holds. Between postbacks the names being renamed or
 * deleted live in ViewState, and completed renames and deletions are passed on to SaveLPCtrl.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    /// <SUMMARY>
    /// Page code for LPTypes page.
    /// </SUMMARY>
    public class LPTypesCtrl : eXPorter2Controls.eControl
    {
		#region Controls
			protected System.Web.UI.WebControls.Label lblSelectTables;
			protected System.Web.UI.UpdatePanel UpdatePanel1;
			protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
			protected eXPorter2Controls.ArrowGridView GridViewLPTypes;
			protected System.Web.UI.WebControls.Button ButtonAdd;
			protected System.Web.UI.WebControls.Button ButtonBack;
			protected System.Web.UI.WebControls.Panel PanelConfirmDelete;
			protected System.Web.UI.WebControls.Label LabelConfirmDelete;
			protected System.Web.UI.WebControls.Button ButtonDeleteYes;
			protected System.Web.UI.WebControls.Button ButtonDeleteNo;
			protected System.Web.UI.WebControls.Panel PanelAdd;
			protected System.Web.UI.WebControls.Label LabelAdd;
			protected eXPorter2Controls.eTextBox TextBoxAdd;
			protected System.Web.UI.WebControls.Button ButtonAddOK;
			protected System.Web.UI.WebControls.Button ButtonAddCancel;
			protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_Add;
			protected System.Web.UI.WebControls.CustomValidator CustomValidator_Add;
			protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_Add;
			protected System.Web.UI.WebControls.Panel PanelEdit;
			protected System.Web.UI.WebControls.Label LabelEdit;
			protected eXPorter2Controls.eTextBox TextBoxEdit;
			protected System.Web.UI.WebControls.Button ButtonEditOK;
			protected System.Web.UI.WebControls.Button ButtonEditCancel;
			protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_Edit;
			protected System.Web.UI.WebControls.CustomValidator CustomValidator_Edit;
			protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_Edit;
			protected System.Web.UI.UpdateProgress UpdateProgress1;
			protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
		#endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the user is sent back to the LP designer.
            if (Parameters == null)
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);

			// Assigned on every request, before event handlers run, so each MyDataBind call made
			// by the handlers has a data source.
			GridViewLPTypes.GetDataTableDelegate = GetDataTable;

			if (!IsPostBack)
			{
				GridViewLPTypes.MyDataBind();

				Page.SetFocus(GridViewLPTypes);
			}
        }

        private LPTypesParams Parameters { get { return ((LPTypes)Page).Parameters; } }

		/// <summary>
		/// The typed LP type table from the manager is returned as a plain DataTable for the grid.
		/// </summary>
		private DataTable GetDataTable()
		{
			// lettura lista
			ds1.LPTypeDataTable types = CManagerLPTypes.GetLPTypes();

			return types;
		}

		/// <summary>
		/// The original name must survive to the postback on which the validator performs the
		/// rename.
		/// </summary>
		private string OldLPTypeName
		{
			get { return ViewState["OldLPTypeName"] as string; }
			set { ViewState["OldLPTypeName"] = value; }
		}

		/// <summary>
		/// Holds the name chosen for deletion until the Yes button's postback actually deletes it.
		/// </summary>
		private string DeleteLPTypeName
		{
			get { return ViewState["DeleteLPTypeName"] as string; }
			set { ViewState["DeleteLPTypeName"] = value; }
		}

		/// <summary>
		/// The name comes from the first cell of the given row on the current grid page, with tags
		/// stripped and HTML entities decoded. For example, "A &amp;amp; B" becomes "A &amp; B".
		/// </summary>
		private string GetLPTypeNameByRowId(int rowId)
		{
			return HttpUtility.HtmlDecode(eBoundField.StripTags(GridViewLPTypes.Rows[rowId].Cells[0].Text));
		}

		#region RowEditing
		/// <summary>
		/// Instead of editing inline, the row's name is stored and the separate edit panel opens.
		/// Its message is InsertNewNameMessage filled with the old name.
		/// </summary>
		protected void GridViewLPTypes_RowEditing(object sender, GridViewEditEventArgs e)
		{
			OldLPTypeName = GetLPTypeNameByRowId(e.NewEditIndex);
			string s = string.Empty;
			object o = GetLocalResourceObject("InsertNewNameMessage");
			if (o != null) s = o.ToString();
			s = Utils.BuildMessage(s, OldLPTypeName);
			OnStartRowEditing(s);
		}

		private void SetFocusForRowEditing()
		{
			Page.SetFocus(TextBoxEdit);
			// Refocusing is repeated after a failed rename, because the panel stays open on that
			// postback.
			TextBoxEdit.Attributes["onfocus"] = "exp_lpTypes.SetSelected(this);";
		}

		private void OnStartRowEditing(string message)
		{
			// Columns 1 and 2 are hidden and the grid is rebound so the change appears. Add is
			// disabled so only one panel is active at a time.
			GridViewLPTypes.Columns[1].Visible = false;
			GridViewLPTypes.Columns[2].Visible = false;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = false;
			PanelEdit.Visible = true;

			TextBoxEdit.Text = OldLPTypeName;
			LabelEdit.Text = message;

			SetFocusForRowEditing();
		}

		/// <summary>
		/// Undoes every change made by OnStartRowEditing and hides the edit panel.
		/// </summary>
		private void OnFinishRowEditing()
		{
			GridViewLPTypes.Columns[1].Visible = true;
			GridViewLPTypes.Columns[2].Visible = true;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = true;
			PanelEdit.Visible = false;
		}

		/// <summary>
		/// The rename runs here, so its outcome decides validity. On success the grid moves to the
		/// page holding the new name and SaveLPCtrl is told of the rename. A duplicate sets the
		/// validator's text and refocuses the box. Any other result fails with the validator's
		/// existing text.
		/// </summary>
		protected void CustomValidator_Edit_ServerValidate(object source, ServerValidateEventArgs args)
		{
			string newLPTypeName = args.Value.Trim();

            EUpdateLPTypeResult updateResult = CManagerLPTypes.UpdateLPType(OldLPTypeName, newLPTypeName);
			
			if (updateResult == EUpdateLPTypeResult.Success)
			{
				// An empty LPTypeDataTable is created only to read the name column's name.
				GridViewLPTypes.GotoPage(new ds1.LPTypeDataTable().LPTypeNameColumn.ColumnName, newLPTypeName);
				SaveLPCtrl.OnLPTypeRename(OldLPTypeName, newLPTypeName);
                
				args.IsValid = true;
				return;
			}
            
			else if (updateResult == EUpdateLPTypeResult.LPTypeAlreadyPresent)
			{
				string s = string.Empty;
				object o = GetLocalResourceObject("NameAlreadyTakenMessage");
				if (o != null) s = o.ToString();
				CustomValidator_Edit.Text = Utils.BuildMessage(s, newLPTypeName);

				SetFocusForRowEditing();
			}	

			args.IsValid = false;
		}

		/// <summary>
		/// Page.IsValid includes CustomValidator_Edit, whose server validation performed the
		/// rename, so the panel closes only after a successful update.
		/// </summary>
		protected void ButtonEditOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Page.IsValid) return;
				OnFinishRowEditing();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Closes the panel without checking validity.
		/// </summary>
		protected void ButtonEditCancel_Click(object sender, EventArgs e)
		{
			try
			{
				OnFinishRowEditing();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
        #endregion

        #region Add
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
			TextBoxAdd.Attributes["onfocus"] = "exp_lpTypes.SetSelected(this);";
		}

		/// <summary>
		/// Same layout change as editing, but the text box is prefilled with the local NewLPType
		/// resource, or left empty if it is missing.
		/// </summary>
		private void OnStartRowAdding()
		{
			GridViewLPTypes.Columns[1].Visible = false;
			GridViewLPTypes.Columns[2].Visible = false;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = false;
			PanelAdd.Visible = true;

			TextBoxAdd.Text = string.Empty;
			object o = GetLocalResourceObject("NewLPType");
			if (o != null) TextBoxAdd.Text = o.ToString();
			SetFocusForRowAdding();
		}

		private void OnFinishRowAdding()
		{
			GridViewLPTypes.Columns[1].Visible = true;
			GridViewLPTypes.Columns[2].Visible = true;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = true;
			PanelAdd.Visible = false;
		}

		/// <summary>
		/// As with rename, the insert happens inside the validator. Here the duplicate message
		/// comes from the global WebResources file, while rename uses a local resource.
		/// </summary>
		protected void CustomValidator_Add_ServerValidate(object source, ServerValidateEventArgs args)
		{
			string newLPTypeName = args.Value.Trim();

            EAddLPTypeResult addResult = CManagerLPTypes.AddLPType(newLPTypeName);

            if (addResult == EAddLPTypeResult.Success)
			{
				// After a successful insert the grid jumps to the page holding the new name.
				GridViewLPTypes.GotoPage(new ds1.LPTypeDataTable().LPTypeNameColumn.ColumnName, newLPTypeName);
				args.IsValid = true;
				return;
			}

			else if (addResult == EAddLPTypeResult.LPTypeAlreadyPresent)
			{
				string s = string.Empty;
				object o = GetGlobalResourceObject("WebResources", "NameAlreadyTakenMessage");
				if (o != null) s = o.ToString();
				CustomValidator_Add.Text = Utils.BuildMessage(s, newLPTypeName);

				SetFocusForRowAdding();
			}	

			args.IsValid = false;
		}

		/// <summary>
		/// Closes the add panel only when every validator, including the one that inserted the
		/// type, passed.
		/// </summary>
		protected void ButtonAddOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Page.IsValid) return;
				OnFinishRowAdding();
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
        #endregion

        #region RowDeleting
		/// <summary>
		/// The grid's delete event only records the name and asks for confirmation; nothing is
		/// deleted until ButtonDeleteYes is clicked.
		/// </summary>
		protected void GridViewLPTypes_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{
			DeleteLPTypeName = GetLPTypeNameByRowId(e.RowIndex);

			string s = string.Empty;
			object o = GetLocalResourceObject("LPDeleteConfirmation");
			if (o != null) s = o.ToString();
			s = Utils.BuildMessage(s, DeleteLPTypeName);
			OnStartRowDelete(s);
		}

		private void OnStartRowDelete(string message)
		{
			GridViewLPTypes.Columns[1].Visible = false;
			GridViewLPTypes.Columns[2].Visible = false;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = false;
			PanelConfirmDelete.Visible = true;
			LabelConfirmDelete.Text = message;

			// Focus goes to the Yes button so the confirmation can be answered at once.
			Page.SetFocus(ButtonDeleteYes);
		}

		private void OnFinishRowDelete()
		{
			GridViewLPTypes.Columns[1].Visible = true;
			GridViewLPTypes.Columns[2].Visible = true;
			GridViewLPTypes.MyDataBind();
			ButtonAdd.Enabled = true;
			PanelConfirmDelete.Visible = false;
		}

		/// <summary>
		/// Deletes the type stored in ViewState, then notifies SaveLPCtrl. If either call throws,
		/// the panel stays open and an alert is shown.
		/// </summary>
		protected void ButtonDeleteYes_Click(object sender, EventArgs e)
		{
			try
			{
				CManagerLPTypes.DeleteLPType(DeleteLPTypeName);
				SaveLPCtrl.OnLPTypeDelete(DeleteLPTypeName);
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
        #endregion

        #region NavigationButton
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

		/// <summary>
		/// Returns to the save-LP page with the current parameters and their index.
		/// </summary>
		private void GoBack()
		{
			HistoryManager.OnCancelButtonClick();
			Response.Redirect(SaveLP.GetRedirectAddressBackFromLPTypes(Parameters, Parameters.index));
		}
        #endregion

        #region PageTitle
		public string GetMenuTitle()
		{
			string s = string.Empty;
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null) s = o.ToString();
			return s;
		}

		/// <summary>
		/// Returns null when the PageTitle resource is missing.
		/// </summary>
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
        #endregion
    }
}
