/*
 * Reads variable entries from an export XML, then imports or removes them through
 * CVariableManager_User. LoadVariableImportSettings turns each Variable node into a
 * VariableImportItem. RemoveVariablesToReplace deletes existing variables whose action is Replace.
 * ImportVariables either looks up the existing id for Ignore items or adds a new predefined,
 * dictionary-based runtime or value-list runtime variable. Both passes store failures on the item
 * instead of throwing, log through LogImport, report every item to ImportProgress, and return true
 * only when no item ended with an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Worker;

namespace eXPorter2Logic
{
    namespace exportImport
    {
        public class VariableImportManager
        {
            public static VariableImportSettings LoadVariableImportSettings(XmlDocument xmlDoc)
            {
                // Only Variable nodes under eXPorter/Variables are read; a file without them gives
                // settings with no items.
                XmlNodeList varsNodeList = xmlDoc.SelectNodes("eXPorter/Variables/Variable");
                List<VariableImportItem> variableItems = new List<VariableImportItem>(varsNodeList.Count);
                foreach (XmlNode varNode in varsNodeList)
                {
                    XEPVariable_Import xepVar = XEPVariable_Import.Create(varNode);
                    variableItems.Add(new VariableImportItem(xepVar));
                }

                return new VariableImportSettings(variableItems);
            }

            public static bool ImportVariables(EPImportSettings epImportSettings, ImportProgress importProgress)
            {
                LogImport logger = new LogImport();
                logger.OnStartImportVariables();

                bool hasErrors = false;
                // Only selected items are processed. Any exception is stored on its own item and
                // the loop goes on, so one failure does not stop the rest.
                foreach (VariableImportItem item in epImportSettings.variableImportsSettings.GetSelectedItems())
                {
                    try
                    {
                        // Ignore keeps the existing variable and only resolves its id by the new
                        // name and owner. The runtime lookup is used when the import type is
                        // XEPVariableRuntime_Import, and the predefined lookup otherwise.
                        if (item.action.Value == EVarImportAction.Ignore)
                        {
                            string owner = item.newOwner;
                            string name = item.newVariableName;
                            bool isRunVar = item.xepVariableImport is XEPVariableRuntime_Import;
                            item.idVariable = isRunVar ? eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(name, owner).IDVarRuntime :
                                                         eXPorter2Logic.variables.ManagerVariables.GetPredefinedVar(name, owner).IDVarPredefined;
                        }
                        else
                        {
                            ImportVariable(epImportSettings, item);
                        }
                    }
                    catch (Exception ex)
                    {
                        item.error = new MyError(ex);
                    }

                    // Logging and progress run for every item, success or failure, before its
                    // error is folded into the result.
                    logger.OnVariableImport(item);
                    importProgress.StepFinished(item);

                    if (item.error != null)
                        hasErrors = true;
                }

                logger.OnEndImportVariables();

                return !hasErrors;
            }

            public static bool RemoveVariablesToReplace(VariableImportSettings varImportSettings, ImportProgress importProgress)
            {
                LogImport logger = new LogImport();
                logger.OnStartRemoveVariables();

                bool hasErrors = false;
                foreach (VariableImportItem item in varImportSettings.GetSelectedItems())
                {
                    try
                    {
                        // Only Replace items are deleted; other actions do nothing here but are
                        // still reported to progress.
                        if (item.action.Value == EVarImportAction.Replace)
                            RemoveVariable(item);
                    }
                    catch (Exception ex)
                    {
                        item.error = new MyError(ex);
                    }

                    if (item.error != null)
                        logger.AddMessage(item.error);

                    importProgress.RemoveFinished(item);

                    if (item.error != null)
                        hasErrors = true;
                }

                logger.OnEndRemoveVariables();
                return !hasErrors;
            }

            #region ImportMethods
            private static void ImportVariable(EPImportSettings epImportSettings, VariableImportItem item)
            {
                // An empty or null exported description falls back to the new name. Example: a
                // variable imported as Region with an empty description is stored with the
                // description Region.
                string dscrptn = item.xepVariableImport.description == null ||
                                 item.xepVariableImport.description.Length == 0 ? item.newVariableName : item.xepVariableImport.description;

                // Any import type other than predefined is handled as runtime.
                if (item.xepVariableImport is XEPVariablePredefined_Import)
                {
                    ImportVariablePredefined(item, dscrptn);
                }
                else
                {
                    ImportVariableRuntime(epImportSettings, item, dscrptn);
                }
            }

            private static void ImportVariablePredefined(VariableImportItem item, string description)
            {
                XEPVariablePredefined_Import xepPreVar = item.xepVariableImport as XEPVariablePredefined_Import;
                string predefVal = xepPreVar.value;

                // The creator and creation date come from the export, not the current user; the
                // returned id is kept on the item.
                int idVar = CVariableManager_User.AddPredefinedVariable(item.newVariableName,
                                                                    item.newOwner, description,
                                                                    item.xepVariableImport.columnType,
                                                                    predefVal, item.xepVariableImport.creatorName,
                                                                    item.xepVariableImport.dateCreated);

                item.idVariable = idVar;
            }

            private static void ImportVariableRuntime(EPImportSettings epImportSettings, VariableImportItem item, string description)
            {
                if (item.xepVariableImport is XEPVariableRuntimeDict_Import)
                {
                    ImportVariableRuntimeDict(epImportSettings, item, description);
                }
                else  // Runitm then val names
                {
                    ImportVariableRuntimeValues(item, description);
                }
            }

            private static void ImportVariableRuntimeDict(EPImportSettings epImportSettings, VariableImportItem item, string description)
            {
                XEPVariableRuntimeDict_Import xepVariableRuntimeDict_Import = item.xepVariableImport as XEPVariableRuntimeDict_Import;
                // Finds the dictionary item for the variable's dictionary;
                // SetDictSchemaTableMapping runs before tableSchema and tableName are read below.
                DictImportItem dictItem = epImportSettings.dictImportSettings.GetDictItem(xepVariableRuntimeDict_Import.dictName, true);

                xepVariableRuntimeDict_Import.SetDictSchemaTableMapping(dictItem.xdiDictImport.xdiDictTables);

                string currDictName = dictItem.newDictName;
                string tableSchema = xepVariableRuntimeDict_Import.tableSchema;
                // Points the shared Current.anyDB at the dictionary's driver before the table and
                // column reads below. It is not restored afterwards.
                Current.anyDB = DriverManager.Instance.GetDriverByName(dictItem.DriverName).anyDB;

                ds1.DictTableDataTable dtTables = CManagerDictTables.GetTables(currDictName);
                // Quotes are escaped for the filter expression, and the first match's description
                // is taken. No match makes the [0] index throw, which ImportVariables stores as
                // the item's error.
                string tableDescription = ((ds1.DictTableRow[])dtTables.Select(String.Format("{0}='{1}' AND {2}='{3}'",
                                            dtTables.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableSchema),
                                            dtTables.TableNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xepVariableRuntimeDict_Import.tableName))))[0].Description;

                ds1.DictColumnDataTable dtColumns = CManagerDictColumns.GetColumns(currDictName, tableSchema,
                                                                    xepVariableRuntimeDict_Import.tableName);
                string colValueDescription = ((ds1.DictColumnRow[])dtColumns.Select(String.Format("{0}='{1}'",
                                                       dtColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xepVariableRuntimeDict_Import.columnNameValue))))[0].Description;

                // The description column is optional: a null columnNameDesc gives a null
                // description and no lookup.
                string colDescDescription = xepVariableRuntimeDict_Import.columnNameDesc == null ? null : ((ds1.DictColumnRow[])dtColumns.Select(String.Format("{0}='{1}'",
                                                            dtColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xepVariableRuntimeDict_Import.columnNameDesc))))[0].Description;

                // The location is built from the descriptions of the dictionary table and columns,
                // not from their raw names.
                DBLocation dbLoc = new DBLocation(currDictName, tableSchema, tableDescription, colValueDescription,
                                                             colDescDescription);
                int idVar = CVariableManager_User.AddRuntimeVariable(item.newVariableName,
                                                                    item.newOwner, description,
                                                                    item.xepVariableImport.columnType,
                                                                    dbLoc, item.xepVariableImport.creatorName,
                                                                    item.xepVariableImport.dateCreated);

                item.idVariable = idVar;
            }

            private static void ImportVariableRuntimeValues(VariableImportItem item, string description)
            {
                // Only XEPVariableRuntimeItems_Import supplies a value list. Any other runtime
                // type gets an empty list, so the variable is created with no values.
                List<string> valueNames = (item.xepVariableImport is XEPVariableRuntimeItems_Import) ?
                                                     (item.xepVariableImport as XEPVariableRuntimeItems_Import).valueList :
                                                     new List<string>();  //when variable doesn't have values
                
                int idVar = CVariableManager_User.AddRuntimeVariable(item.newVariableName,
                                                    item.newOwner, description,
                                                    item.xepVariableImport.columnType,
                                                    valueNames.ToArray(), item.xepVariableImport.creatorName,
                                                    item.xepVariableImport.dateCreated);

                item.idVariable = idVar;
            }
            #endregion

            #region RemoveMethods

            private static void RemoveVariable(VariableImportItem item)
            {
                // The delete type follows the import type: Predefined for
                // XEPVariablePredefined_Import, Runtime for anything else.
                EVariableType vtype = item.xepVariableImport is XEPVariablePredefined_Import ?
                                        EVariableType.Predefined : EVariableType.Runtime;

                eXPorter2DataSets.DeleteVariableResult delRes =
                    CVariableManager_User.RemoveVariable(item.newOwner, item.newVariableName, vtype);

                // A non-null result becomes an exception carrying its PrintForJS text.
                // RemoveVariablesToReplace catches it and stores it as the item's error.
                if (delRes != null)
                {
                    throw new Exception(delRes.PrintForJS());
                }
            }
            #endregion
        }
    }
}
