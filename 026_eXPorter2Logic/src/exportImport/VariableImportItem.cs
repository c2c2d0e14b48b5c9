/*
 * Wraps one variable from the import file together with the decisions made for it: local name,
 * local owner, action, selection, the resulting id and any error. It becomes selected only through
 * SelectForImportAndAssignOwner, which also takes the new owner from the selected EP or view that
 * references the variable. Deselect clears the selection. UsesDictColumn and UsesDictTable let
 * callers find runtime dictionary variables tied to a given dictionary table or column.
 */
using System;
using eXPorter2Common;
using eXPorter2Configuration;

namespace eXPorter2Logic.exportImport
{
    public class VariableImportItem
    {
        public string newVariableName;
        public string newOwner;
        /// <summary>
        /// Null until an action is assigned. PrintToLog prints it as is.
        /// </summary>
        public EVarImportAction? action = null;

        /// <summary>
        /// Written only by SelectForImportAndAssignOwner and Deselect. Outside code reads it
        /// through selectedForImport.
        /// </summary>
        private bool _selectedForImport;

        /// <summary>
        /// When null, ClearVariableBuffers skips this item.
        /// </summary>
        public int? idVariable;  
      
        public MyError error;

        public XEPVariable_Import xepVariableImport;

        public VariableImportItem(XEPVariable_Import xepVariableImport) 
        {
            this.xepVariableImport = xepVariableImport;
            // The local name starts equal to the name in the file.
            this.newVariableName = xepVariableImport.name;
        }

        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            
            // Any variable that is not an XEPVariablePredefined_Import is labelled runtime.
            log.AddMessage(String.Format("Original variable name: '{0}', local variable name: '{1}', variable type: '{2}', original owner: '{3}', local owner: '{4}', action: '{5}'",
                    xepVariableImport.name, this.newVariableName, xepVariableImport as XEPVariablePredefined_Import != null ? "predefined" : "runtime", xepVariableImport.owner, newOwner, action));
        }

        public void SelectForImportAndAssignOwner(EPImportSettings epImportSettings, UserMapSettings userMapSettings, CReportRef reportRef)
        {
            _selectedForImport = true;
            this.newOwner = GetVariableOwner(epImportSettings, userMapSettings, reportRef, xepVariableImport.owner, xepVariableImport.name, (xepVariableImport as XEPVariableRuntime_Import) != null);
        }

        /// <summary>
        /// When the reference names an EP, the owner is the new owner of the selected EP whose name
        /// and dictionary both match case-insensitively. Otherwise, when it names a view, the same
        /// match is done against the selected views. Finding no match throws, and so does a
        /// reference naming neither.
        /// </summary>
        private string GetVariableOwner(EPImportSettings epImportSettings, UserMapSettings userMapSettings, CReportRef reportRef, string oldOwner, string oldVarName, bool runtime)
        {
            if (reportRef.epName != null)
            {
                foreach (EPImportItem epItem in epImportSettings.GetSelectedItems())
                {
                    if (epItem.xepEPImport.epName.ToLower() == reportRef.epName.ToLower() && epItem.xepEPImport.xepReport.dictName.ToLower() == reportRef.dictName.ToLower()) return epItem.GetNewOwner(userMapSettings, epImportSettings);
                }
            }
            else if (reportRef.viewName != null)
            {
                foreach (ViewImportItem viewItem in epImportSettings.viewImportsSettings.GetSelectedItems())
                {
                    if (viewItem.xepViewImport.viewName.ToLower() == reportRef.viewName.ToLower() && viewItem.xepViewImport.xepReport.dictName.ToLower() == reportRef.dictName.ToLower()) return viewItem.GetNewOwner(userMapSettings, epImportSettings);
                }
            }
            throw new Exception("No owner found for variable.");
        }
        
        public bool selectedForImport { get { return _selectedForImport; } }

        public void Deselect()
        {
            _selectedForImport = false;
        }

        /// <summary>
        /// Only runtime dictionary variables can match. The dictionary, schema and table are
        /// compared with Common.StringsEqualCI, and the column may match either the description
        /// column or the value column.
        /// </summary>
        public bool UsesDictColumn(string dictName, string tableSchemaOrg, string tableNameOrg, string columnName)
        {
            XEPVariableRuntimeDict_Import varDict = xepVariableImport as XEPVariableRuntimeDict_Import;
            if (varDict != null && Common.StringsEqualCI(varDict.dictName, dictName) && Common.StringsEqualCI(varDict.tableSchemaOrg, tableSchemaOrg) && Common.StringsEqualCI(varDict.tableNameOrg, tableNameOrg))
            {
                if (Common.StringsEqualCI(varDict.columnNameDesc, columnName) || Common.StringsEqualCI(varDict.columnNameValue, columnName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as UsesDictColumn without the column check.
        /// </summary>
        public bool UsesDictTable(string dictName, string tableSchemaOrg, string tableNameOrg)
        {
            XEPVariableRuntimeDict_Import varDict = xepVariableImport as XEPVariableRuntimeDict_Import;
            if (varDict != null && Common.StringsEqualCI(varDict.dictName, dictName) && Common.StringsEqualCI(varDict.tableSchemaOrg, tableSchemaOrg) && Common.StringsEqualCI(varDict.tableNameOrg, tableNameOrg))
            {
                return true;
            }
            return false;
        }
    }
}
