/*
 * Edits a report's join relations in a working copy kept in session state; the stored set is
 * written back only from OK, through SetRelations. On first load the stored relations are copied
 * into the session table. Every later Add, Update, Edit, Remove and Remove All postback changes
 * that copy and rebinds the grid. The row being edited is kept in view state, while the four
 * descriptions to preselect live only in the current request's items, so OnPreRender emits the
 * edit script only on the request that starts editing. A join-type conflict is confirmed in the
 * browser, and a yes comes back as a hidden-field value change that reruns Add or Update with
 * confirmed set.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
	public partial class RelationsCtrl : eControl
	{
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(Page, "~/designer/Relations.js");

            // Without page parameters the editor cannot return to the right designer, so it leaves
            // at once for the designer address of the user's default dictionary.
            if (Parameters == null)
            {
                HistoryManager.Redirect(
                    EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary),
                    true);
            }

            // Later postbacks keep working on the session copy made here; rebuilding it on a
            // postback would discard every unsaved change.
            if (!IsPostBack)
            {
                Translate();

                // The copy from a previous visit is dropped first, then replaced with a fresh copy
                // of the stored relations, so edits from an abandoned visit never reappear.
                ClearTemp();

                RelationsTemp = (dsViewReport.ViewReportRelationDataTable)
                    RelationManager.GetRelations().Copy();

                MyDataBind();

                Page.SetFocus(ddlPrimaryTable);
            }
        }

        /// <summary>
        /// The hosting page must be of type Relations, otherwise the cast throws on first access.
        /// </summary>
        RelationsParams Parameters { get { return ((Relations)Page).Parameters; } }

        void Translate()
        {
            ddlPrimaryTable.EmptyItemText = GetLocalResourceObject("ddlPrimaryTableEmptyText") as string;
            ddlSecondaryTable.EmptyItemText = GetLocalResourceObject("ddlSecondaryTableEmptyText") as string;
        }

        void MyDataBind()
        {
            // The last join option is taken to be full outer join and is offered only when the
            // current database supports it.
            rblJoin.Items[rblJoin.Items.Count - 1].Enabled =
                Current.anyDB.supportsFullOuterJoin;

            dsViewReport.ViewReportItemDataTable TableReportItems = CReportItemManager.GetReportItems();
            
            // Text and value are both the table description, so the selected value that Add and
            // Update pass on is a description, not an id.
            ddlPrimaryTable.DataSource = TableReportItems;
            ddlPrimaryTable.DataTextField = TableReportItems.DescriptionColumn.ColumnName;
            ddlPrimaryTable.DataValueField = TableReportItems.DescriptionColumn.ColumnName;
            ddlPrimaryTable.DataBind();

            ddlSecondaryTable.DataSource = TableReportItems;
            ddlSecondaryTable.DataTextField = TableReportItems.DescriptionColumn.ColumnName;
            ddlSecondaryTable.DataValueField = TableReportItems.DescriptionColumn.ColumnName;
            ddlSecondaryTable.DataBind();

            BindGridView();
        }

        void BindGridView()
        {
            // The grid highlights the edited row by its position in the session table; null clears
            // the highlight.
            GridViewRelations.SelectedRowIDValue = (EditedRowid != null) ? EditedRowid.Value.ToString() : null;
            
            dsViewReport.ViewReportRelationDataTable TableReportRelations = RelationsTemp;            
            GridViewRelations.DataSource = TableReportRelations;
            GridViewRelations.DataBind();

            // While editing, OnEditStart has already set the button states; otherwise the row
            // buttons are enabled only when the copy has at least one relation, so a null or empty
            // table disables them.
            if (EditedRowid == null)
            {
                bool enabled = TableReportRelations != null && TableReportRelations.Count > 0;
                ButtonEdit.Enabled = enabled;
                ButtonRemove.Enabled = enabled;
                ButtonRemoveAll.Enabled = enabled;
            }
        }

        // edit values
        // primary/secondary tables and columns
        string primaryTableDescToSelect
        {
            // Context.Items lasts for one request only, so these four values set in OnEditStart
            // are seen by OnPreRender of that same request and are gone on the next postback.
            get { return Context.Items[oldWCKeys.PrimaryTableDescToSelect] as string; }
            set { Context.Items[oldWCKeys.PrimaryTableDescToSelect] = value; }
        }
        string secondaryTableDescToSelect
        {
            get { return Context.Items[oldWCKeys.SecondaryTableDescToSelect] as string; }
            set { Context.Items[oldWCKeys.SecondaryTableDescToSelect] = value; }
        }
        string primaryColumnDescToSelect
        {
            get { return Context.Items[oldWCKeys.PrimaryColumnDescToSelect] as string; }
            set { Context.Items[oldWCKeys.PrimaryColumnDescToSelect] = value; }
        }
        string secondaryColumnDescToSelect
        {
            get { return Context.Items[oldWCKeys.SecondaryColumnDescToSelect] as string; }
            set { Context.Items[oldWCKeys.SecondaryColumnDescToSelect] = value; }
        }


        protected override void OnPreRender(EventArgs e)
        {
            // Passes the generated client ids of the form controls to the client script, which
            // fills the column lists and type labels in the browser.
            string script1 =
@"exp_relations.ddlPrimaryTable_Id = '" + ddlPrimaryTable.ClientID + @"';
exp_relations.ddlPrimaryColumn_Id = '" + ddlPrimaryColumn.ClientID + @"';
exp_relations.ddlSecondaryTable_Id = '" + ddlSecondaryTable.ClientID + @"';
exp_relations.ddlSecondaryColumn_Id = '" + ddlSecondaryColumn.ClientID + @"';
exp_relations.CheckBoxSort_Id = '" + CheckBoxSort.ClientID + @"';
exp_relations.ddlOperator_Id = '" + ddlOperator.ClientID + @"';
exp_relations.SpanPrimaryType_Id = '" + SpanPrimaryType.ClientID + @"';
exp_relations.SpanSecondaryType_Id = '" + SpanSecondaryType.ClientID + @"';
";

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_script_ClientIDs", script1, true);

            ddlPrimaryTable.Attributes["onchange"] = "exp_relations.ComboOnChange(this)";
            ddlSecondaryTable.Attributes["onchange"] = "exp_relations.ComboOnChange(this)";

            // The client check returns false to cancel the postback when the selection is
            // incomplete.
            ButtonAdd.Attributes["onclick"] = "return exp_relations.CheckBeforeAdding();";
            ButtonUpdate.Attributes["onclick"] = "return exp_relations.CheckBeforeAdding();";

            // All four descriptions are set together only by OnEditStart, so this block runs once
            // per edit start and hands the row's values to the client so it can refill the column
            // lists and select them.
            if (primaryTableDescToSelect != null &&
                primaryColumnDescToSelect != null &&
                secondaryTableDescToSelect != null &&
                secondaryColumnDescToSelect != null)
            {
                StringBuilder script = new StringBuilder();
                script.AppendLine("exp_relations.startValues = new EXP_RelationsStartValues({");
                script.AppendLine(string.Format("startPrimaryTableDesc: '{0}',",
                    Common.EscapeValueForJavascript(primaryTableDescToSelect)));
                script.AppendLine(string.Format("startPrimaryColumnDesc: '{0}',",
                    Common.EscapeValueForJavascript(primaryColumnDescToSelect)));
                script.AppendLine(string.Format("startSecondaryTableDesc: '{0}',",
                    Common.EscapeValueForJavascript(secondaryTableDescToSelect)));
                script.AppendLine(string.Format("startSecondaryColumnDesc: '{0}',",
                    Common.EscapeValueForJavascript(secondaryColumnDescToSelect)));
                // The operator is passed as its list index, already set from the row in
                // OnEditStart.
                script.AppendLine(string.Format("startOperatorIdx: {0}", ddlOperator.SelectedIndex));
                script.AppendLine("});");

                script.Append(
@"exp_relations.OnEdit();
");

                ScriptManager.RegisterStartupScript(ButtonEdit, typeof(string), "EXP_Edit", script.ToString(), true);
            }
            
            base.OnPreRender(e);
        }

        // Add
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Add(false, (Control)sender);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// Reached only after the user accepted the join-type warning from DisplayTypeConflict, so
        /// the add is retried with confirmed set to true.
        /// </summary>
        protected void HiddenFieldAdd_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Add(true, (Control)sender);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// The working copy of the relations; it is null once ClearTemp has run, and every button
        /// handler reads it from here.
        /// </summary>
        dsViewReport.ViewReportRelationDataTable RelationsTemp
        {
            get { return Session[oldWSKeys.EP_RelationsTemp] as dsViewReport.ViewReportRelationDataTable; }
            set { Session[oldWSKeys.EP_RelationsTemp] = value; }
        }

        void ClearTemp()
        {
            Session[oldWSKeys.EP_RelationsTemp] = null;
        }

        /// <summary>
        /// Shared by the Add button and the confirmed retry; confirmed tells RelationManager
        /// whether a join-type conflict has already been accepted.
        /// </summary>
        void Add(bool confirmed, Control sender)
        {
            string primaryTableDesc = ddlPrimaryTable.SelectedValue;
            string secondaryTableDesc = ddlSecondaryTable.SelectedValue;
            // The column lists are filled in the browser, so the value is read straight from the
            // posted form; the form field name is the client id with underscores turned into
            // dollar signs, for example ctl00_Main_ddlPrimaryColumn becomes
            // ctl00$Main$ddlPrimaryColumn.
            string primaryColumnDesc = Request[ddlPrimaryColumn.ClientID.Replace('_', '$')];
            string secondaryColumnDesc = Request[ddlSecondaryColumn.ClientID.Replace('_', '$')];
            // List values are numeric enum codes; a non-numeric value throws here and is shown by
            // the caller's error alert.
            EOperator xoperator = (EOperator)(int.Parse(ddlOperator.SelectedValue));
            ERelationType relatype = (ERelationType)(int.Parse(rblJoin.SelectedValue));

            dsViewReport.ViewReportRelationDataTable TableReportRelations = RelationsTemp;

            // The relation is checked and added against the session copy passed in, not against
            // the stored relations.
            EAddRelationResult tmp = RelationManager.AddRelation(
                primaryTableDesc,
                secondaryTableDesc,
                primaryColumnDesc,
                secondaryColumnDesc,
                xoperator,
                relatype,
                confirmed,
                TableReportRelations);

            if (tmp == EAddRelationResult.ColumnCombinationDuplicated)
            {
                string message = string.Empty;
                object o = GetLocalResourceObject("ColumnCombinationDuplicated");
                if (o != null)
                {
                    message = o.ToString();
                }

                WebUtils.Alert(message, "taken", sender);
            }
            else if (tmp == EAddRelationResult.JoinTypeConflict)
            {
                // Asks in the browser; a yes posts HiddenFieldAdd back, which reruns this method
                // with confirmed set to true.
                DisplayTypeConflict(HiddenFieldAdd);
            }
            else
            {
                // Any other result, success included, just refreshes the grid.
                BindGridView();
            }
        }

        /// <summary>
        /// The hidden field chosen here decides which handler, Add or Update, receives the
        /// confirmed retry.
        /// </summary>
        void DisplayTypeConflict(HiddenField hiddenField)
        {
            string message = string.Empty;
            object o = GetLocalResourceObject("JoinTableMessage");
            if (o != null)
            {
                message = o.ToString();
            }

            // Doubled braces are literal braces for string.Format; the short timeout starts the
            // postback after the confirm dialog has closed, and a no does nothing.
            string data = string.Format(
@"if(confirm('{0}')) {{ setTimeout(""EXP_PostBackHiddenField('{1}');"", 50); }}
",
                Common.EscapeValueForJavascript(message),
                hiddenField.ClientID);

            ScriptManager.RegisterStartupScript(hiddenField, typeof(string), "EXP_question", data, true);
        }

        // Edit
        int? EditedRowid
        {
            // Null when no row is being edited; otherwise the row's position in the session table,
            // kept across postbacks in view state.
            get { return ViewState["EditedRowid"] as int?; }
            set { ViewState["EditedRowid"] = value; }
        }

        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Update(false, (Control)sender);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// Reached only after the user accepted the join-type warning, so the update is retried
        /// with confirmed set to true.
        /// </summary>
        protected void HiddenFieldUpdate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Update(true, (Control)sender);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }
        
        /// <summary>
        /// Writes the form values into the edited row; every path that does not return early ends
        /// the edit and rebinds the grid.
        /// </summary>
        void Update(bool confirmed, Control sender)
        {
            string primaryTableDesc = ddlPrimaryTable.SelectedValue;
            string secondaryTableDesc = ddlSecondaryTable.SelectedValue;
            string primaryColumnDesc = Request[ddlPrimaryColumn.ClientID.Replace('_', '$')];
            string secondaryColumnDesc = Request[ddlSecondaryColumn.ClientID.Replace('_', '$')];
            EOperator xoperator = (EOperator)(int.Parse(ddlOperator.SelectedValue));
            ERelationType relatype = (ERelationType)(int.Parse(rblJoin.SelectedValue));

            dsViewReport.ViewReportRelationDataTable TableReportRelations = RelationsTemp;

            // Looked up by position; if no edit is active, EditedRowid.Value throws and the caller
            // shows an error.
            dsViewReport.ViewReportRelationRow reportRelation = TableReportRelations[EditedRowid.Value];

            // Same tables and columns as the stored row: only the operator or the join type can
            // have changed. If both changed in one submit, both are written; the operator only
            // once the join type has passed its conflict check, so a declined confirm writes
            // neither.
            if (reportRelation.ARTtablePrimaryDesc == primaryTableDesc &&
                reportRelation.ARTtableSecondaryDesc == secondaryTableDesc &&
                reportRelation.ARTcolumnPrimaryDesc == primaryColumnDesc &&
                reportRelation.ARTcolumnSecondaryDesc == secondaryColumnDesc)
            {
                if (reportRelation.RelationType != (short)relatype)
                {
                    if (!RelationManager.CheckFamilyRelationTypes(confirmed, TableReportRelations, reportRelation, 
                        primaryTableDesc, secondaryTableDesc, relatype))
                    {
                        DisplayTypeConflict(HiddenFieldUpdate);
                        return;
                    }

                    reportRelation.RelationType = (short)relatype;
                }
                if (reportRelation.Operator != (short)xoperator)
                {
                    reportRelation.Operator = (short)xoperator;
                }
            }
            else
            {
                // Finds any relation that joins the same two columns in either direction; for
                // example T1.A to T2.B also matches a stored row T2.B to T1.A, and an edit that
                // only swaps the sides of the edited row matches that row itself.
                DataRow[] atro = TableReportRelations.Select(
                    string.Format(
                        "({0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}') OR ({0}='{3}' AND {2}='{1}' AND {4}='{7}' AND {6}='{5}')",
                        TableReportRelations.ARTtablePrimaryDescColumn,
                        Common.EscapeValueForSqlQuotes(primaryTableDesc),
                        TableReportRelations.ARTtableSecondaryDescColumn,
                        Common.EscapeValueForSqlQuotes(secondaryTableDesc),
                        TableReportRelations.ARTcolumnPrimaryDescColumn,
                        Common.EscapeValueForSqlQuotes(primaryColumnDesc),
                        TableReportRelations.ARTcolumnSecondaryDescColumn,
                        Common.EscapeValueForSqlQuotes(secondaryColumnDesc)
                    ));

                if (atro.Length > 0)
                {
                    string message = string.Empty;
                    object o = GetLocalResourceObject("SameColumnsMessage");
                    if (o != null)
                    {
                        message = o.ToString();
                    }

                    WebUtils.Alert(message, "taken", sender);
                    return;
                }

                // Checked only after the duplicate test, so a refused duplicate never asks the
                // join-type question.
                if (!RelationManager.CheckFamilyRelationTypes(confirmed, TableReportRelations, reportRelation, 
                        primaryTableDesc, secondaryTableDesc, relatype))
                {
                    DisplayTypeConflict(HiddenFieldUpdate);
                    return;
                }


                // Resolves each chosen column description to its column row in its table; exactly
                // one match is needed to take the column name and table description from it.
                dsViewReport.ViewReportItemColumnRow[] acPrimary = CReportColumnsManager.reportColumns.GetColumns(
                    primaryTableDesc,
                    string.Format(
                        "{0}='{1}'",
                        CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(primaryColumnDesc)
                    ));

                dsViewReport.ViewReportItemColumnRow[] acSecondary = CReportColumnsManager.reportColumns.GetColumns(
                    secondaryTableDesc,
                    string.Format(
                        "{0}='{1}'",
                        CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(secondaryColumnDesc)
                    ));

                // With no match on either side, no branch runs and the row keeps its old values,
                // though the edit still ends below.
                if (acPrimary.Length == 1 && acSecondary.Length == 1)
                {
                    dsViewReport.ViewReportItemDataTable TableReportItems = CReportItemManager.GetReportItems();
                    // Maps each column's table description back to its report item to get the item
                    // id and the view flag.
                    dsViewReport.ViewReportItemRow[] aoriPrimary = (dsViewReport.ViewReportItemRow[])
                        TableReportItems.Select(
                             string.Format(
                                "{0}='{1}'",
                                TableReportItems.DescriptionColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(acPrimary[0].TableDescription)
                             ));
                    dsViewReport.ViewReportItemRow[] aoriSecondary = (dsViewReport.ViewReportItemRow[])
                        TableReportItems.Select(
                             string.Format(
                                "{0}='{1}'",
                                TableReportItems.DescriptionColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(acSecondary[0].TableDescription)
                             ));

                    if (aoriPrimary.Length == 1 && aoriSecondary.Length == 1)
                    {
                        reportRelation.ARTcolumnPrimaryDesc = primaryColumnDesc;
                        reportRelation.ARTcolumnSecondaryDesc = secondaryColumnDesc;
                        reportRelation.ARTtablePrimaryDesc = primaryTableDesc;
                        reportRelation.ARTtableSecondaryDesc = secondaryTableDesc;
                        reportRelation.IDItemPrimary = aoriPrimary[0].IDItem;
                        reportRelation.IDItemSecondary = aoriSecondary[0].IDItem;
                        reportRelation.IsViewPrimary = aoriPrimary[0].IsView;
                        reportRelation.IsViewSecondary = aoriSecondary[0].IsView;
                        reportRelation.Operator = (short)xoperator;
                        reportRelation.RelationType = (short)relatype;

                        reportRelation.PrimaryColumnName = acPrimary[0].Name;
                        reportRelation.SecondaryColumnName = acSecondary[0].Name;

                        // The dictionary flag is recomputed for the new pair; ButtonOk later uses
                        // it to decide whether to offer adding relations to the dictionary.
                        reportRelation.CanAddToDictionary = RelationManager.CanAddToDictionary(
                                aoriPrimary[0],
                                aoriSecondary[0],
                                acPrimary[0],
                                acSecondary[0]);

                        // The row now points at items and columns that may differ from before, so
                        // its report table ids are cleared.
                        reportRelation.SetIDReportTablePrimaryNull();
                        reportRelation.SetIDReportTableSecondaryNull();

                    }
                    else if (aoriPrimary.Length > 1 || aoriSecondary.Length > 1)
                    {
                        string message = string.Empty;
                        object o = GetLocalResourceObject("TablesQueryException");
                        if (o != null)
                        {
                            message = o.ToString();
                        }
                        // The thrown message reaches the user through the error alert in the
                        // button handler, and the row is left unchanged.
                        throw new Exception(message);
                    }
                }
                else if (acPrimary.Length > 1 || acSecondary.Length > 1)
                {
                    string message = string.Empty;
                    object o = GetLocalResourceObject("ColumnsQueryException");
                    if (o != null)
                    {
                        message = o.ToString();
                    }
                    throw new Exception(message);
                }
            }

            // OnEditStop must run before BindGridView so that, with EditedRowid null again, the
            // rebind recomputes the row button states.
            OnEditStop();
            BindGridView();
        }

        /// <summary>
        /// The same button starts and cancels an edit; a selected id that does not parse, such as
        /// none, leaves the page as it is.
        /// </summary>
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (EditedRowid != null)
                {
                    OnEditStop();
                }
                else
                {
                    string id = GridViewRelations.GetSelectedRowIDValue;
                    int rowidToEdit;

                    if (int.TryParse(id, out rowidToEdit))
                    {
                        OnEditStart(rowidToEdit);
                    }
                }
                BindGridView();
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        protected void ButtonRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The count is taken once; each RemoveAt(0) shifts the rest down, so removing at
                // zero count times empties the table, for example three rows take three removals.
                int count = RelationsTemp.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    RelationsTemp.Rows.RemoveAt(0);
                }
                BindGridView();
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected id is the row's position in the session table, the same index used
                // for editing.
                string id = GridViewRelations.GetSelectedRowIDValue;
                int rowidToEdit;

                if (int.TryParse(id, out rowidToEdit))
                {
                    // An index outside the table throws and is shown by the error alert.
                    RelationsTemp.Rows.RemoveAt(rowidToEdit);
                    BindGridView();
                }
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// Locks Add, OK and the remove buttons so only Update or Cancel Edit can follow, and
        /// stores the position the Update handler later reads.
        /// </summary>
        void OnEditStart(int rowid)
        {
            ButtonEdit.Text = "Cancel Edit";
            ButtonAdd.Enabled = false;
            ButtonUpdate.Enabled = true;
            ButtonOk.Enabled = false;

            ButtonRemove.Enabled = false;
            ButtonRemoveAll.Enabled = false;

            EditedRowid = rowid;

            dsViewReport.ViewReportRelationDataTable TableReportRelations = RelationsTemp;
            dsViewReport.ViewReportRelationRow reportRelation = TableReportRelations[rowid];


            // These are read in OnPreRender of this request to build the client script that
            // restores the column lists.
            primaryTableDescToSelect = reportRelation.ARTtablePrimaryDesc;
            primaryColumnDescToSelect = reportRelation.ARTcolumnPrimaryDesc;
            secondaryTableDescToSelect = reportRelation.ARTtableSecondaryDesc;
            secondaryColumnDescToSelect = reportRelation.ARTcolumnSecondaryDesc;

            // Tables and operator can be set on the server; the column lists are filled in the
            // browser from the start values.
            ddlPrimaryTable.SelectedValue = reportRelation.ARTtablePrimaryDesc;

            ddlSecondaryTable.SelectedValue = reportRelation.ARTtableSecondaryDesc;

            ddlOperator.SelectedValue = reportRelation.Operator.ToString();

            rblJoin.SelectedValue = reportRelation.RelationType.ToString();

            // Paging is disabled while editing, and PageIndexChanging ignores page changes, so the
            // edited row stays on the shown page.
            GridViewRelations.DisablePager = true;
        }

        /// <summary>
        /// Enables Remove and Remove All without checking; the following BindGridView disables them
        /// again when the copy is empty.
        /// </summary>
        void OnEditStop()
        {
            ButtonEdit.Text = "Edit";
            ButtonAdd.Enabled = true;
            ButtonUpdate.Enabled = false;
            ButtonOk.Enabled = true;

            ButtonRemove.Enabled = true;
            ButtonRemoveAll.Enabled = true;

            EditedRowid = null;

            primaryTableDescToSelect = null;
            primaryColumnDescToSelect = null;
            secondaryTableDescToSelect = null;
            secondaryColumnDescToSelect = null;

            // The join choice goes back to the first option for the next add.
            rblJoin.SelectedIndex = 0;

            GridViewRelations.DisablePager = false;
        }



        // Ok - Cancel


        protected void ButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored relations are used when the session copy is gone, so OK then keeps
                // them as they are.
                dsViewReport.ViewReportRelationDataTable TableReportRelations = RelationsTemp ?? RelationManager.GetRelations();
                RelationManager.SetRelations(TableReportRelations);
                DesignerManager.SelectColumnsUsedInRelations(TableReportRelations);

                // Picks rows flagged as addable to the dictionary whose two sides are different
                // items; a relation within one item never triggers the question.
                string filter = string.Format("{0}=1 AND {1}<>{2}",
                    TableReportRelations.CanAddToDictionaryColumn.ColumnName,
                    TableReportRelations.IDItemPrimaryColumn.ColumnName,
                    TableReportRelations.IDItemSecondaryColumn.ColumnName);

                // Basic users never get the dictionary question and leave straight away.
                if (!Current.user.IsBasic && TableReportRelations.Select(filter).Length > 0)
                {

                    string message = string.Empty;
                    object o = GetLocalResourceObject("MissingRelationsMessage");
                    if (o != null)
                    {
                        message = o.ToString();
                    }

                    // A yes posts back HiddenFieldOK_Yes and a no posts back HiddenFieldOK_No; the
                    // session copy stays until one of them is handled.
                    string script =
@"if(confirm('" + message + @"')){ setTimeout(""EXP_PostBackHiddenField('" + HiddenFieldOK_Yes.ClientID + @"');"", 50); } else { setTimeout(""EXP_PostBackHiddenField('" + HiddenFieldOK_No.ClientID + @"');"", 50); }
";
                    ScriptManager.RegisterStartupScript((Control)sender, typeof(string), "EXP_dictionary", script, true);
                }
                else
                {
                    // The relations were saved above, so the working copy is dropped before
                    // leaving.
                    ClearTemp();

                    GoBack();
                }
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// Goes to the page for adding the flagged relations to the dictionary, passing on the same
        /// parameters; the session copy is not cleared on this path.
        /// </summary>
        protected void HiddenFieldOK_Yes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(AddRelationsToDict.GetRedirectAddress(Parameters), true);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        protected void HiddenFieldOK_No_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Declining the dictionary step discards the copy and goes to the designer, with
                // the relations already saved by OK.
                ClearTemp();
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)Parameters), true);
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ClearTemp();

                GoBack();
            }
            catch (Exception ex) { WebUtils.Alert(MyError.Print(ex), "error", (Control)sender); }
        }

        /// <summary>
        /// Shared by OK and Cancel; the history manager is told about the leave before the browser
        /// is redirected to the designer.
        /// </summary>
        void GoBack()
        {
            HistoryManager.OnCancelButtonClick();

            Response.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)Parameters));
        }

        // Other events

        protected void GridViewRelations_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Page changes are ignored during an edit so the grid's row positions stay as they
            // were when editing started.
            if (EditedRowid == null)
            {
                GridViewRelations.PageIndex = e.NewPageIndex;
                BindGridView();
            }
        }

        /// <summary>
        /// Turns a stored join code into its localized label for display; a missing resource gives
        /// null.
        /// </summary>
        protected string GetJoinTypeText(short joinType)
        {
            string returnValue = string.Empty;

            switch (joinType)
            {
                case (short)ERelationType.InnerJoin:
                    returnValue = GetLocalResourceObject("InnerJoin") as string;
                    break;
                case (short)ERelationType.LeftOutterJoin:
                    returnValue = GetLocalResourceObject("LeftOuterJoin") as string;
                    break;
                case (short)ERelationType.RightOuterJoin:
                    returnValue = GetLocalResourceObject("RightOuterJoin") as string;
                    break;
                case (short)ERelationType.FullOuterJoin:
                // Any code that is not one of the first three, full outer join included, is shown
                // as full outer join.
                default:
                    returnValue = GetLocalResourceObject("FullOuterJoin") as string;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// An empty string stands in for a missing menu title resource.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object temp = GetLocalResourceObject("MenuTitle");
            if (temp != null)
            {
                title = temp.ToString();
            }
            return title;
        }
        public object GetPageTitle()
        {
            // Returns the raw resource object, which is null when the resource is missing.
            return GetLocalResourceObject("PageTitle");
        }
	}
}
