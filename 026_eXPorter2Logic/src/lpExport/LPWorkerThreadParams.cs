/*
 * Carries the inputs for one LP export worker, plus the lpExportResultSet slot where
 * LPThreadExportManager.Work leaves its results. The three constructors share the basic fields;
 * the second also sets relatedLPIndex and the third the KPI init info.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2DataRepo;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Logic.lpExport
{
    public class LPWorkerThreadParams
    {
        public LPLineSet lpLineSet;
        public List<LPVariableSet> lpVariableSetList;
        public string lpName;
        public bool canExecuteScripts;
        public string jsObjectName;
        public eXPorter2Utils.exportWriter.KpiInitExportEPInfo kpiInitExportEPInfo;
        public LPExportManager.OnLineExportedDelegate onLineExportedDelegate;
        public LPExportManager.OnScriptDelegate onScriptDelegate;
        public LPExportManager.OnLPStepExportResult onLPStepExportResult;
        public LPExportResultSet lpExportResultSet;
        /// <summary>
        /// Stays null unless the constructor taking relatedLPIndex is used.
        /// </summary>
        public int? relatedLPIndex = null;

        public LPWorkerThreadParams(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList, string lpName, bool canExecuteScripts, string jsObjectName)
        {
            this.lpLineSet = lpLineSet;
            this.lpVariableSetList = lpVariableSetList;
            this.lpName = lpName;
            this.canExecuteScripts = canExecuteScripts;
            // A non-empty name gets a trailing dot: "obj" becomes "obj.", "obj." is kept, and null
            // or empty stay as they are.
            if (jsObjectName != null && jsObjectName.Length > 0 && !jsObjectName.EndsWith(".")) { jsObjectName = jsObjectName + "."; }
            this.jsObjectName = jsObjectName;
        }

        public LPWorkerThreadParams(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList, string lpName, bool canExecuteScripts, string jsObjectName, int relatedLPIndex)
            : this(lpLineSet, lpVariableSetList, lpName, canExecuteScripts, jsObjectName)
        {
            this.relatedLPIndex = relatedLPIndex;
        }

        public LPWorkerThreadParams(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList, string lpName, bool canExecuteScripts, string jsObjectName, KpiInitExportEPInfo kpiInitExportEPInfo)
            : this(lpLineSet, lpVariableSetList, lpName, canExecuteScripts, jsObjectName)
        {
            this.kpiInitExportEPInfo = kpiInitExportEPInfo;
        }
    }
}
