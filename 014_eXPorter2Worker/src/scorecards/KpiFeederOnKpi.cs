using eXPorter2Common;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo.models;

namespace eXPorter2Worker.scorecards {
    /// <summary>
    /// This KpiFeeder is used when a Kpi is computed on another Kpi
    /// </summary>
    public class KpiFeederOnKpi : KpiFeeder {

        public KpiFeederOnKpi(Kpi kpi, bool isKpiInit) : base(kpi, isKpiInit) {

        }

        /// <summary>
        /// Loads the values to use to compute the aggregated KpiResult
        /// </summary>
        /// <param name="lastKpiResult">Last KpiResult, if any</param>
        /// <param name="skipLastScore">Whether we must reload the last score</param>
        /// <returns></returns>
        private static List<decimal> LoadValues(KpiResult lastKpiResult, bool skipLastScore) {
            // Keeps the lower results already linked to the open result. A lower result still open
            // is dropped when skipLastScore is true, so its score can be re-added without being
            // counted twice; closed ones are always kept.
            List<decimal> values = lastKpiResult.KpiResultLowerKpiResults
                .Select(a => a.LowerKpiResult)
                .Where(r => !r.IsOpen || (r.IsOpen && !skipLastScore))
                .Select(r => r.AggrValue)
                .ToList();
            return values;
        }

        /// <summary>
        /// Processes the KpiResult (aggregated) of a base KPI and populates this KPI's KpiResult as well as its descendants'
        /// </summary>
        /// <param name="executionDateTime">When the EP generating the Kpi was executed</param>
        /// <param name="overwriteLastScore">Whether or not the last score is to be overwritten (typically because the EPs of its base KPIs have changed, and we are re-processing their KpiResults)</param>
        /// <param name="baseKpiResult">The last aggregated KpiResult of the base KPI</param>
        public void ProcessBaseKpiScore(DateTime executionDateTime, bool overwriteLastScore, KpiResult baseKpiResult) {
            // Clears state left from an earlier call (such as selColValues) so one feeder can be
            // reused for each base result, as Init does in a loop.
            Reset();

            // gets the Kpi that is required to feed this Kpi
            KpiOnKpi kpiOnKpi = kpi.KpiOnKpis.First();

            // tries to get the last existing KpiResult for this KPI
            KpiResult lastKpiResult = kpi.KpiResults
                .OrderByDescending(r => r.ExecutionDate)
                .FirstOrDefault();

            // the result we are going to use
            KpiResult kpiResult;

            if (lastKpiResult != null) {
                // An open result whose period still covers executionDateTime is updated in place;
                // otherwise it is closed and a new period is started below.
                if (lastKpiResult.IsStillOpen(executionDateTime)) {
                    selColValues = LoadValues(lastKpiResult, overwriteLastScore);
                } else {
                    lastKpiResult.Close();
                    lastKpiResult = null;
                }
            } else {
                // checks if it is possible to initialize
                if (isKpiInit) {
                    // generates the start of the initial data
                    kpiOnKpi.NextAggrTimeFrameStart = ScUtils.GenProperTimeFrameStart(
                        (EProperTimePeriod)kpiOnKpi.ProperAggrFreq,
                        executionDateTime,
                        false
                    );
                }
            }

            // Reached when there was no result yet or the last one was just closed.
            if (lastKpiResult == null) {

                DateTime start = kpiOnKpi.NextAggrTimeFrameStart;

                // it is not the right time to execute the process
                if (executionDateTime < start) {
                    // The execution falls before the next expected period, so nothing is recorded
                    // and descendants are not fed.
                    return;
                }

                DateTime end = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)kpiOnKpi.ProperAggrFreq, start, true);
                // Skips whole periods with no executions so the new result lands in the period
                // that holds executionDateTime. For example, with a monthly frequency, start 1 Jan
                // and execution 10 Mar, the loop ends with start 1 Mar and end 1 Apr.
                while (executionDateTime >= end) {
                    start = end;
                    end = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)kpiOnKpi.ProperAggrFreq, start, true);
                }

                // creates a KpiResult and tells the KPI which time frame will be next
                kpiResult = new KpiResult {
                    Kpi = kpi,
                    AggrTimeFrameStart = start,
                    IsOpen = true,
                    KpiEPExecutionId = null // it isn't calculated directly by an EP
                };

                // Moves the KPI forward so the next closed result starts a new period at end.
                kpiOnKpi.NextAggrTimeFrameStart = end;
            } else {
                kpiResult = lastKpiResult;
            }

            // An id of 0 means the result is not yet stored, either because it was just built
            // above or because it was created earlier in this same unsaved Init run.
            bool kpiResultCreated = kpiResult.KpiResultId == 0;

            // adds the score to the list
            selColValues.Add(baseKpiResult.AggrValue);

            // aggregates this score
            decimal aggrValue = ComputeAggrValue((EAggrFun)kpi.AggrFun, selColValues).Value;

            // Tries to set InitialImportDone and InitialImportPossible 
            if (isKpiInit) {
                // Setting InitialImportDone only during init, and clearing InitialImportPossible
                // always, stops a later initial import once any score exists.
                kpi.InitialImportDone = true;
            }
            kpi.InitialImportPossible = false;

            EProperTimePeriod tpId = kpi.GetAggrFreq();

            // fills the KpiResult
            kpiResult.AggrValue = aggrValue;
            // kpiResult.KpiEPExecutionId points to the EP in which this aggregation was performed. It is null
            // when Kpi is calculated on another Kpi

            // EN ESTA VERSION SOLO TENEMOS UN KPI BASE
            kpiResult.LastKpiId = kpiOnKpi.BaseKpiId;

            // This date is what later calls order by to find the last result, so it must be the
            // execution time and not the period start.
            kpiResult.ExecutionDate = executionDateTime;

            // Properties copied from Kpi
            kpiResult.AggrFun = kpi.AggrFun;
            kpiResult.TargetValue = kpi.TargetValue;
            kpiResult.UnitOfMeasure = kpi.UnitOfMeasure;
            kpiResult.ProperPot = kpi.ProperPot;
            kpiResult.ProperAggrFreq = (int)tpId;
            kpiResult.KpiName = kpi.Name;
            // Runs after AggrValue and TargetValue are set, since the change and difference values
            // are taken from them.
            kpiResult.CalcChangeValue();
            kpiResult.CalcDiffValue();

            // Tiene que hacerse asi porque siempre se cumplira la condicion baseKpiResult.KpiResultId == rl.LowerKpiResultId
            // cuando baseKpiResult.KpiResultId == 0
            bool kpiResultLowerKpiResultCreated = false;
            // Stored results can be matched by id. Unsaved ones cannot, because every unsaved base
            // result also has id 0 and would always match, so during init they are compared by
            // reference instead.
            if (!kpiResultCreated) {
                kpiResultLowerKpiResultCreated = kpiResult.KpiResultLowerKpiResults.Any(rl => rl.LowerKpiResultId == baseKpiResult.KpiResultId);
            } else if (isKpiInit) {
                kpiResultLowerKpiResultCreated = kpiResult.KpiResultLowerKpiResults.Any(rl => rl.LowerKpiResult == baseKpiResult);
            }
            if (!kpiResultLowerKpiResultCreated) {
                // Assigning both ends of the association attaches the new link to the data context
                // through the entities, so it needs no explicit insert.
                KpiResultLowerKpiResult kpiResultLowerKpiResult = new KpiResultLowerKpiResult();
                kpiResultLowerKpiResult.KpiResult = kpiResult;
                kpiResultLowerKpiResult.LowerKpiResult = baseKpiResult;
            }

            KpiThresholdConf kpiThresholdConf = kpi.KpiThresholdConfs.First();
            // A threshold snapshot is created on every call, including when an existing open
            // result is updated.
            KpiResultThresholdConf kpiResultThresholdConf = new KpiResultThresholdConf();
            kpiResultThresholdConf.KpiResult = kpiResult;
            kpiResultThresholdConf.T1ChangeColor = kpiThresholdConf.T1ChangeColor;
            kpiResultThresholdConf.T2ChangeColor = kpiThresholdConf.T2ChangeColor;
            kpiResultThresholdConf.T3ChangeColor = kpiThresholdConf.T3ChangeColor;
            kpiResultThresholdConf.T4ChangeColor = kpiThresholdConf.T4ChangeColor;
            kpiResultThresholdConf.T5ChangeColor = kpiThresholdConf.T5ChangeColor;
            kpiResultThresholdConf.T12ChangeValue = kpiThresholdConf.T12ChangeValue;
            kpiResultThresholdConf.T23ChangeValue = kpiThresholdConf.T23ChangeValue;
            kpiResultThresholdConf.T34ChangeValue = kpiThresholdConf.T34ChangeValue;
            kpiResultThresholdConf.T45ChangeValue = kpiThresholdConf.T45ChangeValue;
            kpiResultThresholdConf.T1DiffColor = kpiThresholdConf.T1DiffColor;
            kpiResultThresholdConf.T2DiffColor = kpiThresholdConf.T2DiffColor;
            kpiResultThresholdConf.T3DiffColor = kpiThresholdConf.T3DiffColor;
            kpiResultThresholdConf.T4DiffColor = kpiThresholdConf.T4DiffColor;
            kpiResultThresholdConf.T5DiffColor = kpiThresholdConf.T5DiffColor;
            kpiResultThresholdConf.T12DiffValue = kpiThresholdConf.T12DiffValue;
            kpiResultThresholdConf.T23DiffValue = kpiThresholdConf.T23DiffValue;
            kpiResultThresholdConf.T34DiffValue = kpiThresholdConf.T34DiffValue;
            kpiResultThresholdConf.T45DiffValue = kpiThresholdConf.T45DiffValue;

            // feeds the kpiResult to all the descendant KPIs
            // if overwriteLastScore==false, only the new value is used, not all the KpiResults of lower KPIs
            overwriteLastScore = !kpiResultCreated || isKpiInit;
            FeedScoreToDescendantKpis(executionDateTime, overwriteLastScore, kpiResult);
        }

        /// <summary>
        /// Initializes data and blocks its import
        /// </summary>
        public void Init() {
            // Init is refused unless CanInit gives exactly CanInit.
            if (kpi.CanInit() != ECanInitKpi.CanInit) {
                throw new Exception("This KPI cannot be initialized");
            }

            // SingleOrDefault throws when there is more than one KpiOnKpi, and a NullReference
            // follows when there is none.
            Kpi kpiBase = kpi.KpiOnKpis.SingleOrDefault().BaseKpi;

            // Base results are replayed with their period start as the execution time, so each one
            // falls into the matching period of this KPI.
            foreach (KpiResult kpiResult in kpiBase.KpiResults) {
                DateTime executionDateTime = kpiResult.AggrTimeFrameStart;
                ProcessBaseKpiScore(executionDateTime, false, kpiResult);
            }
        } 
    }
}
