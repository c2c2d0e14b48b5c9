/*
 * Keeps in-memory caches of variables for the designer, with data loaded through table adapters.
 * System variables are held as one list, runtime and predefined variables by id, and variable
 * display sequences by a dictionary/entry-point key. Each cache sits in a CDesignerBuffer and has
 * its own static Mutex. Lookups by id check the buffer without locking, then lock, check again and
 * load from the database only on a miss. Lookups by name and owner scan the whole buffer while
 * holding the lock. Removal methods evict entries so that the next lookup reloads them. Ordering
 * helpers sort variables by description, then move the ids listed in a sequence to the front. That
 * sequence comes from the HTTP session or from the cached variable sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewReportTableAdapters = eXPorter2DataSets.dsViewReportTableAdapters;
using System.Threading;

namespace eXPorter2Logic.variables
{
    public class ManagerVariables
    {
        /// <summary>
        /// These static mutexes are shared by all callers in the process. A Mutex belongs to the
        /// thread that acquired it, so each WaitOne here is paired with a ReleaseMutex on the same
        /// thread in a finally block.
        /// </summary>
        public static Mutex sysVarMutex = new Mutex();
        public static Mutex runVarMutex = new Mutex();
        public static Mutex preVarMutex = new Mutex();
        /// <summary>
        /// This mutex guards only the VarSequence buffer used by GetVariableSequence and
        /// ClearBuffersVariableSequence.
        /// </summary>
        private static Mutex varSequenceMutex = new Mutex();

        #region métodos get



        #region System Variables
        

        ///<summary>
        /// Returns a list of all system variables.
        ///</summary>
        public static List<CVariablePredefined> GetSysVariables()
        {
            // Lo que viene del buffer es el Generic Interface
            List<CVariablePredefined> sysVar = CDesignerBuffer.SysVariables.GetFromBuffer(0) as List<CVariablePredefined>;

            // The first check, without the lock, lets a cached list return without taking the
            // mutex. The second check inside the lock catches a list that another thread loaded
            // while this one was waiting, so the database is read only once.
            if (sysVar == null)
            {
                sysVarMutex.WaitOne();
                try
                {
                    sysVar = CDesignerBuffer.SysVariables.GetFromBuffer(0) as List<CVariablePredefined>;
                    if (sysVar == null)
                    {
                        sysVar = FetchSysVariables();
                        // The whole list is stored under the single key 0, the same key the reads
                        // above use.
                        CDesignerBuffer.SysVariables.AddToBuffer(sysVar, 0);
                    }
                }
                finally
                {
                    sysVarMutex.ReleaseMutex();
                }
            }
            return sysVar;
        }


        /// <summary>
        /// Reload all System Predefined Variables
        /// </summary>
        /// <returns></returns>
        private static List<CVariablePredefined> FetchSysVariables()
        {
            using (ds1TableAdapters.VarPredefinedTableAdapter taPre = AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
            {
                ds1.VarPredefinedDataTable dtPre = taPre.GetSystemVariables();
                // Capacity is preset to the row count, so the list is filled without reallocating.
                List<CVariablePredefined> sysVar = new List<CVariablePredefined>(dtPre.Count);
                foreach (ds1.VarPredefinedRow row in dtPre)
                {
                    sysVar.Add(new CVariablePredefined(row));
                }
                return sysVar;
            }
        }


        ///<summary>
        /// Returns the system variable with the given name (case insensitive).
        ///</summary>
        public static CVariablePredefined GetSystemVariableByName(string name)
        {
            List<CVariablePredefined> sysVars = GetSysVariables();
            foreach (CVariablePredefined v in sysVars)
            {
                // Both sides are lower-cased, so "TODAY" matches "today". The first match in list
                // order is returned, and null is returned when none matches.
                if (v.Name.ToLower() == name.ToLower())
                {
                    return v;
                }
            }
            return null;
        }

        #endregion
        
        #region ALL
        
        /// <summary>
        /// gets a variable by name and owner
		/// </summary>
        public static CVariable GetVariableByNameAndOwner(string varName, EVariableType variableType, string owner)
        {
            // Any type other than VariableRuntime is looked up as a predefined variable.
            if (variableType == EVariableType.VariableRuntime)
            {
                return GetRuntimeVar(varName, owner);
            }
            else
            {
                return GetPredefinedVar(varName, owner);
            }
        }

        
        /// <summary>
        /// Get a runtime or predefined variable
        /// </summary>
        /// <param name="idVariable"></param>
        /// <param name="variableType"></param>
        /// <returns></returns>
        public static CVariable GetVariableById(int idVariable, EVariableType variableType)
        {
            if (variableType == EVariableType.VariableRuntime)
            {
                return GetRuntimeVar(idVariable);
            }
            else
            {
                return GetPredefinedVar(idVariable);
            }

        }
        #endregion


        #region Runtime Variables

        /// <summary>
        /// Get a runtime variable
        /// </summary>
        /// <param name="idRunVar"></param>
        /// <returns></returns>
        public static CVariableRuntime GetRuntimeVar(int idRunVar)
        {
            CVariableRuntime rVar = CDesignerBuffer.RunVars.GetFromBuffer(idRunVar) as CVariableRuntime;
            if (rVar == null)
            {
                runVarMutex.WaitOne();
                try
                {
                    // This is the same two-step check as in GetSysVariables. It prevents two
                    // threads from loading the same id at the same time.
                    rVar = CDesignerBuffer.RunVars.GetFromBuffer(idRunVar) as CVariableRuntime;
                    if (rVar == null)
                    {
                        rVar = FetchRuntimeVar(idRunVar);
                        // AddToBuffer is called even when FetchRuntimeVar returned null because no
                        // row had this id.
                        CDesignerBuffer.RunVars.AddToBuffer(rVar, idRunVar);
                    }
                }
                finally
                {
                    runVarMutex.ReleaseMutex();
                }
            }
            return rVar;
        }


        /// <summary>
        /// Reload Runtime Variable e.g. after it has been modified.
        /// </summary>
        /// <param name="idVarRuntime"></param>
        private static CVariableRuntime FetchRuntimeVar(int idVarRuntime)
        {
            CVariableRuntime rVar = null;
            using (ds1TableAdapters.VarRuntimeTableAdapter taRun =
                AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
            {
                ds1.VarRuntimeDataTable dtRun = taRun.GetDataByIDVarRuntime(idVarRuntime);
                // Only the first returned row is parsed; with no rows the method returns null.
                if (dtRun.Count > 0)
                {
                    rVar = CVariableManager.ParseVarRuntime(dtRun[0]);
                }
            }
            return rVar;
        }
        
        /// <summary>
        /// Get a runtime variable
        /// </summary>
        /// <param name="name"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static CVariableRuntime GetRuntimeVar(string name, string owner)
        {
            // The lock is taken before the scan because the whole buffer is iterated and may be
            // added to at the end. Name and owner are both compared case-insensitively.
            runVarMutex.WaitOne();
            try
            {
                List<object> runtimeList = CDesignerBuffer.RunVars.GetAllFromBuffer();
                if (runtimeList != null)
                {
                    foreach (Object o in runtimeList)
                    {
                        // The cast assumes every object in the RunVars buffer is a
                        // CVariableRuntime.
                        var rv = (CVariableRuntime)o;
                        if (rv.Name.ToLower() == name.ToLower() && rv.Owner.ToLower() == owner.ToLower())
                            return rv;
                    }
                }

                CVariableRuntime runVar = FetchRuntimeVar(name, owner);

                if (runVar != null)
                    CDesignerBuffer.RunVars.AddToBuffer(runVar, runVar.IDVarRuntime);

                return runVar;
            }
            finally
            {
                runVarMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Reload runtime variable
        /// Do not call outside runVarMutex.WaitOne() block.
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="owner"></param>
        private static CVariableRuntime FetchRuntimeVar(string varName, string owner)
        {
            // The first matching row wins, and null is returned when the name and owner pair has
            // no row.
            CVariableRuntime rVar = null;
            using (ds1TableAdapters.VarRuntimeTableAdapter taRun =
                AdapterManager.Create<ds1TableAdapters.VarRuntimeTableAdapter>())
            {
                ds1.VarRuntimeDataTable dtRun = taRun.GetDataByNameAndOwner(varName, owner);
                if (dtRun.Count > 0)
                {
                    rVar = CVariableManager.ParseVarRuntime(dtRun[0]);                    
                }
            }
            return rVar;
        }
        #endregion


        #region Predefined Variables

        ///<summary>
        /// Get a user defined variable.
        ///</summary>
        public static CVariablePredefined GetPredefinedVar(int idRunPre)
        {
            CVariablePredefined pVar = CDesignerBuffer.PreVars.GetFromBuffer(idRunPre) as CVariablePredefined;
            if (pVar == null)
            {
                preVarMutex.WaitOne();
                try
                {
                    // This is the same locked recheck as for runtime variables, here guarded by
                    // preVarMutex.
                    pVar = CDesignerBuffer.PreVars.GetFromBuffer(idRunPre) as CVariablePredefined;
                    if (pVar == null)
                    {
                        pVar = FetchRuntimePre(idRunPre);
                        CDesignerBuffer.PreVars.AddToBuffer(pVar, idRunPre);
                    }
                }
                finally
                {
                    preVarMutex.ReleaseMutex();
                }
            }
            return pVar;
        }


        ///<summary>
        /// Reload Predefined Variable after it has been modified.
        ///</summary>
        private static CVariablePredefined FetchRuntimePre(int idRunPre)
        {
            using (ds1TableAdapters.VarPredefinedTableAdapter taPre =
                AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
            {
                ds1.VarPredefinedDataTable dtPre = taPre.GetDataByIDVarPredefined(idRunPre);
                if (dtPre.Count > 0)
                {
                    // Only the first row is used, and an id with no row returns null.
                    return new CVariablePredefined(dtPre[0]);
                }
                else
                {
                    return null;
                }
            }
        }
        
        ///<summary>
        /// Get a user defined variable.
        ///</summary>
        public static CVariablePredefined GetPredefinedVar(string name, string owner)
        {
            // The whole scan and the possible load happen under preVarMutex, the same lock that
            // guards additions to PreVars.
            preVarMutex.WaitOne();
            try
            {
                List<object> preList = CDesignerBuffer.PreVars.GetAllFromBuffer();
                if (preList != null)
                {
                    foreach (Object o in preList)
                    {
                        var pv = (CVariablePredefined)o;
                        // Unlike the runtime lookup, name and owner are compared here with exact,
                        // case-sensitive equality.
                        if (pv.Name == name && pv.Owner == owner)
                            return pv;
                    }
                }

                CVariablePredefined preVar = FetchPredefinedVar(name, owner);

                if (preVar != null)
                    CDesignerBuffer.PreVars.AddToBuffer(preVar, preVar.IDVarPredefined);

                return preVar;
            }
            finally
            {
                preVarMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reload predefined variable
        /// Do not call outside preVarMutex.WaitOne() block.
        /// </summary>
        private static CVariablePredefined FetchPredefinedVar(string varName, string owner)
        {
            using (ds1TableAdapters.VarPredefinedTableAdapter taPre =
                AdapterManager.Create<ds1TableAdapters.VarPredefinedTableAdapter>())
            {
                ds1.VarPredefinedDataTable dtPre = taPre.GetDataByNameAndOwner(varName, owner);
                if (dtPre.Count > 0)
                {
                    return new CVariablePredefined(dtPre[0]);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region User variables

        ///<summary>
        /// Gets all the Runtime and Predefined variables associated to a user.
        ///</summary>
        ///<param name="ownerName">User name</param>
        ///<returns>All the Runtime and Predefined variables associated to the user.</returns>
        public static List<CVariable> GetUserVariables(string ownerName)
        {
            using (dsViewReportTableAdapters.VariableIDTableAdapter taVarIds =
                AdapterManager.Create<dsViewReportTableAdapters.VariableIDTableAdapter>())
            {
                // Runtime and predefined ids are queried separately, then each id goes through the
                // cached getters, so later calls reuse buffered objects.
                dsViewReport.VariableIDDataTable dtVarRunIds = taVarIds.GetIDRunVarsByOwnerName(ownerName);
                dsViewReport.VariableIDDataTable dtVarPreIds = taVarIds.GetIDPreVarsByOwnerName(ownerName);

                // Capacity is the sum of both id counts. Ids whose variable cannot be loaded are
                // skipped, so the final list can be shorter.
                List<CVariable> allVars = new List<CVariable>(dtVarRunIds.Count + dtVarPreIds.Count);

                // Add user's runtime variables
                foreach (dsViewReport.VariableIDRow idRow in dtVarRunIds)
                {
                    CVariableRuntime currVar = (CVariableRuntime)GetRuntimeVar(idRow.VariableID);
                    if (currVar != null)
                        allVars.Add(currVar);
                }

                // Add user's predefined variables
                foreach (dsViewReport.VariableIDRow idRow in dtVarPreIds)
                {
                    CVariablePredefined preVar = (CVariablePredefined)GetPredefinedVar(idRow.VariableID);
                    if (preVar != null)
                        allVars.Add(preVar);
                }

                // Runtime and predefined variables end up mixed in a single list ordered by Name.
                allVars.Sort(CompareByName);

                return allVars;
            }
        }

        ///<summary>
        /// Compares two CVariables by their names.
        ///</summary>
        private static int CompareByName(CVariable a, CVariable b)
        {
            // string.CompareTo uses the current culture's ordering rules, not an ordinal
            // comparison.
            return a.Name.CompareTo(b.Name);
        }
        #endregion


        #endregion


        #region Buffer dependencies:  See the documentation at ...


        public static void RemoveVarFromMemory(CVariable variable)
        {
            // Any variable that is not a CVariableRuntime is treated as predefined and evicted by
            // its IDVarPredefined.
            if (variable is CVariableRuntime)
            {
                RemoveVarRuntimeFromMemory((variable as CVariableRuntime).IDVarRuntime);
            }
            else
            {
                RemoveVarPredefinedFromMemory((variable as CVariablePredefined).IDVarPredefined);
            }
        }


        /// <summary>
        /// Removes all runtime variables from the memory to force a full reload next time one is needed.
        /// </summary>
        /// <param name="useMutex"></param>
        private static void RemoveVarRuntimeFromMemory(bool useMutex)
        {
            // When useMutex is false, the buffer is cleared without taking runVarMutex. Clearing
            // all runtime entries makes every later lookup reload from the database.
            if (useMutex)
                runVarMutex.WaitOne();
            try
            {
                CDesignerBuffer.RunVars.Clear();
            }
            finally
            {
                if (useMutex)
                    runVarMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Removes a specific runtime variable from the memory.
        /// </summary>
        /// <param name="idVarRuntime">Id of the runtime variable to remove.</param>
        private static void RemoveVarRuntimeFromMemory(int idVarRuntime)
        {
            runVarMutex.WaitOne();
            try
            {
                // Passing a one-element key array evicts only this id and leaves other cached
                // runtime variables in place.
                CDesignerBuffer.RunVars.Clear(new[] { idVarRuntime });
            }
            finally
            {
                runVarMutex.ReleaseMutex();
            }
        }


        private static void RemoveVarPredefinedFromMemory(int idVarPredefined)
        {
            preVarMutex.WaitOne();
            try
            {
                CDesignerBuffer.PreVars.Clear(new[] { idVarPredefined });
            }
            finally
            {
                preVarMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Clears from the buffer the variable which will be deleted.
        /// </summary>
        /// <param name="idVariable"></param>
        /// <param name="runtime"></param>
        public static void ClearBuffersAfterVariableDeletion(int idVariable, bool runtime)
        {
            // The flag chooses which buffer loses the id, because runtime and predefined ids are
            // kept in separate buffers.
            if (runtime)
            {
                RemoveVarRuntimeFromMemory(idVariable);
            }
            else
            {
                RemoveVarPredefinedFromMemory(idVariable);
            }
        }
        

        /// <summary>
        /// This is the public entry point to the full runtime-variable clear; useMutex is passed
        /// through unchanged.
        /// </summary>
        public static void ClearBuffersRunVar(bool useMutex)
        {
            RemoveVarRuntimeFromMemory(useMutex);
        }
        #endregion

        #region RunVarSequence

        /// <summary>
        /// Each user's sequence lives in the ASP.NET session, so this property needs a current HTTP
        /// request with session state. HttpContext.Current is null outside a request.
        /// </summary>
        public static List<int> RunVarSequence
        {
            get
            {
                System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;

                object sessionVal = session[SKeys.RunVarSequence];
                if (sessionVal != null)
                {
                    // A stored value that is not a List<int> gives null through the as cast.
                    return sessionVal as List<int>;
                }
                return null;
            }
            set
            {
                System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
                session[SKeys.RunVarSequence] = value;
            }
        }


        public static void UpdateRunVarSequence()
        {
            // The sequence is rebuilt only when the session already holds one, and otherwise
            // nothing is stored.
            if (RunVarSequence != null)
            {
                List<int> runVariablesIDs = null;
                List<RunVarValueDataItem> runVariables = VariableSearch.FindRuntimeVariablesInCurrentReport(false, false);
                // When the current report has no runtime variables, the session value is set to
                // null, which removes the saved order.
                if (runVariables != null && runVariables.Count > 0)
                {
                    runVariablesIDs = new List<int>();

                    // Sorting against the old sequence keeps the user's existing order for ids
                    // still present, with new variables after them in description order.
                    runVariables = SortVariables(runVariables);
                    foreach (RunVarValueDataItem item in runVariables)
                    {
                        runVariablesIDs.Add(item.IDVarRuntime);
                    }
                }

                RunVarSequence = runVariablesIDs;
            }
        }

        /// <summary>
        /// Example: ids 5 ("Beta"), 2 ("Alpha") and 9 ("Gamma") with the session sequence [9, 5,
        /// 1]. The description sort gives 2, 5, 9. The sequence then pulls 9 and 5 to the front,
        /// skips 1 because it has no item, and appends the leftover 2. The result is 9, 5, 2.
        /// </summary>
        public static List<RunVarValueDataItem> SortVariables(List<RunVarValueDataItem> runVariables)
        {
            // The caller's list is copied so that neither sorting nor removal changes it.
            List<RunVarValueDataItem> sortedVariables = new List<RunVarValueDataItem>(runVariables);
            sortedVariables.Sort(CompareItemsByVariableDescription);
            List<int> runVarSequence = RunVarSequence;
            if (runVarSequence != null && runVarSequence.Count > 0)
            {
                List<RunVarValueDataItem> batch2 = new List<RunVarValueDataItem>(sortedVariables.Count);

                RunVarValueDataItem item;
                foreach (int idVarRuntime in runVarSequence)
                {
                    item = null;
                    foreach (RunVarValueDataItem itemAux in sortedVariables)
                    {
                        if (itemAux.IDVarRuntime == idVarRuntime)
                        {
                            item = itemAux;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        batch2.Add(item);
                        // Removing the matched item ensures that only items not named in the
                        // sequence are appended afterwards, still in description order.
                        sortedVariables.Remove(item);
                    }
                }

                foreach (RunVarValueDataItem itemAux in sortedVariables)
                {
                    batch2.Add(itemAux);
                }

                return batch2;
            }

            return sortedVariables;
        }
        #endregion


        #region VariableSequence

        private static string VariableSequenceIndex(string dictName, string epName)
        {
            // The two names are joined with a CRLF, so ("Sales", "Main") gives the key
            // "Sales\r\nMain".
            return string.Format("{0}\r\n{1}", dictName, epName);
        }

        public static List<int> GetVariableSequence(string dictName, string epName)
        {
            // The whole check-and-load runs under the lock. A null result is not cached, so a pair
            // with no stored sequence queries the database on every call.
            varSequenceMutex.WaitOne();
            try
            {
                string index = VariableSequenceIndex(dictName, epName);
                List<int> variableSequence = CDesignerBuffer.VarSequence.GetFromBuffer(index);
                if (variableSequence != null)
                {
                    return variableSequence;
                }
                else
                {
                    variableSequence = FetchVariableSequence(dictName, epName);
                    if (variableSequence != null)
                    {
                        CDesignerBuffer.VarSequence.AddToBuffer(variableSequence, index);
                    }

                    return variableSequence;
                }
            }
            finally
            {
                varSequenceMutex.ReleaseMutex();
            }
        }
        

        private static List<int> FetchVariableSequence(string dictName, string epName)
        {
            using (var taVariableSequence = AdapterManager.Create<ds1TableAdapters.VariableSequenceTableAdapter>())
            {
                // Ids keep the row order the query returns, and no rows gives null, not an empty
                // list.
                ds1.VariableSequenceDataTable dt = taVariableSequence.GetDataByEPName(dictName, epName);
                if (dt.Count > 0)
                {
                    List<int> variableSequence = new List<int>(dt.Count);
                    foreach (ds1.VariableSequenceRow row in dt)
                    {
                        variableSequence.Add(row.IDVarRuntime);
                    }
                    return variableSequence;
                }
                else
                {
                    return null;
                }
            }
        }

        public static void ClearBuffersVariableSequence(bool useMutex, string dictName, string epName)
        {
            if (useMutex)
                varSequenceMutex.WaitOne();
            try
            {
                string index = VariableSequenceIndex(dictName, epName);
                // Only the sequence for this dictionary and entry-point pair is evicted.
                CDesignerBuffer.VarSequence.Clear(new[] { index });
            }
            finally
            {
                if (useMutex)
                    varSequenceMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// This uses the same algorithm as the RunVarValueDataItem overload. Here the order comes
        /// from the cached per-dictionary, per-entry-point sequence, and items are matched on
        /// idRuntimeVariable.
        /// </summary>
        public static List<lp.LPVariable> SortVariables(List<lp.LPVariable> lpVariables, string dictName, string epName)
        {
            List<lp.LPVariable> sortedVariables = new List<lp.LPVariable>(lpVariables);
            sortedVariables.Sort(CompareItemsByVariableDescription);
            List<int> runVarSequence = GetVariableSequence(dictName, epName);
            if (runVarSequence != null && runVarSequence.Count > 0)
            {
                List<lp.LPVariable> batch2 = new List<lp.LPVariable>(sortedVariables.Count);

                lp.LPVariable item;
                foreach (int idVarRuntime in runVarSequence)
                {
                    item = null;
                    foreach (lp.LPVariable itemAux in sortedVariables)
                    {
                        if (itemAux.idRuntimeVariable == idVarRuntime)
                        {
                            item = itemAux;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        batch2.Add(item);
                        sortedVariables.Remove(item);
                    }
                }

                foreach (lp.LPVariable itemAux in sortedVariables)
                {
                    batch2.Add(itemAux);
                }

                return batch2;
            }

            return sortedVariables;
        }

        private static int CompareItemsByVariableDescription(RunVarValueDataItem a, RunVarValueDataItem b)
        {
            CVariableRuntime varA = GetRuntimeVar(a.IDVarRuntime);
            CVariableRuntime varB = GetRuntimeVar(b.IDVarRuntime);
            // A variable with an empty or null description is sorted by its Name. Each comparison
            // makes two GetRuntimeVar calls, and these are served from the buffer after the first
            // load.
            string descA = string.IsNullOrEmpty(varA.Description) ? varA.Name : varA.Description;
            string descB = string.IsNullOrEmpty(varB.Description) ? varB.Name : varB.Description;
            // The comparison is culture-sensitive, as in CompareByName.
            return descA.CompareTo(descB);
        }

        private static int CompareItemsByVariableDescription(lp.LPVariable a, lp.LPVariable b)
        {
            CVariableRuntime varA = GetRuntimeVar(a.idRuntimeVariable);
            CVariableRuntime varB = GetRuntimeVar(b.idRuntimeVariable);
            // The description falls back to Name exactly as in the overload above, so both kinds
            // of list order variables the same way.
            string descA = string.IsNullOrEmpty(varA.Description) ? varA.Name : varA.Description;
            string descB = string.IsNullOrEmpty(varB.Description) ? varB.Name : varB.Description;
            return descA.CompareTo(descB);
        }
        #endregion
    }
}
