/*
 * Drives the dialog for adding or editing a computed field of a report, which is a named formula
 * with a description, data type and null and type options. Page_Load builds three trees on the
 * first request: report columns, functions and operators. Each tree leaf is a javascript link that
 * inserts its text into the formula box. OnPreRender hands the control client IDs to the client
 * script object exp_computedFieldManager. The preview button validates the formula into SQL and
 * shows it in the embedded preview. The OK button adds or edits the field through
 * ComputedFieldManager and then returns to the computed field list, using the page's Parameters
 * throughout.
 */
using System;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using System.Web.UI;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class ComputedFieldDetailsCtrl : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// Without page parameters there is nothing to edit or add to, so the user is sent back
			// to the designer for their default dictionary.
			if (Parameters == null)
			{
				HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
			}

			ResourceHelper.AddLocalizedJavascript(Page, "~/designer/ComputedFieldDetails.js");

			Preview1.IsInPopup = true;
			Preview1.UseSql = true;

			// The trees and presets are bound only on the first request; on postbacks the controls
			// restore them from view state.
			if (!IsPostBack)
			{
				MyDataBind();
				Page.SetFocus(TextBoxName);
			}
			else
			{
				//-- keep the preview only while it is still running
				bool keepPreview = Preview1.Visible && !Preview1.Done;
				// A preview that has finished (Done) is hidden on the next postback, so it does
				// not reappear after the user has closed it.
				if (!keepPreview)
				{
					Preview1.Visible = false;
				}
			}
		}

		//-- PageParameters
		private ComputedFieldDetailsParams Parameters
		{
			get
			{
				// This control only works inside a ComputedFieldDetails page; any other host page
				// makes the cast throw.
				return ((ComputedFieldDetails)Page).Parameters;
			}
		}

		//-- tree
		private TreeNode BuildFolderNode(string name)
		{
			TreeNode tn = new TreeNode(name);
			// Folder nodes expand on click instead of posting back.
			tn.SelectAction = TreeNodeSelectAction.Expand;
			return tn;
		}

		private TreeNode BuildFunctionNode(string name, string function)
		{
			// The node's navigate URL is a javascript call, so clicking it inserts the escaped
			// function text into the formula on the client without a postback.
			TreeNode tn = new TreeNode(name, name, null, string.Format("javascript: exp_computedFieldManager.AddFunction('{0}');",
				Common.EscapeValueForJavascript(function)), null);
			return tn;
		}

		private TreeNode BuildFunctionNode(string name)
		{
			return BuildFunctionNode(name, name);
		}

		private TreeNode BuildOperatorNode(string name, string oper)
		{
			// The operator is wrapped in spaces, so clicking "+" inserts " + " and stays separate
			// from the text around it.
			TreeNode tn = new TreeNode(name, name, null, string.Format("javascript: exp_computedFieldManager.AddOperator(' {0} ');",
				Common.EscapeValueForJavascript(oper)), null);
			return tn;
		}

		private TreeNode BuildSimpleNode(string name)
		{
			// The display name doubles as the inserted text.
			return BuildOperatorNode(name, name);
		}

		/// <summary>
		/// Builds a three-level tree: a root folder, one folder per category and one leaf per item;
		/// a null child list gives an empty folder.
		/// </summary>
		private TreeNode BindFunctionsOrOperators(NodeData nodeFunctionsData)
		{
			TreeNode nodeItemRoot = BuildFolderNode(nodeFunctionsData.name);

			if (nodeFunctionsData.childNodes != null)
			{
				TreeNode nodeCategory, nodeItem;
				foreach (NodeData nodeCategoryData in nodeFunctionsData.childNodes)
				{
					//-- add category node
					nodeCategory = BuildFolderNode(nodeCategoryData.name);

					if (nodeCategoryData.childNodes != null)
					{
						//-- add item nodes
						foreach (NodeData nodeItemData in nodeCategoryData.childNodes)
						{
							// The node kind follows the first non-null field: a function wins over
							// an operator, and an item with neither inserts its own name.
							if (nodeItemData.function != null)
								nodeItem = BuildFunctionNode(nodeItemData.name, nodeItemData.function);
							else if (nodeItemData.oper != null)
								nodeItem = BuildOperatorNode(nodeItemData.name, nodeItemData.oper);
							else
								nodeItem = BuildSimpleNode(nodeItemData.name);
							nodeCategory.ChildNodes.Add(nodeItem);
						}
					}

					//-- add category node
					nodeItemRoot.ChildNodes.Add(nodeCategory);
				}
			}
			return nodeItemRoot;
		}

		/// <summary>
		/// Same shape as the functions tree: a root, one folder per table and one leaf per column,
		/// which inserts the column's oper text.
		/// </summary>
		private TreeNode BindReportItems(NodeData reportRootData)
		{
			TreeNode nodeItemRoot = BuildFolderNode(reportRootData.name);

			if (reportRootData.childNodes != null)
			{
				TreeNode nodeTables, nodeItem;
				foreach (NodeData nodeTablesData in reportRootData.childNodes)
				{
					//-- add table node
					nodeTables = BuildFolderNode(nodeTablesData.name);

					if (nodeTablesData.childNodes != null)
					{
						//-- add columns
						foreach (NodeData nodeItemData in nodeTablesData.childNodes)
						{
							nodeItem = BuildOperatorNode(nodeItemData.name, nodeItemData.oper);
							nodeTables.ChildNodes.Add(nodeItem);
						}
					}

					//-- add table node
					nodeItemRoot.ChildNodes.Add(nodeTables);
				}
			}
			return nodeItemRoot;
		}

		private void MyDataBind()
		{
			//-- tree
			var nodeItemReport = BindReportItems(CFormulaManager.GetCFReportItems(Parameters.editCF));
			TreeReport.Nodes.Add(nodeItemReport);
			// ExpandDepth 1 opens only the root, so the categories start collapsed.
			TreeReport.ExpandDepth = 1;

			var nodeItemFunctions = BindFunctionsOrOperators(GetCFFunctions());
			TreeFunctions.Nodes.Add(nodeItemFunctions);
			TreeFunctions.ExpandDepth = 1;
			// The functions tree is hidden when the database driver supplies no function
			// categories; the operators tree stays visible in every case.
			TreeFunctions.Visible = nodeItemFunctions.ChildNodes.Count != 0;

			var nodeItemOperators = BindFunctionsOrOperators(GetCFOperators());
			TreeOperators.Nodes.Add(nodeItemOperators);
			TreeOperators.ExpandDepth = 1;
			#region - edit -
			//-- Specific for edit state
			if (Parameters.editCF != null)
			{
				// In edit mode the stored field fills the form; if no field matches editCF, the
				// form stays blank.
				dsViewReport.ViewReportItemColumnRow cf = CReportColumnsManager.reportColumns.GetComputedField(Parameters.editCF);
				if (cf != null)
				{
					//-- Preset name
					TextBoxName.Text = cf.Name;

					//-- Name can't be changed
					TextBoxName.Enabled = false;

					//-- Preset description name
					TextBoxDescription.Text = cf.Description;

					//-- Preset column data type
					ddlDataType.SelectedValue = cf.ColumnType.ToString();

					//-- Preset column attributes
					CheckBoxReplaceNull.Checked = cf.ReplaceNull;
					CheckBoxForceDataType.Checked = cf.ForceDataType;

					//-- Preset formula
					CFormula formula = CFormulaManager.GetFormula(cf.Name);
					// The formula comes from CFormulaManager by field name, not from the column
					// row.
					TextBoxFormula.Text = formula.formula;
				}
			}
			#endregion

			//-- mostraAS400
			trAS400.Visible = (Current.anyDB.DriverName == "AS400" ||
									Current.anyDB.DriverName == "AS400Dsn");
		}

		private void FillNodeWithColumns(TreeNode nodeItem, dsViewReport.ViewReportItemColumnRow[] drColumns, bool useNames)
		{
			TreeNode tn;
			string value, text;
			foreach (dsViewReport.ViewReportItemColumnRow dr in drColumns)
			{
				value = CFormulaItem_Column.GetFullReportItemColumnID(dr);
				text = useNames ? dr.Name : dr.Description;
				tn = BuildOperatorNode(text, value);
				nodeItem.ChildNodes.Add(tn);
			}
		}

		private void FillNodeWithVariables(TreeNode nodeItem, System.Collections.Generic.List<CVariable> variables)
		{
			TreeNode tn;
			foreach (CVariable variable in variables)
			{
				tn = BuildOperatorNode(variable.Name, variable.PrintIdentifier());
				nodeItem.ChildNodes.Add(tn);
			}
		}

		private void FillNodeWithVariables(TreeNode nodeItem, System.Collections.Generic.List<CVariablePredefined> variables)
		{
			TreeNode tn;
			foreach (CVariablePredefined variable in variables)
			{
				tn = BuildOperatorNode(variable.Name, variable.PrintIdentifier());
				nodeItem.ChildNodes.Add(tn);
			}
		}

		private int CompareVariablesByName(CVariable a, CVariable b)
		{
			return a.Name.CompareTo(b.Name);
		}

		private NodeData GetCFFunctions()
		{
			return Current.anyDB.GetCFFunctions();
		}

		private NodeData GetCFOperators()
		{
			return Current.anyDB.GetCFOperators();
		}

		/// <summary>
		/// The script is assembled here rather than in Page_Load, so it reflects the data type
		/// selected after all event handlers have run.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			StringBuilder js = new StringBuilder();

			//-- we can't pass ids through controls' Attribute property due to file 'eXPorter_Global.js'
			js.Append(
				"exp_computedFieldManager.TextBoxFormula_Id = '" + TextBoxFormula.ClientID + "';\r\n" +
				"exp_computedFieldManager.ddlDataType_Id = '" + ddlDataType.ClientID + "';\r\n" +
				"exp_computedFieldManager.CheckBoxReplaceNull_Id = '" + CheckBoxReplaceNull.ClientID + "';\r\n" +
				"exp_computedFieldManager.PreviewTrigger_UniqueId = '" + ButtonPreviewTrigger.UniqueID + "';\r\n" +
				"exp_computedFieldManager.PanelPreviewContents_Id = '" + PanelPreviewContents.ClientID + "';\r\n"
			);

			if (Parameters.editCF != null)
			{
				dsViewReport.ViewReportItemColumnRow cf = CReportColumnsManager.reportColumns.GetComputedField(Parameters.editCF);
				// Only fields already selected in the report get the original data type and a
				// client check on OK that warns when the type has changed.
				if (cf.IsSelected)
				{
					js.Append("exp_computedFieldManager.orgDataTypeValue = '" + ddlDataType.SelectedValue + "';\r\n");
					ButtonOK.OnClientClick = "return exp_computedFieldManager.WarnIfDataTypeChanged();";
				}
			}

			// Runs the data type handler at startup so the client-side state matches the preset
			// dropdown value.
			js.Append("exp_computedFieldManager.OnDdlDataType();\r\n");

			//-- Close dialog ...abort preview execution
			ButtonClosePreview.OnClientClick = String.Format(
				"if(document.getElementById('{0}') != null) {{ exp_previewManager.AbortExecution('{1}', false); }} return false;",
					Preview1.GetCancelTriggerClientId(), Preview1.GetCancelTriggerUniqueId());

			//-- Register javascript startup
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", js.ToString(), true);

			// base.OnPreRender runs last, after the OK and close-preview client handlers have been
			// assigned.
			base.OnPreRender(e);
		}

		protected void CustomValidatorName_ServerValidate(object source, ServerValidateEventArgs args)
		{
			string newName = TextBoxName.Text.Trim();
			// Only a new field must have a unique name; in edit mode the name box is disabled and
			// args.IsValid stays true.
			if (Parameters.editCF == null)
			{
				dsViewReport.ViewReportItemColumnRow cf = CReportColumnsManager.reportColumns.GetComputedField(newName);
				args.IsValid = (cf == null);
			}
		}

		protected void CustomValidatorDesc_ServerValidate(object source, ServerValidateEventArgs args)
		{
			string desc = TextBoxDescription.Text.Trim();
			// An empty description is replaced by the name and written back to the text box, so
			// later handlers read the filled-in value.
			if (desc.Length == 0) //-- is optional...
			{
				desc = TextBoxName.Text.Trim();
				TextBoxDescription.Text = desc;
			}

			if (Parameters.editCF == null)
			{
				dsViewReport.ViewReportItemColumnRow cf = CReportColumnsManager.reportColumns.GetComputedFieldByDesc(desc);
				args.IsValid = (cf == null);
			}
			else
			{
				dsViewReport.ViewReportItemColumnRow orgCF = CReportColumnsManager.reportColumns.GetComputedField(Parameters.editCF);
				// When editing, uniqueness is checked only if the description changed; keeping
				// "Total" unchanged is valid without a lookup that would find the field itself.
				if (orgCF.Description != desc)
				{
					dsViewReport.ViewReportItemColumnRow cf = CReportColumnsManager.reportColumns.GetComputedFieldByDesc(desc);
					args.IsValid = (cf == null);
				}
			}
		}

		protected void ButtonPreviewTrigger_Click(object sender, EventArgs args)
		{
			try
			{
				if (Page.IsValid)
				{
					//-- preview
					Preview1.Done = false;

					string errorMsg;
					string sql = BuildSql(out errorMsg);

					// A validation message from BuildSql replaces the preview with the error
					// label.
					if (errorMsg != null)
					{
						lblError.Text = errorMsg;
						lblError.Visible = true;
						Preview1.Visible = false;
					}
					else
					{
						lblError.Visible = false;

						Preview1.Sql = sql;
						Preview1.Visible = true;
						Preview1.MyDataBind();
					}
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonPreviewTrigger);
			}
		}

		/// <summary>
		/// Returns the validated SQL, or sets errorMsg; any exception, such as a non-numeric data
		/// type value, becomes errorMsg with a null result.
		/// </summary>
		private string BuildSql(out string errorMsg)
		{
			try
			{
				string description = TextBoxDescription.Text.Trim();

				string formula = TextBoxFormula.Text.Trim();
				eXPorter2Common.EColumnType dataType = (eXPorter2Common.EColumnType)Int32.Parse(ddlDataType.SelectedValue);
				bool replaceNull = CheckBoxReplaceNull.Checked;
				bool forceDataType = CheckBoxForceDataType.Checked;

				string sql = CFormulaManager.ValidateCFSql(
					description, formula, dataType, replaceNull, forceDataType, Parameters.editCF, out errorMsg);
				return sql;
			}
			catch (Exception ex)
			{
				errorMsg = ex.Message;
				return null;
			}
		}

		protected void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (Page.IsValid)
				{
					#region - Add new or edit -
					//-- Add or Edit values
					string name = TextBoxName.Text.Trim();
					string description = TextBoxDescription.Text.Trim();

					string formula = TextBoxFormula.Text.Trim();
					eXPorter2Common.EColumnType dataType = (eXPorter2Common.EColumnType)Int32.Parse(ddlDataType.SelectedValue);
					bool replaceNull = CheckBoxReplaceNull.Checked;
					bool forceDataType = CheckBoxForceDataType.Checked;

					//-- validate sql
					if (Parameters.editCF == null)
					{
						ComputedFieldManager.ActualAdd(name, description, formula, dataType, replaceNull, forceDataType);
					}
					else
					{
						// Editing returns an error text; null means success.
						string errors = ComputedFieldManager.ActualEdit(Parameters.editCF, description, formula, dataType, replaceNull, forceDataType);

						//-- if there's not error then go back
						if (errors != null)
						{
							string errorMsg = string.Empty;
							object mex = GetLocalResourceObject("SQLValidationError");
							if (mex != null)
								errorMsg = mex.ToString();
							// The localized message uses {0} for the errors; when the resource is
							// missing the format string is empty, so the alert is empty.
							errorMsg = string.Format(errorMsg, errors);
							WebUtils.Alert(errorMsg, "errorMsg", ButtonOK);
							// Returning skips GoBack, so the dialog stays open for corrections.
							return;
						}
					}
					#endregion

					GoBack();
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void ButtonClose_Click(object sender, EventArgs e)
		{
			try
			{
				//-- close
				GoBack();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		private void GoBack()
		{
			// Returns to the computed field list with the same parameters this dialog was opened
			// with.
			HistoryManager.Redirect(ComputedFieldsList.GetRedirectAddress(Parameters));
		}

		/// <summary>
		/// This function returns the MenuTitle resource property of the page
		/// </summary>
		/// <returns>The MenuTitle resource property for the page</returns>
		public string GetMenuTitle()
		{
			// Falls back to an empty string when the resource is missing.
			string menuTitle = string.Empty;

			object mtObj = this.GetLocalResourceObject("MenuTitle"); ;
			if (mtObj != null)
				menuTitle = mtObj.ToString();

			return menuTitle;
		}

		public object GetPageTitle()
		{
			// Returns the raw resource object, which may be null.
			return GetLocalResourceObject("PageTitle");
		}
	}
}
