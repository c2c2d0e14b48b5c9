/*
 * Copies variables into a destination user's set under a name that user does not yet have.
 * ActualImportVariable finds a free name for the variable kind by appending _1, _2 and so on. It
 * then copies the source row from the predefined or runtime table under that name.
 * CopyVariablesFromReport gathers the runtime and predefined variables used by the current report
 * and its user query, and copies each to the new owner. It returns source-to-destination id and
 * name pairs as CVarImportResult items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using eXPorter2Logic.report;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic.sql;
using eXPorter2Common;
using eXPorter2Worker;

namespace eXPorter2Logic.variables
{
    public class VariableImport 
    {
        /// <summary>
        /// Each candidate is built from the original name, not the previous candidate. For example,
        /// with "Rate" and "Rate_1" already taken, it tries Rate, then Rate_1, and stops at Rate_2.
        /// </summary>
        public static int? ActualImportVariable(int idVariable, string orgName,
            bool predefined, string destUserName,
            out string newName)
        {
            newName = orgName;
            int i = 0;
            while (true)
            {
                if (i > 0)
                {
                    newName = string.Format("{0}_{1}", orgName, i);
                }
                // The name check is scoped to one variable kind and the destination owner, so a
                // predefined variable with the same name does not block a runtime one.
                CVariable variable = ManagerVariables.GetVariableByNameAndOwner(newName,
                    (predefined ? EVariableType.predefined : EVariableType.runtime), destUserName);
                if (variable == null)
                {
                    break;
                }
                i++;
            }
            // The predefined path can return null when the source row is not among the importable
            // rows; the runtime path always returns an id.
            if (predefined)
            {
                return ActualImportVariablePre(idVariable, newName, destUserName);
            }
            else
            {
                int id = ActualImportVariableRuntime(idVariable, newName, destUserName);
                return id;
            }
        }

        private static int? ActualImportVariablePre(int id, string newVarName, string destUserName)
        {
            ds1.VarPredefinedRow variableRow;
            using (VarPredefinedTableAdapter variableTableAdapter = AdapterManager.Create<VarPredefinedTableAdapter>())
            {
                // Candidates are the rows GetVariablesToImport returns for the destination user;
                // the source id is then filtered from them in memory.
                ds1.VarPredefinedDataTable variableDataTable = variableTableAdapter.GetVariablesToImport(destUserName);
                ds1.VarPredefinedRow[] variables = (ds1.VarPredefinedRow[])variableDataTable.Select(string.Format("{0}={1}", variableDataTable.IDVarPredefinedColumn.ColumnName, id));
                if (variables.Length > 0)
                {
                    variableRow = variables[0];
                }
                else
                {
                    return null;
                }
            }
            int idNew = CVariableManager_User.AddPredefinedVariable(variableRow, newVarName, destUserName);
            return idNew;
        }

        private static int ActualImportVariableRuntime(int id, string newVarName, string destUserName)
        {
            ds1.VarRuntimeRow variableRow;
            using (VarRuntimeTableAdapter variableTableAdapter = AdapterManager.Create<VarRuntimeTableAdapter>())
            {
                ds1.VarRuntimeDataTable variableDataTable = variableTableAdapter.GetVariablesToImport(destUserName);
                // The first row matching the source id is copied.
                variableRow = (ds1.VarRuntimeRow)variableDataTable.Select(string.Format("{0}={1}", variableDataTable.IDVarRuntimeColumn.ColumnName, id))[0];
            }
            int idNew = CVariableManager_User.AddRuntimeVariable(variableRow, newVarName, destUserName);
            return idNew;
        }

        /// <summary>
        /// The user query is searched only when one exists. The current-report searches then add to
        /// the same two lists; runtime variables arrive as RunVarValueDataItem entries and
        /// predefined ones as plain ids.
        /// </summary>
        public static List<CVarImportResult> CopyVariablesFromReport(string newReportOwner)
        {
            string query = UserQuery.GetEPUserQuery();
            List<RunVarValueDataItem> idVarRuntimeList = new List<RunVarValueDataItem>();
            List<int> idVarPredefinedList = new List<int>();
            if (query != null)
            {
                // The query is parsed with DesignerParamsManager.reportOwner, so its variables
                // resolve against the report's current owner, not the new one.
                CFormula formula = CFormula.MakeFromText(query, DesignerParamsManager.reportOwner);
                VariableSearch.FindRuntimeVariablesInUserQuery(formula, idVarRuntimeList, DesignerParamsManager.reportOwner);
                VariableSearch.FindPredefinedVariablesInUserQuery(formula, idVarPredefinedList, DesignerParamsManager.reportOwner);
            }
            VariableSearch.FindRuntimeVariablesInCurrentReport(false, true, idVarRuntimeList);
            VariableSearch.FindPredefinedVariablesInCurrentReport(false, true, idVarPredefinedList);

            List<CVarImportResult> result = new List<CVarImportResult>();

            if (idVarRuntimeList.Count > 0)
            {
                foreach (RunVarValueDataItem runVariableValue in idVarRuntimeList)
                {
                    CVariableRuntime variableRuntime = ManagerVariables.GetRuntimeVar(runVariableValue.IDVarRuntime);
                    // Ids that no longer resolve to a variable are skipped.
                    if (variableRuntime != null)
                    {
                        string newName;
                        int? idVar = ActualImportVariable(variableRuntime.IDVarRuntime, variableRuntime.Name, false, newReportOwner, out newName);
                        result.Add(new CVarImportResult(runVariableValue.IDVarRuntime, variableRuntime.Name, idVar.Value, newName, false));
                    }
                }
            }

            if (idVarPredefinedList.Count > 0)
            {
                foreach (int idPredefinedVar in idVarPredefinedList)
                {
                    CVariablePredefined variablePredefined = ManagerVariables.GetPredefinedVar(idPredefinedVar);
                    if (variablePredefined != null)
                    {
                        string newName;
                        int? idVar = ActualImportVariable(idPredefinedVar, variablePredefined.Name, true, newReportOwner, out newName);
                        // A predefined variable is added to the result only when the copy produced
                        // an id.
                        if (idVar != null)
                        {
                            result.Add(new CVarImportResult(idPredefinedVar, variablePredefined.Name, idVar.Value, newName, true));
                        }
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Records one copied variable: its source id and name, the id and name it received at the
    /// destination, and whether it is predefined or runtime.
    /// </summary>
    public class CVarImportResult
    {
        public int idVarSrc;
        public string nameVarSrc;
        public int idVarDest;
        public string nameVarDest;
        public bool predefined;

        public CVarImportResult(int idVarSrc, string nameVarSrc, int idVarDest, string nameVarDest, bool predefined)
        {
            this.idVarSrc = idVarSrc;
            this.nameVarSrc = nameVarSrc;
            this.idVarDest = idVarDest;
            this.nameVarDest = nameVarDest;
            this.predefined = predefined;
        }
    }

}
