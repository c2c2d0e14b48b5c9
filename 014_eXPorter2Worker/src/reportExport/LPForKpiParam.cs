/*
 * Marks a run either as a KPI initialisation carrying a KpiInitExportEPInfo or as a regular KPI
 * run carrying none. The private constructors force creation through the two factory methods, so
 * there are exactly two states: info set with regularKpiLPExecution false, or info null with it
 * true.
 */
using System;

using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataRepo.models;

using eXPorter2Utils.exportWriter;

namespace eXPorter2Worker.reportExport
{
    public class LPForKpiParam
    {
        public KpiInitExportEPInfo kpiInitExportEPInfo { get; private set; }

        public bool regularKpiLPExecution { get; private set; }

        private LPForKpiParam(KpiInitExportEPInfo kpiInitExportEPInfo)
        {
            // A null info would be mistaken for a regular run, so it is rejected here.
            if (kpiInitExportEPInfo == null)
                throw new Exception("KpiInitExportEPInfo cannot be null");
            this.kpiInitExportEPInfo = kpiInitExportEPInfo;
            this.regularKpiLPExecution = false;
        }

        private LPForKpiParam()
        {
            this.kpiInitExportEPInfo = null;
            this.regularKpiLPExecution = true;
        }

        public static LPForKpiParam CreateForKpiInit(KpiInitExportEPInfo kpiInitExportEPInfo)
        {
            return new LPForKpiParam(kpiInitExportEPInfo);
        }

        public static LPForKpiParam CreateForRegularKpiLPExecution()
        {
            return new LPForKpiParam();
        }
    }
}
