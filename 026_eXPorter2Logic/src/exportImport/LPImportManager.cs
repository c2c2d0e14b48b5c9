using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Logic.kpiLP;
using eXPorter2Logic.lp;
using eXPorter2Logic.variables;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Imports LPs together with the EPs and user processes their lines use, as one transaction:
    /// replaced items are removed first, then EPs, processes and LPs are created in that order.
    /// </summary>
    public class LPImportManager : ImportManager
    {
        public enum EImportLPsResult
        {
            dictImportFailed,
            variableImportFailed,
            viewImportFailed,
            epImportFailed,
            userProcessImportFailed,
            lpImportFailed,
            success
        }

        public static LPImportSettings LoadImportSettings(ImportSettings importSettings)
        {
            XmlDocument xmlDoc = LoadXmlDoc(importSettings);
            if (xmlDoc != null) return LoadImportSettings(xmlDoc);
            else return null;
        }

        public static LPImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            EPImportSettings epImportSettings = EPImportManager.LoadImportSettings(xmlDoc);
            UserProcessImportSettings processImportSettings = UserProcessImportManager.LoadImportSettings(xmlDoc);
            XmlNodeList lpNodes = xmlDoc.SelectNodes("eXPorter/LPs/LP");
            List<LPImportItem> lpImportItems = new List<LPImportItem>(lpNodes.Count);
            foreach (XmlNode lpNode in lpNodes)
                lpImportItems.Add(new LPImportItem(new XLPLP_Import(lpNode)));
            return new LPImportSettings(processImportSettings, epImportSettings, lpImportItems);
        }

        public static EImportLPsResult ImportLPs(LPImportSettings lpImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            lpImportSettings.OnStartImport();
            using (TransactionReference tr = new TransactionReference())
            {
                EImportLPsResult result = RemoveItemsToReplace(lpImportSettings, userMapSettings, importProgress);
                if (result == EImportLPsResult.success)
                {
                    result = ActualImport(lpImportSettings, userImportSettings, userMapSettings, importProgress, checkWithDB, importDemoItemsAsNormal);
                    ClearBuffers(result, lpImportSettings);
                }
                if (result == EImportLPsResult.success)
                {
                    tr.CommitIfOwner();
                    KpiLPManager.HandleEPs(lpImportSettings.epImportSettings);
                }
                else tr.RollbackIfOwner();
                return result;
            }
        }

        /// <summary>
        /// A null result clears every cache, as after an LP failure.
        /// </summary>
        public static void ClearBuffers(EImportLPsResult? result, LPImportSettings lpImportSettings)
        {
            EPImportManager.EImportEPsResult? epResult = null;
            if (result == EImportLPsResult.dictImportFailed) epResult = EPImportManager.EImportEPsResult.dictImportFailed;
            else if (result == EImportLPsResult.variableImportFailed) epResult = EPImportManager.EImportEPsResult.variableImportFailed;
            else if (result == EImportLPsResult.success) epResult = EPImportManager.EImportEPsResult.success;
            EPImportManager.ClearBuffers(epResult, lpImportSettings.epImportSettings);
            foreach (LPImportItem lpImportItem in lpImportSettings.GetSelectedItems())
                LPManager.ClearBuffersAfterLPDeletion(lpImportItem.newLPName, true);
        }

        /// <summary>
        /// LPs are removed before the EPs and processes they use; the first failing step stops
        /// the rest and its result names the step.
        /// </summary>
        public static EImportLPsResult RemoveItemsToReplace(LPImportSettings lpImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            if (!RemoveLPsToReplace(lpImportSettings, userMapSettings, importProgress)) return EImportLPsResult.lpImportFailed;
            switch (EPImportManager.RemoveItemsToReplace(lpImportSettings.epImportSettings, userMapSettings, importProgress))
            {
                case EPImportManager.EImportEPsResult.variableImportFailed: return EImportLPsResult.variableImportFailed;
                case EPImportManager.EImportEPsResult.viewImportFailed: return EImportLPsResult.viewImportFailed;
                case EPImportManager.EImportEPsResult.epImportFailed: return EImportLPsResult.epImportFailed;
            }
            if (!UserProcessImportManager.RemoveProcessesToReplace(lpImportSettings.processImportSettings, importProgress)) return EImportLPsResult.userProcessImportFailed;
            return EImportLPsResult.success;
        }

        public static EImportLPsResult ActualImport(LPImportSettings lpImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal)
        {
            switch (EPImportManager.ActualImport(lpImportSettings.epImportSettings, userImportSettings, userMapSettings, importProgress, checkWithDB, importDemoItemsAsNormal))
            {
                case EPImportManager.EImportEPsResult.dictImportFailed: return EImportLPsResult.dictImportFailed;
                case EPImportManager.EImportEPsResult.variableImportFailed: return EImportLPsResult.variableImportFailed;
                case EPImportManager.EImportEPsResult.viewImportFailed: return EImportLPsResult.viewImportFailed;
                case EPImportManager.EImportEPsResult.epImportFailed: return EImportLPsResult.epImportFailed;
            }
            if (!UserProcessImportManager.ImportProcesses(lpImportSettings, importProgress)) return EImportLPsResult.userProcessImportFailed;
            if (!ActualImportLPs(lpImportSettings, userImportSettings, userMapSettings, importProgress)) return EImportLPsResult.lpImportFailed;
            return EImportLPsResult.success;
        }

        /// <summary>
        /// Every selected LP is processed even after a failure, so each gets its error and
        /// progress step; the result is false if any failed.
        /// </summary>
        private static bool RemoveLPsToReplace(LPImportSettings lpImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartRemoveLPs();
            bool ret = true;
            foreach (LPImportItem lpImportItem in lpImportSettings.GetSelectedItems())
            {
                try
                {
                    if (lpImportItem.action.Value == ELPImportAction.replace)
                    {
                        // Owner and rights are read before the delete, so they can be restored.
                        lpImportSettings.FetchOwnerAndRightsOfLPRemovedForReplace(lpImportItem.newLPName);
                        lpImportItem.error = LPManager.DeleteLP(lpImportItem.newLPName, lpImportItem.GetNewOwner(userMapSettings, lpImportSettings));
                    }
                }
                catch (Exception ex)
                {
                    lpImportItem.error = new MyError(ex);
                }
                if (lpImportItem.error != null) log.AddMessage(lpImportItem.error);
                importProgress.RemoveFinished(lpImportItem);
                if (lpImportItem.error != null) ret = false;
            }
            log.OnEndRemoveLPs();
            return ret;
        }

        private static bool ActualImportLPs(LPImportSettings lpImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartImportLPs();
            bool ret = true;
            foreach (LPImportItem lpImportItem in lpImportSettings.GetSelectedItems())
            {
                try
                {
                    if (lpImportItem.action.Value != ELPImportAction.useExisting)
                        ImportLP(lpImportSettings, userImportSettings, userMapSettings, lpImportItem);
                }
                catch (Exception ex)
                {
                    lpImportItem.error = new MyError(ex);
                }
                log.OnLPImport(lpImportItem);
                importProgress.StepFinished(lpImportItem);
                if (lpImportItem.error != null) ret = false;
            }
            log.OnEndImportLPs();
            return ret;
        }

        /// <summary>
        /// Writes the LP, its lines with their parameters, its variables and its owner, the same
        /// rows LPManager.SaveLP writes; EPs, processes and variables are found under the names
        /// this import gave them.
        /// </summary>
        private static void ImportLP(LPImportSettings lpImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings, LPImportItem lpImportItem)
        {
            XLPLP_Import xlp = lpImportItem.xlpLPImport;
            string lpName = lpImportItem.newLPName;
            string newOwner = lpImportItem.GetNewOwner(userMapSettings, lpImportSettings);
            if (!string.IsNullOrEmpty(xlp.lpTypeName)) CManagerLPTypes.AddLPType(xlp.lpTypeName);

            using (LPTableAdapter ad = AdapterManager.Create<LPTableAdapter>())
                ad.InsertQuery(lpName, xlp.description, string.IsNullOrEmpty(xlp.lpTypeName) ? null : xlp.lpTypeName, xlp.allowModify, xlp.creatorName, xlp.dateCreated, xlp.modificatorName, xlp.dateModified);

            Dictionary<int, int> idLPLineBySequence = new Dictionary<int, int>();
            foreach (XLPLPLine_Import line in xlp.xlpLPLines)
            {
                ELPLineType lineType = line.xlpLPLineDetails is XLPLPLineOpenEP_Import ? ELPLineType.OpenEP
                    : line.xlpLPLineDetails is XLPLPLineMacro_Import ? ELPLineType.Macro
                    : line.xlpLPLineDetails is XLPLPLineControl_Import ? ELPLineType.ProcessControl : ELPLineType.SystemProcess;
                int idLPLine;
                using (LPLineTableAdapter ad = AdapterManager.Create<LPLineTableAdapter>())
                    idLPLine = Int32.Parse(ad.ScalarInsertQuery(lpName, line.sequence, (byte)lineType, line.name, line.onSuccess, line.onFailure, line.onNoData).ToString());
                idLPLineBySequence[line.sequence] = idLPLine;
                SaveLineDetails(lpImportSettings, idLPLine, line.xlpLPLineDetails);
            }

            using (LPVariableTableAdapter ad = AdapterManager.Create<LPVariableTableAdapter>())
            {
                foreach (XLPLPLine_Import line in xlp.xlpLPLines)
                {
                    XLPLPLineOpenEP_Import openEP = line.xlpLPLineDetails as XLPLPLineOpenEP_Import;
                    if (openEP == null) continue;
                    foreach (XLPLPVariable_Import v in openEP.xlpLPVariables)
                    {
                        int? idLPLineCopy = null, idVarRuntimeCopy = null;
                        if (v.copyLineSequence.HasValue)
                        {
                            idLPLineCopy = idLPLineBySequence[v.copyLineSequence.Value];
                            idVarRuntimeCopy = GetIDVarRuntime(lpImportSettings, v.copyVarOwner, v.copyVarName);
                        }
                        ad.InsertQuery(idLPLineBySequence[line.sequence], GetIDVarRuntime(lpImportSettings, v.variableOwner, v.variableName), v.valueXml, idLPLineCopy, idVarRuntimeCopy);
                    }
                }
            }

            using (OwnershipLPTableAdapter ad = AdapterManager.Create<OwnershipLPTableAdapter>())
                ad.InsertQuery(lpName, newOwner);
            LPManager.UpdateLPStepPaths(lpName, newOwner);
            LPManager.ClearBuffersAfterLPDeletion(lpName, true);

            if (lpImportItem.action.Value == ELPImportAction.replace)
                RecreateLPAccessRights(lpImportSettings, lpImportItem);
            UserRightsImport.AddAccessRights(lpImportItem, userImportSettings, userMapSettings);
        }

        private static void SaveLineDetails(LPImportSettings lpImportSettings, int idLPLine, XLPLPLineDetails_Import details)
        {
            XLPLPLineOpenEP_Import openEP = details as XLPLPLineOpenEP_Import;
            if (openEP != null)
            {
                // An EP imported with this LP is found under its new name and dictionary.
                DictImportItem dictItem = lpImportSettings.epImportSettings.dictImportSettings.GetDictItem(openEP.dictName, false);
                string dictName = dictItem != null ? dictItem.newDictName : openEP.dictName;
                EPImportItem epItem = lpImportSettings.epImportSettings.GetEPItem(openEP.epName, openEP.dictName, false);
                string epName = epItem != null && lpImportSettings.epImportSettings.GetSelectedItems().Contains(epItem) ? epItem.newEPName : openEP.epName;
                using (LPLineParamEPTableAdapter ad = AdapterManager.Create<LPLineParamEPTableAdapter>())
                    ad.InsertQuery(idLPLine, CManagerReport.GetEPDetails(dictName, epName).IDReport);
                return;
            }
            XLPLPLineMacro_Import macro = details as XLPLPLineMacro_Import;
            if (macro != null)
            {
                using (LPLineParamMacroTableAdapter ad = AdapterManager.Create<LPLineParamMacroTableAdapter>())
                    ad.InsertQuery(idLPLine, macro.filename, macro.macroName);
                return;
            }
            XLPLPLineControl_Import control = details as XLPLPLineControl_Import;
            if (control != null)
            {
                using (LPLineParamProcControlTableAdapter ad = AdapterManager.Create<LPLineParamProcControlTableAdapter>())
                {
                    if (control.xlpLPLineControlWaitFor != null) ad.InsertQueryForWaitForSeconds(idLPLine, control.xlpLPLineControlWaitFor.seconds);
                    else if (control.xlpLPLineControlWaitUntil != null) ad.InsertQueryForWaitUntil(idLPLine, control.xlpLPLineControlWaitUntil.hour, control.xlpLPLineControlWaitUntil.minute, control.xlpLPLineControlWaitUntil.second, control.xlpLPLineControlWaitUntil.amPm == EAMPM.PM);
                    else if (control.xlpLPLineControlGoto != null) ad.InsertQueryForGoTo(idLPLine, control.xlpLPLineControlGoto.stepIndex);
                    else ad.InsertQueryForEnd(idLPLine);
                }
                return;
            }
            XLPLPLineProcess_Import process = (XLPLPLineProcess_Import)details;
            ds1.ProcessDataTable dtProcesses = CManagerProcesses.GetProcesses();
            ds1.ProcessRow processRow;
            if (process.systemProcessID.HasValue)
                processRow = dtProcesses.First(r => !r.IsSystemProcIdNull() && r.SystemProcId == process.systemProcessID.Value);
            else
            {
                // A user process imported with this LP is found under its new name.
                UserProcessImportItem processItem = lpImportSettings.processImportSettings.GetItem(process.processName, false);
                string processName = processItem != null && processItem.selectedForImport ? processItem.newUserProcessName : process.processName;
                processRow = dtProcesses.First(r => r.Name.ToLower() == processName.ToLower());
            }
            using (LPLineParamSystemProcTableAdapter ad = AdapterManager.Create<LPLineParamSystemProcTableAdapter>())
                ad.InsertQuery(idLPLine, processRow.IDProcess);
            using (LPLineParamSystemProcParamsTableAdapter ad = AdapterManager.Create<LPLineParamSystemProcParamsTableAdapter>())
                foreach (XLPLPLineProcessParam_Import param in process.xlpLPLineProcessParams)
                    ad.InsertQuery(idLPLine, param.sequence, param.value);
        }

        /// <summary>
        /// A runtime variable imported with this LP is found under its new name and owner.
        /// </summary>
        private static int GetIDVarRuntime(LPImportSettings lpImportSettings, string owner, string name)
        {
            VariableImportItem varItem = lpImportSettings.epImportSettings.variableImportsSettings.GetItem(owner, name, true, false);
            if (varItem != null && varItem.selectedForImport)
            {
                owner = varItem.newOwner;
                name = varItem.newVariableName;
            }
            CVariableRuntime varRuntime = ManagerVariables.GetRuntimeVar(name, owner);
            if (varRuntime == null) throw new Exception(string.Format("Runtime variable '{0}' owned by '{1}' not found.", name, owner));
            return varRuntime.IDVarRuntime;
        }

        private static void RecreateLPAccessRights(LPImportSettings lpImportSettings, LPImportItem lpImportItem)
        {
            LPOwnerAndRights r = lpImportItem.GetLPOwnerAndRights(lpImportSettings);
            if (r == null) return;
            using (UserLPTableAdapter ad = AdapterManager.Create<UserLPTableAdapter>())
                foreach (LPUserRight right in r.accessUserRights)
                    ad.InsertQuery(right.username, lpImportItem.newLPName);
            using (UsergroupLPTableAdapter ad = AdapterManager.Create<UsergroupLPTableAdapter>())
                foreach (LPUserGroupRight right in r.accessUserGroupsRights)
                    ad.InsertQuery(right.userGroupName, lpImportItem.newLPName);
        }
    }
}
