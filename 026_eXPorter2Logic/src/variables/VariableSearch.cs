/*
 * Collects the runtime variables, with their value flags, and the predefined variable ids that the
 * current report, a user-query formula or a list of LP variables refers to. Report sources are the
 * criteria (temporary advanced ones or the regular ones), the variables of EP reports named in
 * criteria, and computed fields: the selected ones, or all of them when exporting, plus every
 * computed field they reference transitively. Outside export, variables registered for views
 * through CVariableManager_View are added too. Runtime results are merged per id by
 * AddOutputRuntimeVariable and sorted by name. Predefined results form a deduplicated id list in
 * discovery order.
 */
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.variables
{
    public class VariableSearch
    {
        /// <summary>
        /// Same search into a new list.
        /// </summary>
        public  static List<RunVarValueDataItem> FindRuntimeVariablesInCurrentReport(bool useTempCriterias, bool forExport)
        {
            List<RunVarValueDataItem> output = new List<RunVarValueDataItem>();
            return FindRuntimeVariablesInCurrentReport(useTempCriterias, forExport, output);
        }

        /// <summary>
        /// Appends to and sorts the caller's outputList, then returns that same list.
        /// Non-predefined variable criteria add runtime variables: single and range criteria as
        /// single-valued, list criteria with manyValues true. A range adds each end only when that
        /// end's type is Runtime.
        /// </summary>
        public static List<RunVarValueDataItem> FindRuntimeVariablesInCurrentReport(bool useTempCriterias, bool forExport, List<RunVarValueDataItem> outputList)
        {
            List<ReportCriteria<IField>> reportCriterias = useTempCriterias ? ReportCriteria_AdvManager.Criterias : ReportCriteriaManager.Criterias;
            foreach (ReportCriteria<IField> reportCriteria in reportCriterias)
            {
                ReportCriteriaVariable<IField> rcVariable = reportCriteria as ReportCriteriaVariable<IField>;
                if (rcVariable != null && !rcVariable.IsPredefined())
                {
                    var sVar = rcVariable as ReportCriteriaSingleVariable<IField>;
                    if (sVar != null)
                    {
                        AddOutputRuntimeVariable(outputList, sVar.idVariable, sVar.variableName,
                                                 false, false, false);
                    }
                    else
                    {
                        var rVar = rcVariable as ReportCriteriaRangeVariable<IField>;
                        if (rVar != null)
                        {
                            if (rVar.variableTypeMin == EVariableType.Runtime)
                            {
                                AddOutputRuntimeVariable(outputList, rVar.idVariableMin, rVar.variableNameMin,
                                                        false, false, false);
                            }
                            if (rVar.variableTypeMax == EVariableType.Runtime)
                            {
                                AddOutputRuntimeVariable(outputList, rVar.idVariableMax, rVar.variableNameMax,
                                                        false, false, false);
                            }
                        }
                        else
                        {
                            var lVar = rcVariable as ReportCriteriaListVariable<IField>;
                            if (lVar != null)
                            {
                                AddOutputRuntimeVariable(outputList, lVar.idVariable, lVar.variableName,
                                                         true, false, false);
                            }
                        }
                    }
                }
                else
                {
                    // Every other criterion, including predefined variable criteria, reaches here,
                    // and only EP criteria add anything.
                    var rcEP = reportCriteria as ReportCriteriaEP<IField>;
                    if (rcEP != null)
                    {
                        // The EP's report is found by dictionary and EP name, and each of its LP
                        // variables is added with its own manyValues and marked as used in a view.
                        dsViewReport.ReportDetailsRow reportDetailsRow = CManagerReport.GetEPDetails(rcEP.dictName, rcEP.epName);
                        List<eXPorter2Logic.lp.LPVariable> epVariables = eXPorter2Logic.lp.LPVariableManager.GetEPVariables(reportDetailsRow.IDReport);
                        foreach (eXPorter2Logic.lp.LPVariable epVariable in epVariables)
                        {
                            string varName = ManagerVariables.GetRuntimeVar(epVariable.idRuntimeVariable).Name;
                            AddOutputRuntimeVariable(outputList, epVariable.idRuntimeVariable, varName,
                                                     epVariable.manyValues,
                                                     false, true);
                        }
                    }
                }
            }

            // Computed fields are seeded from the selected columns, or from all computed columns
            // when exporting.
            List<string> reportCFNames = new List<string>();
            foreach (dsViewReport.ViewReportItemColumnRow row in CReportColumnsManager.reportColumns.GetComputedFields())
            {
                if (row.IsSelected || forExport)
                    reportCFNames.Add(row.Name);
            }

            // Fixed-point closure over computed-field references. Each pass rescans the formulas
            // of every name collected so far, gathers referenced computed fields not yet known,
            // and appends them after the pass. Example: A uses B and B uses C. Pass 1 adds B, pass
            // 2 adds C, pass 3 finds nothing and stops. Cycles end because each name is added
            // once.
            bool computedFieldAdded;
            do
            {
                computedFieldAdded = false;
                var newCFNames = new List<string>();
                foreach (string CF_Name in reportCFNames)
                {
                    CFormula cFormula = CFormulaManager.GetFormula(CF_Name);
                    foreach (IFormulaItem formulaItem in cFormula.formulaList)
                    {
                        CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                        string cf_name;
                        if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsComputedFieldName(cFormulaItem_Column.fullColumnID, out cf_name))
                        {
                            bool already = reportCFNames.Contains(cf_name);
                            if (!already && !newCFNames.Contains(cf_name))
                            {
                                newCFNames.Add(cf_name);
                                computedFieldAdded = true;
                            }
                        }
                    }
                }
                foreach (string cfName in newCFNames)
                {
                    reportCFNames.Add(cfName);
                }
            }
            while (computedFieldAdded);

            // Runtime variables named in any collected formula are resolved by name under
            // DesignerParamsManager.reportOwner and added as used in a computed field, which
            // clears their manyValues.
            foreach (string CF_Name in reportCFNames)
            {
                CFormula cFormula = CFormulaManager.GetFormula(CF_Name);
                foreach (IFormulaItem formulaItem in cFormula.formulaList)
                {
                    CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                    string varName;
                    EVariableType? varType;
                    bool canBeNull;
                    if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsVariable(cFormulaItem_Column.fullColumnID, out varName, out varType, out canBeNull) && varType.Value == EVariableType.Runtime)
                    {
                        int idVarRuntime = ManagerVariables.GetRuntimeVar(varName, DesignerParamsManager.reportOwner).IDVarRuntime;
                        AddOutputRuntimeVariable(outputList, idVarRuntime, varName, false, true, false);
                    }
                }
            }

            // View variables are skipped when exporting. Otherwise they are added with their
            // merged flags and marked as used in a view.
            if (!forExport)
            {
                //Rutsime vars used in View:
                List<ViewRuntimeVariable> viewRuntimeVariables = CVariableManager_View.GetAllViewRuntimeVariables();
                foreach (ViewRuntimeVariable viewRuntimeVariable in viewRuntimeVariables)
                {
                    AddOutputRuntimeVariable(outputList, viewRuntimeVariable.idRuntimeVariable, viewRuntimeVariable.name,
                                                        viewRuntimeVariable.manyValues, viewRuntimeVariable.forCF, true);
                }
            }

            // Sorts the whole list, including entries the caller passed in, with a
            // culture-sensitive string comparison of VariableName.
            outputList.Sort(CompareItemsByVariableName);
            return outputList;
        }

        public static List<int> FindPredefinedVariablesInCurrentReport(bool useTempCriterias, bool forExport)
        {
            List<int> output = new List<int>();
            return FindPredefinedVariablesInCurrentReport(useTempCriterias, forExport, output );
        }

        /// <summary>
        /// Mirrors the runtime search for predefined ids, appending to the caller's list. A range
        /// adds each end whose type is not Runtime. EP criteria add nothing here, and the result is
        /// not sorted.
        /// </summary>
        public static List<int> FindPredefinedVariablesInCurrentReport(bool useTempCriterias, bool forExport, List<int> outputList)
        {
            List<ReportCriteria<IField>> reportCriterias = useTempCriterias ? ReportCriteria_AdvManager.Criterias : ReportCriteriaManager.Criterias;
            foreach (ReportCriteria<IField> reportCriteria in reportCriterias)
            {
                ReportCriteriaVariable<IField> rcVariable = reportCriteria as ReportCriteriaVariable<IField>;
                if (rcVariable != null && rcVariable.IsPredefined())
                {
                    var sVar = rcVariable as ReportCriteriaSingleVariable<IField>;
                    if (sVar != null)
                    {
                        AddOutputPredefinedVariable(outputList, sVar.idVariable);
                    }
                    else
                    {
                        var rVar = rcVariable as ReportCriteriaRangeVariable<IField>;
                        if (rVar != null)
                        {
                            if (rVar.variableTypeMin != EVariableType.Runtime)
                            {
                                AddOutputPredefinedVariable(outputList, rVar.idVariableMin);
                            }
                            if (rVar.variableTypeMax != EVariableType.Runtime)
                            {
                                AddOutputPredefinedVariable(outputList, rVar.idVariableMax);
                            }
                        }
                        else
                        {
                            var lVar = rcVariable as ReportCriteriaListVariable<IField>;
                            if (lVar != null)
                            {
                                AddOutputPredefinedVariable(outputList, lVar.idVariable);
                            }
                        }
                    }
                }
            }

            List<string> reportCFNames = new List<string>();
            foreach (dsViewReport.ViewReportItemColumnRow row in CReportColumnsManager.reportColumns.GetComputedFields())
            {
                if (row.IsSelected || forExport)
                    reportCFNames.Add(row.Name);
            }

            bool computedFieldAdded;
            do
            {
                computedFieldAdded = false;
                var newCFNames = new List<string>();
                foreach (string CF_Name in reportCFNames)
                {
                    CFormula cFormula = CFormulaManager.GetFormula(CF_Name);
                    foreach (IFormulaItem formulaItem in cFormula.formulaList)
                    {
                        CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                        string cf_name;
                        if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsComputedFieldName(cFormulaItem_Column.fullColumnID, out cf_name))
                        {
                            bool already = reportCFNames.Contains(cf_name);
                            if (!already && !newCFNames.Contains(cf_name))
                            {
                                newCFNames.Add(cf_name);
                                computedFieldAdded = true;
                            }
                        }
                    }
                }
                foreach (string cfName in newCFNames)
                {
                    reportCFNames.Add(cfName);
                }
            }
            while (computedFieldAdded);

            foreach (string CF_Name in reportCFNames)
            {
                CFormula cFormula = CFormulaManager.GetFormula(CF_Name);
                foreach (IFormulaItem formulaItem in cFormula.formulaList)
                {
                    CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                    string varName;
                    EVariableType? varType;
                    bool canBeNull;
                    // Formula variables count only when their type is not Runtime and canBeNull is
                    // false.
                    if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsVariable(cFormulaItem_Column.fullColumnID, out varName, out varType, out canBeNull) && varType.Value != EVariableType.Runtime && !canBeNull)
                    {
                        int idVarPredefined = ManagerVariables.GetPredefinedVar(varName, DesignerParamsManager.reportOwner).IDVarPredefined;
                        AddOutputPredefinedVariable(outputList, idVarPredefined);
                    }
                }
            }

            if (!forExport)
            {
                //Predefined vars used in View:
                List<int> viewPredefinedVariables = CVariableManager_View.GetAllViewPredefinedVariables();
                foreach (var viewPredefinedVar in viewPredefinedVariables)
                {
                    AddOutputPredefinedVariable(outputList, viewPredefinedVar);
                }
            }

            return outputList;
        }

        public static List<RunVarValueDataItem> FindRuntimeVariablesInUserQuery(CFormula cFormula, string owner)
        {
            var outputList = new List<RunVarValueDataItem>();
            return FindRuntimeVariablesInUserQuery(cFormula, outputList, owner);
        }

        /// <summary>
        /// Only Runtime variables in this one formula are taken, resolved by name under the given
        /// owner and added as used in a computed field. The combined list is then sorted by name.
        /// </summary>
        public static List<RunVarValueDataItem> FindRuntimeVariablesInUserQuery(CFormula cFormula, List<RunVarValueDataItem> outputList, string owner)
        {
            foreach (IFormulaItem formulaItem in cFormula.formulaList)
            {
                CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                string varName;
                EVariableType? varType;
                bool canBeNull;
                if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsVariable(cFormulaItem_Column.fullColumnID, out varName, out varType, out canBeNull) && varType.Value == EVariableType.Runtime)
                {
                    int idVarRuntime = ManagerVariables.GetRuntimeVar(varName, owner).IDVarRuntime;
                    AddOutputRuntimeVariable(outputList, idVarRuntime, varName, false, true, false);
                }
            }

            outputList.Sort(CompareItemsByVariableName);
            return outputList;
        }

        private static int CompareItemsByVariableName(RunVarValueDataItem a, RunVarValueDataItem b)
        {
            return a.VariableName.CompareTo(b.VariableName);
        }

        /// <summary>
        /// Unlike the report search, which accepts any non-Runtime type, this one requires type
        /// Predefined. It also skips canBeNull variables and returns the list unsorted.
        /// </summary>
        public static List<int> FindPredefinedVariablesInUserQuery(CFormula cFormula, List<int> outputList, string owner)
        {
            foreach (IFormulaItem formulaItem in cFormula.formulaList)
            {
                CFormulaItem_Column cFormulaItem_Column = formulaItem as CFormulaItem_Column;
                string varName;
                EVariableType? varType;
                bool canBeNull;
                if (cFormulaItem_Column != null && CFormulaItem_Column.ParseFullColumnIDAsVariable(cFormulaItem_Column.fullColumnID, out varName, out varType, out canBeNull) && varType.Value == EVariableType.Predefined && !canBeNull)
                {
                    int idVarPredefined = ManagerVariables.GetPredefinedVar(varName, owner).IDVarPredefined;
                    AddOutputPredefinedVariable(outputList, idVarPredefined);
                }
            }

            return outputList;
        }

        /// <summary>
        /// Ids for which GetRuntimeVar returns null are not added. For an id already in the list,
        /// ManyValues is cleared when the new use is single-valued, a computed-field use sets
        /// UsedInComputedField and clears ManyValues, and UsedInView is set if any use is in a
        /// view. The method returns after the first match. A new entry stores manyValues &amp;&amp;
        /// !usedInCF. Example: a list criterion (many) followed by a computed-field use of the same
        /// id gives ManyValues false and UsedInComputedField true.
        /// </summary>
        public static void AddOutputRuntimeVariable(List<RunVarValueDataItem> outputList, int idVarRuntime, string variableName,
                                                    bool manyValues, bool usedInCF, bool usedInView)
        {
            CVariableRuntime thisVariable = ManagerVariables.GetRuntimeVar(idVarRuntime);
            if (thisVariable != null)
            {
                foreach (RunVarValueDataItem itemInOutputList in outputList)
                {
                    if (itemInOutputList.IDVarRuntime == idVarRuntime)
                    {
                        if (itemInOutputList.ManyValues && !manyValues)
                        {
                            itemInOutputList.ManyValues = false;
                        }
                        if (!itemInOutputList.UsedInComputedField)
                        {
                            if (usedInCF)
                            {
                                itemInOutputList.ManyValues = false;
                                itemInOutputList.UsedInComputedField = true;
                            }
                        }
                        if (!itemInOutputList.UsedInView)
                        {
                            if (usedInView)
                            {
                                itemInOutputList.UsedInView = true;
                            }
                        }
                        return;
                    }
                }

                // The item's column type is taken from the looked-up runtime variable, not from
                // the caller.
                outputList.Add(new RunVarValueDataItem(idVarRuntime, variableName, manyValues && !usedInCF, usedInCF, usedInView, thisVariable.ColumnType));
            }
        }

        /// <summary>
        /// Adds the id only if IndexOf does not find it, keeping the list unique.
        /// </summary>
        public static void AddOutputPredefinedVariable(List<int> outputList, int idVarPredefined)
        {
            if (outputList.IndexOf(idVarPredefined) < 0)
            {
                outputList.Add(idVarPredefined);
            }
        }

        /// <summary>
        /// Maps each LP variable's ignoreMode onto the merge flags: IfNull is passed as the
        /// computed-field flag, which clears ManyValues, and Ignore as the view flag. The result is
        /// sorted by name.
        /// </summary>
        public static List<RunVarValueDataItem> FindRuntimeVariablesInLPVariables(List<lp.LPVariable> lpVariables)
        {
            List<RunVarValueDataItem> output = new List<RunVarValueDataItem>();
            foreach (eXPorter2Logic.lp.LPVariable lpVariable in lpVariables)
            {
                string varName = ManagerVariables.GetRuntimeVar(lpVariable.idRuntimeVariable).Name;
                AddOutputRuntimeVariable(output, lpVariable.idRuntimeVariable, varName, lpVariable.manyValues, lpVariable.ignoreMode == ELPVarIgnoreMode.IfNull, lpVariable.ignoreMode == ELPVarIgnoreMode.Ignore);
            }
            output.Sort(CompareItemsByVariableName);
            return output;
        }

    }
}
