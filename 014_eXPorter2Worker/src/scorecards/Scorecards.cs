/*
 * Turns exported report rows into scorecard KPI results. The KpiFeeder base builds, at
 * construction, a list of feeders for the KPIs computed from its KPI; it aggregates collected
 * decimals and passes a finished result on to those feeders. KpiFeederOnEP is driven by an export.
 * Start locates the KPI's value column and optional date column by description. OnEPLine collects
 * values from rows inside the current aggregation period, and Stop aggregates them into a
 * KpiResult and forwards it downstream. Start must run before the rows and Stop after them,
 * because each row reads the indexes that Start sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataSources;
using System.Data;
using eXPorter2Utils.exportWriter;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2Common;
using eXPorter2Worker.reportExport;
using eXPorter2Configuration;

namespace eXPorter2Worker.scorecards
{
    #region KpiFeeders
    public abstract class KpiFeeder
    {
        public KpiFeeder(Kpi kpi, bool isKpiInit)
        {
            this.kpi = kpi;
            this.isKpiInit = isKpiInit;
            FindDescendantFeeders(kpi, isKpiInit);
        }

        protected void Reset()
        {
            selColValues = new List<decimal>();
        }

        protected readonly Kpi kpi;
        protected readonly bool isKpiInit;
        protected List<decimal> selColValues = new List<decimal>();
        /// <summary>
        /// Filled once by the constructor through FindDescendantFeeders. It is null before that,
        /// which both FindDescendantFeeders and FeedScoreToDescendantKpis check.
        /// </summary>
        private List<KpiFeederOnKpi> descendantFeeders = null;

        /// <summary>
        /// Returns null for Average, Max or Min on an empty list, where LINQ would throw; Count and
        /// Sum give 0 in that case. For the values 2, 4 and 9: Average is 5, Count 3, Max 9, Min 2
        /// and Sum 15. An enum value outside these five throws.
        /// </summary>
        protected static decimal? ComputeAggrValue(EAggrFun aggrFun, List<decimal> values)
        {
            if (values.Count == 0 && (aggrFun == EAggrFun.Average || aggrFun == EAggrFun.Max || aggrFun == EAggrFun.Min))
            {
                return null;
            }

            switch (aggrFun)
            {
                case EAggrFun.Average:
                    return values.Average();
                case EAggrFun.Count:
                    return values.Count;
                case EAggrFun.Max:
                    return values.Max();
                case EAggrFun.Min:
                    return values.Min();
                case EAggrFun.Sum:
                    return values.Sum();
                default:
                    throw new Exception("Unknown EAggrFun value.");
            }
        }

        /// <summary>
        /// Creates one feeder per descendant KPI link. In init mode, only descendants whose
        /// CanInit() returns Yes get a feeder, so the others receive no scores from this feeder.
        /// </summary>
        private void FindDescendantFeeders(Kpi baseKpi, bool isKpiInit)
        {
            if (descendantFeeders != null)
            {
                throw new Exception("Descendant feeders can be assigned only once.");
            }

            descendantFeeders = new List<KpiFeederOnKpi>();
            foreach (KpiOnKpi kpiOnKpi in baseKpi.DescendantKpiOnKpis)
            {
                if (isKpiInit)
                {
                    ECanInitKpi canInit_ = kpiOnKpi.Kpi.CanInit();
                    if (canInit_ != ECanInitKpi.Yes)
                        continue;
                }
                descendantFeeders.Add(new KpiFeederOnKpi(kpiOnKpi.Kpi, isKpiInit));
            }
        }

        /// <summary>
        /// Hands the same result to each descendant feeder in list order, passing the execution
        /// time and overwrite flag through unchanged.
        /// </summary>
        protected void FeedScoreToDescendantKpis(DateTime executionDateTime, bool overwriteLastScore, KpiResult baseKpiResult)
        {
            if (descendantFeeders == null)
            {
                throw new Exception("Descendant feeders must be searched for before feeding scores to them.");
            }

            foreach (KpiFeederOnKpi kpiFeeder in descendantFeeders)
            {
                kpiFeeder.ProcessBaseKpiScore(executionDateTime, overwriteLastScore, baseKpiResult);
            }
        }
    }

    /// <summary>
    /// Feeds a KPI from a report export. A non-null KpiInitExportWriter switches the base to init
    /// mode, in which column descriptions come from the writer's EP info instead of the KPI's own
    /// link.
    /// </summary>
    public class KpiFeederOnEP : KpiFeeder
    {
        public KpiFeederOnEP(Kpi kpi, KpiInitExportWriter kpiInitExportWriter)
            : base(kpi, kpiInitExportWriter != null)
        {
            this.kpiInitExportWriter = kpiInitExportWriter;
        }

        /// <summary>
        /// Clears the collected values and per-run state so one instance can serve several runs;
        /// the aggregation frequency is re-read from the KPI each time.
        /// </summary>
        private void Reset(int kpiEPExecutionId, DateTime executionDateTime)
        {
            Reset();
            this.executionDateTime = executionDateTime;
            colDateIdx = null;
            colDateDesc = null;
            this.kpiEPExecutionId = kpiEPExecutionId;
            this.properAggrFreq = kpi.GetAggrFreq();
        }

        /// <summary>
        /// Finds column positions by matching descriptions in reportColumnDescArr. A description
        /// missing from the export gives -1 and makes columnsFound false, so OnEPLine and Stop then
        /// do nothing. Only the KPI's first KpiOnEP link is used. The date column is looked up only
        /// when that link defines one; otherwise colDateIdx stays null and rows are not filtered by
        /// date.
        /// </summary>
        public void Start(int kpiEPExecutionId, DateTime executionDateTime, string[] reportColumnDescArr)
        {
            Reset(kpiEPExecutionId, executionDateTime);

            KpiOnEP kpiOnEP = kpi.KpiOnEPs.First();
            RepoKpi repoKpi = new RepoKpi();
            ReportColumn reportColumn = repoKpi.GetEPColumns(kpiOnEP.IDReport).Where(c => c.IDReportColumn == kpiOnEP.IDReportColumn).SingleOrDefault();
            colValueDesc = reportColumn.Description;
            if (isKpiInit)
            {
                int idReport = kpiInitExportWriter.kpiInitExportEPInfo.idReport;
                int idReportColumn = kpiInitExportWriter.kpiInitExportEPInfo.epColumnId;
                reportColumn = repoKpi.GetEPColumns(idReport).Where(c => c.IDReportColumn == idReportColumn).SingleOrDefault();
                colValueDesc = reportColumn.Description;
            }

            if (kpiOnEP.IDReportColumnDate.HasValue)
            {
                reportColumn = repoKpi.GetEPColumns(kpiOnEP.IDReport).Where(c => c.IDReportColumn == kpiOnEP.IDReportColumnDate.Value).SingleOrDefault();
                colDateDesc = reportColumn.Description;
                if (isKpiInit)
                {
                    int idReport = kpiInitExportWriter.kpiInitExportEPInfo.idReport;
                    int idReportDateColumn = kpiInitExportWriter.kpiInitExportEPInfo.epDateColumnId;
                    reportColumn = repoKpi.GetEPColumns(idReport).Where(c => c.IDReportColumn == idReportDateColumn).SingleOrDefault();
                    colDateDesc = reportColumn.Description;
                }
                colDateIdx = Array.IndexOf(reportColumnDescArr, colDateDesc);
            }
            colValueIdx = Array.IndexOf(reportColumnDescArr, colValueDesc);
        }

        /// <summary>
        /// Ignores rows unless the columns were found. With a date column, a row counts only when
        /// its date cell is a DateTime inside a half-open window. The window starts at the period
        /// start derived from executionDateTime and ends at the next start computed from it, both
        /// using the KPI's aggregation frequency. Values that parse to null are skipped rather than
        /// counted.
        /// </summary>
        public void OnEPLine(object[] cells)
        {
            if (!columnsFound)
            {
                return;
            }

            if (colDateIdx.HasValue)
            {
                object o = cells[colDateIdx.Value];
                if (o == null || !(o is DateTime))
                    return;

                DateTime dt = (DateTime)o;
                DateTime allignedFromDate = ScUtils.GenProperTimeFrameStart(properAggrFreq, executionDateTime, false);
                DateTime allignedToDate = ScUtils.GenProperTimeFrameStart(properAggrFreq, allignedFromDate, true);
                if (dt < allignedFromDate || dt >= allignedToDate)
                    return;
            }

            object obj = cells[colValueIdx];
            decimal? dec = ParseDecimalFromDb(obj);
            if (dec.HasValue)
            {
                selColValues.Add(dec.Value);
            }
        }

        /// <summary>
        /// Converts boxed numeric types directly; anything else goes through Utils.ParseDecimal on
        /// its string form, and null gives null. A double or float that is NaN or outside decimal's
        /// range throws OverflowException.
        /// </summary>
        private decimal? ParseDecimalFromDb(object obj)
        {
            if (obj != null)
            {
                Type type = obj.GetType();
                if (type == typeof(decimal))
                {
                    return (decimal)obj;
                }
                else if (type == typeof(double))
                {
                    return (decimal)(double)obj;
                }
                else if (type == typeof(float))
                {
                    return (decimal)(float)obj;
                }
                else if (type == typeof(int))
                {
                    return (decimal)(int)obj;
                }
                else if (type == typeof(byte))
                {
                    return (decimal)(byte)obj;
                }
                else if (type == typeof(System.Int64))
                {
                    return (decimal)(System.Int64)obj;
                }
                else
                {
                    return Utils.ParseDecimal(obj.ToString());
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns without a result when the columns were not found, or when the aggregate is null
        /// (Average, Max or Min over no rows). Otherwise it updates the KPI's import flags and
        /// builds a KpiResult for the aligned period start of executionDateTime. It computes the
        /// result's change and diff values, copies the first threshold configuration, closes the
        /// result and feeds it to the descendant KPIs without overwriting their last score.
        /// </summary>
        public void Stop()
        {
            if (!columnsFound)
            {
                return; // no error
            }

            decimal? oAggrValue = ComputeAggrValue((EAggrFun)kpi.AggrFun, selColValues);
            if (!oAggrValue.HasValue)
            {
                return;
            }

            if (isKpiInit)
            {
                kpi.InitialImportDone = true;
            }
            // Cleared on every run that reaches this point, init or not, while InitialImportDone
            // is set only in init mode.
            kpi.InitialImportPossible = false;

            EProperTimePeriod properAggrFreq = kpi.GetAggrFreq();
            DateTime aggrTimeFrameStart = ScUtils.GenProperTimeFrameStart(properAggrFreq, executionDateTime, false);
            KpiResult kpiResult = new KpiResult
            {
                Kpi = kpi,
                ExecutionDate = executionDateTime,
                AggrValue = oAggrValue.Value,
                AggrTimeFrameStart = aggrTimeFrameStart,
                AggrFun = kpi.AggrFun,
                TargetValue = kpi.TargetValue,
                UnitOfMeasure = kpi.UnitOfMeasure,
                ProperPot = kpi.ProperPot,
                ProperAggrFreq = (int)properAggrFreq,
                KpiEPExecutionId = kpiEPExecutionId,
                ColValueDesc = colValueDesc,
                ColDateDesc = colDateDesc,
                KpiName = kpi.Name
            };
            kpiResult.CalcChangeValue();
            kpiResult.CalcDiffValue();

            // First() throws when the KPI has no threshold configuration.
            KpiThresholdConf kpiThresholdConf = kpi.KpiThresholdConfs.First();
            KpiResultThresholdConf kpiResultThresholdConf = new KpiResultThresholdConf
            {
                KpiResult = kpiResult,
                T1ChangeColor = kpiThresholdConf.T1ChangeColor,
                T2ChangeColor = kpiThresholdConf.T2ChangeColor,
                T3ChangeColor = kpiThresholdConf.T3ChangeColor,
                T4ChangeColor = kpiThresholdConf.T4ChangeColor,
                T5ChangeColor = kpiThresholdConf.T5ChangeColor,
                T12ChangeValue = kpiThresholdConf.T12ChangeValue,
                T23ChangeValue = kpiThresholdConf.T23ChangeValue,
                T34ChangeValue = kpiThresholdConf.T34ChangeValue,
                T45ChangeValue = kpiThresholdConf.T45ChangeValue,
                T1DiffColor = kpiThresholdConf.T1DiffColor,
                T2DiffColor = kpiThresholdConf.T2DiffColor,
                T3DiffColor = kpiThresholdConf.T3DiffColor,
                T4DiffColor = kpiThresholdConf.T4DiffColor,
                T5DiffColor = kpiThresholdConf.T5DiffColor,
                T12DiffValue = kpiThresholdConf.T12DiffValue,
                T23DiffValue = kpiThresholdConf.T23DiffValue,
                T34DiffValue = kpiThresholdConf.T34DiffValue,
                T45DiffValue = kpiThresholdConf.T45DiffValue
            };
            kpiResult.Close();

            FeedScoreToDescendantKpis(executionDateTime, false, kpiResult);
        }

        /// <summary>
        /// False when the value column, or a requested date column, was not found in the export.
        /// </summary>
        private bool columnsFound
        {
            get
            {
                if (colValueIdx < 0)
                    return false;
                if (colDateIdx.HasValue && colDateIdx.Value < 0)
                    return false;
                return true;
            }
        }

        private DateTime executionDateTime;
        /// <summary>
        /// Null means the KPI has no date column, so every row's value is collected.
        /// </summary>
        private int? colDateIdx = null;
        private int colValueIdx;
        private string colValueDesc;
        private string colDateDesc;
        private int kpiEPExecutionId;
        private EProperTimePeriod properAggrFreq;
        private KpiInitExportWriter kpiInitExportWriter;
    }
    #endregion KpiFeeders
}
