/*
 * Runs the form that creates or edits one filter criterion in the shared criteria list, and the
 * columns it uses. On first load, MyDataBind fills the table and EP drop-downs, and in edit mode
 * it remembers the criterion being edited in startupCriteria. OnPreRender hands
 * exp_cc_CriteriaManager the client ids, the allowed operation ids, the computed fields and the
 * variables. When startupCriteria is set, SetStartParams also sends the start values. The client
 * script writes the user's choices into the hidden fields. When OK or Save-and-next is clicked,
 * Save reads those fields, FetchCriteria builds the matching ReportCriteria subclass, and Save
 * stores it in Criterias. Save also adds any column the criterion uses to
 * CReportColumnsManager.Columns, marked excluded.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;

namespace eXPorter2WebApplication
{
    public partial class ColumnCriteriaCtrl : eControl
    {
        /// <summary>
        /// Set only by MyDataBind in edit mode, and MyDataBind runs only on a first (non-postback)
        /// load. OnPreRender reads it, so the start values are sent to the client only on that
        /// first render.
        /// </summary>
        ReportCriteria<IField> startupCriteria = null;

        /// <summary>
        /// Both script files are registered on every request, postbacks included. The lists are
        /// bound only on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page,
                "~/SimpleCalendarWidget.js");
            ResourceHelper.AddLocalizedJavascript(this.Page,
                "~/designer/ColumnCriteria.js");
                
            // A missing ColumnCriteriaParams leaves nothing to edit or add, so the request is
            // redirected before any binding happens.
            if (this.Parameters == null)
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress( Current.user.DefaultDictionary ), true);
                                                                           /* If the history doesn't have the previous url then we redirect to the EP list */
            if (!Page.IsPostBack)
            {
                ((eDropDownList)ddlTable).EmptyItemText = base.GetLocalResourceObject("SelectTable") as string;

                // Must run before OnPreRender, because it sets startupCriteria, which OnPreRender
                // checks.
                MyDataBind();

                // The focus target is the client id of the OK button.
                Page.SetFocus(ButtonOK.ClientID);
            }            
        }

        /// <summary>
        /// Casts the hosting page to ColumnCriteria. The control therefore works only on that page;
        /// any other page type throws an InvalidCastException here.
        /// </summary>
        private ColumnCriteriaParams Parameters
        {
            get { return (((ColumnCriteria)this.Page).Parameters); }
        }

        /// <summary>
        /// Sets up the continuation drop-down for the current command, then binds ddlTable to the
        /// report items and ddlEPName to the EP lists.
        /// </summary>
        private void MyDataBind()
        {
            if (Parameters.cmd == ColumnCriteriaParams.ECmd.edit)
            {
                // In edit mode criteriaIndex must have a value, or Nullable.Value throws. It must
                // also be inside Criterias, or the indexer throws.
                ReportCriteria<IField> criteria = this.Criterias[Parameters.criteriaIndex.Value];
                startupCriteria = criteria;
                
                if ( Parameters.criteriaIndex > 0 && Parameters.criteriaIndex != null ) //Only when editing the criteria at indx = 0, there is no available 'continuation'
                {  ddlContinuation.Enabled = true;
                   // The index mapping mirrors Save. Index 0 is AND and index 1 is OR. Any
                   // continuation other than AND shows as index 1.
                   ddlContinuation.SelectedIndex = ((criteria as SqlCriteria).continuation == EContinuation.AND) ? 0 : 1;
                }
                else ddlContinuation.Enabled = false;
            }
            else
                ddlContinuation.Enabled = ( Criterias.Count > 0);

            #region Datasource for ReportItems

            // ddlTable gets one item per report item.
            dsViewReport.ViewReportItemDataTable tables = CReportItemManager.GetReportItems();

            ddlTable.DataSource = tables;
            ddlTable.DataTextField = tables.DescriptionColumn.ColumnName;
            // Text and value are both the description. So ddlTable.Text, which returns the
            // selected value, gives Save a report item description rather than an id.
            ddlTable.DataValueField = tables.DescriptionColumn.ColumnName;
            ddlTable.DataBind();

            // Adds a pseudo table named computedFieldReportItemName. Save recognises it by that
            // exact name and builds a FieldBeingComputedField instead of a column.
            if ( CReportColumnsManager.reportColumns.AreThereAnyComputedFields() ) 
                ddlTable.Items.Add( 
                    new System.Web.UI.WebControls.ListItem( SqlComputedField.computedFieldReportItemName,
                                                            SqlComputedField.computedFieldReportItemName ) );
            #endregion

            #region Datasource for EP lists

            // The EP lists are fetched for the dictionary and owner held in DesignerParamsManager.
            dsViewReport.ViewEPListDataTable listEPs = CManagerReport.GetEPList(DesignerParamsManager.dictName,
                                                                   DesignerParamsManager.reportOwner);

            // A separate table keeps the plain EP name as the value, so the decorated display text
            // never reaches the posted value.
            DataTable epsWithDisplayName = new DataTable();
            epsWithDisplayName.Columns.Add("EPDisplayName");
            epsWithDisplayName.Columns.Add("EPName");

            foreach (dsViewReport.ViewEPListRow row in listEPs)
            {
                // Skips any EP whose IDReport appears in CReportItemManager.ParentReports.
                if (CReportItemManager.ParentReports.IndexOf(row.IDReport) >= 0) continue; // If it's a master no need to show it

                string epName = row.EPName;
                // A null SqlModified counts as false. For example, "Sales" with SqlModified true
                // shows as "Sales (SQL Modified)" but keeps the value "Sales".
                string epDisplayName = ( row.IsSqlModifiedNull() || !row.SqlModified )? epName :
                    string.Format("{0} (SQL Modified)", epName);
                DataRow newRow = epsWithDisplayName.NewRow();
                    newRow["EPDisplayName"] = epDisplayName;
                    newRow["EPName"] = epName;
                epsWithDisplayName.Rows.Add(newRow);
            }

            ddlEPName.DataSource = epsWithDisplayName;
            ddlEPName.DataTextField = "EPDisplayName";
            ddlEPName.DataValueField = "EPName";
            ddlEPName.DataBind();

            #endregion
        }

        /// <summary>
        /// Save appends to this list and replaces entries in it by index. MyDataBind reads its
        /// Count and the entry being edited.
        /// </summary>
        private List<ReportCriteria<IField>> Criterias
        {
            get { return ReportCriteria_AdvManager.Criterias; }
        }

        /// <summary>
        /// Only the exact string "0" gives COLUMN. Any other value, the empty string included,
        /// gives PREDEFINED. OnPreRender gives the client 0 for user variables that are not
        /// CVariablePredefined, 1 for predefined ones and 2 for system variables. If those kinds
        /// come back unchanged, 1 and 2 both map to PREDEFINED.
        /// </summary>
        private EVariableType StringToVarType(string value)
        {
            if (value == "0") return EVariableType.COLUMN;
            else return EVariableType.PREDEFINED;
        }

        /// <summary>
        /// Saves the criterion, then redirects to the address ColumnCriteria gives for adding a new
        /// one, so the user can enter another.
        /// </summary>
        protected void ButtonSaveAndNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    bool saved = false;

                    try
                    {
                        // Exceptions from Save are reported against the button with the
                        // "ErrorSaving" key. They leave saved false, so no redirect follows.
                        saved = this.Save();
                    }
                    catch (Exception ex)
                    {
                        WebUtils.Alert(MyError.Print(ex), "ErrorSaving", ButtonSaveAndNext);
                    }

                    // Save returns false without throwing when the criteria type field is not a
                    // non-negative integer. In that case the page simply re-renders.
                    if (saved)
                        Response.Redirect(ColumnCriteria.GetRedirectAddressForNew(Parameters));
                }
            }
            catch (Exception exc)
            {
                // The outer handler covers failures outside Save, such as in validation or in
                // building the redirect address.
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Same flow as ButtonSaveAndNext_Click, but a successful save returns to the criteria
        /// panel through GoBack.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    bool saved = false;

                    try
                    {
                        saved = this.Save();
                    }
                    catch (Exception ex)
                    {
                        WebUtils.Alert(MyError.Print(ex), "ErrorSaving", ButtonOK);
                    }

                    if (saved)
                        this.GoBack();
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        /// <summary>
        /// Builds the left-hand field and the criterion from the posted hidden fields, then stores
        /// the criterion according to Parameters.cmd. It also makes sure every column the criterion
        /// refers to is in the report's column list. It returns true after storing, returns false
        /// on a bad criteria type, and throws when FetchCriteria yields null.
        /// </summary>
        private bool Save()
        {
            // Uses the same index-to-continuation mapping that MyDataBind uses to preselect.
            EContinuation continuation = (ddlContinuation.SelectedIndex == 0) ? EContinuation.AND : EContinuation.OR;

            string report = ddlTable.Text;
            // The column name comes from a hidden field that the client script fills, not from
            // ddlColumn.
            string columnName = HiddenFieldColumn.Value;

            IField field;

            bool computedField = (report == SqlComputedField.computedFieldReportItemName);

            // A computed field needs only its name. A real column also gets ColumnName resolved
            // through GetColumnNameIfItsAViewColumn, for the case where the item is a view column.
            if (computedField)
                field = new FieldBeingComputedField(columnName);
            else
                field = new FieldBeingColumn(report, columnName)
                            {
                                ColumnName = ReportCriteriaManager.GetColumnNameIfItsAViewColumn(
                                                report, columnName)
                            };

            // Holds the ECriteriaType as a number written by the client script.
            string type = HiddenFieldCriteriaType.Value;

            bool comparingToComputedField = rbComputedField.Checked;
            bool comparingToVariable = rbVariable.Checked;
            bool comparingToField = rbField.Checked;
            bool comparingToEP = rbEP.Checked;

            // When the left side is a computed field, "compare to field" is turned into "compare
            // to computed field". The chosen name moves from HiddenFieldField to
            // HiddenFieldComputedField, which is the field FetchCriteria reads in that branch. For
            // example, left side "A" from the computed-field table and field "B" gives a
            // ReportCriteriaCF with cfDesc "B".
            if (comparingToField && computedField)
            {
                comparingToField = false;
                comparingToComputedField = true;
                HiddenFieldComputedField.Value = HiddenFieldField.Value;
                HiddenFieldField.Value = String.Empty;
            }

            int intType;
            // A non-numeric or negative type, for example "" or "-1", skips everything and reaches
            // the final return false.
            if ((Int32.TryParse(type, out intType)) && intType >= 0)
            {
                // The column row is looked up by report and column description. FetchCriteria uses
                // it for its ColumnType, and the column check below uses it for the descriptions.
                dsViewReport.ViewReportItemColumnRow dr = CReportColumnsManager.reportColumns.GetColumn(report, columnName);
                ECriteriaType criteriaType = (ECriteriaType)intType;
                ReportCriteria<IField> criteria = FetchCriteria(field, criteriaType, continuation, dr, 
                    comparingToVariable, comparingToComputedField, comparingToField, comparingToEP,
                    report);

                if (criteria != null)
                {
                    // Only addNew and edit store the criterion.
                    if (Parameters.cmd == ColumnCriteriaParams.ECmd.addNew)
                    {
                        // If it's the first criteria the continuation is reset to AND, as it's the first
                        if (Criterias.Count == 0) ((SqlCriteria)criteria).continuation = EContinuation.AND;

                        // Appended at the end, so a new criterion always comes after the existing
                        // ones.
                        Criterias.Add(criteria);
                    }

                    else if (Parameters.cmd == ColumnCriteriaParams.ECmd.edit)
                    {
                        // If it's the first criteria the continuation is reset to AND, as it's the first
                        if (Parameters.criteriaIndex.Value == 0) ((SqlCriteria)criteria).continuation = EContinuation.AND;

                        // When editing, copy brakcet level and or and level
                        ((SqlCriteria)criteria).bracketLevel =
                            ((SqlCriteria)Criterias[Parameters.criteriaIndex.Value]).bracketLevel;

                        ((SqlCriteria)criteria).andOrLevel =
                            ((SqlCriteria)Criterias[Parameters.criteriaIndex.Value]).andOrLevel;

                        // The bracket level and the and/or level are read from the old entry
                        // before this line overwrites it. Moving the copies below this line would
                        // copy the new criterion's own values instead.
                        Criterias[Parameters.criteriaIndex.Value] = criteria; // Assignation instead of Insert to set at the place where it was!
                    }


                    // Ensuring the columns used in the criteria are part of the report. THEY WILL BE EXCLUDED
                    List<SqlColumn> cols = CReportColumnsManager.Columns;

                    // Columns are matched by the pair of report item description and column
                    // description. The first match ends the search.
                    bool alreadyAdded = false;
                    foreach (SqlColumn col in cols)
                    {
                        if (col.reportItemDesc == dr.TableDescription &&
                            col.columnDesc == dr.Description)
                        {
                            alreadyAdded = true;
                            break;
                        }
                    }

                    if (!alreadyAdded)
                    {
                        // The new column is built from the row, and its name comes from dr.Name.
                        SqlColumn col = SqlColumn.Make(dr, dr.Name, null);
                        col.exclude = true;

                        cols.Add(col);
                        // Called after each addition so that display names stay unique across the
                        // whole list, including the new column.
                        CReportColumnsManager.MakeUniqueColumnDisplayNames(cols);
                    }

                    // Include the comparing column, if the criteria being compared to another column
                    // was a cf or a field. IT WILL BE EXCLUDED
                    string comparingReport = null;
                    // Only a computed-field or field comparison names a second column. For values,
                    // ranges, lists, variables and EP comparisons, both strings stay null and the
                    // second check is skipped.
                    string comparingDesc = null;

                    if (criteria is ReportCriteriaCF<IField>)
                    {
                        ReportCriteriaCF<IField> criteriaCF = criteria as ReportCriteriaCF<IField>;
                        // A computed-field comparison always refers to the computed-field pseudo
                        // table, with the computed field's description as the column.
                        comparingReport = SqlComputedField.computedFieldReportItemName;
                        comparingDesc = criteriaCF.cfDesc;
                    }
                    else if (criteria is ReportCriteriaField<IField>)
                    {
                        ReportCriteriaField<IField> criteriaField = criteria as ReportCriteriaField<IField>;
                        comparingReport = criteriaField.compareToField.reportItemDesc;
                        comparingDesc = criteriaField.compareToField.columnDesc;
                    }

                    // Same duplicate check as above, this time for the compared column.
                    if (comparingReport != null && comparingDesc != null)
                    {
                        alreadyAdded = false;
                        foreach (SqlColumn col in cols)
                        {
                            if (col.reportItemDesc == comparingReport &&
                                col.columnDesc == comparingDesc)
                            {
                                alreadyAdded = true;
                                break;
                            }
                        }

                        if (!alreadyAdded)
                        {
                            // dr is reused here; the left-hand column has already been handled, so
                            // its row is not needed anymore.
                            dr = CReportColumnsManager.reportColumns.GetColumn(comparingReport, comparingDesc);
                            SqlColumn col = SqlColumn.Make(dr, dr.Name, null);
                            col.exclude = true;

                            cols.Add(col);
                            CReportColumnsManager.MakeUniqueColumnDisplayNames(cols);
                        }
                    }

                    // Reached after storing and adding columns, whatever the command.
                    return true;
                }
                else
                {
                    // A null criterion means a value did not parse for the column type. The
                    // localized message is used, and it stays empty if the resource is missing.
                    string strException = string.Empty;
                    object objException = base.GetLocalResourceObject("ExceptionNotValidValues");
                    if (objException != null) strException = objException.ToString();
                    throw new Exception(strException);
                }
            }

            return false;
        }

        /// <summary>
        /// Chooses the criterion class in a fixed order. BETWEEN is handled first (a variable range
        /// or a literal range). IN and NOTIN come next (a variable, an EP column or a literal
        /// list). Every other operator is then handled as a computed field, a field, a variable or
        /// a literal value. So the computed-field and field flags are ignored for BETWEEN, IN and
        /// NOTIN, and the EP flag counts only for IN and NOTIN. It returns null when a literal
        /// fails to parse.
        /// </summary>
        private ReportCriteria<IField> FetchCriteria(
            IField field,
            ECriteriaType criteriaType,
            EContinuation continuation,
            dsViewReport.ViewReportItemColumnRow drColumn,
            bool comparingToVariable,
            bool comparingToCF,
            bool comparingToField,
            bool comparingToEP,
            string tableDesc)
        {
            ReportCriteria<IField> result = null;

            if (criteriaType == ECriteriaType.BETWEEN)
            {
                if (comparingToVariable)
                {
                    // The names and kinds of both ends come from separate hidden fields, and each
                    // end is resolved on its own.
                    string variableFrom = HiddenFieldVariableFrom_name.Value;
                    string variableTo = HiddenFieldVariableTo_name.Value;
                    EVariableType variableFromType = this.StringToVarType(HiddenFieldVariableFrom_kind.Value);
                    EVariableType variableToType = this.StringToVarType(HiddenFieldVariableTo_kind.Value);

                    int idVariableFrom;
                    // A predefined name is first looked up among the owner's predefined variables,
                    // then among the system variables. If neither has it, an exception names the
                    // variable.
                    if (variableFromType == EVariableType.PREDEFINED)
                    {
                        CVariablePredefined var = ManagerVariables.GetPredefinedVar(
                            variableFrom, DesignerParamsManager.reportOwner);
                        if (var == null)
                            var = ManagerVariables.GetSystemVariableByName(variableFrom);

                        if (var == null)
                            throw new Exception(
                                string.Format("No Predefined or System Variable named '{0}' found.", variableFrom));

                        idVariableFrom = var.IDVarPredefined;
                    }
                    else
                    {
                        // Any kind other than predefined is looked up as a runtime variable of the
                        // report owner.
                        idVariableFrom = ManagerVariables.GetRuntimeVar(variableFrom, DesignerParamsManager.reportOwner).IDVarRuntime;
                    }

                    int idVariableTo;
                    if (variableToType == EVariableType.PREDEFINED)
                    {
                        CVariablePredefined var = ManagerVariables.GetPredefinedVar(
                            variableTo, DesignerParamsManager.reportOwner);
                        if (var == null)
                            var = ManagerVariables.GetSystemVariableByName(variableTo);

                        if (var == null)
                            throw new Exception(
                                string.Format("No Predefined or System Variable named '{0}' found.", variableTo));

                        idVariableTo = var.IDVarPredefined;
                    }
                    else
                    {
                        idVariableTo = ManagerVariables.GetRuntimeVar(variableTo, DesignerParamsManager.reportOwner).IDVarRuntime;
                    }

                    // Keeps both the names and the resolved ids, together with each end's variable
                    // type.
                    result = new ReportCriteriaRangeVariable<IField>(field, continuation, (short)0, (short)0, criteriaType, variableFrom, variableTo, idVariableFrom, idVariableTo, variableFromType, variableToType);
                }
                else
                {
                    // The literal bounds are parsed against the left column's type.
                    string valueFrom = HiddenFieldRangeFrom.Value;
                    string valueTo = HiddenFieldRangeTo.Value;

                    SqlDataType sqlValueFrom = SqlDataType.CreateFromString(valueFrom, (EColumnType)(int)drColumn.ColumnType);
                    SqlDataType sqlValueTo = SqlDataType.CreateFromString(valueTo, (EColumnType)(int)drColumn.ColumnType);

                    // Both bounds must parse. If either gives null, result stays null and Save
                    // throws its "not valid values" error.
                    if (sqlValueFrom != null && sqlValueTo != null)
                    {
                        result = new ReportCriteriaRange<IField>(field, continuation, (short)0, (short)0, criteriaType, sqlValueFrom, sqlValueTo);
                    }
                }
            }
            else if ((criteriaType == ECriteriaType.IN ||
              criteriaType == ECriteriaType.NOTIN))
            {
                if (comparingToVariable)
                {
                    string variable = HiddenFieldSingleVariable_name.Value;
                    // IN and NOTIN with a variable read the same single-variable hidden fields as
                    // the plain variable comparison.
                    EVariableType variableType = this.StringToVarType(HiddenFieldSingleVariable_kind.Value);

                    int idVariable;
                    if (variableType == EVariableType.PREDEFINED)
                    {
                        CVariablePredefined var = ManagerVariables.GetPredefinedVar(variable, DesignerParamsManager.reportOwner);

                        if (var == null)
                            var = ManagerVariables.GetSystemVariableByName(variable); /* For the "null" system variable */
 
                        if(var == null)
                            throw new Exception(
                                string.Format("No Predefined or System Variable named '{0}' found.", variable));

                        idVariable = var.IDVarPredefined;
                    }
                    else
                    {
                        idVariable = ManagerVariables.GetRuntimeVar(variable, DesignerParamsManager.reportOwner).IDVarRuntime;
                    }
                    
                    result = new ReportCriteriaListVariable<IField>(field, continuation, (short)0, (short)0, criteriaType, variable, idVariable, variableType);
                }
                else if ( comparingToEP )
                {
                    // The EP is identified by its name and a column description, within the
                    // current dictionary name.
                    string epName = HiddenFieldEPName.Value;
                    string columnDesc = HiddenFieldEPColumnDesc.Value;

                    result = new ReportCriteriaEP<IField>(field, continuation, (short)0, (short)0, criteriaType, 
                        DesignerParamsManager.dictName, epName, columnDesc );
                }
                else
                {
                    string valueString = HiddenFieldList.Value;

                    // Windows line breaks become \n before splitting, and empty lines are dropped.
                    // For example, "a\r\n\r\nb\n" gives ["a", "b"]. A line holding only spaces is
                    // kept.
                    string[] lines = valueString.Replace("\r\n", "\n")
                        .Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

                    SqlDataType sqlValues = SqlDataType.CreateListFromString(
                        new List<String>(lines), (EColumnType)(int)drColumn.ColumnType);

                    // A null list from CreateListFromString leaves result null, which Save reports
                    // as invalid values.
                    if (sqlValues != null)
                    {
                        result = new ReportCriteriaList<IField>(field, continuation, (short)0, (short)0, criteriaType, sqlValues);
                    }
                }
            }
            else if (comparingToCF)
            {
                // The name may have been moved here from HiddenFieldField by Save when the left
                // side is a computed field.
                string cfDesc = HiddenFieldComputedField.Value;

                result = new ReportCriteriaCF<IField>(field, continuation, (short)0, (short)0, criteriaType, cfDesc);
            }
            else if (comparingToField)
            {
                string fieldDesc = HiddenFieldField.Value;
                // The compared field is always looked up in tableDesc, the same report item as the
                // left-hand column. Its ColumnName is resolved the same way Save resolves the left
                // field.
                FieldBeingColumn fld = new FieldBeingColumn(tableDesc, fieldDesc);
                fld.ColumnName = ReportCriteriaManager.GetColumnNameIfItsAViewColumn(tableDesc, fieldDesc);
                result = new ReportCriteriaField<IField>(field, continuation, (short)0, (short)0, criteriaType, fld);
            }
            else if (comparingToVariable)
            {
                string variable = HiddenFieldSingleVariable_name.Value;
                EVariableType variableType = this.StringToVarType(HiddenFieldSingleVariable_kind.Value);

                int idVariable;
                if (variableType == EVariableType.PREDEFINED)
                {
                    CVariablePredefined var = ManagerVariables.GetPredefinedVar(variable, DesignerParamsManager.reportOwner);
                    if (var == null)
                        var = ManagerVariables.GetSystemVariableByName(variable); /* For the "null" system variable */

                    // Unlike the other variable branches, a missing predefined or system variable
                    // raises the localized ExceptionPredefinedVariable message rather than a
                    // formatted one.
                    if (var != null)
                    {
                        idVariable = var.IDVarPredefined;
                    }
                    else
                    {
                        string strException = string.Empty;
                        object objException = base.GetLocalResourceObject("ExceptionPredefinedVariable");
                        if (objException != null) strException = objException.ToString();
                        throw new Exception(strException);
                    }
                }
                else
                {
                    idVariable = ManagerVariables.GetRuntimeVar(variable, DesignerParamsManager.reportOwner).IDVarRuntime;
                }

                result = new ReportCriteriaSingleVariable<IField>(field, continuation, (short)0, (short)0, criteriaType, variable, idVariable, variableType);
            }
            else
            {
                string valueString = HiddenFieldSingleValue.Value;

                // The single value is parsed against the left column's type. A null result leaves
                // the criterion null.
                SqlDataType sqlValue = SqlDataType.CreateFromString(valueString, (EColumnType)(int)drColumn.ColumnType);

                if (sqlValue != null)
                {
                    result = new ReportCriteriaSingleValue<IField>(field, continuation, (short)0, (short)0, criteriaType, sqlValue);
                }
            }

            return result;
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // GoBack redirects, so nothing runs after it in this handler.
                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as Control);
            }
        }

        private void GoBack()
        {
            // The history manager is told about the cancel before the redirect to the criteria
            // panel address built from Parameters.
            WebLogic.HistoryManager.OnCancelButtonClick();
            Response.Redirect(CriteriaPanel.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// Writes JavaScript that presets exp_cc_CriteriaManager with the edited criterion's table,
        /// column, operation and right-hand side. Every string value is escaped and placed inside
        /// single quotes. The type tests run in a chain and the first match wins, so each criterion
        /// writes one group of start values.
        /// </summary>
        private void SetStartParams(ReportCriteria<IField> criteria)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("exp_cc_CriteriaManager.startTableDisplayName = '" + Common.EscapeValueForJavascript(criteria.field.reportItemDesc) + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.startColumnDisplayName = '" + Common.EscapeValueForJavascript(criteria.field.columnDesc) + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.startOperation = " + ((int)criteria.criteriaType).ToString() + ";\r\n;");

            // Each type test below adds only the properties that its kind of right-hand side
            // needs.
            ReportCriteriaSingleValue<IField> rcsv = criteria as ReportCriteriaSingleValue<IField>;
            if (rcsv != null)
            {
                sb.Append("exp_cc_CriteriaManager.startSingleValue = '" + Common.EscapeValueForJavascript(rcsv.value.ToString()) + "';\r\n");
            }
            else
            {
                ReportCriteriaRange<IField> rcr = criteria as ReportCriteriaRange<IField>;
                if (rcr != null)
                {
                    sb.Append("exp_cc_CriteriaManager.startRangeFrom = '" + Common.EscapeValueForJavascript(rcr.valueMin.ToString()) + "';\r\n");
                    sb.Append("exp_cc_CriteriaManager.startRangeTo = '" + Common.EscapeValueForJavascript(rcr.valueMax.ToString()) + "';\r\n");
                }
                else
                {
                    ReportCriteriaList<IField> rcl = criteria as ReportCriteriaList<IField>;
                    if (rcl != null)
                    {
                        // The start list is written only when valueList exists and its text is not
                        // blank.
                        if (rcl.valueList != null)
                        {
                            string valueString = rcl.valueList.ToString();
                            if (valueString.Trim() != string.Empty)
                            {
                                sb.Append("exp_cc_CriteriaManager.startList = '" + Common.EscapeValueForJavascript(valueString) + "';\r\n");
                            }
                        }
                    }
                    else
                    {
                        ReportCriteriaCF<IField> rccf = criteria as ReportCriteriaCF<IField>;
                        if (rccf != null)
                        {
                            sb.Append("exp_cc_CriteriaManager.startCF = '" + Common.EscapeValueForJavascript(rccf.cfDesc) + "';\r\n");
                        }
                        else
                        {
                            ReportCriteriaSingleVariable<IField> rcsvar = criteria as ReportCriteriaSingleVariable<IField>;
                            ReportCriteriaListVariable<IField> rclvar = criteria as ReportCriteriaListVariable<IField>;
                            // Single and list variables both use startSingleVariable, matching
                            // FetchCriteria, which reads the same single-variable hidden fields
                            // for both.
                            if (rcsvar != null || rclvar != null)
                            {
                                string variableName;
                                if (rcsvar != null)
                                {
                                    variableName = rcsvar.variableName;
                                }
                                else
                                {
                                    variableName = rclvar.variableName;
                                }
                                sb.Append("exp_cc_CriteriaManager.startSingleVariable = '" + Common.EscapeValueForJavascript(variableName) + "';\r\n");

                            }
                            else
                            {
                                ReportCriteriaRangeVariable<IField> rcrvar = criteria as ReportCriteriaRangeVariable<IField>;
                                if (rcrvar != null)
                                {
                                    sb.Append("exp_cc_CriteriaManager.startVariableFrom = '" + Common.EscapeValueForJavascript(rcrvar.variableNameMin) + "';\r\n");
                                    sb.Append("exp_cc_CriteriaManager.startVariableTo = '" + Common.EscapeValueForJavascript(rcrvar.variableNameMax) + "';\r\n");

                                }
                                else
                                {
                                    ReportCriteriaField<IField> rcf = criteria as ReportCriteriaField<IField>;
                                    if ( rcf != null )
                                    {
                                        // Only the column description is sent, because the
                                        // compared field always lives in the criterion's own
                                        // table.
                                        sb.Append("exp_cc_CriteriaManager.startFieldDisplayName = '" + Common.EscapeValueForJavascript(rcf.compareToField.columnDesc) + "';\r\n");

                                    }
                                    else
                                    {
                                        ReportCriteriaEP<IField> rcep = criteria as ReportCriteriaEP<IField>;
                                        if ( rcep != null )
                                        {
                                            sb.Append("exp_cc_CriteriaManager.startEPName = '" + Common.EscapeValueForJavascript(rcep.epName) + "';\r\n");
                                            sb.Append("exp_cc_CriteriaManager.startEPColumnDesc = '" + Common.EscapeValueForJavascript(rcep.columnDesc) + "';\r\n");

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Added last, so that all the start values are assigned before SelectStartTable runs.
            sb.Append("exp_cc_CriteriaManager.SelectStartTable();\r\n");

            // This is a separate script key from the one in OnPreRender. It is registered after
            // that script.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_editValues", sb.ToString(), true);
        }

        /// <summary>
        /// Hands exp_cc_CriteriaManager the client ids of every control it drives, the allowed
        /// operation ids, the computed fields and the variables. It also wires the date pickers,
        /// then adds the edit start values when startupCriteria is set.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // Parameters.Print() is appended to the AJAX page address, so the AJAX page gets the
            // same parameters as this page.
            sb.Append("exp_cc_CriteriaManager.ajaxUrl = 'AjaxReportCriteria.aspx" + Parameters.Print() + "';\r\n");

            // Client ids are resolved at render time, so the script does not depend on how the
            // control is nested.
            sb.Append("exp_cc_CriteriaManager.ddlTable_Id = '" + ddlTable.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlColumn_Id = '" + ddlColumn.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlOperation_Id = '" + ddlOperation.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.PanelSingleValue_Id = '" + PanelSingleValue.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelRange_Id = '" + PanelRange.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelList_Id = '" + PanelList.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelComputedField_Id = '" + PanelComputedField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelSingleVariable_Id = '" + PanelSingleVariable.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelRangeVariable_Id = '" + PanelRangeVariable.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelField_Id = '" + PanelField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.PanelEP_Id = '" + PanelEP.ClientID + "';\r\n");
            
            sb.Append("exp_cc_CriteriaManager.SpanColumnType_Id = '" + SpanColumnType.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.TextBoxSingleValue_Id = '" + TextBoxSingleValue.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.TextBoxRangeFrom_Id = '" + TextBoxRangeFrom.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.TextBoxRangeTo_Id = '" + TextBoxRangeTo.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.TextBoxList_Id = '" + TextBoxList.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.ListBoxList_Id = '" + ListBoxList.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.ddlComputedField_Id = '" + ddlComputedField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlSingleVariable_Id = '" + ddlSingleVariable.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlVariableFrom_Id = '" + ddlVariableFrom.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlVariableTo_Id = '" + ddlVariableTo.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlField_Id = '" + ddlField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlEPName_Id = '" + ddlEPName.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ddlEPColumnDesc_Id = '" + ddlEPColumnDesc.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.ImagePickDateForSingleValue_Id = '" + ImagePickDateForSingleValue.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ImagePickDateForRangeFrom_Id = '" + ImagePickDateForRangeFrom.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ImagePickDateForRangeTo_Id = '" + ImagePickDateForRangeTo.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.ImagePickDateForList_Id = '" + ImagePickDateForList.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldColumn_Id = '" + HiddenFieldColumn.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldCriteriaType_Id = '" + HiddenFieldCriteriaType.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldSingleValue_Id = '" + HiddenFieldSingleValue.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldRangeFrom_Id = '" + HiddenFieldRangeFrom.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldRangeTo_Id = '" + HiddenFieldRangeTo.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldList_Id = '" + HiddenFieldList.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldComputedField_Id = '" + HiddenFieldComputedField.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldField_Id = '" + HiddenFieldField.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldSingleVariable_name_Id = '" + HiddenFieldSingleVariable_name.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldSingleVariable_kind_Id = '" + HiddenFieldSingleVariable_kind.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldVariableFrom_name_Id = '" + HiddenFieldVariableFrom_name.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldVariableFrom_kind_Id = '" + HiddenFieldVariableFrom_kind.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldVariableTo_name_Id = '" + HiddenFieldVariableTo_name.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldVariableTo_kind_Id = '" + HiddenFieldVariableTo_kind.ClientID + "';\r\n");

            sb.Append("exp_cc_CriteriaManager.HiddenFieldEPName_Id = '" + HiddenFieldEPName.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.HiddenFieldEPColumnDesc_Id = '" + HiddenFieldEPColumnDesc.ClientID + "';\r\n");
            
            sb.Append("exp_cc_CriteriaManager.rbValue_Id = '" + rbValue.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.rbComputedField_Id = '" + rbComputedField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.rbVariable_Id = '" + rbVariable.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.rbField_Id = '" + rbField.ClientID + "';\r\n");
            sb.Append("exp_cc_CriteriaManager.rbEP_Id = '" + rbEP.ClientID + "';\r\n");

            // Javascript table listing Op. Ids ( ListOf{int} )
            // c# -> ECriteriaType:int

            // Generation form c# to js

            string jsTable = AjaxDictCriteria.ListOfCriteriaTypesToString(AjaxDictCriteria.GetCriteriaTypeListAllowedWhenComparingWithCF());
            // The operation ids allowed when comparing with a computed field, as a JavaScript
            // array literal.
            sb.Append("exp_cc_CriteriaManager.cfOperationIDs = new Array(" + jsTable + ");\r\n");

            jsTable = AjaxDictCriteria.ListOfCriteriaTypesToString( AjaxDictCriteria.GetCriteriaTypeListAllowedWhenComparingWithEPColumn() );
            // The operation ids allowed when comparing with an EP column.
            sb.Append("exp_cc_CriteriaManager.epOperationIDs = new Array(" + jsTable + ");\r\n");

            // Each computed field is pushed with its escaped description and its column type
            // number.
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] rows = CReportColumnsManager.reportColumns.GetComputedFields();
            if (rows.Length > 0)
            {
                foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow row in rows)
                {
                    sb.Append(string.Format("exp_cc_CriteriaManager.computedFields.push(new EXP_ColumnCriteria_ComputedField('{0}', {1}));\r\n"
                    , Common.EscapeValueForJavascript(row.Description), row.ColumnType));
                }
            }
            // The last-but-one constructor argument is 1 for CVariablePredefined and 0 for any
            // other user variable. The final false marks the variable as not the null variable.
            List<CVariable> variables = ManagerVariables.GetUserVariables(DesignerParamsManager.reportOwner);
            foreach (CVariable var in variables)
            {
                sb.Append(string.Format("exp_cc_CriteriaManager.variables.push(new EXP_ColumnCriteria_Variable('{0}', '{1}', {2}, {3}, false));\r\n"
                , Common.EscapeValueForJavascript(var.Description), Common.EscapeValueForJavascript(var.Name), (int)var.ColumnType,
                var is CVariablePredefined ? "1" : "0"));
            }

            // System variables use kind 2, and they are the only entries whose last flag can be
            // true.
            List<CVariablePredefined> sysVariables = ManagerVariables.GetSysVariables();
            bool isNull;

            foreach (CVariablePredefined var in sysVariables)
            {
                // A case-insensitive name match, so "NULL" and "Null" are also flagged.
                isNull = var.Name.ToLower() == "null";
                sb.Append(string.Format("exp_cc_CriteriaManager.variables.push(new EXP_ColumnCriteria_Variable('{0}', '{1}', {2}, 2, {3}));\r\n"
                , Common.EscapeValueForJavascript(var.Description), Common.EscapeValueForJavascript(var.Name), (int)var.ColumnType,
                isNull ? "true" : "false" ));
            }

            // The script tags are added by ScriptManager, because the last argument is true.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_ColumnCriteria_startValues", sb.ToString(), true);
            // Each calendar image opens the picker on its own text box, found by client id.
            ImagePickDateForSingleValue.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxSingleValue.ClientID);
            ImagePickDateForRangeFrom.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxRangeFrom.ClientID);
            ImagePickDateForRangeTo.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxRangeTo.ClientID);
            ImagePickDateForList.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxList.ClientID);

            // Runs after the control-id script is registered, so the start-value script follows
            // it.
            if (startupCriteria != null)
                SetStartParams(startupCriteria);

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Registration happens here because the framework accepts event validation
            // registrations only while rendering.
            Register(this);
            base.Render(writer);
        }

        /// <summary>
        /// Walks the control tree depth first and registers each control's UniqueID. Children are
        /// registered before their parent, and the control passed in comes last.
        /// </summary>
        private void Register(Control ctrl)
        {
            foreach (Control control in ctrl.Controls)
                Register(control);

            Page.ClientScript.RegisterForEventValidation(ctrl.UniqueID);
        }

        /// <summary>
        /// Returns an empty string when the "MenuTitle" resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object objMenuTitle = base.GetLocalResourceObject("MenuTitle");
            if (objMenuTitle != null) menuTitle = objMenuTitle.ToString();

            return menuTitle;
        }

        /// <summary>
        /// Returns the resource object as-is, which is null when "PageTitle" is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return base.GetLocalResourceObject("PageTitle");
        }
    }
}
