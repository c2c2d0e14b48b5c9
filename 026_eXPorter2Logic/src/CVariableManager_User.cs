/*
 * Manages user variables of two kinds through typed table adapters: predefined variables, which
 * hold a single value string, and runtime variables, which hold either a list of values or a pair
 * of dictionary columns. Removal checks dependencies first (CF entries, report criteria, then
 * temporary criteria comparisons) and deletes the row and clears in-memory buffers only when none
 * is found. Additions are layered: convenience overloads fill in the current user and time, middle
 * overloads build the variable object, and the Actual* methods insert the row and write the new ID
 * back onto the object. Updates run in a transaction, clear criteria when the column type changes,
 * evict the cached variable and rebuild all view variables.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Logic.variables;
using System;
using System.Linq;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsDependencyTableAdapters = eXPorter2DataSets.dsDependencyTableAdapters;

namespace eXPorter2Logic
{
    public partial class CVariableManager_User
    {
        #region Remove variables

        /// <summary>
        /// Returns a result object for the first blocking dependency found. It returns null either
        /// when the variable was deleted or when no variable matches the name, type and owner.
        /// Checks run in a fixed order: CF names, then criteria rows, then CF rows, then temporary
        /// criteria comparisons. Any hit returns before the delete, so nothing is removed while
        /// something still refers to the variable.
        /// </summary>
        public static DeleteVariableResult RemoveVariable(string owner, string varName, EVariableType variableType)
        {
            var variable = eXPorter2Logic.variables.ManagerVariables.GetVariableByNameAndOwner(varName, variableType, owner);
            if (variable != null)
            {
                // CF usage is matched by the variable's printed identifier rather than its numeric
                // ID, so this check covers both variable kinds before the code branches on kind.
                var listCFNames = eXPorter2Logic.sql.CFormulaManager.GetCFNamesUsingThisVariable(variable.PrintIdentifier());
                if (listCFNames.Count > 0) return new DeleteVariableResult_CF(listCFNames);

                var varRuntime = variable as CVariableRuntime;
                if (varRuntime != null)
                {
                    dsDependency.DEP_Variable_ReportDataTable dep_variableReport;
                    using (var adapter = AdapterManager.Create<dsDependencyTableAdapters.DEP_Variable_ReportTableAdapter>())
                    {
                        // Criteria dependencies are checked before CF dependencies, so a variable
                        // used by both reports the criteria result.
                        dep_variableReport = adapter.GetCriteriaDataByIDVarRuntime(varRuntime.IDVarRuntime);
                        if (dep_variableReport.Count > 0) return new DeleteVariableResult_Criteria(dep_variableReport);

                        //check CF
                        dep_variableReport = adapter.GetCFDataByIDVarRuntime(varRuntime.IDVarRuntime);
                        if (dep_variableReport.Count > 0) return new DeleteVariableResult_CF(dep_variableReport);
                    }

                    //afterwards, check temporary comparison
                    if (ReportCriteriaManager.AreThereCriteriasComparingToVarRuntime(varName, owner))
                       return new DeleteVariableResult_Criteria();

                    //finally, remove variable
                    using (var adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
                    {
                        // The row is deleted before the buffers are cleared; the true flag tells
                        // ClearBuffersAfterVariableDeletion that the ID is a runtime ID, while the
                        // predefined branch passes false.
                        adapter.DeleteQuery(varRuntime.IDVarRuntime);
                        eXPorter2Logic.variables.ManagerVariables.ClearBuffersAfterVariableDeletion(varRuntime.IDVarRuntime, true);
                    }
                }
                else
                {
                    // A variable that is neither runtime nor predefined falls through with no
                    // check and no delete, and the method returns null.
                    var varPredefined = variable as CVariablePredefined;

                    if (varPredefined != null)
                    {
                        using (var adapter = AdapterManager.Create<dsDependencyTableAdapters.DEP_Variable_ReportTableAdapter>())
                        {
                            var dep_variableReport = adapter.GetCriteriaDataByIDVarPredefined(varPredefined.IDVarPredefined);
                            if (dep_variableReport.Count > 0) return new DeleteVariableResult_Criteria(dep_variableReport);

                            //check CF
                            dep_variableReport = adapter.GetCFDataByIDVarPredefined(varPredefined.IDVarPredefined);
                            if (dep_variableReport.Count > 0) return new DeleteVariableResult_CF(dep_variableReport);
                        }

                        //afterwards, check temporary comparison
                        if (ReportCriteriaManager.AreThereCriteriasComparingToVarPredefined(varName, owner))
                            return new DeleteVariableResult_Criteria();

                        //finally, remove variable
                        using (var adapter = AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
                        {
                            adapter.DeleteQuery(varPredefined.IDVarPredefined);
                            eXPorter2Logic.variables.ManagerVariables.ClearBuffersAfterVariableDeletion(varPredefined.IDVarPredefined, false);
                        }
                    }
                }
            }
            // Null is what callers get on a successful delete, and also when the lookup found no
            // variable.
            return null;
        }

        #endregion
        #region Add variables

        #region Predefinidas
        /// <summary>
        /// This method is used only for add new variables. For update, use UpdatePredefinedVariable.
        /// This method adds a new variable into the database.
        /// </summary>
        public static void AddPredefinedVariable(string name, string owner, string description, eXPorter2Common.EColumnType columnType, string value)
        {
            // Stamps the new row with the current user's name and local time, then delegates; the
            // generated ID is not returned by this overload.
            var creatorName = Current.user.UserName;
            var dateCreated = DateTime.Now;

            AddPredefinedVariable(name, owner, description, columnType, value, creatorName, dateCreated);
        }

        /// <summary>
        /// Builds the predefined variable from raw fields and returns the database ID assigned on
        /// insert; owner is used both on the object and as the row's owner.
        /// </summary>
        public static int AddPredefinedVariable(string name, string owner, string description, eXPorter2Common.EColumnType columnType, string value, string creatorName, DateTime dateCreated)
        {
            var variable = new CVariablePredefined(name, owner, description, columnType, value);

            var ret = ActualAddPredefinedVariable(variable, creatorName, owner, dateCreated);
            return ret;
        }

        /// <summary>
        /// Copies an existing predefined row under a new name and destination owner, keeping the
        /// source row's creator name and creation date instead of the current user and time.
        /// </summary>
        public static int AddPredefinedVariable(ds1.VarPredefinedRow drVarPredefined, string name, string destUserName)
        {
            var variable = new CVariablePredefined(drVarPredefined, name);
            var ret = ActualAddPredefinedVariable(variable, drVarPredefined.CreatorName, destUserName, drVarPredefined.DateCreated);
            return ret;
        }

        /// <summary>
        /// This method is used only for add new variables. For update, use UpdatePredefinedVariable.
        /// This method adds a new variable into the database.
        /// </summary>
        private static int ActualAddPredefinedVariable(CVariablePredefined variable, string creatorName, string newOwner, DateTime dateCreated)
        {
            // The column type is stored as a byte and the value as ValueToString text. The scalar
            // returned by the insert is converted through its string form to an int; that new ID
            // is written back onto the variable and returned.
            using (ds1TableAdapters.VarPredefinedTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
            {
                var obj = adapter.ScalarInsertQuery(variable.Name, (byte)variable.ColumnType, variable.ValueToString(), variable.Description,
                    creatorName, dateCreated, newOwner);
                var idVarPredefined = int.Parse(obj.ToString());
                variable.IDVarPredefined = idVarPredefined;
                return idVarPredefined;
            }
        }

        #endregion
        #region Runtime

        /// <summary>
        /// Same defaults as the predefined path: current user name and DateTime.Now, then returns
        /// the new runtime ID.
        /// </summary>
        public static int AddRuntimeVariable(string name, string owner, string description, EColumnType columnType, string[] values)
        {
            var creatorName = Current.user.UserName;
            var dateCreated = DateTime.Now;
            return AddRuntimeVariable(name, owner, description, columnType, values, creatorName, dateCreated);
        }

        public static int AddRuntimeVariable(string name, string owner, string description, EColumnType columnType, string[] values, string creatorName, DateTime dateCreated)
        {
            CVariableRuntime_Values variable = new CVariableRuntime_Values(name, owner, description, columnType, values);

            var ret = ActualAddRuntimeVariable(variable, values, creatorName, owner, dateCreated);
            return ret;
         }

        /// <summary>
        /// Re-creates a stored runtime row under a new name and owner, keeping its creator and
        /// date. A list variant re-reads its values from the row's ValueList XML; otherwise the
        /// parsed variable is treated as a dictionary variant and the row's column IDs are copied.
        /// </summary>
        public static int AddRuntimeVariable(ds1.VarRuntimeRow drVarRuntime, string name, string newOwner)
        {
            var variable = CVariableManager.ParseVarRuntime(drVarRuntime, name);

            var variableRuntimeListValue = variable as CVariableRuntime_Values;
            if (variableRuntimeListValue != null)
            {
                return  ActualAddRuntimeVariable(variableRuntimeListValue, XmlManager.XmlStringToValues(drVarRuntime.ValueList).ToArray(),
                                                    drVarRuntime.CreatorName, newOwner, drVarRuntime.DateCreated);
            }

            var variableRuntimeDict = variable as CVariableRuntime_Dict;
            // IDDictColumn_desc is read only after IsIDDictColumn_descNull is checked, because a
            // typed DataSet throws when a DBNull column is read through its property; a missing
            // description column becomes null.
            return ActualAddRuntimeVariable
                    (
                        variableRuntimeDict, drVarRuntime.IDDictColumn_value, drVarRuntime.IsIDDictColumn_descNull() ? (int?)null : drVarRuntime.IDDictColumn_desc,
                        drVarRuntime.CreatorName, newOwner, drVarRuntime.DateCreated
                    );
        }

        /// <summary>
        /// All values are stored as one XML string from XmlManager.ValuesToXml, in the ValueList
        /// column that the copy overload reads back with XmlStringToValues.
        /// </summary>
        public static int ActualAddRuntimeVariable(CVariableRuntime_Values variable, string[] values, string creatorName, string newOwner, DateTime dateCreated)
        {
            using (ds1TableAdapters.VarRuntimeTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
            {
                var varListValuesXml = XmlManager.ValuesToXml(values).OuterXml;
                var obj = adapter.ScalarInsertListVariable(variable.Name, (byte)variable.ColumnType, varListValuesXml, variable.Description, creatorName, dateCreated, newOwner);
                var idVarRuntime = int.Parse(obj.ToString());
                variable.IDVarRuntime = idVarRuntime;
                return idVarRuntime;
            }
        }

        /// <summary>
        /// Dictionary-backed overload: the column location replaces a value list, and the creator
        /// and date default to the current user and now.
        /// </summary>
        public static int AddRuntimeVariable(string name, string owner, string description, EColumnType columnType, DBLocation location)
        {
            var creatorName = Current.user.UserName;
            var dateCreated = DateTime.Now;
            return AddRuntimeVariable(name, owner, description, columnType, location, creatorName, dateCreated);
        }

        public static int AddRuntimeVariable(string name, string owner, string description, EColumnType columnType, DBLocation location, string creatorName, DateTime dateCreated)
        {
            // A description column counts only when columnDescForDesc is non-null, non-empty and
            // not "-1". For example, "-1" gives a null columnTypeDesc and makes no GetColumnType
            // call.
            var columnTypeDesc = 
                (location.columnDescForDesc != null && location.columnDescForDesc != string.Empty && location.columnDescForDesc != "-1")
                ? GetColumnType(location.dictName, location.schemaName, location.tableDesc, location.columnDescForDesc) : null;

            CVariableRuntime_Dict variable = new CVariableRuntime_Dict(name, owner, description, columnType, columnTypeDesc, 
                location.dictName, location.schemaName, location.tableDesc, location.columnDescForValue, location.columnDescForDesc);
            // Both column names are resolved to dictionary column IDs; the description name is
            // passed even when it is empty or "-1", and the nullable result goes straight into the
            // insert.
            int? idDictColumn_value = CVariableManager.GetDictColumnID(location.dictName, location.schemaName, location.tableDesc, location.columnDescForValue);
            int? idDictColumn_desc = CVariableManager.GetDictColumnID(location.dictName, location.schemaName, location.tableDesc, location.columnDescForDesc);
            return ActualAddRuntimeVariable(variable, idDictColumn_value, idDictColumn_desc, creatorName, owner, dateCreated);
        }

        /// <summary>
        /// Inserts a dictionary-kind row that holds the two column IDs instead of a value list; the
        /// returned scalar is turned into the ID the same way as in the list overload.
        /// </summary>
        public static int ActualAddRuntimeVariable(CVariableRuntime_Dict variable, int? idDictColumn_value, int? idDictColumn_desc, string creatorName, string newOwner, DateTime dateCreated)
        {
            using (ds1TableAdapters.VarRuntimeTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
            {
                var obj = adapter.ScalarInsertDictVariable(variable.Name, (byte)variable.ColumnType, idDictColumn_value, idDictColumn_desc,
                            variable.Description, creatorName, dateCreated, newOwner);
                var idVarRuntime = int.Parse(obj.ToString());
                variable.IDVarRuntime = idVarRuntime;
                return idVarRuntime;
            }
        }

        #endregion

        #endregion
        #region Update variables

        /// <summary>
        /// Rebuilds all view-derived variables from scratch. It clears them, then for each report
        /// item flagged IsView it fetches the report query and registers both runtime and
        /// predefined variables under the designer's dictionary. Each update method calls it after
        /// committing.
        /// </summary>
        private static void ReloadViewVariables()
        {
            CVariableManager_View.ClearAll();
            foreach (dsViewReport.ViewReportItemRow drItem in CReportItemManager.GetReportItems())
            {
                if (drItem.IsView)
                {
                    var query = CManagerReport.GetReportQuery(drItem.IDItem, false, false);
                    CVariableManager_View.AddViewRuntimeVariables(DesignerParamsManager.dictName, drItem.Name, query);
                    CVariableManager_View.AddViewPredefinedVariables(DesignerParamsManager.dictName, drItem.Name, query);
                }
            }
        }

        /// <summary>
        /// Updates the stored predefined row in place and keeps its ID; the name is not written,
        /// only column type, value and description.
        /// </summary>
        public static void UpdatePredefinedVariable(string name, string owner, string description, EColumnType columnType, string value)
        {
            using (var transaction = new TransactionReference())
            {
                try
                {
                    // Precondition: a predefined variable with this name must exist for
                    // DesignerParamsManager.reportOwner; otherwise the cast or the property access
                    // below throws, and the catch rolls back.
                    var oldVariable = (CVariablePredefined)eXPorter2Logic.variables.ManagerVariables.GetVariableByNameAndOwner(name, EVariableType.Predefined, DesignerParamsManager.reportOwner);
                    var newVariable = new CVariablePredefined(name, owner, description, columnType, value);
                    // When the column type changes, criteria attached to the variable are cleared
                    // before the row is updated; true marks the ID as predefined, while the
                    // runtime updates pass false.
                    if (oldVariable.ColumnType != newVariable.ColumnType)
                        CVariableManager.ClearVariableCriterias(oldVariable.IDVarPredefined, name, true);

                    using (var adapter = AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
                    {
                        adapter.UpdateQuery((byte)columnType, value, description, oldVariable.IDVarPredefined);
                    }
                    newVariable.IDVarPredefined = oldVariable.IDVarPredefined;
                    // The cached variable is evicted only after the database write, and the commit
                    // happens before ReloadViewVariables, so the view rebuild runs after the
                    // changes are committed.
                    eXPorter2Logic.variables.ManagerVariables.RemoveVarFromMemory(oldVariable);
                    transaction.CommitIfOwner();
                    ReloadViewVariables();
                }
                catch
                {
                    // Any failure rolls back through RollbackIfOwner and rethrows the original
                    // exception with its stack trace intact.
                    transaction.RollbackIfOwner();
                    throw;
                }
            }
        }

        /// <summary>
        /// List-kind update: it writes the new values as XML and passes null for both dictionary
        /// column IDs in the same UpdateQuery that the dictionary overload calls with a null value
        /// list and column IDs set.
        /// </summary>
        public static void UpdateRuntimeVariable(string name, string owner, string description, EColumnType columnType, string[] values)
        {
            using (var transaction = new TransactionReference())
            {
                try
                {
                    var oldVariable = (CVariableRuntime)eXPorter2Logic.variables.ManagerVariables.GetVariableByNameAndOwner(name, EVariableType.Runtime, DesignerParamsManager.reportOwner);
                    var newVariable = new CVariableRuntime_Values(name, owner, description, columnType, values);
                    if (oldVariable.ColumnType != newVariable.ColumnType)
                        CVariableManager.ClearVariableCriterias(oldVariable.IDVarRuntime, name, false);

                    var varListValuesXml = XmlManager.ValuesToXml(values).OuterXml;
                    using (var adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
                    {
                        adapter.UpdateQuery((byte)columnType, varListValuesXml, null, null, description, oldVariable.IDVarRuntime);
                    }
                    newVariable.IDVarRuntime = oldVariable.IDVarRuntime;
                    eXPorter2Logic.variables.ManagerVariables.RemoveVarFromMemory(oldVariable);
                    transaction.CommitIfOwner();
                    ReloadViewVariables();
                }
                catch
                {
                    transaction.RollbackIfOwner();
                    throw;
                }
            }
        }

        /// <summary>
        /// Dictionary-kind update: it applies the insert path's rule for the description column and
        /// its column ID lookups, then calls UpdateQuery with a null value list.
        /// </summary>
        public static void UpdateRuntimeVariable(string name, string owner, string description, EColumnType columnType, DBLocation location)
        {
            using (var transaction = new TransactionReference())
            {
                try
                {
                    var columnTypeDesc =
                        (location.columnDescForDesc != null && location.columnDescForDesc != string.Empty && location.columnDescForDesc != "-1")
                        ? GetColumnType(location.dictName, location.schemaName, location.tableDesc, location.columnDescForDesc) : null;

                    var oldVariable = (CVariableRuntime)eXPorter2Logic.variables.ManagerVariables.GetVariableByNameAndOwner(name, EVariableType.Runtime, DesignerParamsManager.reportOwner);
                    var newVariable = new CVariableRuntime_Dict(name, owner, description, columnType, columnTypeDesc,
                        location.dictName, location.schemaName, location.tableDesc, location.columnDescForValue, location.columnDescForDesc);
                    if (oldVariable.ColumnType != newVariable.ColumnType)
                        CVariableManager.ClearVariableCriterias(oldVariable.IDVarRuntime, name, false);

                    int? idDictColumn_value = CVariableManager.GetDictColumnID(location.dictName, location.schemaName, location.tableDesc, location.columnDescForValue);
                    int? idDictColumn_desc = CVariableManager.GetDictColumnID(location.dictName, location.schemaName, location.tableDesc, location.columnDescForDesc);
                    using (var adapter = AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
                    {
                        adapter.UpdateQuery((byte)columnType, null, idDictColumn_value, idDictColumn_desc, description, oldVariable.IDVarRuntime);
                    }
                    newVariable.IDVarRuntime = oldVariable.IDVarRuntime;
                    eXPorter2Logic.variables.ManagerVariables.RemoveVarFromMemory(oldVariable);
                    transaction.CommitIfOwner();
                    ReloadViewVariables();
                }
                catch
                {
                    transaction.RollbackIfOwner();
                    throw;
                }
            }
        }

        #endregion

        public static void ClearAll()
        {
        }
    }
}
