/*
 * Reads user-process definitions from an export XML and recreates them as processes during import,
 * with a separate pass that deletes those marked Replace. LoadImportSettings turns each
 * UserProcess node into an import item. RemoveProcessesToReplace deletes existing processes for
 * Replace items, and ImportProcesses adds every selected item whose action is not UseExisting.
 * Both passes store failures on item.error, continue with the remaining items, report each item to
 * the progress object, and return false if any item failed.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    public class UserProcessImportManager
    {
        public static UserProcessImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            // The path is absolute from the document root, so only UserProcess nodes under
            // eXPorter/UserProcesses match. If none match, the settings get an empty item list.
            XmlNodeList nodes = xmlDoc.SelectNodes("eXPorter/UserProcesses/UserProcess");
            List<UserProcessImportItem> itemList = new List<UserProcessImportItem>(nodes.Count);

            foreach (XmlNode node in nodes)
            {
                var xlpUserProcessImport = new XLPUserProcess_Import(node);
                itemList.Add(new UserProcessImportItem(xlpUserProcessImport));
            }

            return new UserProcessImportSettings(itemList);
        }

        /// <summary>
        /// An item fails when ImportProcess throws (the exception is wrapped into item.error) or
        /// when the add call returns an error. UseExisting items are not imported but are still
        /// logged and stepped in progress.
        /// </summary>
        public static bool ImportProcesses(LPImportSettings lpImportSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartImportProcesses();

            bool success = true;

            foreach (UserProcessImportItem item in lpImportSettings.processImportSettings.GetSelectedItems())
            {
                try
                {
                    if (item.action.Value != EUserProcessImportAction.UseExisting)
                        ImportProcess(lpImportSettings, item);
                }
                catch (System.Exception ex)
                {
                    item.error = new MyError(ex);
                }

                log.OnProcessImport(item);
                importProgress.StepFinished(item);

                if (item.error != null)
                {
                    success = false;
                }
            }

            log.OnEndImportProcesses();

            return success;
        }

        /// <summary>
        /// Only Replace items are deleted, but every selected item is reported to progress. Errors
        /// are logged here through AddMessage, whereas ImportProcesses passes the whole item to
        /// OnProcessImport.
        /// </summary>
        public static bool RemoveProcessesToReplace(UserProcessImportSettings processImportSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartRemoveProcesses();

            bool success = true;

            foreach (UserProcessImportItem item in processImportSettings.GetSelectedItems())
            {
                try
                {
                    if (item.action.Value == EUserProcessImportAction.Replace)
                        RemoveProcess(item);
                }
                catch (System.Exception ex)
                {
                    item.error = new MyError(ex);
                }


                if (item.error != null)
                {
                    log.AddMessage(item.error);
                }

                importProgress.RemoveFinished(item);

                if (item.error != null)
                {
                    success = false;
                }
            }

            log.OnEndRemoveProcesses();

            return success;
        }

        #region Private Methods

        /// <summary>
        /// Registers the process under item.newUserProcessName. A parameter counts as a file
        /// parameter exactly when its fileFilter is non-null, which is the second constructor
        /// argument. DLL processes also pass class name, function name and createsLink; EXE
        /// processes pass only the program name.
        /// </summary>
        private static void ImportProcess(LPImportSettings lpImportSettings, UserProcessImportItem item)
        {
            string userProcessName = item.newUserProcessName;
            string programName = item.xlpUserProcessImport.programName;
            string creatorName = item.xlpUserProcessImport.creatorName;
            List<CProcessParam> paramList = new List<CProcessParam>(item.xlpUserProcessImport.xlpUserProcessParams.Count);

            foreach (XLPUserProcessParam_Import xlpUserProcessParam_Import in item.xlpUserProcessImport.xlpUserProcessParams)
            {
                CProcessParam param = new CProcessParam(xlpUserProcessParam_Import.paramName, xlpUserProcessParam_Import.fileFilter != null, xlpUserProcessParam_Import.fileFilter, xlpUserProcessParam_Import.defaultValue, xlpUserProcessParam_Import.required);
                paramList.Add(param);
            }

            if (item.xlpUserProcessImport.isDLL)
            {
                string className = item.xlpUserProcessImport.className;
                string funcName = item.xlpUserProcessImport.funcName;
                bool createsLink = item.xlpUserProcessImport.createsLink;
                item.error = CManagerProcesses.AddProcessDll(userProcessName, programName, className, funcName, createsLink, paramList, creatorName);
            }
            else
            {
                item.error = CManagerProcesses.AddProcessExe(userProcessName, programName, paramList, creatorName);
            }
        }

        private static void RemoveProcess(UserProcessImportItem item)
        {
            ds1.ProcessDataTable processDT = CManagerProcesses.GetProcesses();
            // Looks up the process id by name through a DataTable.Select filter, escaping the name
            // for single quotes before placing it inside the quoted filter value. The first
            // matching row is used. With no match, indexing [0] throws, and
            // RemoveProcessesToReplace turns that into item.error.
            int idProcess = ((ds1.ProcessRow[])processDT.Select(string.Format("{0}='{1}'", processDT.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(item.newUserProcessName))))[0].IDProcess;
            item.error = CManagerProcesses.DeleteProcess(idProcess);
        }

        #endregion
    }
}
