/*
 * Imports EPs, together with the dictionaries, variables and views they rely on, from an XML
 * import file. LoadImportSettings builds the settings for every section from one XmlDocument.
 * ImportEPs runs inside a transaction in a fixed order. First it deletes items marked for
 * replacement. Then it imports dictionaries, then variables, then views and EPs in dependency
 * order. On failure it clears cached buffers according to which stage failed and rolls back. On
 * success it commits and passes the settings to KpiLPManager. GetReportToImport supplies the
 * dependency order by picking a pending report that has no pending child report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2Configuration;
using eXPorter2Utils;
using System.Data.SqlClient;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Logic.kpiLP;

namespace eXPorter2Logic.exportImport
{
    public class EPImportManager : ImportManager
    {
        /// <summary>
        /// Tells which stage failed. ClearBuffers chooses what to clear from this value, and
        /// ActualImportReports reports the kind of the first failed report.
        /// </summary>
        public enum EImportEPsResult 
        { 
            dictImportFailed, 
            variableImportFailed, 
            viewImportFailed, 
            epImportFailed, 
            success 
        }

        /// <summary>
        /// Returns null when LoadXmlDoc yields no document. Otherwise it delegates to the
        /// XmlDocument overload.
        /// </summary>
        public static EPImportSettings LoadImportSettings(ImportSettings importSettings)
        {
            XmlDocument xmlDoc = LoadXmlDoc(importSettings);
            if (xmlDoc != null) return LoadImportSettings(xmlDoc);
            else return null;
        }

        public static EPImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            DictImportSettings dictImportSettings = DictImportManager.LoadImportSettings(xmlDoc);
            VariableImportSettings varImportSettings = VariableImportManager.LoadVariableImportSettings(xmlDoc);
            ViewImportSettings viewImportsSettings = ViewImportManager.LoadViewImportSettings(xmlDoc);
            // Each eXPorter/EPs/EP node becomes one EPImportItem, in document order. A file with
            // no such nodes gives an empty list.
            XmlNodeList epImports = xmlDoc.SelectNodes("eXPorter/EPs/EP");
            List<EPImportItem> epImportItems = new List<EPImportItem>(epImports.Count);
            foreach (XmlNode xmlEPImport in epImports)
            {
                XEPEP_Import xepEPImport = new XEPEP_Import(xmlEPImport);
                epImportItems.Add(new EPImportItem(xepEPImport));
            }
            return new EPImportSettings(dictImportSettings, varImportSettings, viewImportsSettings, epImportItems);
        }

        /// <summary>
        /// OnStartImport runs before any removal. Every path ends in either CommitIfOwner or
        /// RollbackIfOwner before the result is returned.
        /// </summary>
        public static EImportEPsResult ImportEPs(EPImportSettings epImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            epImportSettings.OnStartImport();
            using (TransactionReference tr = new TransactionReference())
            {
                EImportEPsResult importEPsResult = RemoveItemsToReplace(epImportSettings, userMapSettings, importProgress);
                if (importEPsResult == EImportEPsResult.success)
                {
                    importEPsResult = ActualImport(epImportSettings, userImportSettings, userMapSettings, importProgress, checkWithDB, importDemoItemsAsNormal);
                    // Runs only when removal succeeded, and it receives the actual import result
                    // even on success. With a success result only the dictionary buffers are
                    // cleared.
                    ClearBuffers(importEPsResult, epImportSettings);
                }
                if (importEPsResult == EImportEPsResult.success)
                {
                    tr.CommitIfOwner();
                    // Runs only after the commit and only for a successful import.
                    KpiLPManager.HandleEPs(epImportSettings);
                }
                else tr.RollbackIfOwner();                
                return importEPsResult;
            }
        }

        /// <summary>
        /// A null result is treated as epImportFailed, which clears the widest set. For example,
        /// variableImportFailed clears only the variable buffers, while viewImportFailed and
        /// epImportFailed clear EP, view and variable buffers. Success and dictImportFailed clear
        /// none of those. Dictionary buffers are cleared in every case.
        /// </summary>
        public static void ClearBuffers(EImportEPsResult? result, EPImportSettings epImportSettings)
        {
            if (!result.HasValue) result = EImportEPsResult.epImportFailed;
            switch (result.Value)
            {
                case EImportEPsResult.viewImportFailed:
                case EImportEPsResult.epImportFailed:
                    ClearEPBuffers(epImportSettings);
                    ClearViewBuffers(epImportSettings);
                    ClearVariableBuffers(epImportSettings);
                    break;
                case EImportEPsResult.variableImportFailed:
                    ClearVariableBuffers(epImportSettings);
                    break;
            }
            DictImportManager.ClearBuffers(epImportSettings.dictImportSettings);    
        }

        private static void ClearEPBuffers(EPImportSettings epImportSettings)
        {
            foreach (EPImportItem epImportItem in epImportSettings.GetSelectedItems())
            {
                // The dictionary name stored in the file is mapped to the local dictionary name
                // chosen for import before the buffers are cleared.
                string newDictName = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true).newDictName;
                string newEPName = epImportItem.newEPName;
                ReportOperations.ClearBuffersAfterEPDeletion(newDictName, newEPName, epImportItem.idReport, true);
            }
        }

        private static void ClearViewBuffers(EPImportSettings epImportSettings)
        {
            foreach (ViewImportItem viewImportItem in epImportSettings.viewImportsSettings.GetSelectedItems())
            {
                string newDictName = epImportSettings.dictImportSettings.GetDictItem(viewImportItem.xepViewImport.xepReport.dictName, true).newDictName;
                string newViewName = viewImportItem.newViewName;
                ReportOperations.ClearBuffersAfterViewDeletion(newDictName, newViewName, viewImportItem.idReport, true);
            }
        }

        /// <summary>
        /// Variables without an idVariable are skipped. Runtime variables pass true to
        /// ClearBuffersAfterVariableDeletion and all others pass false.
        /// </summary>
        private static void ClearVariableBuffers(EPImportSettings epImportSettings)
        {
            foreach (VariableImportItem varItem in epImportSettings.variableImportsSettings.GetSelectedItems())
            {
                if (varItem.idVariable.HasValue)
                {
                    if (varItem.xepVariableImport as XEPVariableRuntime_Import != null) 
                        eXPorter2Logic.variables.ManagerVariables.ClearBuffersAfterVariableDeletion(varItem.idVariable.Value, true);
                    else
                    {
                        eXPorter2Logic.variables.ManagerVariables.ClearBuffersAfterVariableDeletion(varItem.idVariable.Value, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removal goes in the order EPs, views, variables, and the first failure decides the
        /// returned kind. EP removal always runs, while view and variable removal run only when
        /// something of that kind is selected.
        /// </summary>
        public static EImportEPsResult RemoveItemsToReplace(EPImportSettings epImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            if (!RemoveEPsToReplace(epImportSettings, userMapSettings, importProgress)) return EImportEPsResult.epImportFailed;
            if (epImportSettings.viewImportsSettings.GetSelectedItems().Count > 0)
            {
                if (!ViewImportManager.RemoveViewsToReplace(epImportSettings, userMapSettings, importProgress)) return EImportEPsResult.viewImportFailed;
            }
            if (epImportSettings.variableImportsSettings.GetSelectedItems().Count > 0)
            {
                if (!VariableImportManager.RemoveVariablesToReplace(epImportSettings.variableImportsSettings, importProgress)) return EImportEPsResult.variableImportFailed;
            }
            return EImportEPsResult.success;
        }

        public static EImportEPsResult ActualImport(EPImportSettings epImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            // Dictionaries are imported first, so variables and reports can refer to them.
            if (!DictImportManager.ImportDictionaries(epImportSettings.dictImportSettings, userImportSettings, userMapSettings, importProgress, epImportSettings, checkWithDB, importDemoItemsAsNormal, true))
                return EImportEPsResult.dictImportFailed;
            if (epImportSettings.variableImportsSettings.GetSelectedItems().Count > 0)
            {
                //IMPORTANT: this must be done BEFORE importing reports as importing a report you might recalculate a variable which must already be existing, so it must be imported!!!
                if (!VariableImportManager.ImportVariables(epImportSettings, importProgress)) return EImportEPsResult.variableImportFailed;
            }
            // Any non-success result from the report stage is returned unchanged. Both return
            // paths give the same value on success.
            EImportEPsResult reportsImport = ActualImportReports(epImportSettings, userImportSettings, userMapSettings, importProgress, importDemoItemsAsNormal);
            if (reportsImport != EImportEPsResult.success) return reportsImport;
            return EImportEPsResult.success;
        }

        /// <summary>
        /// Processes every selected EP even after a failure. Each error is logged and stored on the
        /// item, and every item is reported to the progress object. The method returns false if any
        /// item failed.
        /// </summary>
        private static bool RemoveEPsToReplace(EPImportSettings epImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartRemoveReports();
            Boolean ret = true;
            foreach (EPImportItem epImportItem in epImportSettings.GetSelectedItems())
            {
                try
                {
                    // An item whose action is null makes Value throw, and the catch records that
                    // as the item's error.
                    if (epImportItem.action.Value == EReportItemImportAction.replace)
                    {
                        string newDictName = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true).newDictName;
                        string newEPName = epImportItem.newEPName;
                        string newReportOwner = epImportItem.GetNewOwner(userMapSettings, epImportSettings);
                        // The existing owner and access rights are fetched before the EP is
                        // deleted, so that ImportEP can restore them through
                        // RecreateEPAccessRights after recreating it.
                        epImportSettings.FetchOwnerAndRightsOfEPRemovedForReplace(newDictName, newEPName);
                        epImportItem.error = ReportOperations.DeleteEP(newDictName, newEPName, newReportOwner);
                    }
                }
                catch (Exception ex)
                {
                    epImportItem.error = new MyError(ex);
                }
                if (epImportItem.error != null) log.AddMessage(epImportItem.error);
                importProgress.RemoveFinished(epImportItem);
                if (epImportItem.error != null) ret = false;
            }
            log.OnEndRemoveReports();
            return ret;
        }
        
        /// <summary>
        /// Picks the first error-free item whose child views and child EPs match,
        /// case-insensitively and by name only, no item still in reportsToImport. For example, if
        /// view V1 uses EP E1 and both are pending, E1 is picked first. Once E1 is removed from the
        /// list, V1 becomes eligible. Items that failed stay in the list and so keep blocking their
        /// dependents. Returns null when no item qualifies.
        /// </summary>
        private static ReportImportItem GetReportToImport(List<ReportImportItem> reportsToImport, EPImportSettings epImportSettings)
        {
            //To be imported reports sort (only EP or Views, but still in order):
            //  - EP
            //    1) all the ones that do not depend on views or EPs.
            //  - Views:
            //    1) all the ones that do not depend on views or EPs.
            //    2) all the ones that depend on EPs present in the file but not present in our selection.
            //    3) all the ones that depend on Views present in the file but not present in our selection.
            //    4) all the ones that depend on EPs or Views present in the file in our selection but not yet imported correctly (so that they will be imported).
            foreach (ReportImportItem item in reportsToImport)
            {
                if (item.error != null) continue;
                DepReports depRep = item.xepReport.GetChildReportNames(epImportSettings);
                bool selectThis = true;
                foreach (string viewName in depRep.viewNames)
                {
                    foreach (ReportImportItem item2 in reportsToImport)
                    {
                        ViewImportItem viewImport = item2 as ViewImportItem;
                        if (viewImport != null && viewImport.xepViewImport.viewName.ToLower() == viewName.ToLower())
                        {
                            selectThis = false;
                            break;
                        }
                    }
                    if (!selectThis) break;
                }
                foreach (string epName in depRep.epNames)
                {
                    foreach (ReportImportItem item2 in reportsToImport)
                    {
                        EPImportItem epImport = item2 as EPImportItem;
                        if (epImport != null && epImport.xepEPImport.epName.ToLower() == epName.ToLower())
                        {
                            selectThis = false;
                            break;
                        }
                    }
                    if (!selectThis) break;
                }
                if (selectThis && item.error == null) return item;
            }
            return null;
        }

        /// <summary>
        /// Builds one list, views first and then EPs. Items with the replaceContent action only
        /// have their existing report's IDReport looked up. They are left out of reportsToImport,
        /// so no report is created for them.
        /// </summary>
        private static EImportEPsResult ActualImportReports(EPImportSettings epImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress, bool importDemoItemsAsNormal)
        {
            LogImport log = new LogImport();
            log.OnStartImportReports();
            List<ViewImportItem> viewImportsItems = epImportSettings.viewImportsSettings.GetSelectedItems();
            List<EPImportItem> epImportsItems = epImportSettings.GetSelectedItems();
            List<ReportImportItem> reportImportsItems = new List<ReportImportItem>(viewImportsItems.Count + epImportsItems.Count);
            foreach (ViewImportItem viewImportItem in viewImportsItems)
            {
                reportImportsItems.Add(viewImportItem);
                if (viewImportItem.action.Value == EReportItemImportAction.replaceContent)
                {
                    string newDictName = epImportSettings.dictImportSettings.GetDictItem(viewImportItem.xepViewImport.xepReport.dictName, true).newDictName;
                    string newViewName = viewImportItem.newViewName;
                    viewImportItem.idReport = CManagerReport.GetViewDetails(newDictName, newViewName).IDReport;
                }
            }
            foreach (EPImportItem epImportItem in epImportsItems)
            {
                reportImportsItems.Add(epImportItem);
                if (epImportItem.action.Value == EReportItemImportAction.replaceContent)
                {
                    string newDictName = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true).newDictName;
                    string newEPName = epImportItem.newEPName;
                    epImportItem.idReport = CManagerReport.GetEPDetails(newDictName, newEPName).IDReport;
                }
            }
            List<ReportImportItem> reportsToImport = new List<ReportImportItem>();
            foreach (ReportImportItem ri in reportImportsItems)
            {
                if (ri.action.Value != EReportItemImportAction.replaceContent) reportsToImport.Add(ri);
            }
            EImportEPsResult ret = EImportEPsResult.success;
            // The loop always ends. Each pass either removes an imported item, puts an error on an
            // item (which GetReportToImport then skips), or returns.
            while (reportsToImport.Count > 0)
            {
                ReportImportItem item = null;
                try
                {
                    item = GetReportToImport(reportsToImport, epImportSettings);
                    if (item != null)
                    {
                        if (item is EPImportItem) item.error = ImportEP(epImportSettings, userImportSettings, userMapSettings, (EPImportItem)item , importDemoItemsAsNormal);
                        else
                        {
                            ViewImportItem viFound = item as ViewImportItem;
                            item.error = ImportView(epImportSettings, userMapSettings, viFound);
                        }
                        if (item.error == null) reportsToImport.Remove(item);
                    }
                    else
                    {
                        // A null pick while nothing has failed means every remaining item waits on
                        // another remaining item. The first one is charged with the loop error. If
                        // something already failed, the remaining items are failed ones or their
                        // dependents, and the earlier failure kind is returned.
                        if (ret == EImportEPsResult.success)
                        {
                            item = reportsToImport[0];
                            item.error = new MyError("Cannot import reports, as there exist loop dependencies.");
                            ret = EImportEPsResult.epImportFailed;
                        }
                        log.OnEndImportReports();
                        return ret;
                    }
                }
                catch (Exception ex)
                {
                    // An exception thrown while picking an item is charged to the first pending
                    // item without an error so it gets logged and the loop can still end.
                    if (item == null) item = reportsToImport.FirstOrDefault(r => r.error == null) ?? reportsToImport[0];
                    item.error = new MyError(ex);
                }
                finally
                {
                    if (item != null)
                    {
                        // Only the first failure sets the result kind. Later failures are logged
                        // and reported to progress but do not change it.
                        if (item.error != null && ret == EImportEPsResult.success)
                            ret = (item is EPImportItem) ? EImportEPsResult.epImportFailed : EImportEPsResult.viewImportFailed;
                        log.OnReportImport(item);
                        importProgress.StepFinished(item);
                    }
                }
            }
            log.OnEndImportReports();
            return ret;
        }

        /// <summary>
        /// Builds the report data, creates the view, and converts advanced criteria on the new
        /// report id when the report data asks for it. The view is created under the current
        /// session user name, whereas ImportEP uses the mapped owner. Exceptions propagate to the
        /// caller's catch. DesignerManager.OnCloseReport runs on every path, including errors.
        /// </summary>
        private static MyError ImportView(EPImportSettings epImportSettings, UserMapSettings userMapSettings, ViewImportItem viewImportItem)
        {
            try
            {                
                string viewName = viewImportItem.newViewName;
                string newReportOwner = viewImportItem.GetNewOwner(userMapSettings, epImportSettings);
                ViewExportOptions exportOptions = ImportViewExportOptions(viewImportItem, newReportOwner);
                ReportCreationData reportCreationData;
                MyError error = ReportImportManager.ImportReport(viewImportItem.xepViewImport.xepReport, newReportOwner, epImportSettings, false, out reportCreationData);
                if (error != null) return error;
                string import_newUser = Current.user.UserName;
                int? idReport_out;
                error = ReportOperations.CreateView(reportCreationData, import_newUser, viewName, exportOptions, out idReport_out);                
                if (error != null) return error;
                if (reportCreationData.criteriasNeedConverting)
                    InstallManagerSqlServer.UpgradeAdvCriterias(idReport_out.Value);
                viewImportItem.idReport = idReport_out;
                return null;
            }
            finally
            {
                DesignerManager.OnCloseReport();
            }
        }
        
        private static MyError ImportEP(EPImportSettings epImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, EPImportItem epImportItem, bool importDemoItemsAsNormal)
        {            
            try
            {
                string epName = epImportItem.newEPName;
                string newReportOwner = epImportItem.GetNewOwner(userMapSettings, epImportSettings);
                string userQuery = epImportItem.xepEPImport.userQuery;
                EPExportOptions exportOptions = ImportEPExportOptions(epImportItem, newReportOwner, importDemoItemsAsNormal);
                ReportCreationData reportCreationData;
                // Passes the EP's usableInDrilldown option to ReportImportManager.ImportReport.
                // ImportView passes false here.
                MyError error = ReportImportManager.ImportReport(epImportItem.xepEPImport.xepReport, newReportOwner, epImportSettings, exportOptions.usableInDrilldown, out reportCreationData);
                if (error != null) return error;
                if (exportOptions.epType != null) CManagerEPTypes.AddEPType(exportOptions.epType);
                    //account for the EP TYpe being created after importing resources so to guarantee the order
                int? idReport_out;
                error = ReportOperations.CreateEP(reportCreationData, newReportOwner, epName, userQuery, exportOptions, out idReport_out);
                if (error != null) return error;
                if (reportCreationData.criteriasNeedConverting)
                    InstallManagerSqlServer.UpgradeAdvCriterias(idReport_out.Value);
                epImportItem.idReport = idReport_out;
                // For a replaced EP, the rights captured before deletion are restored first. The
                // rights from the import file are then added for every EP.
                if (epImportItem.action.Value == EReportItemImportAction.replace)
                    RecreateEPAccessRights(epImportSettings, epImportItem);
                UserRightsImport.AddAccessRights(epImportItem, userImportSettings, userMapSettings);
                return null;
            }
            finally
            {
                DesignerManager.OnCloseReport();                
            }
        }

        /// <summary>
        /// Does nothing when no owner and rights were captured for this item. Each saved user right
        /// and group right is inserted against the new idReport with its original assignment date.
        /// A table adapter is created only when its list is non-empty.
        /// </summary>
        private static void RecreateEPAccessRights(EPImportSettings epImportSettings, EPImportItem epImportItem)
        {
            EPOwnerAndRights r = epImportItem.GetEPOwnerAndRights(epImportSettings);
            if (r != null)
            {
                int idReport = epImportItem.idReport.Value;
                if (r.accessUserRights.Count > 0)
                {
                    using (UserEPTableAdapter ad = AdapterManager.Create<UserEPTableAdapter>())
                    {
                        foreach (EPUserRight epUserRight in r.accessUserRights)
                        {
                            ad.InsertQueryWithIDReportAndDate(epUserRight.username, idReport, epUserRight.dateAssigned);
                        }
                    }
                }
                if (r.accessUserGroupsRights.Count > 0)
                {
                    using (UsergroupEPTableAdapter ad = AdapterManager.Create<UsergroupEPTableAdapter>())
                    {
                        foreach (EPUserGroupRight epUserGroupRight in r.accessUserGroupsRights)
                        {
                            ad.InsertQueryWithIDReportAndDate(epUserGroupRight.userGroupName, idReport, epUserGroupRight.dateAssigned);
                        }
                    }
                }
            }
        }

        private static ViewExportOptions ImportViewExportOptions(ViewImportItem viewImportItem, string newReportOwner)
        {
            // Trim and case settings are derived for the new owner rather than the owner in the
            // file.
            TrimCaseSettings tcs = viewImportItem.xepReport.GetTrimCaseSettings(newReportOwner);
            ViewExportOptions eo = new ViewExportOptions(tcs);
            eo.allowModify = viewImportItem.xepViewImport.allowModify;
            return eo;
        }

        private static EPExportOptions ImportEPExportOptions(EPImportItem epImportItem, string newReportOwner, bool importDemoItemsAsNormal)
        {
            TrimCaseSettings tcs = epImportItem.xepReport.GetTrimCaseSettings(newReportOwner);
            EPExportOptions epExportOptions = new EPExportOptions(tcs);
            epExportOptions.allowModify = epImportItem.xepEPImport.allowModify;
            epExportOptions.dateTimeFormat = epImportItem.xepEPImport.dateTimeFormat;
            epExportOptions.usableInDrilldown = epImportItem.xepEPImport.usableInDrilldown;
            epExportOptions.isHiddenFromMediumUsers = epImportItem.xepEPImport.isHiddenFromMediumUsers;
            epExportOptions.simpleTimePeriod = epImportItem.xepEPImport.simpleTimePeriod;
            epExportOptions.description = epImportItem.xepEPImport.description;
            epExportOptions.epType = epImportItem.xepEPImport.epTypeName;
		    // Only a demo item stays demo, and only when importDemoItemsAsNormal is false. For
		    // example, isDemo true with the flag true gives false.
		    epExportOptions.isDemo = epImportItem.xepEPImport.isDemo && !importDemoItemsAsNormal;
            // Each destination's options are set only when the file has that destination's
            // section. Otherwise the field stays at the value set by the EPExportOptions
            // constructor.
            XEPExcel_Import xepExcel = epImportItem.xepEPImport.xepExportOptions.expExcel;
            if (xepExcel != null)
            {
                // A missing numOfRecords in the file is passed as 0.
                epExportOptions.excelOptions = new EPExcelExportOptions(xepExcel.destFolder, xepExcel.filename, xepExcel.sheetname, xepExcel.columnNum, xepExcel.rowNum, xepExcel.suppressHeaders, xepExcel.allowMacros, xepExcel.numOfRecords.HasValue ? xepExcel.numOfRecords.Value : 0, xepExcel.replace,
                    xepExcel.useStyles, xepExcel.clearFormatting, xepExcel.noDataUpdating, xepExcel.outputFileCopyFormula);
            }
            XEPAccess_Import xepAccess = epImportItem.xepEPImport.xepExportOptions.xepAccess;
            if (xepAccess != null)
            {
                epExportOptions.accessOptions = new EPAccessExportOptions(xepAccess.destFolder, xepAccess.databaseName, xepAccess.tableName, xepAccess.replace, xepAccess.use2007FileFormat);
            }            
            XEPCsv_Import xepCsv = epImportItem.xepEPImport.xepExportOptions.xepCsv;
            if (xepCsv != null)
            {
                epExportOptions.csvOptions = new EPCsvExportOptions(xepCsv.destFolder, xepCsv.filename, xepCsv.includeHeaders, xepCsv.colDelimiter, xepCsv.outputFileCopyFormula);
            }
            XEPHtml_Import xepHtml = epImportItem.xepEPImport.xepExportOptions.xepHtml;
            if (xepHtml != null)
            {
                epExportOptions.htmlOptions = new EPHtmlExportOptions(xepHtml.destFolder, xepHtml.filename);
            }
            XEPSqlServer_Import xepSqlServer = epImportItem.xepEPImport.xepExportOptions.xepSqlServer;
            if (xepSqlServer != null)
            {
                // The overload with username and password is used only when the file has a
                // username. Otherwise the overload without credentials is chosen.
                if (xepSqlServer.username != null) epExportOptions.sqlServerOptions = new EPSqlServerExportOptions(xepSqlServer.username, xepSqlServer.password, xepSqlServer.server, xepSqlServer.databaseName, xepSqlServer.tableName, xepSqlServer.replace);
                else epExportOptions.sqlServerOptions = new EPSqlServerExportOptions(xepSqlServer.server, xepSqlServer.databaseName, xepSqlServer.tableName, xepSqlServer.replace);
            }
            XEPText_Import xepText = epImportItem.xepEPImport.xepExportOptions.xepText;
            if (xepText != null)
            {
                epExportOptions.textOptions = new EPTextExportOptions(xepText.destFolder, xepText.filename, xepText.columnDelimiter, xepText.rowDelimiter, xepText.fileExt, xepText.outputFileCopyFormula);
            }
            XEPXml_Import xepXml = epImportItem.xepEPImport.xepExportOptions.xepXml;
            if (xepXml != null)
            {
                epExportOptions.xmlOptions = new EPXmlExportOptions(xepXml.destFolder, xepXml.filename, xepXml.outputFileCopyFormula);
            }
            return epExportOptions;
        }
    }
}
