/*
 * Lets the user build the list of table relations for a dictionary. The two schema combos are
 * filled from the checked rows of SelectTablesCtrl.dtTablesViews, and client script drives the
 * table combos using data sent through registered startup scripts. GridViewRelations pulls its
 * rows through GetDataTable. Relations live in session under two keys: DictRel_Org holds the
 * original list, loaded once from the saved dictionary or started empty, and DictRel holds a deep
 * copy that Add, Remove and Edit change. Done copies the working list over the original and Back
 * discards it, while the static rename handlers patch the original and clear the copy so it is
 * rebuilt.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2DataAccess;
using Flan.Controls;
using eXPorter2Controls;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;
using dsViewDict = eXPorter2DataSets.dsViewDict;

namespace eXPorter2WebApplication
{
	public class DictTableRelationCtrl : eControl
	{
		
		#region Declarations
		
		#region Designer
		
		protected Label lblSubTitle;
		protected Panel pnltableRelation;
		protected Label lblPrimarySchema;
		protected bDropDownList ddlPrimarySchema;
		protected Label lblPrimaryTable;
		protected Label lblSecondarySchema;
		protected bDropDownList ddlSecondarySchema;
		protected Label lblSecondarytable;
		protected Label lblJoin;
		protected RadioButtonList RadioListJoin;
		protected Button ButtonAddRelation;
		protected RadioGridView GridViewRelations;
		protected Button ButtonCancel;
		protected Button ButtonBack;
		protected Button ButtonRemoveAll;
		protected Button ButtonRemove;
		protected Button ButtonFetchRelations;
		protected Button ButtonEdit;
		protected Button ButtonDone;
		
		#endregion
		
		#endregion
		
		protected void Page_Load(object sender, EventArgs e)
		{
			// Without parameters or the table list from the table selection step there is nothing
			// to bind, so the user is sent back to the dictionary table page.
			if (Parameters == null || SelectTablesCtrl.dtTablesViews == null)
			{
				HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
			}
			
			ResourceHelper.AddLocalizedJavascript(Page, "~/admin/DictTableRelation.js");
			
			// Set on every request, postbacks included, so the grid can pull rows from
			// GetDataTable whenever it rebinds.
			GridViewRelations.GetDataTableDelegate = GetDataTable;
			
			if (!IsPostBack)
			{
				MyDataBind();
				
				Page.SetFocus(ddlPrimarySchema);
			}
		}
		
		#region Private Members
		
		/// <summary>
		/// The cast requires the control to sit on a DictTableRelation page; on any other page the
		/// explicit cast throws.
		/// </summary>
		DictTableRelationParams Parameters
		{
			get
			{
				return ((DictTableRelation)Page).Parameters;
			}
		}
		
		/// <summary>
		/// Every read goes to the static SelectTablesCtrl.dtTablesViews; only its rows with
		/// ARTchecked equal to 1 are offered by this control.
		/// </summary>
		dsViewDict.SysTablesViewsDataTable dtTablesViews
		{
			get
			{
				return SelectTablesCtrl.dtTablesViews;
			}
		}
		
		/// <summary>
		/// Column list for one table, fetched with the command, dictionary and DSN name of the
		/// parameters; without parameters it is null, and GetDataTable hands that on to
		/// DictUtils.IsRelationValid.
		/// </summary>
		dsViewDict.SysColumnsDataTable GetColumns(string tableSchema, string tableName)
		{
			// parameter can be null when visualizing the page from within Corporate Data.
			if (Parameters != null)
			{
				return SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, tableSchema, tableName);
			}
			
			return null;
		}
		
		/// <summary>
		/// Called on first load and again after every removal, so the schema combos, the
		/// client-side relation list and the grid all follow the session list.
		/// </summary>
		private void MyDataBind()
		{
			// Only the last join option depends on supportsFullOuterJoin, so that option must stay
			// last in the radio list.
			RadioListJoin.Items[RadioListJoin.Items.Count - 1].Enabled = Current.anyDB.supportsFullOuterJoin;
			
			if (dtTablesViews != null)
			{
				// Set the [Propose relations] button
				ButtonFetchRelations.Enabled = Current.anyDB.supportsProposeRelations;
				
				#region Bind schemas combo boxes
				
				// Both combos are bound to the same table of distinct schemas, and each one
				// restores its own selection from the parameters.
				DataTable dtUniqueSchemas = GetUniqueSchemas();
				
				ddlPrimarySchema.DataSource = dtUniqueSchemas;
				ddlPrimarySchema.DataTextField = dtTablesViews.ownerColumn.ColumnName;
				ddlPrimarySchema.DataValueField = dtTablesViews.ownerColumn.ColumnName;
				ddlPrimarySchema.DataBind();
				
				if (Parameters != null && Parameters.primarySchema != null)
				{
					ddlPrimarySchema.SelectedValue = Parameters.primarySchema;
				}
				
				ddlSecondarySchema.DataSource = dtUniqueSchemas;
				ddlSecondarySchema.DataTextField = dtTablesViews.ownerColumn.ColumnName;
				ddlSecondarySchema.DataValueField = dtTablesViews.ownerColumn.ColumnName;
				ddlSecondarySchema.DataBind();
				
				if (Parameters != null && Parameters.secondarySchema != null)
				{
					ddlSecondarySchema.SelectedValue = Parameters.secondarySchema;
				}
				
				#endregion
				
				#region Bind default join type
				if (Parameters != null && Parameters.relation != null)
				{
					// Radio values are the integer values of ERelationType, so a stored relation
					// with enum value 1 selects the item whose value is "1";
					// ButtonAddRelation_Click parses it back with int.Parse.
					RadioListJoin.SelectedValue = ((int)Parameters.relation.Value).ToString();
				}
				#endregion
				
				#region Client scripts
				BindScriptValues();
				#endregion
				
				GridViewRelations.MyDataBind();
			}
			else
			{
				// Redirect to previous page to load the data again
				HistoryManager.Redirect(DictionaryTable.GetRedirectAddress());
			}
		}
		
		/// <summary>
		/// Distinct owners of the checked tables. Rows are selected sorted by owner so equal owners
		/// are adjacent, and a value is added only when it differs from the previous one. For
		/// example, checked owners dbo, sales, dbo sort to dbo, dbo, sales and give two rows, dbo
		/// and sales.
		/// </summary>
		DataTable GetUniqueSchemas()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add(dtTablesViews.ownerColumn.ColumnName);
			
			// DataTable.Select filter expression, so only rows with ARTchecked equal to 1 count.
			string filter = string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName);
			string sortOrder = dtTablesViews.ownerColumn.ColumnName;
			dsViewDict.SysTablesViewsRow[] checkedRows = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(filter, sortOrder);
			
			string sSchemaLast = null;
			foreach (dsViewDict.SysTablesViewsRow row in checkedRows)
			{
				if (sSchemaLast == null || sSchemaLast != row.owner)
				{
					sSchemaLast = row.owner;
					dt.Rows.Add(new object[]{ sSchemaLast });
				}
			}
			
			return dt;
		}
		
		/// <summary>
		/// Builds the JavaScript that feeds DictTableRelation.js. It writes one EXP_Table per
		/// checked table, sorted by name, with its owner and description, then optional start
		/// selections from the parameters, then one EXP_Relation per relation in the working list,
		/// keyed by its two table descriptions. Every value passes through EscapeValueForJavascript
		/// before it is placed inside single quotes.
		/// </summary>
		private void BindScriptValues()
		{
			// tables
			StringBuilder sbTables = new StringBuilder();
			sbTables.Append("exp_dictTableRelation.tables = new Array();\r\n");
			
			string filter = string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName);
			string sortOrder = dtTablesViews.nameColumn.ColumnName;
			dsViewDict.SysTablesViewsRow[] checkedRows = (dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(filter, sortOrder);
			
			foreach (dsViewDict.SysTablesViewsRow tableDr in checkedRows)
			{
				sbTables.Append(string.Format("exp_dictTableRelation.tables.push(new EXP_Table('{0}', '{1}'));\r\n",
				                              Common.EscapeValueForJavascript(tableDr.owner),
				                              Common.EscapeValueForJavascript(tableDr.ARTdescription)));
			}
			
			if (Parameters != null)
			{
				sbTables.AppendLine("exp_dictTableRelation.startValues = new EXP_DictTableRelStartValues({");
				
				// A missing description is written as the JavaScript literal null, not an empty
				// string; no comma follows the second property, so the object literal stays valid.
				sbTables.Append(string.Format("selPrimaryTableDesc: {0},",
				                              (Parameters.primaryTableDesc != null) ? "'" + Common.EscapeValueForJavascript(Parameters.primaryTableDesc) + "'" : "null"));
				
				sbTables.Append(string.Format("selSecondaryTableDesc: {0}",
				                              (Parameters.secondaryTableDesc != null) ? "'" + Common.EscapeValueForJavascript(Parameters.secondaryTableDesc) + "'" : "null"));
				
				sbTables.AppendLine("});");
			}
			
			// relations
			StringBuilder sbRelations = new StringBuilder();
			sbRelations.Append("exp_dictTableRelation.relations = new Array();\r\n");
			
			foreach (CRelation relation in dictRelationsTemp)
			{
				sbRelations.Append(string.Format("exp_dictTableRelation.relations.push(new EXP_Relation('{0}', '{1}'));\r\n",
				                                 Common.EscapeValueForJavascript(relation.PrimaryTableDesc),
				                                 Common.EscapeValueForJavascript(relation.SecondaryTableDesc)));
			}
			
			// Both builders go into one block registered under a single key; the final true makes
			// ScriptManager wrap the block in script tags.
			string script = sbTables + sbRelations.ToString();
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_script_Values", script, true);
		}
		
		/// <summary>
		/// Once DictRel_Org is filled, later calls return that same list object whatever name they
		/// pass. On a miss it is loaded from the saved dictionary when a name is given, or started
		/// empty when the name is null, and then stored.
		/// </summary>
		public static List<CRelation> GetRelations(string savedDictName)
		{
			HttpSessionState session = HttpContext.Current.Session;
			List<CRelation> res = session[oldWSKeys.DictRel_Org] as List<CRelation>;
			
			if (res == null)
			{
				if (savedDictName != null)
				{
					// Load the relations only the first time, when the variable is null.
					res = CManagerDictRelations.GetViewDictRelations(savedDictName, Current.anyDB.supportsDictSchema);
				}
				else
				{
					res = new List<CRelation>();
				}
				
				session[oldWSKeys.DictRel_Org] = res;
			}
			
			return res;
		}
		
		/// <summary>
		/// A null command or CreateDictionary passes no name, so GetRelations starts an empty list
		/// instead of loading saved relations.
		/// </summary>
		static List<CRelation> GetDictRelationsOrg(ECmd? cmd, string dictName)
		{
			string savedDictName = null;
			
			// cmd can be null when visualizing the page from within Corporate Data.
			if (cmd != null && cmd != ECmd.CreateDictionary)
			{
				savedDictName = dictName;
			}
			
			return GetRelations(savedDictName);
		}
		
		static void SetDictRelationsOrg(List<CRelation> value)
		{
			HttpSessionState session = HttpContext.Current.Session;
			
			session[oldWSKeys.DictRel_Org] = value;
		}
		
		/// <summary>
		/// The list is read from session on each call, so changes to the returned list persist
		/// without an explicit set; when the key is empty a new copy of the original is made and
		/// stored.
		/// </summary>
		public static List<CRelation> GetDictRelationsTemp(ECmd? cmd, string dictName)
		{
			HttpSessionState session = HttpContext.Current.Session;
			List<CRelation> dictRelationsTemp = session[oldWSKeys.DictRel] as List<CRelation>;
			if (dictRelationsTemp == null)
			{
				List<CRelation> dictRelationsOrg = GetDictRelationsOrg(cmd, dictName);
				
				// This new object deep-copies the passed objects. This way the old objects are not updated till
				// the user selects to save them. Also if he hits cancel the original objects don't get updated.
				dictRelationsTemp = CRelation.Copy(dictRelationsOrg);
				
				SetDictRelationsTemp(dictRelationsTemp);
			}
			
			return dictRelationsTemp;
		}
		
		static void SetDictRelationsTemp(List<CRelation> value)
		{
			HttpSessionState session = HttpContext.Current.Session;
			
			session[oldWSKeys.DictRel] = value;
		}
		
		/// <summary>
		/// Every read goes back to session, so setting this to null makes the next read build a
		/// fresh copy from the original list.
		/// </summary>
		List<CRelation> dictRelationsTemp
		{
			get
			{
				// parameters can be null when visualizing the page from within Corporate Data.
				ECmd? cmd = null;
				string dictName = null;
				if (Parameters != null)
				{
					cmd = Parameters.cmd;
					dictName = Parameters.dictName;
				}
				
				return GetDictRelationsTemp(cmd, dictName);
			}
			set
			{
				SetDictRelationsTemp(value);
			}
		}
		
		/// <summary>
		/// Row source for GridViewRelations. It also enables Edit, Remove and Remove all only when
		/// the working list has relations, and returns null when the list is empty. Relations that
		/// DictUtils.IsRelationValid rejects are left out of the table but stay in the session
		/// list.
		/// </summary>
		DataTable GetDataTable()
		{
			bool bNoRows = (dictRelationsTemp.Count == 0);
			
			ButtonEdit.Enabled = !bNoRows;
			ButtonRemove.Enabled = !bNoRows;
			ButtonRemoveAll.Enabled = !bNoRows;
			
			if (!bNoRows)
			{
				#region Get Datatable
				DataTable dt = new DataTable();
				dt.Columns.Add("TableSchemaPrimary");
				dt.Columns.Add("TableDescriptionPrimary");
				dt.Columns.Add("TableSchemaSecondary");
				dt.Columns.Add("TableDescriptionSecondary");
				dt.Columns.Add("Join");
				
				foreach (CRelation relation in dictRelationsTemp)
				{
					dsViewDict.SysColumnsDataTable dtColumnsPrimary   = GetColumns(relation.PrimaryTableSchema,   relation.PrimaryTableName);
					dsViewDict.SysColumnsDataTable dtColumnsSecondary = GetColumns(relation.SecondaryTableSchema, relation.SecondaryTableName);
					
					bool isValid = DictUtils.IsRelationValid(relation, dtTablesViews, dtColumnsPrimary, dtColumnsSecondary);
					
					if (isValid)
					{
						DataRow row = dt.NewRow();
						row["TableSchemaPrimary"] = relation.PrimaryTableSchema;
						row["TableDescriptionPrimary"] = relation.PrimaryTableDesc;
						row["TableSchemaSecondary"] = relation.SecondaryTableSchema;
						row["TableDescriptionSecondary"] = relation.SecondaryTableDesc;
						
						// Any relation type other than Inner, LeftOuter or RightOuter is shown as
						// Full Outer Join.
						if (relation.RelationType == ERelationType.Inner)
						{
							row["Join"] = "Inner Join";
						}
						else if (relation.RelationType == ERelationType.LeftOuter)
						{
							row["Join"] = "Left Outer Join";
						}
						else if (relation.RelationType == ERelationType.RightOuter)
						{
							row["Join"] = "Right Outer Join";
						}
						else
						{
							row["Join"] = "Full Outer Join";
						}
						
						dt.Rows.Add(row);
					}
				}
				
				return dt;
				#endregion
			}
			
			return null;
		}
		
		#endregion
		
		#region Event Handlers
		
		/// <summary>
		/// The working copy is dropped before leaving, so the next visit starts again from the
		/// original relations.
		/// </summary>
		protected void ButtonBack_Click(object sender, EventArgs e)
		{
			try
			{
				CleanUpLocal();
				GoBack();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonBack);
			}
		}
		
		/// <summary>
		/// Without parameters this returns without redirecting, and the user stays on the page.
		/// </summary>
		private void GoBack()
		{
			// parameters can be null when visualizing this page from within Corporate Data.
			if (Parameters != null)
			{
				HistoryManager.OnCancelButtonClick();
				Response.Redirect(SelectTables.GetRedirectAddress(Parameters), true);
			}
		}
		
		/// <summary>
		/// Order matters: Save moves the working list into the original before CleanUpLocal clears
		/// the working key again. SaveDictionary is then recorded in History with this URL before
		/// the redirect.
		/// </summary>
		protected void ButtonDone_Click(object sender, EventArgs e)
		{
			try
			{
				Save();
				
				CleanUpLocal();
				
				History.AddItem(typeof(SaveDictionary).ToString(), Request.RawUrl);
				HistoryManager.Redirect(SaveDictionary.GetRedirectAddress(Parameters));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonDone);
			}
		}
		
		/// <summary>
		/// Cancel clears the table selection state through SelectTablesCtrl.CleanUp and returns to
		/// the dictionary table page.
		/// </summary>
		protected void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.OnCancelButtonClick();
				
				SelectTablesCtrl.CleanUp();
				
				Response.Redirect(DictionaryTable.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonCancel);
			}
		}
		
		/// <summary>
		/// A fixed id, not a ClientID. The table combos are client-side elements whose posted
		/// values ButtonAddRelation_Click reads under this name, and OnPreRender passes the same id
		/// to the script.
		/// </summary>
		string ddlPrimaryTable_Id
		{
			get
			{
				return "ddlPrimaryTable";
			}
		}
		
		string ddlSecondaryTable_Id
		{
			get
			{
				return "ddlSecondaryTable";
			}
		}
		
		/// <summary>
		/// Combines the join type, the two schemas from the server combos and the table
		/// descriptions posted by the client-side combos. Each description is looked up among the
		/// checked rows to get the table name. The relation is added and the details page opens in
		/// add mode only when both lookups find a row; otherwise nothing changes.
		/// </summary>
		protected void ButtonAddRelation_Click(object sender, EventArgs e)
		{
			try
			{
				if (Parameters != null)
				{
					ERelationType relationType = (ERelationType)int.Parse(RadioListJoin.SelectedValue);
					
					string tableSchemaPrimary = ddlPrimarySchema.SelectedValue;
					string tableDescPrimary = WebUtils.Request(ddlPrimaryTable_Id);
					
					string tableSchemaSecondary = ddlSecondarySchema.SelectedValue;
					string tableDescSecondary = WebUtils.Request(ddlSecondaryTable_Id);
					
					// The description sits inside single quotes in a DataTable.Select expression,
					// so quotes in it have to be escaped first.
					string filterPrimary = string.Format("{0}='{1}' AND {2}=1",
					                                     SelectTablesCtrl.dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDescPrimary),
					                                     SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName);
					
					string filterSecondary = string.Format("{0}='{1}' AND {2}=1",
					                                       SelectTablesCtrl.dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDescSecondary),
					                                       SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName);
					
					dsViewDict.SysTablesViewsRow[] rowsPrimary = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(filterPrimary);
					dsViewDict.SysTablesViewsRow[] rowsSecondary = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(filterSecondary);
					
					// Matching is on description and checked state only, not schema, and the first
					// matching row wins when several match.
					if (rowsPrimary.Length > 0 && rowsSecondary.Length > 0)
					{
						// The getter returns the list held in session, so this Add is stored
						// without calling the setter.
						dictRelationsTemp.Add(new CRelation(relationType,
						                                    tableSchemaPrimary, rowsPrimary[0].name, tableDescPrimary,
						                                    tableSchemaSecondary, rowsSecondary[0].name, tableDescSecondary,
						                                    Current.anyDB.supportsDictSchema));
						
						HistoryManager.Redirect(DictTableRelationDetails.GetRedirectAddressForAdd(Parameters));
					}
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonAddRelation);
			}
		}
		
		/// <summary>
		/// The index refers to the session list. An index outside it throws
		/// ArgumentOutOfRangeException, which the calling handlers show as an alert.
		/// </summary>
		void RemoveRelation(int relationIdx)
		{
			List<CRelation> list = dictRelationsTemp;
			
			CRelation relation = list[relationIdx];
			
			#region Clear [RelationDetails]
			
			// [RelationDetails] should be cleared first because we need it for the [TableSchema(Old)]
			
			relation.RelationDetails.Clear();
			
			#endregion
			
			list.Remove(relation);
			
			// list should have the same order as the GridViewRelations.
		}
		
		/// <summary>
		/// Count is read once and index 0 is removed that many times, because each removal shifts
		/// the rest down; for example, three relations mean three removals of the current first
		/// item.
		/// </summary>
		protected void ButtonRemoveAll_Click(object sender, EventArgs e)
		{
			try
			{
				int count = dictRelationsTemp.Count;
				for (int idx = 0; idx < count; idx++)
				{
					RemoveRelation(0);
				}
				
				MyDataBind();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonRemoveAll);
			}
		}
		
		protected void ButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				int index;
				// The selected grid row id is used as the list index; a missing or non-numeric
				// value does nothing.
				if (int.TryParse(GridViewRelations.GetSelectedRowIDValue, out index))
				{
					RemoveRelation(index);
					
					MyDataBind();
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonRemove);
			}
		}
		
		protected void ButtonFetchRelations_Click(object sender, EventArgs e)
		{
			try
			{
				// Propose relations loads the existing relations.
				
				HistoryManager.Redirect(DictProposeRelations.GetRedirectAddress(Parameters));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonFetchRelations);
			}
		}
		
		/// <summary>
		/// Passes the selected index to the details page; nothing happens without parameters or a
		/// numeric selection.
		/// </summary>
		protected void ButtonEdit_Click(object sender, EventArgs e)
		{
			try
			{
				int index;
				if (Parameters != null && int.TryParse(GridViewRelations.GetSelectedRowIDValue, out index))
				{
					HistoryManager.Redirect(DictTableRelationDetails.GetRedirectAddressForEdit(Parameters, index));
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ButtonEdit);
			}
		}
		
		#endregion
		
		#region CleanUp
		
		/// <summary>
		/// Afterwards the original key holds the very list that was the working copy, and the next
		/// read of dictRelationsTemp deep-copies it again.
		/// </summary>
		void Save()
		{
			// Save the temp [DictRelations] in the original [DictRelations]
			
			SetDictRelationsOrg(dictRelationsTemp);
			
			dictRelationsTemp = null;
		}
		
		void CleanUpLocal()
		{
			dictRelationsTemp = null;
		}
		
		/// <summary>
		/// Clears both keys, so the next GetRelations call loads or creates the original list
		/// afresh.
		/// </summary>
		public static void CleanUp()
		{
			HttpSessionState session = HttpContext.Current.Session;
			session[oldWSKeys.DictRel_Org] = null;
			session[oldWSKeys.DictRel] = null;
		}
		
		#endregion
		
		/// <summary>
		/// Registers the element ids the script needs and wires the schema combos and the add
		/// button to it. This runs on every request at PreRender, when ClientID values are final.
		/// Because the add button's client handler returns the result of CheckBeforeAdding, a false
		/// result stops the postback.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Format("exp_dictTableRelation.ddlPrimarySchema_Id = '{0}';\r\n", ddlPrimarySchema.ClientID));
			sb.AppendLine(string.Format("exp_dictTableRelation.ddlPrimaryTable_Id = '{0}';\r\n", ddlPrimaryTable_Id));
			sb.AppendLine(string.Format("exp_dictTableRelation.ddlSecondarySchema_Id = '{0}';\r\n", ddlSecondarySchema.ClientID));
			sb.AppendLine(string.Format("exp_dictTableRelation.ddlSecondaryTable_Id = '{0}';\r\n", ddlSecondaryTable_Id));
			
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_clientIDs", sb.ToString(), true);
			
			ddlPrimarySchema.Attributes["onchange"] = "exp_dictTableRelation.ComboOnChange(this)";
			ddlSecondarySchema.Attributes["onchange"] = "exp_dictTableRelation.ComboOnChange(this)";
			ButtonAddRelation.OnClientClick = "return exp_dictTableRelation.CheckBeforeAdding();";
			
			base.OnPreRender(e);
		}
		
		#region Undo Changes
		
		/// <summary>
		/// Sets the new description on every relation in the original list whose primary or
		/// secondary table matches both schema and name. The working copy is cleared first, so its
		/// next read copies the updated original. If the original is not cached yet, it is loaded
		/// through savedDictName, or started empty when that is null.
		/// </summary>
		public static void OnRenameTableDescription(string tableSchema, string tableName, string tableDescription, string savedDictName)
		{
			HttpSessionState session = HttpContext.Current.Session;
			session[oldWSKeys.DictRel] = null;
			
			List<CRelation> relations = GetRelations(savedDictName);
			if (relations != null)
			{
				foreach (CRelation rel in relations)
				{
					if (rel.PrimaryTableSchema == tableSchema && rel.PrimaryTableName == tableName)
					{
						rel.PrimaryTableDesc = tableDescription;
					}
					
					if (rel.SecondaryTableSchema == tableSchema && rel.SecondaryTableName == tableName)
					{
						rel.SecondaryTableDesc = tableDescription;
					}
				}
			}
		}
		
		/// <summary>
		/// Works like the table rename but walks the details of each matching relation, updating
		/// the primary or secondary column description whose column name matches. A relation
		/// joining a table to itself passes both checks and can have both sides updated.
		/// </summary>
		public static void OnRenameColumnDescription(string tableSchema, string tableName, string columnName, string columnDescription, string savedDictName)
		{
			HttpSessionState session = HttpContext.Current.Session;
			session[oldWSKeys.DictRel] = null;
			
			List<CRelation> relations = GetRelations(savedDictName);
			if (relations != null)
			{
				foreach (CRelation rel in relations)
				{
					if (rel.PrimaryTableSchema == tableSchema && rel.PrimaryTableName == tableName)
					{
						foreach (CRelationDetails relDetail in rel.RelationDetails)
						{
							if (relDetail.PrimaryColumnName == columnName)
							{
								relDetail.PrimaryColumnDesc = columnDescription;
							}
						}
					}
					
					if (rel.SecondaryTableSchema == tableSchema && rel.SecondaryTableName == tableName)
					{
						foreach (CRelationDetails relDetail in rel.RelationDetails)
						{
							if (relDetail.SecondaryColumnName == columnName)
							{
								relDetail.SecondaryColumnDesc = columnDescription;
							}
						}
					}
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns an empty string when the local resources have no MenuTitle entry.
		/// </summary>
		public string GetMenuTitle()
		{
			string menuTitle = string.Empty;
			
			object title = GetLocalResourceObject("MenuTitle");
			if (title != null)
			{
				menuTitle = title.ToString();
			}
			
			return menuTitle;
		}
		
		/// <summary>
		/// Returns the raw resource object, which is null when the entry is missing.
		/// </summary>
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
