/*
 * Keeps the LP being designed in the session container: its line set, two variable lists and the
 * export results. The line set and both variable lists are tied to the LP name from
 * DesignerParamsManager, so their getters reload from the database when that name changes. Step
 * edits (move up, move down, add, remove) keep each variable set's stepIndex and its place in the
 * list matched to the lines. The load overloads build variable sets from the EP lines and then
 * fill in values and copy-from links from one of three row tables, matching rows by line id and
 * runtime variable id. OpenLP, SaveLP, UpdateLP and DeleteLP work in a transaction while holding
 * the cache mutexes and clear the cached LP lists afterwards.
 */
using System;
using System.Collections.Generic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataSets.dsDependencyTableAdapters;
using System.Data;
using System.Threading;
using eXPorter2Utils;
using System.IO;
using eXPorter2Configuration;
using eXPorter2Logic.lpExport;
using eXPorter2Common;
using eXPorter2Logic.report;
namespace eXPorter2Logic.lp {
    /// <summary>
    /// Every member is static and no field is declared, so all state lives in the session container
    /// under SKeys entries, and every call uses the current session's values.
    /// </summary>
    public class LPManager {

        /// <summary>
        /// Looks up text in the "LPManager" resource set; DeleteLP uses it for the message shown
        /// when the requester does not own the LP.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LPManager", key);
        }

        #region LPLines

        /// <summary>
        /// Lazily supplies the line set for DesignerParamsManager.lpName. A null name gives an
        /// empty LPLineSet, and an LP that cannot be opened also gives an empty set. On a
        /// successful open the session is written twice: once inside OpenLP and once by the
        /// assignment below. On a failed open, OpenLP stores null and the assignment below then
        /// replaces it with the empty set.
        /// </summary>
        public static LPLineSet LPLines
        {
            get
            {
                LPLineSet lpLines;
                ISessionContainer cont = Containers.SessionContainer;
                lpLines = cont[SKeys.LPLineSet] as LPLineSet;
                String loadedLP_Set = cont[SKeys.LPManager_LPName] as String;



                // The cache is reused only when a set is stored and it was stored under the
                // current name. For example, if "A" is cached and the designer now names "B", the
                // LP is opened again; if the designer name is null and the stored name is null,
                // the cached set is kept.
                if (lpLines == null || DesignerParamsManager.lpName != loadedLP_Set)
                {
                    if (DesignerParamsManager.lpName == null)
                    {
                        lpLines = new LPLineSet();
                    }
                    else
                    {                        
                        // Passing true for copyFiles means that opening through this getter also
                        // copies step files into the current user's folders when OpenLP decides
                        // they are needed.
                        lpLines = LPManager.OpenLP(DesignerParamsManager.lpName, true);
                        if (lpLines == null)
                        {
                            lpLines = new LPLineSet();
                        }
                    }
                    // Assigning through the setter also stores the current name, so the next get
                    // sees matching names and returns this set without reopening the LP.
                    LPLines = lpLines;
                }

                return lpLines;
            }
            // The order in the setter matters. The clear step compares the stored name with the
            // new one, so it must run before the name key is overwritten; otherwise the name
            // change would go unseen and variable lists loaded for the previous LP would survive.
            set
            {
                ISessionContainer cont = Containers.SessionContainer;
                ClearLPVariableListsIfLPChanged(cont, DesignerParamsManager.lpName);
                cont[SKeys.LPLineSet] = value;
                // The name key is shared with both variable lists, so when the name changes the
                // variable lists are dropped and reload for the new name.
                cont[SKeys.LPManager_LPName] = DesignerParamsManager.lpName;
            }
        }
        #endregion

        #region LPVariables

        /// <summary>
        /// Design-time variable list, loaded with no schedule instance, so values come from the
        /// LP's own stored variables. Loading reads LPLines, which may itself open the LP. After a
        /// load the list is empty only if the line set has no EP lines with variables or the name
        /// is null.
        /// </summary>
        public static List<LPVariableSet> lpVariableSetList
        {
            get
            {
                List<LPVariableSet> x;

                ISessionContainer cont = Containers.SessionContainer;
                x = cont[SKeys.LPVariableSetList] as List<LPVariableSet>;

                String loadedLP_Set = cont[SKeys.LPManager_LPName] as String;

                if (x == null || DesignerParamsManager.lpName != loadedLP_Set)
                {
                    if (DesignerParamsManager.lpName != null)
                    {
                        // A null idScheduleInst selects the branch that reads the LP's saved
                        // variable values through CManagerLPVariables.GetLPVariables rather than
                        // values stored for a schedule instance.
                        x = LoadLPVariableSetList(DesignerParamsManager.lpName, (int?)null);
                    }
                    else
                    {
                        x = new List<LPVariableSet>();
                    }
                    // Storing through the setter records the current name with the list, which
                    // keeps the cache valid until the designer's name changes.
                    lpVariableSetList = x;
                }

                return x;
            }
            set
            {
                ISessionContainer cont = Containers.SessionContainer;
                ClearLPVariableListsIfLPChanged(cont, DesignerParamsManager.lpName);
                cont[SKeys.LPVariableSetList] = value;
                cont[SKeys.LPManager_LPName] = DesignerParamsManager.lpName;
            }
        }

        /// <summary>
        /// List of LP Variables with all the settings needed when report is run. 
        /// </summary>
        public static List<LPVariableSet> lpVariableSetList_Run
        {
            // Loads exactly like lpVariableSetList but under its own session key, so assigning one
            // list leaves the other's slot alone. Both are still invalidated together whenever
            // either setter or LPLines sees a different LP name.
            get
            {
                List<LPVariableSet> x;

                ISessionContainer cont = Containers.SessionContainer;
                x = cont[SKeys.LPVariableSetList_Run] as List<LPVariableSet>;

                String loadedLP_Set = cont[SKeys.LPManager_LPName] as String;

                if (x == null || DesignerParamsManager.lpName != loadedLP_Set)
                {
                    if (DesignerParamsManager.lpName != null)
                    {
                        x = LoadLPVariableSetList(DesignerParamsManager.lpName, (int?)null);
                    }
                    else
                    {
                        x = new List<LPVariableSet>();
                    }
                    lpVariableSetList_Run = x;
                }

                return x;
            }
            set
            {
                ISessionContainer cont = Containers.SessionContainer;
                ClearLPVariableListsIfLPChanged(cont, DesignerParamsManager.lpName);
                cont[SKeys.LPVariableSetList_Run] = value;
                cont[SKeys.LPManager_LPName] = DesignerParamsManager.lpName;
            }
        }

        /// <summary>
        /// Nulls both variable list slots when the stored LP name differs from the given one. Two
        /// nulls count as equal, so nothing is cleared. Callers then write the new name, so the
        /// next get of either list reloads it.
        /// </summary>
        private static void ClearLPVariableListsIfLPChanged(ISessionContainer cont, string lpName)
        {
            if ((cont[SKeys.LPManager_LPName] as String) != lpName)
            {
                cont[SKeys.LPVariableSetList] = null;
                cont[SKeys.LPVariableSetList_Run] = null;
            }
        }
        

        /// <summary>
        /// Copies a list of variable sets and rebuilds the copy-from links so they point into the
        /// copy instead of the original. The first pass copy-constructs each set. The second pass
        /// finds each link target's position in the original and takes the element at the same
        /// position in the copy. For example, a variable at set 0, index 2 that copies from set 1,
        /// index 0 gets resultList[1].list[0] as its link. The position mapping relies on each
        /// copied set keeping the original's variables in the same order and count.
        /// </summary>
        public static List<LPVariableSet> CopyLPVariableSetList(List<LPVariableSet> orgList)
        {
            List<LPVariableSet> resultList = new List<LPVariableSet>(orgList.Count);
            foreach (LPVariableSet varSet in orgList)
            {
                LPVariableSet newVarSet = new LPVariableSet(varSet);
                resultList.Add(newVarSet);
            }

            for (int i_set = 0; i_set < orgList.Count; i_set++)
            {
                LPVariableSet varSet = orgList[i_set];
                for (int i_var = 0; i_var < varSet.list.Count; i_var++)
                {
                    LPVariable var = varSet.list[i_var];
                    if (var.copyFromLPVariable != null)
                    {
                        int i_depSet;
                        int i_depVar;
                        // The link target is looked up only inside orgList. A target that belongs
                        // to some other list has no position here, and the whole copy fails with
                        // an exception instead of keeping a link into the original.
                        if (GetLPVarPosition(orgList, var.copyFromLPVariable, out i_depSet, out i_depVar))
                        {
                            resultList[i_set].list[i_var].copyFromLPVariable = resultList[i_depSet].list[i_depVar];
                        }
                        else
                        {
                            throw new Exception("Cannot create LPVariableSet copy.");
                        }
                    }
                }
            }

            return resultList;
        }
        /// <summary>
        /// Linear scan of every set and variable, comparing with ==, that stops at the first match.
        /// When nothing matches, the out values are left at the loop's final counters rather than
        /// -1, so callers must check the returned bool before using them.
        /// </summary>
        private static bool GetLPVarPosition(List<LPVariableSet> lpVariableSetList,
                                            LPVariable lpVariable, out int i_set, out int i_var)
        {
            // The out parameters need values on every path. With an empty list the inner loop
            // never runs and i_var would otherwise stay unassigned.
            i_set = -1;
            i_var = -1;

            for (i_set = 0; i_set < lpVariableSetList.Count; i_set++)
            {
                LPVariableSet varSet = lpVariableSetList[i_set];
                for (i_var = 0; i_var < varSet.list.Count; i_var++)
                {
                    LPVariable var = varSet.list[i_var];
                    if (var == lpVariable) return true;
                }
            }
            
            return false;
        }
        #endregion


        #region LPExportResults
        /// <summary>
        /// Plain session slot with no name check and no lazy load. It is null until something
        /// assigns it, and Clear resets it.
        /// </summary>
        public static List<CLPStepExportResult> LPExportResults
        {
            get
            {
                ISessionContainer cont = Containers.SessionContainer;
                return cont[SKeys.LPExportResults] as List<CLPStepExportResult>;
            }
            set
            {
                ISessionContainer cont = Containers.SessionContainer;
                cont[SKeys.LPExportResults] = value;
            }
        }
        #endregion
        

        /// <summary>
        /// Drops all five session slots, including the stored name. The next read of LPLines or of
        /// either variable list therefore reloads for whatever DesignerParamsManager.lpName holds
        /// at that time.
        /// </summary>
        public static void Clear()
        {
            ISessionContainer cont = Containers.SessionContainer;

            cont[SKeys.LPLineSet] = null;
            cont[SKeys.LPManager_LPName] = null;
            cont[SKeys.LPVariableSetList] = null;
            cont[SKeys.LPVariableSetList_Run] = null;
            cont[SKeys.LPExportResults] = null;
        }


        /// <summary>
        /// Swaps the variable set of step stepIndex with the one of the step above. For stepIndex
        /// 3, the set at 3 becomes 2 and the set at 2 becomes 3, and the two then trade places in
        /// the list so list order keeps following step order. Reading the property may load the
        /// list first.
        /// </summary>
        public static void OnMoveStepUp(int stepIndex)
        {
            List<LPVariableSet> lpVarSetList = LPManager.lpVariableSetList;
            if (lpVarSetList != null)
            {

                LPVariableSet lpVarSetUp = null;
                LPVariableSet lpVarSetDown = null;


                foreach (LPVariableSet lpVarSet in lpVarSetList)
                {
                    // The else-if stops a set that was just decremented from being tested again.
                    // Each set is seen once by the foreach, so each moves at most one step.
                    if (lpVarSet.stepIndex == stepIndex)
                    {
                        lpVarSetUp = lpVarSet;

                        lpVarSet.stepIndex--;
                    }
                    else if (lpVarSet.stepIndex == stepIndex - 1)
                    {
                        lpVarSetDown = lpVarSet;

                        lpVarSet.stepIndex++;
                    }
                }
                // If only one of the two steps has a variable set, its index has already changed
                // and no position swap is needed. For example, with sets for steps 1 and 3, moving
                // step 3 up gives indices 1 and 2 and the list is still in order.
                if (lpVarSetUp != null && lpVarSetDown != null)
                {
                    int l_up = lpVarSetList.IndexOf(lpVarSetUp);
                    int l_down = lpVarSetList.IndexOf(lpVarSetDown);

                    lpVarSetList[l_up] = lpVarSetDown;
                    lpVarSetList[l_down] = lpVarSetUp;
                }
            }

        }
        /// <summary>
        /// Mirror of OnMoveStepUp. The set at stepIndex moves one down, the set at stepIndex+1
        /// moves one up, and the positions are swapped only when both sets exist.
        /// </summary>
        public static void OnMoveStepDown(int stepIndex)
        {
            List<LPVariableSet> lpVarSetList = LPManager.lpVariableSetList;
            if (lpVarSetList != null)
            {

                LPVariableSet lpVarSetUp = null;
                LPVariableSet lpVarSetDown = null;

                foreach (LPVariableSet lpVarSet in lpVarSetList)
                {
                    if (lpVarSet.stepIndex == stepIndex)
                    {
                        lpVarSetDown = lpVarSet;

                        lpVarSet.stepIndex++;
                    }
                    else if (lpVarSet.stepIndex == stepIndex + 1)
                    {
                        lpVarSetUp = lpVarSet;

                        lpVarSet.stepIndex--;
                    }
                }

                if (lpVarSetUp != null && lpVarSetDown != null)
                {
                    int l_up = lpVarSetList.IndexOf(lpVarSetUp);
                    int l_down = lpVarSetList.IndexOf(lpVarSetDown);

                    lpVarSetList[l_up] = lpVarSetDown;
                    lpVarSetList[l_down] = lpVarSetUp;
                }
            }

        }
        /// <summary>
        /// Assumes the new step was appended as the last line. Only an EP line whose variable set
        /// is non-null adds anything, and that set is appended to the end of the list, which keeps
        /// the list ordered by step.
        /// </summary>
        public static void OnEPStepAdded()
        {
            LPLineEP line = LPLines.GetLine(LPLines.Count - 1) as LPLineEP;
            if (line != null)
            {
                LPVariableSet varSet = LPVariableManager.GetEPVariables(line);
                if (varSet != null)
                {
                    lpVariableSetList.Add(varSet);
                }
            }
        }
        /// <summary>
        /// Removes the set for the deleted step and shifts later sets down to close the gap. For
        /// example, with sets for steps 1, 2 and 4, removing step 2 leaves sets for steps 1 and 3.
        /// Sets below the removed index are left unchanged.
        /// </summary>
        public static void OnStepRemoved(int stepIndex)
        {
            List<LPVariableSet> lpVarSetList = LPManager.lpVariableSetList;
            if (lpVarSetList != null)
            {
                foreach (LPVariableSet lpVarSet in lpVarSetList)
                {
                    if (lpVarSet.stepIndex == stepIndex)
                    {
                        lpVariableSetList.Remove(lpVarSet);
                        // Leaving the loop right after Remove is required, because advancing an
                        // enumerator over a List that has just been modified throws
                        // InvalidOperationException.
                        break;
                    }
                }

                foreach (LPVariableSet lpVarSet in lpVarSetList)
                {
                    if (lpVarSet.stepIndex > stepIndex) lpVarSet.stepIndex--;
                }
            }

        }

        /// <summary>
        /// Builds variables for a stored schedule instance without touching the session. The lines
        /// come from LPLineSet.Create for that instance id, and the values come from the instance's
        /// scheduled variable rows.
        /// </summary>
        public static List<LPVariableSet> LoadLPVariableSetList(int idScheduleInst)
        {
            LPLineSet linesSet = LPLineSet.Create(idScheduleInst);

            // Only EP lines carry variables. The same EP list is later used to turn each set's
            // stepIndex into a database line id.
            List<LPLineEP> linesEP = new List<LPLineEP>();
            for (int i = 0; i < linesSet.Count; i++)
            {
                LPLineEP lineEP = linesSet.GetLine(i) as LPLineEP;
                if (lineEP != null)
                {
                    linesEP.Add(lineEP);
                }
            }

            ds1.ScheduleInstLPVariableDataTable dtScheduledLPVariables = CManagerLPVariables.GetScheduledLPVariables(idScheduleInst);
            List<LPVariableSet> _lpVariableSetList = LPVariableManager.GetEPVariables(linesEP);            
            SetValuesToLPVariables(dtScheduledLPVariables, _lpVariableSetList, linesEP);

            return _lpVariableSetList;
        }

        /// <summary>
        /// The lines are taken from the session's LPLines property, which follows
        /// DesignerParamsManager.lpName. The lpName argument is used only to select the stored
        /// values when no schedule instance is given.
        /// </summary>
        public static List<LPVariableSet> LoadLPVariableSetList(string lpName, int? idScheduleInst)
        {
            LPLineSet lpLineSet = LPLines;
            return LoadLPVariableSetList(lpName, lpLineSet, idScheduleInst);
        }

        /// <summary>
        /// Same as the overload above, except that values come from a schedule definition table, or
        /// from the LP's stored values when that table is null.
        /// </summary>
        public static List<LPVariableSet> LoadLPVariableSetList(string lpName, ds1.ScheduleDefLPVarDataTable dtScheduleDefLPVar)
        {
            LPLineSet lpLineSet = LPLines;
            return LoadLPVariableSetList(lpName, lpLineSet, dtScheduleDefLPVar);
        }

        /// <summary>
        /// Core loader: collects the EP lines, builds their variable sets, then fills values. A
        /// non-null idScheduleInst reads that instance's scheduled values; null reads the LP's
        /// saved values by name.
        /// </summary>
        public static List<LPVariableSet> LoadLPVariableSetList(string lpName, LPLineSet lpLineSet, int? idScheduleInst)
        {
            List<LPLineEP> linesEP = new List<LPLineEP>();
            for (int i = 0; i < lpLineSet.Count; i++)
            {
                LPLineEP lineEP = lpLineSet.GetLine(i) as LPLineEP;
                if (lineEP != null)
                {
                    linesEP.Add(lineEP);
                }
            }

            List<LPVariableSet> _lpVariableSetList = LPVariableManager.GetEPVariables(linesEP);

            if (idScheduleInst != null)
            {
                ds1.ScheduleInstLPVariableDataTable dtScheduledLPVariables = CManagerLPVariables.GetScheduledLPVariables((int)idScheduleInst);
                SetValuesToLPVariables(dtScheduledLPVariables, _lpVariableSetList, linesEP);
            }
            else
            {
                ds1.LPVariableDataTable dtLPVariables = CManagerLPVariables.GetLPVariables(lpName);                
                SetValuesToLPVariables(dtLPVariables, _lpVariableSetList, linesEP);
            }

            return _lpVariableSetList;
        }

        /// <summary>
        /// A non-null schedule definition table overrides the LP's saved values. A null table falls
        /// back to them, matching the int? overload's null case.
        /// </summary>
        public static List<LPVariableSet> LoadLPVariableSetList(string lpName, LPLineSet lpLineSet, ds1.ScheduleDefLPVarDataTable dtScheduleDefLPVar)
        {
            List<LPLineEP> linesEP = new List<LPLineEP>();
            for (int i = 0; i < lpLineSet.Count; i++)
            {
                LPLineEP lineEP = lpLineSet.GetLine(i) as LPLineEP;
                if (lineEP != null)
                {
                    linesEP.Add(lineEP);
                }
            }

            List<LPVariableSet> _lpVariableSetList = LPVariableManager.GetEPVariables(linesEP);

            if (dtScheduleDefLPVar != null)
            {
                SetValuesToLPVariables(dtScheduleDefLPVar, _lpVariableSetList, linesEP);
            }
            else
            {
                ds1.LPVariableDataTable dtLPVariables = CManagerLPVariables.GetLPVariables(lpName);
                SetValuesToLPVariables(dtLPVariables, _lpVariableSetList, linesEP);
            }

            return _lpVariableSetList;
        }

        /// <summary>
        /// Fills values from the LP's saved rows. For each set, the EP line whose LPLineIndex
        /// equals the set's stepIndex gives the line id. Each variable then selects the row with
        /// that line id and its runtime id; for example, line id 12 and variable id 5 select rows
        /// where the line column is 12 and the runtime column is 5. The first row's XML becomes the
        /// value. An empty table leaves every variable as GetEPVariables built it.
        /// </summary>
        private static void SetValuesToLPVariables(ds1.LPVariableDataTable dtLPVariables, List<LPVariableSet> _lpVariableSetList, List<LPLineEP> linesEP)
        {
            if (dtLPVariables.Count > 0)
            {
                int lpLine_Index;
                int? lpLine_Id;
                int var_Id;

                foreach (LPVariableSet varSet in _lpVariableSetList)
                {
                    lpLine_Index = varSet.stepIndex;
                    // The id is reset for every set so that a set with no matching EP line does
                    // not reuse the previous set's line id.
                    lpLine_Id = null;

                    foreach (LPLineEP lineEP in linesEP)
                    {
                        if (lineEP.LPLineIndex == lpLine_Index)
                        {
                            lpLine_Id = lineEP.idLPLine;
                            break;
                        }
                    }

                    foreach (LPVariable lpVar in varSet.list)
                    {
                        var_Id = lpVar.idRuntimeVariable;

                        // Both ids are formatted as numbers into a DataTable.Select filter, using
                        // the table's own column names. If no EP line matched the set's stepIndex,
                        // lpLine_Id is still null and .Value throws InvalidOperationException.
                        var rows = (ds1.LPVariableRow[])dtLPVariables.Select(string.Format("{0}={1} AND {2}={3}", dtLPVariables.IDLPLineColumn.ColumnName, lpLine_Id.Value, dtLPVariables.IDVarRuntimeColumn.ColumnName, var_Id));
                        if (rows.Length > 0)
                        {
                            ds1.LPVariableRow lpVarRow = rows[0];

                            lpVar.LoadValueFromXml(lpVarRow.Value);


                            // A link is set only when both copy columns hold values. Because every
                            // set was built before any value is filled, the link target object
                            // already exists even when its own value is loaded later in the loop.
                            if (!lpVarRow.IsIDLPLineCopyNull() && !lpVarRow.IsIDVarRuntimeCopyNull())
                            {
                                // get the dependency via ids
                                int idLPLineCopy = lpVarRow.IDLPLineCopy;
                                int idVarRuntimeCopy = lpVarRow.IDVarRuntimeCopy;

                                SetDependencyToLPVariable(lpVar, idLPLineCopy, idVarRuntimeCopy, _lpVariableSetList, linesEP);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as the LP-table version, but a row whose Value is null is skipped
        /// entirely. Its copy link is then not restored either, and the variable keeps its built
        /// value.
        /// </summary>
        private static void SetValuesToLPVariables(ds1.ScheduleInstLPVariableDataTable dtScheduledLPVariables, List<LPVariableSet> _lpVariableSetList, List<LPLineEP> linesEP)
        {


            if (dtScheduledLPVariables.Count > 0)
            {
                int lpLine_Index;
                int? lpLine_Id;
                int var_Id;

                foreach (LPVariableSet varSet in _lpVariableSetList)
                {
                    lpLine_Index = varSet.stepIndex;
                    lpLine_Id = null;

                    foreach (LPLineEP lineEP in linesEP)
                    {
                        if (lineEP.LPLineIndex == lpLine_Index)
                        {
                            lpLine_Id = lineEP.idLPLine;
                            break;
                        }
                    }

                    foreach (LPVariable lpVar in varSet.list)
                    {
                        var_Id = lpVar.idRuntimeVariable;

                        var rows = (ds1.ScheduleInstLPVariableRow[])dtScheduledLPVariables.Select(string.Format("{0}={1} AND {2}={3}", dtScheduledLPVariables.IDLPLineColumn.ColumnName, lpLine_Id.Value, dtScheduledLPVariables.IDVarRuntimeColumn.ColumnName, var_Id));
                        if (rows.Length > 0 && !rows[0].IsValueNull())
                        {
                            ds1.ScheduleInstLPVariableRow lpVarRow = rows[0];

                            lpVar.LoadValueFromXml(lpVarRow.Value);


                            if (!lpVarRow.IsIDLPLineCopyNull() && !lpVarRow.IsIDVarRuntimeCopyNull())
                            {
                                // get the dependency via ids
                                int idLPLineCopy = lpVarRow.IDLPLineCopy;
                                int idVarRuntimeCopy = lpVarRow.IDVarRuntimeCopy;

                                SetDependencyToLPVariable(lpVar, idLPLineCopy, idVarRuntimeCopy, _lpVariableSetList, linesEP);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Schedule definition variant. It also accepts a null table as a no-op, and it skips rows
        /// with a null Value the same way as the schedule instance variant.
        /// </summary>
        private static void SetValuesToLPVariables(ds1.ScheduleDefLPVarDataTable dtScheduleDefLPVar, List<LPVariableSet> _lpVariableSetList, List<LPLineEP> linesEP)
        {


            if (dtScheduleDefLPVar != null && dtScheduleDefLPVar.Count > 0)
            {
                int lpLine_Index;
                int? lpLine_Id;
                int var_Id;

                foreach (LPVariableSet varSet in _lpVariableSetList)
                {
                    lpLine_Index = varSet.stepIndex;
                    lpLine_Id = null;

                    foreach (LPLineEP lineEP in linesEP)
                    {
                        if (lineEP.LPLineIndex == lpLine_Index)
                        {
                            lpLine_Id = lineEP.idLPLine;
                            break;
                        }
                    }

                    foreach (LPVariable lpVar in varSet.list)
                    {
                        var_Id = lpVar.idRuntimeVariable;

                        var rows = (ds1.ScheduleDefLPVarRow[])dtScheduleDefLPVar.Select(string.Format("{0}={1} AND {2}={3}", dtScheduleDefLPVar.IDLPLineColumn.ColumnName, lpLine_Id.Value, dtScheduleDefLPVar.IDVarRuntimeColumn.ColumnName, var_Id));
                        if (rows.Length > 0 && !rows[0].IsValueNull())
                        {
                            ds1.ScheduleDefLPVarRow lpVarRow = rows[0];

                            lpVar.LoadValueFromXml(lpVarRow.Value);


                            if (!lpVarRow.IsIDLPLineCopyNull() && !lpVarRow.IsIDVarRuntimeCopyNull())
                            {
                                // get the dependency via ids
                                int idLPLineCopy = lpVarRow.IDLPLineCopy;
                                int idVarRuntimeCopy = lpVarRow.IDVarRuntimeCopy;

                                SetDependencyToLPVariable(lpVar, idLPLineCopy, idVarRuntimeCopy, _lpVariableSetList, linesEP);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Links lpVariable to the variable identified by a line id and a runtime id. The sets are
        /// walked in list order, each mapped to its line id through its stepIndex. In the first set
        /// whose line id equals idLPLineCopy, the first variable with idRuntimeVariable equal to
        /// idVarRuntimeCopy becomes the link. If no variable matches, the existing link is left as
        /// it was.
        /// </summary>
        private static void SetDependencyToLPVariable(LPVariable lpVariable, int idLPLineCopy, int idVarRuntimeCopy,
                                                     List<LPVariableSet> lpVariableSetList, List<LPLineEP> linesEP)
        {
            int? idLpLine;


            // set it to the LPVariable 
            foreach (LPVariableSet varSet in lpVariableSetList)
            {
                idLpLine = null;
                foreach (LPLineEP lineEP in linesEP)
                {
                    if (lineEP.LPLineIndex == varSet.stepIndex)
                    {
                        idLpLine = lineEP.idLPLine;
                        break;
                    }
                }

                // A set with no matching EP line leaves idLpLine null, and .Value then throws.
                // Such a set must not come before the target set in the walk.
                if (idLpLine.Value == idLPLineCopy)
                {
                    foreach (LPVariable lpVar2 in varSet.list)
                    {
                        if (lpVar2.idRuntimeVariable == idVarRuntimeCopy)
                        {
                            lpVariable.copyFromLPVariable = lpVar2;
                            break;
                        }
                    }
                    // Line ids identify a single set, so the walk ends at the matching set whether
                    // or not a variable in it matched.
                    break;
                }
            }

        }        

        /// <summary>
        /// Opens LP from database and loads it to current session
        /// </summary>
        /// <param name="lpName"></param>
        /// <param name="copyFiles"></param>
        /// <returns>Non-null in case of success, and null in case of failure.</returns>
        public static LPLineSet OpenLP(string lpName, bool copyFiles)
        {
            // Opens without forcing access to EPs; the session and file handling are the same as
            // in the three-argument overload.
            return OpenLP(lpName, copyFiles, false);
        }
        /// <summary>
        /// Creates the line set and accepts it only if it has at least one line and exactly one row
        /// with that name exists in the whole LP list, which includes system LPs. On success it
        /// optionally copies files, stores the set in the session and then updates every line's
        /// references. Any failed check, including an LP with no lines, stores null in the session
        /// and returns null.
        /// </summary>
        public static LPLineSet OpenLP(string lpName, bool copyFiles, bool forceAllowAccessToEPs)
        {
            LPLineSet lpLineSet = LPLineSet.Create(lpName, forceAllowAccessToEPs);
            if (lpLineSet != null && lpLineSet.Count > 0)
            {
                dsViewLP.ViewLPListDataTable dtLPs = CManagerLP.GetWholeLPListWithSysLPs();
                if (dtLPs != null)
                {
                    // The name is passed through Common.EscapeValueForSqlQuotes before it is
                    // placed inside the single-quoted DataTable filter value.
                    dsViewLP.ViewLPListRow[] rows = (dsViewLP.ViewLPListRow[])dtLPs.Select(string.Format("{0}='{1}'",
                                                                                       dtLPs.LPNameColumn.ColumnName,
                                                                                       Common.EscapeValueForSqlQuotes(lpName)));

                    // No row, or more than one row with that name, falls through to the failure
                    // path below.
                    if (rows.Length == 1)
                    {
                        dsViewLP.ViewLPListRow rowLP = rows[0];
                        if (copyFiles)
                        {
                            CopyFiles(lpLineSet, rowLP);
                        }

                        // The set is stored in the session before each line's references are
                        // updated, so the session holds the same object that UpdateReferences then
                        // works on.
                        LPLines = lpLineSet;
                        for (int i = 0; i < lpLineSet.Count; i++)
                        {
                            LPLine line = lpLineSet.GetLine(i);
                            line.UpdateReferences();
                        }

                        return lpLineSet;
                    }
                }
            }
            // Storing null through the setter also clears both variable lists when the designer's
            // LP name differs from the stored one.
            LPLines = null;
            return null;
        }
        /// <summary>
        /// Assuming the LP was copied (duplicated) from another user, copies the files of its LP rows to the current user.
        /// </summary>
        private static void CopyFiles(LPLineSet lpLineSet, dsViewLP.ViewLPListRow drLP)
        {
            // Copies step files into the current user's folders while running inside an
            // Impersonator scope, which the using block disposes when done. For EP steps,
            // CopyManager decides per report and an undecided answer (null) counts as yes; the
            // source user comes from the line itself. Non-EP steps copy their input files only
            // when the LP has an owner other than the current user, taking the files from that
            // owner.
            using (new Impersonator())
            {
                bool transferLPStepsByFiles = false;                
                string curUser = Current.user.UserName;
                string srcUser = null;
                // A null Owner, or an owner equal to the current user, leaves
                // transferLPStepsByFiles false, so only EP steps can contribute files in that
                // case.
                if (!drLP.IsOwnerNull() && drLP.Owner != Current.user.UserName)
                {
                    transferLPStepsByFiles = true;
                    srcUser = drLP.Owner;
                }

                List<KeyValuePair<string, string>> listFilesToCopy = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < lpLineSet.Count; i++)
                {
                    LPLine line = lpLineSet.GetLine(i);

                    LPLineEP lineEP = line as LPLineEP;
                    List<string> files = null;
                    if (lineEP != null)
                    {
                        bool? wantToCopy = CopyManager.WantToCopyEPFiles(Current.user.UserName, lineEP.idReport);
                        if (wantToCopy ?? true)
                        {
                            string epSrcUser;
                            files = lineEP.GetFilesToCopy(out epSrcUser);
                            if (files != null)
                            {
                                listFilesToCopy.AddRange(MakeAbsolutePaths(files, epSrcUser));
                            }
                        }
                    }
                    else if (transferLPStepsByFiles)
                    {
                        files = line.GetInputRelFilePaths();
                        if (files != null)
                        {
                            listFilesToCopy.AddRange(MakeAbsolutePaths(files, srcUser));
                        }
                    }
                }
            
                foreach (KeyValuePair<string, string> kvp in listFilesToCopy)
                {
                    string srcRelPath = kvp.Key;
                    string srcAbsPath = kvp.Value;
                    // The target keeps the same relative path, re-rooted at the current user. The
                    // source's absolute path was resolved from the source user's folder.
                    string tgtAbsPath = FolderManager.GetAbsolutePath(FolderUtils.GetRelFilePathAtAnotherUser(srcRelPath, curUser));                    
                    string dirPath = Path.GetDirectoryName(tgtAbsPath);
                    // The target directory is created even when the source file does not exist, so
                    // an empty folder tree can be left behind.
                    if (!Directory.Exists(dirPath))
                    {
                        FolderManager.CreateDirectoryTree(dirPath);
                    }

                    // A missing source is skipped. The case-insensitive comparison avoids copying
                    // a file onto itself when both paths resolve to the same location. An existing
                    // target is overwritten.
                    if (File.Exists(srcAbsPath) && srcAbsPath.ToLower() != tgtAbsPath.ToLower())
                    {
                        File.Copy(srcAbsPath, tgtAbsPath, true);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs each relative path (the key) with its absolute location in srcUser's folder (the
        /// value), in input order. The key stays relative so that the caller can re-root it for the
        /// current user.
        /// </summary>
        private static List<KeyValuePair<string, string>> MakeAbsolutePaths(List<string> relFilePaths, string srcUser)
        {
            List<KeyValuePair<string, string>> pathPairs = new List<KeyValuePair<string, string>>();

            foreach (string relPath in relFilePaths)
            {
                string absPath = FolderManager.GetAbsolutePath(FolderUtils.GetRelFilePathAtAnotherUser(relPath, srcUser));
                pathPairs.Add(new KeyValuePair<string, string>(relPath, absPath));
            }
            return pathPairs;
        }
        /// <summary>
        /// saves a LP to database
        /// </summary>
        /// <param name="lpName"></param>
        /// <param name="description"></param>
        /// <param name="lpTypeName"></param>
        /// <param name="lpLineSet"></param>
        /// <returns>null in case of success, MyError object in case of failure</returns>
        public static MyError SaveLP(string lpName, LPLineSet lpLineSet, string description, string lpTypeName, bool allowModify, List<LPVariableSet> lpVariableSetList)
        {
            // The current user and the current time are stamped as creator and creation date. The
            // local modificatorName is passed in the newOwner position, so the current user also
            // becomes the owner, while the modifier name and modification date are passed as null.
            string creatorName = Current.user.UserName;
            DateTime dateCreated = DateTime.Now;
            string modificatorName = Current.user.UserName;

            return SaveLP(lpName, creatorName, dateCreated, null, null, lpLineSet, description, lpTypeName, allowModify, lpVariableSetList, modificatorName);
        }

        /// <summary>
        /// Inserts a new LP inside a transaction while holding all the cache mutexes. The steps
        /// are: the LP row, then the step paths rewritten for newOwner, then the lines saved, then
        /// the variable rows, then the ownership row. The cached lists are cleared and the
        /// transaction committed. Any exception rolls back and is returned as a MyError rather than
        /// thrown, and the finally block always releases the mutexes.
        /// </summary>
        public static MyError SaveLP(string lpName, string creatorName, DateTime dateCreated, string modificatorName, DateTime? dateModified,
                                     LPLineSet lpLineSet, string description, string lpTypeName, bool allowModify,
                                     List<LPVariableSet> lpVariableSetList, string newOwner)
        {
            using (TransactionReference transaction = new TransactionReference())
            {
                try
                {
                    // The mutexes are taken inside the try block so that the finally block
                    // releases them on every exit path, including a returned error.
                    UseMutexesForLPDeletion(true);

                    using (LPTableAdapter adapter = AdapterManager.Create<LPTableAdapter>())
                    {
                        adapter.InsertQuery(lpName, description, lpTypeName, allowModify, 
                                            creatorName, dateCreated, modificatorName, dateModified);
                    }

                    // Paths are rewritten before Save so that the stored lines already refer to
                    // the new owner's folders.
                    lpLineSet.UpdatePaths(newOwner);
                    lpLineSet.Save(lpName);

                    using (LPVariableTableAdapter adapter = AdapterManager.Create<LPVariableTableAdapter>())
                    {
                        if (lpVariableSetList != null)
                        {
                            foreach (LPVariableSet varSet in lpVariableSetList)
                            {
                                // stepIndex is used as the line index. The line must have received
                                // its idLPLine when the lines were saved; a null id throws here,
                                // which rolls back the whole save.
                                int idLPLine = lpLineSet.GetLine(varSet.stepIndex).idLPLine.Value;
                                foreach (LPVariable lpVar in varSet.list)
                                {
                                    // A variable that has no value, is not ignored and has no link
                                    // has nothing to store. Ignored variables and linked variables
                                    // are saved even when unset.
                                    if (lpVar.IsUnset() && !lpVar.IsIgnored() && lpVar.copyFromLPVariable == null)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        int? idLPLineCopy = null;
                                        int? idVarRuntimeCopy = null;
                                        if (lpVar.copyFromLPVariable != null)
                                        {
                                            // The link target's step is found by checking which
                                            // set's list contains it. A target found in no set
                                            // leaves both copy ids null, so the row is saved
                                            // without its dependency.
                                            int? i = null;	// step index of copied LP variable
                                            foreach (LPVariableSet varSetCopy in lpVariableSetList)
                                            {
                                                if (varSetCopy.list.Contains(lpVar.copyFromLPVariable))
                                                {
                                                    i = varSetCopy.stepIndex;
                                                    break;
                                                }
                                            }

                                            if (i != null)
                                            {
                                                // The target's step index is turned into its line
                                                // id. The stored pair of line id and runtime id is
                                                // what SetDependencyToLPVariable resolves back into
                                                // an object link on load.
                                                idLPLineCopy = lpLineSet.GetLine(i.Value).idLPLine.Value;
                                                idVarRuntimeCopy = lpVar.copyFromLPVariable.idRuntimeVariable;
                                            }

                                        }

                                        adapter.InsertQuery(idLPLine, lpVar.idRuntimeVariable, lpVar.SaveValueToXml(),
                                                            idLPLineCopy, idVarRuntimeCopy);
                                    }
                                }
                            }
                        }
                    }
                    using (OwnershipLPTableAdapter adapter = AdapterManager.Create<OwnershipLPTableAdapter>())
                    {
                        adapter.InsertQuery(lpName, newOwner);
                    }

                    // false is passed because this method already holds the mutexes through
                    // UseMutexesForLPDeletion.
                    ClearBuffersAfterLPDeletion(lpName, false);
                    
                    transaction.CommitIfOwner();
                    return null;
                }
                catch (Exception ex)
                {
                    transaction.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    UseMutexesForLPDeletion(false);
                }
            }
        }

        /// <summary>
        /// Clears the seven cached LP lists and entries, passing useMutexes through to each clear.
        /// The variable, LP and details entries are cleared for lpName only; the list and group
        /// views are cleared entirely.
        /// </summary>
        public static void ClearBuffersAfterLPDeletion(string lpName, bool useMutexes)
        {
            CManagerLP.ClearLPListBuffer(useMutexes);
            CManagerLP.ClearWholeLPListBuffer(useMutexes);
            CManagerLPVariables.ClearLPVariablesBuffer(useMutexes, lpName);
            CManagerLP.ClearGroupLPsBuffer(useMutexes);
           
            CManagerLP.ClearLPBuffer(useMutexes, lpName);
            CManagerLP.ClearLPDetailsBuffer(useMutexes, lpName);
            CManagerLP.ClearViewLPsViaGroupBuffer(useMutexes);
        }

        /// <summary>
        /// Waits on, or releases, all seven mutexes in array order. Mutex.ReleaseMutex throws when
        /// the calling thread does not own the mutex, so every release call must follow an acquire
        /// call on the same thread.
        /// </summary>
        private static void UseMutexesForLPDeletion(bool acquire)
        {
            Mutex[] mutxes = new Mutex[] { CManagerLP.viewLPListMutex,  CManagerLP.viewWholeLPListMutex,
                                            CManagerLP.lpMutex, CManagerLP.lpDetailsMutex,
                                            CManagerLP.groupLPsMutex, CManagerLP.viewLPsViaGroupMutex, CManagerLPVariables.lpVariableMutex };
            foreach (Mutex mutex in mutxes)
            {
                if (acquire)
                {
                    mutex.WaitOne();
                }
                else
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Also updates the LP's properties (name, description, type, allowModify) together with
        /// its lines and variables.
        /// </summary>
        public static MyError UpdateLP(string newLPName, string oldLPName, LPLineSet lpLineSet, string description, string lpTypeName, bool allowModify, List<LPVariableSet> lpVariableSetList)        
        {
            return UpdateLP(newLPName, oldLPName, lpLineSet, true, description, lpTypeName, allowModify, lpVariableSetList);
        }

        /// <summary>
        /// Updates lines and variables only. The null property arguments are never read because
        /// updateProperties is false.
        /// </summary>
        public static MyError UpdateLP(string newLPName, string oldLPName, LPLineSet lpLineSet,
                                        List<LPVariableSet> lpVariableSetList)
        {
            return UpdateLP(newLPName, oldLPName, lpLineSet, false, null, null, null, lpVariableSetList);
        }

        /// <summary>
        /// Rewrites a stored LP inside a transaction while holding the seven mutexes. It deletes
        /// the non-EP lines, then the EP lines that are no longer in lpLineSet along with their
        /// scheduled values. It then optionally renames and updates the properties, updates the
        /// lines under newLPName and replaces every variable row. Finally it reassigns the LP to
        /// users and groups that have dependent EP pairs, clears the caches and commits; any
        /// exception rolls back and is returned as a MyError.
        /// </summary>
        private static MyError UpdateLP(string newLPName, string oldLPName, LPLineSet lpLineSet, bool updateProperties, 
                                        string description, string lpTypeName, bool? allowModify, List<LPVariableSet> lpVariableSetList)            
        {
            using (TransactionReference transaction = new TransactionReference())
            {
                try
                {
                    CManagerLP.viewLPListMutex.WaitOne();
                    CManagerLP.viewWholeLPListMutex.WaitOne();
                    CManagerLP.lpMutex.WaitOne();
                    CManagerLP.lpDetailsMutex.WaitOne();
                    CManagerLPVariables.lpVariableMutex.WaitOne();
                    CManagerLP.groupLPsMutex.WaitOne();
                    CManagerLP.viewLPsViaGroupMutex.WaitOne();

                    using (LPLineTableAdapter adapter = AdapterManager.Create<LPLineTableAdapter>())
                    {
                        // remove whole LP steps and LP lines which are not present in updated LPLineSet
                        adapter.DeleteNonEP(oldLPName);
                        // Only EP lines that already have a database id are kept. EP lines added
                        // in this edit have no id yet, and every non-EP line was deleted just
                        // above.
                        List<int> idsNotToRemove = new List<int>();
                        for (int i = 0; i < lpLineSet.Count; i++)
                        {
                            LPLineEP lineEP = lpLineSet.GetLine(i) as LPLineEP;
                            if (lineEP != null && lineEP.idLPLine != null)
                            {
                                idsNotToRemove.Add(lineEP.idLPLine.Value);
                            }
                        }
                        // The scheduled values are deleted before the lines, because the subquery
                        // joins LPLine to find them; once the lines were gone it would match
                        // nothing. The string is left open here so the optional NOT IN clause can
                        // be added before the closing parenthesis.
                        string sqlRemoveData = string.Format("DELETE FROM ScheduleInstLPVariable WHERE IDLPLine IN (SELECT LPLine.IDLPLine FROM LPLine INNER JOIN LPLineParamEP ON LPLine.IDLPLine = LPLineParamEP.IDLPLine WHERE (LPLine.LPName = N'{0}')", Common.EscapeValueForSqlQuotes(oldLPName), Utils.ListToStringForSql(idsNotToRemove)); // remove whole LP steps
                        string sqlRemoveLine = string.Format("DELETE FROM LPLine WHERE IDLPLine IN (SELECT LPLine.IDLPLine FROM LPLine INNER JOIN LPLineParamEP ON LPLine.IDLPLine = LPLineParamEP.IDLPLine WHERE (LPLine.LPName = N'{0}')", Common.EscapeValueForSqlQuotes(oldLPName), Utils.ListToStringForSql(idsNotToRemove)); // remove LP lines
                        // With no ids to keep, the clause is omitted and every EP line of the old
                        // name is deleted together with its scheduled values.
                        if (idsNotToRemove.Count > 0)
                        {
                            sqlRemoveData += string.Format(" AND (LPLine.IDLPLine NOT IN {0})", Utils.ListToStringForSql(idsNotToRemove));
                            sqlRemoveLine += string.Format(" AND (LPLine.IDLPLine NOT IN {0})", Utils.ListToStringForSql(idsNotToRemove));
                        }
                        // This closes the IN subquery that was opened in the format strings, after
                        // the optional NOT IN clause has been added.
                        sqlRemoveData += ")";
                        sqlRemoveLine += ")";
                        transaction.ExecuteNonQuery(sqlRemoveData, adapter);
                        transaction.ExecuteNonQuery(sqlRemoveLine, adapter);
                    }
                    using (LPTableAdapter adapter = AdapterManager.Create<LPTableAdapter>())
                    {
                        // The LP row is found by oldLPName and given the new name before the lines
                        // are updated under newLPName.
                        if (updateProperties)
                        {
                            adapter.UpdateQuery(newLPName, description, lpTypeName, (bool)allowModify, Current.user.UserName, 
                                                oldLPName);
                        }
                    }

                    lpLineSet.Update(newLPName);
                    
                    using (LPVariableTableAdapter adapter = AdapterManager.Create<LPVariableTableAdapter>())
                    {
                        // Every stored variable row of the old name is deleted and rebuilt from
                        // the list. Unlike SaveLP, no unset variable is skipped, and a null list
                        // leaves the LP with no variable rows.
                        adapter.DeleteByLPName(oldLPName);

                        if (lpVariableSetList != null)
                        {
                            foreach (LPVariableSet varSet in lpVariableSetList)
                            {
                                // Every line that has a variable set must have an id after the
                                // line update, or .Value throws and the update rolls back.
                                int idLPLine = lpLineSet.GetLine(varSet.stepIndex).idLPLine.Value;
                                foreach (LPVariable lpVar in varSet.list)
                                {
                                    int? idLPLineCopy = null;
                                    int? idVarRuntimeCopy = null;
                                    if (lpVar.copyFromLPVariable != null)
                                    {
                                        int? i = null;	// step index of copied LP variable
                                        foreach (LPVariableSet varSetCopy in lpVariableSetList)
                                        {
                                            if (varSetCopy.list.Contains(lpVar.copyFromLPVariable))
                                            {
                                                i = varSetCopy.stepIndex;
                                                break;
                                            }
                                        }

                                        if (i != null)
                                        {
                                            idLPLineCopy = lpLineSet.GetLine(i.Value).idLPLine.Value;
                                            idVarRuntimeCopy = lpVar.copyFromLPVariable.idRuntimeVariable;
                                        }

                                    }

                                    adapter.InsertQuery(idLPLine, lpVar.idRuntimeVariable, lpVar.SaveValueToXml(),
                                                        idLPLineCopy, idVarRuntimeCopy);
                                }
                            }
                        }
                    }

                    // re-set LP dependencies for all affected users having access to LPs of the same name
                    System.Collections.Generic.List<string> usersWithSLPDependency = LPDependencyManager.GetUsersHavingAccessToLP(newLPName);
                    if (usersWithSLPDependency != null)
                    {
                        foreach (string userName in usersWithSLPDependency)
                        {
                            // Only users with at least one dependent EP pair get the LP reassigned
                            // under newLPName; users whose list is null or empty are skipped.
                            List<EPDictPair> users_epDictPairs = LPDependencyManager.GetDependentEPDictPairs_AssignedUser(newLPName, userName);
                            if (users_epDictPairs != null && users_epDictPairs.Count > 0)
                                CManagerLP.AssignLPsToUser(new List<string>() { newLPName }, userName, users_epDictPairs, false);
                        }
                    }

                    // re-set LP dependencies for all affected groups having access to LPs of the same name
                    List<string> groupsWithSLPDependency = LPDependencyManager.GetUsergroupsHavingAccessToLP(newLPName);
                    if (groupsWithSLPDependency != null)
                    {
                        foreach (string groupName in groupsWithSLPDependency)
                        {
                            // Group counterpart of the user loop, with the same rule for null or
                            // empty pair lists.
                            List<EPDictPair> groups_epDictPairs = LPDependencyManager.GetDependentEPDictPairs_AssignedGroup(newLPName, groupName);
                            if (groups_epDictPairs != null && groups_epDictPairs.Count > 0)
                                CManagerLP.AssignLPsToGroup(new List<string>() { newLPName }, groupName, groups_epDictPairs, false);                            
                        }                        
                    }


                    // clear the buffers
                    CManagerLP.ClearLPListBuffer(false);
                    CManagerLP.ClearWholeLPListBuffer(false);
                    CManagerLPVariables.ClearLPVariablesBuffer(false, oldLPName);
                    CManagerLP.ClearGroupLPsBuffer(false);
                    CManagerLP.ClearViewLPsViaGroupBuffer(false);
                    
                    // The per-LP and details entries are cached under the old name; they are
                    // cleared only when the properties, and so possibly the name, were rewritten.
                    if (updateProperties)
                    {
                        CManagerLP.ClearLPBuffer(false, oldLPName);
                        CManagerLP.ClearLPDetailsBuffer(false, oldLPName);
                    }

                    transaction.CommitIfOwner();
                    return null;
                }
                catch (Exception ex)
                {
                    transaction.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    // Every mutex is released in the finally block, in the same order it was
                    // taken, so a returned error does not leave any cache locked.
                    CManagerLP.viewLPListMutex.ReleaseMutex();
                    CManagerLP.viewWholeLPListMutex.ReleaseMutex();
                    CManagerLP.lpMutex.ReleaseMutex();
                    CManagerLP.lpDetailsMutex.ReleaseMutex();
                    CManagerLPVariables.lpVariableMutex.ReleaseMutex();
                    CManagerLP.groupLPsMutex.ReleaseMutex();
                    CManagerLP.viewLPsViaGroupMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// deletes LP from database
        /// </summary>
        /// <param name="lpName"></param>
        /// <returns>null in case of success, MyError object in case of failure</returns>
        public static MyError DeleteLP(string lpName, string userRequestingAction)
        {
            // Deletes an LP after two checks made while holding the mutexes: the LP must not be a
            // system LP, and userRequestingAction must own it. A failed check returns before any
            // delete is issued and without CommitIfOwner. The deletes then run for schedules,
            // scheduled values, lines and finally the LP row; the caches are cleared and the
            // transaction committed.
            using (TransactionReference transaction = new TransactionReference())
            {
                try
                {
                    UseMutexesForLPDeletion(true);


                    // check 1: if LP is system LP, cannot be deleted
                    using (LPTableAdapter adapter = AdapterManager.Create<LPTableAdapter>())
                    {
                        ds1.LPDataTable dt = adapter.GetDataByLPName(lpName);
                        // When no LP row exists, the system check passes and the ownership check
                        // decides what happens next.
                        if (dt.Rows.Count > 0)
                        {
                            if (dt[0].IsSystemLP) return new MyError("You cannot delete or replace KPI LPs.");
                        }
                    }

                    // check 2: the requesting user must own the LP
                    using (OwnershipLPTableAdapter adapter = AdapterManager.Create<OwnershipLPTableAdapter>())
                    {
                        string userName = userRequestingAction;
                        ds2.OwnershipLPDataTable dt = adapter.GetDataByDetails(userName, lpName);
                        // Ownership means a row for this exact user and LP name exists; no such
                        // row returns the resource error.
                        if (dt.Count == 0)
                        {
                            return new MyError(GetResourceText("NotLpOwner"));
                        }
                    }

                    // delete if all OK
                    CManagerLPSchedules.DeleteSchedulesByLPName(lpName);
                    using (ScheduleInstLPVariableTableAdapter adapter = AdapterManager.Create<ScheduleInstLPVariableTableAdapter>())
                    {
                        adapter.DeleteByLPName(lpName);
                    }
                    using (LPLineTableAdapter adapter = AdapterManager.Create<LPLineTableAdapter>())
                    {
                        adapter.DeleteQuery(lpName);
                    }
                    using (LPTableAdapter adapter = AdapterManager.Create<LPTableAdapter>())
                    {
                        adapter.DeleteQuery(lpName);
                    }

                    ClearBuffersAfterLPDeletion(lpName, false);
                    transaction.CommitIfOwner();

                    return null;
                }
                catch (Exception ex)
                {
                    transaction.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    UseMutexesForLPDeletion(false);
                }
            }
        }

        /// <summary>
        /// Returns the usage rows for the LP name. The adapter is disposed on return, but the
        /// filled DataTable stays usable without it.
        /// </summary>
        public static dsDependency.DEP_LP_DashDataTable GetLPUsage(string lpName)
        {
            using (DEP_LP_DashTableAdapter adapter = AdapterManager.Create<DEP_LP_DashTableAdapter>())
            {
                return adapter.GetDataByLPName(lpName);
            }
        }

        /// <summary>
        /// Rewrites the LP's stored step paths for newOwner. The LP is reopened with forced EP
        /// access and without copying files; this also replaces the session's LPLines. The LP's
        /// saved variable values are loaded against that same line set, the paths are updated, and
        /// the LP is written back without property changes. Any failure is thrown as an Exception
        /// rather than returned.
        /// </summary>
        public static void UpdateLPStepPaths(string lpName, string newOwner)
        {
            // open LP, allow access to LP to EPs, but without copying LP files
            LPLineSet lpLineSet = OpenLP(lpName, false, true);
            if (lpLineSet == null)
            {
                throw new Exception(string.Format("Cannot open LP '{0}'.", lpName));
            }

            // load LP variables
            List<LPVariableSet> varsList = LoadLPVariableSetList(lpName, lpLineSet, (int?)null);


            // update LP steps
            lpLineSet.UpdatePaths(newOwner);
            

            // update in database
            MyError err = UpdateLP(lpName, lpName, lpLineSet, varsList);
            if (err != null)
            {
                // Only the LP name is reported in the exception; the details held in err are not
                // passed on.
                throw new Exception(string.Format("Cannot update LP '{0}'.", lpName));
            }
        }
    }
}
