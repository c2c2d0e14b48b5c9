/*
 * Carries the outcome of a save back to the caller: an error message, a flag asking for a refresh,
 * a report update result, or a list of LP variables that still need values. Each constructor sets
 * only the fields it takes, so every other field keeps its default of null or false.
 */
using System.Collections.Generic;

using System.Transactions;
using System.Security.Principal;

using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2DataRepo;
using eXPorter2DataAccess;
using eXPorter2Worker;
using eXPorter2Utils;
using eXPorter2Logic.lp;

namespace eXPorter2Logic.report
{
    public class SaveResult
    {
        public string errorMsg;
        public bool refreshNeeded;
        public ReportUpdateResult reportUpdateResult;
        /// <summary>
        /// Set only through its own constructor and null in every other case.
        /// </summary>
        public List<LPVariable> lpVariablesNeedingValues;

        public SaveResult() { }

        public SaveResult(List<LPVariable> lpVariablesNeedingValues)
        {
            this.lpVariablesNeedingValues = lpVariablesNeedingValues;
        }

        public SaveResult(string errorMsg)
        {
            this.errorMsg = errorMsg;
        }

        public SaveResult(bool refreshNeeded)
        {
            this.refreshNeeded = refreshNeeded;
        }
        
        public SaveResult(string errorMsg, bool refreshNeeded)
        {
            this.errorMsg = errorMsg;
            this.refreshNeeded = refreshNeeded;
        }
        
        public SaveResult(ReportUpdateResult reportUpdateResult, bool refreshNeeded)
        {
            this.reportUpdateResult = reportUpdateResult;
            this.refreshNeeded = refreshNeeded;
        }

    }
}
