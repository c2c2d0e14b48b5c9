/*
 * Holds every variable found in the import file. Selection is stored on each item, and
 * GetSelectedItems rebuilds the selected list on each call. SelectVariablesAndAssignOwners takes
 * the runtime and predefined variable names referenced per owner, finds each matching item,
 * selects it and assigns its new owner. A referenced variable missing from the file throws.
 */
using System;
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
	public class VariableImportSettings
	{
        public List<VariableImportItem> items;

        public VariableImportSettings(List<VariableImportItem> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Swallows any exception, so writing the log cannot stop an import.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            try
            {
                List<VariableImportItem> selVars = GetSelectedItems();
                if (selVars != null && selVars.Count > 0)
                {
                    foreach (VariableImportItem item in selVars)
                    {
                        item.PrintToLog(log, userMapSettings);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a new list in the original order on each call, so changing that list does not
        /// change the settings.
        /// </summary>
        public List<VariableImportItem> GetSelectedItems()
        {
            List<VariableImportItem> selItems = new List<VariableImportItem>();
            foreach (VariableImportItem item in items)
            {
                if (item.selectedForImport) selItems.Add(item);
            }
            return selItems;
        }

        /// <summary>
        /// Returns the first item whose owner and name match case-insensitively and whose
        /// runtime-ness equals runtime. For example, owner "ADMIN", name "Sales", runtime true
        /// matches a runtime item owned by "admin" named "sales", but not a predefined one with
        /// that name.
        /// </summary>
        public VariableImportItem GetItem(string owner, string varName, bool runtime, bool throwExceptionIfNotFound)
        {
            foreach (VariableImportItem item in items)
            {
                if (item.xepVariableImport.owner.ToLower() == owner.ToLower() && item.xepVariableImport.name.ToLower() == varName.ToLower() && ((item.xepVariableImport as XEPVariableRuntime_Import) != null) == runtime)
                    return item;
            }
            if (throwExceptionIfNotFound) throw new Exception(string.Format("{0} Variable '{1}' owned by '{2}' not found in the import file.", runtime ? "Runtime" : "Predefined", varName, owner));
            else return null;
        }

        /// <summary>
        /// Lookups throw when the file lacks a referenced variable. A variable referenced more than
        /// once is selected again, and its owner is set by each reference in turn.
        /// </summary>
        public void SelectVariablesAndAssignOwners(CVariableRefSetDict ownerVarNames, EPImportSettings epImportSettings, UserMapSettings userMapSettings)
        {
            foreach (CVariableRefSet varRefSet in ownerVarNames.varRefSetList)
            {
                foreach (KeyValuePair<string,CReportRef> varNameAndRepRef in varRefSet.runVarNames)
                {
                    string varName = varNameAndRepRef.Key;
                    CReportRef reportRef = varNameAndRepRef.Value;
                    VariableImportItem item = GetItem(varRefSet.owner, varName, true, true);                                        
                    item.SelectForImportAndAssignOwner(epImportSettings, userMapSettings, reportRef);
                }
                foreach (KeyValuePair<string, CReportRef> varNameAndRepRef in varRefSet.preVarNames)
                {
                    string varName = varNameAndRepRef.Key;
                    CReportRef reportRef = varNameAndRepRef.Value;
                    VariableImportItem item = GetItem(varRefSet.owner, varName, false, true);                    
                    item.SelectForImportAndAssignOwner(epImportSettings, userMapSettings, reportRef);
                }
            }
        }

        public void DeselectAll()
        {
            foreach (VariableImportItem item in items)
            {
                item.Deselect();
            }
        }

        /// <summary>
        /// Clears the error on every item, not only the selected ones.
        /// </summary>
        public void ClearErrorMessages()
        {
            foreach (VariableImportItem item in items)
            {
                item.error = null;
            }
        }
	}
}
