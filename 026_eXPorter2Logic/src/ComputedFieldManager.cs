/*
 * Manages a report's computed fields. It creates them from formula text, edits them, rejects
 * formulas that reference the field itself or a field that depends on it, and re-runs the edit
 * path for selected fields after report items change. Each formula is kept in CFormulaManager
 * under the field name. The column row, which holds the description, type, flags and selection, is
 * kept in CReportColumnsManager.reportColumns, and edits update both. Methods that return a string
 * give null on success or a localized message on failure.
 */
using System;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2Logic.sql;
using eXPorter2DataSets;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    public class ComputedFieldManager
    {
        static string GetResourceText(string key) { return ResourceHelper.GetGlobalResourceString("ComputedFieldManager", key); }
        /// <summary>
        /// Parses the formula against the report owner, stores it under name and then creates the
        /// column row in dtAllColumns; no reference check runs on this path.
        /// </summary>
        public static void ActualAdd(string name, string description, string formula, EColumnType columnType, bool replaceNull, bool forceDataType)
        {
            CFormula cFormula = CFormula.MakeFromText(formula, DesignerParamsManager.reportOwner);
            CFormulaManager.SetFormula(name, cFormula);
            CReportColumnsManager.reportColumns.CreateComputedField(name, description, columnType, replaceNull, forceDataType, CReportColumnsManager.reportColumns.dtAllColumns);
        }
        /// <summary>
        /// Returns a message when any column item resolves to a computed field that is cfName
        /// itself or appears in GetCFNamesUsingThisCF. For example, if B uses A, giving A a formula
        /// that references B returns the message naming B. A formula without column items returns
        /// null.
        /// </summary>
        public static string ValidateCFFormula(CFormula cFormula, string cfName)
        {
            List<string> namesUsingThisCF = CFormulaManager.GetCFNamesUsingThisCF(cfName);
            foreach (IFormulaItem formulaItem in cFormula.formulaList)
            {
                CFormulaItem_Column formulaItemCol = formulaItem as CFormulaItem_Column;
                if (formulaItemCol != null)
                {
                    string otherCFName;
                    if (CFormulaItem_Column.ParseFullColumnIDAsComputedFieldName(formulaItemCol.fullColumnID, out otherCFName))
                    {
                        if (namesUsingThisCF.IndexOf(otherCFName) >= 0 || otherCFName == cfName)
                        {
                            return GetResourceText("CannotUseCfMsgPart1") + otherCFName + GetResourceText("CannotUseCfMsgPart2");
                        }
                    }
                }
            }
            return null;
        }
        public static string ActualEdit(string cfName, string description, string formula, EColumnType columnType, 
            bool replaceNull, bool forceDataType)
        {            
            // The old description is captured before any update so that a rename can be detected
            // afterwards.
            dsViewReport.ViewReportItemColumnRow column = CReportColumnsManager.reportColumns.GetComputedField(cfName);
            string prevDescription = column.Description;
            CFormula cFormula = CFormula.MakeFromText(formula,DesignerParamsManager.reportOwner);
            // Validation runs before SetFormula, so a rejected formula leaves both the stored
            // formula and the column row unchanged.
            string errorMessage = ValidateCFFormula(cFormula, cfName);
            if (errorMessage != null)
                return errorMessage;
            CFormulaManager.SetFormula(cfName, cFormula);
            EColumnType prevColumnType = (EColumnType)column.ColumnType;

            // Only a selected field whose type changes loses its criteria, and they are found by
            // the old description.
            if (column.IsSelected == true && prevColumnType != columnType)
            {
                ReportCriteriaManager.RemoveCriterias(SqlComputedField.computedFieldReportItemName, prevDescription);
            }

            CReportColumnsManager.reportColumns.UpdateComputedField(cfName, description, columnType, replaceNull, forceDataType);
            // The description is read back from the row instead of taken from the argument, and
            // only a real change renames columns and criteria.
            string newDescription = CReportColumnsManager.reportColumns.GetComputedField(cfName).Description;
            if (prevDescription != newDescription)
            {
                CReportColumnsManager.ActualOnColumnRename(SqlComputedField.computedFieldReportItemName, prevDescription, newDescription);
                ReportCriteriaManager.OnComputedFieldRename(prevDescription, newDescription);
            }
            return null;
        }
        /// <summary>
        /// Feeds the field's own stored formula text and settings back through ActualEdit, so the
        /// formula is parsed again against the current report owner and revalidated.
        /// </summary>
        static string ReparseCF(string cfName)
        {
            CFormula cFormula = CFormulaManager.GetFormula(cfName);

            string formula = cFormula.formula;
            dsViewReport.ViewReportItemColumnRow drCF = CReportColumnsManager.reportColumns.GetComputedField(cfName);
            string description = drCF.Description;
            EColumnType columnType = (EColumnType)drCF.ColumnType;
            // A null flag in the row is treated as true, for this flag and the next.
            bool replaceNull = drCF.IsReplaceNullNull() || drCF.ReplaceNull;
            bool forceDataType = drCF.IsForceDataTypeNull() || drCF.ForceDataType;
            return ActualEdit(cfName, description, formula, columnType, replaceNull, forceDataType);
        }

        /// <summary>
        /// Only selected computed fields are reparsed, and any message ReparseCF returns is
        /// dropped.
        /// </summary>
        public static void OnReportItemsAdded()
        {
            dsViewReport.ViewReportItemColumnRow[] drCFs = CReportColumnsManager.reportColumns.GetComputedFields();
            foreach (dsViewReport.ViewReportItemColumnRow drCF in drCFs)
            {
                if (drCF.IsSelected)
                    ReparseCF(drCF.Name);
            }
        }

        /// <summary>
        /// Checks whether any selected Computed Field uses the given report item.
        /// </summary>
        public static bool AreCFUsingThisReportItem(string reportItemDesc)
        {
            // Unselected fields are skipped. The first column item whose parsed report item
            // description equals reportItemDesc returns true, and the result of the parse call is
            // not checked.
            dsViewReport.ViewReportItemColumnRow[] ownerCFs = CReportColumnsManager.reportColumns.GetComputedFields();
            foreach (dsViewReport.ViewReportItemColumnRow ownerCF in ownerCFs)
            {
                if (ownerCF.IsSelected == false)
                    continue;
                CFormula cFormula = CFormulaManager.GetFormula(ownerCF.Name);
                foreach (IFormulaItem formulaItem in cFormula.formulaList)
                {
                    CFormulaItem_Column formulaItemCol = formulaItem as CFormulaItem_Column;
                    if (formulaItemCol != null)
                    {
                        string reportItemDesc1, colDesc1;
                        CFormulaItem_Column.ParseFullColumnIDAsColumn(formulaItemCol.fullColumnID, out reportItemDesc1, out colDesc1);
                        if (reportItemDesc == reportItemDesc1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Validates the stored formula and then reparses it. The column is selected only when both
        /// steps return null; otherwise the first message is returned and selection is left as it
        /// was.
        /// </summary>
        public static string AddCFToEP(string cfName)
        {
            dsViewReport.ViewReportItemColumnRow drCF = CReportColumnsManager.reportColumns.GetComputedField(cfName);
            CFormula cFormula = CFormulaManager.GetFormula(drCF.Name);
            string msg = ValidateCFFormula(cFormula, drCF.Name);
            if (msg != null)
                return msg;
            msg = ReparseCF(cfName);
            if (msg != null)
                return msg;

            CReportColumnsManager.SelectColumn(drCF);
            return null;
        }
    }
}
