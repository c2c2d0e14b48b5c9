/*
 * Handles a regular scorecard export. Begin adds a KpiEPExecution record for the report with no
 * InitForKpiId, and rows pass on to the KpiExportWriter base. End stamps the end time, any error
 * and the column description onto that record, then feeds that single execution to the KPIs. The
 * record is kept and not split by date. GetResultList returns one success or failure entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Utils.exportWriter;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2DataAccess;

namespace eXPorter2Worker.reportExport
{
    public class KpiRegularExportWriter : KpiExportWriter
    {
        public KpiRegularExportWriter(EPExportOptions options, KpiExportEPInfo kpiExportEPInfo)
            : base(options, kpiExportEPInfo)
        {
        }

        public override void Begin()
        {
            // The execution record is added only when the base Begin succeeded.
            base.Begin();

            if (errorMessage == null)
            {
                try
                {
                    RepoBasic repoBasic = new RepoBasic();

                    KpiEPExecution kpiEPExecution = new KpiEPExecution {
                        ExecutionStarted = DateTime.Now,
                        IDReport = this.kpiExportEPInfo.idReport,
                        InitForKpiId = null
                    };
                    repoBasic.db.KpiEPExecutions.InsertOnSubmit(kpiEPExecution);
                    repoBasic.Save();

                    // The generated id is read after Save. End does nothing further when this id
                    // is null.
                    this.kpiEPExecutionId = kpiEPExecution.KpiEPExecutionId;
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message + "\r\n" + ex.StackTrace;
                }
            }
        }

        public override void End()
        {
            base.End();

            if (this.kpiEPExecutionId != null)
            {
                try
                {
                    RepoBasic repoBasic = new RepoBasic();

                    KpiEPExecution kpiEPExecution = repoBasic.db.KpiEPExecutions.Where(e => e.KpiEPExecutionId == kpiEPExecutionId.Value).SingleOrDefault();
                    if (kpiEPExecution == null)
                    {
                        throw new Exception("KpiEPExecution not found.");
                    }
                    kpiEPExecution.ExecutionEnded = DateTime.Now;
                    // errorMessage is stored as it stands, so a clean run leaves ErrorMsg null.
                    kpiEPExecution.ErrorMsg = errorMessage;
                    KpiEPExecutionXmlInfo kpiEPExecutionXmlInfo = new KpiEPExecutionXmlInfo();
                    kpiEPExecutionXmlInfo.columns = this.columnInfoList;
                    kpiEPExecution.XmlDataDesc = kpiEPExecutionXmlInfo.ToXml();
                    repoBasic.Save();

                    // Data is fed only after the record is saved, as a one-element list of
                    // executions.
                    this.FeedDataToKPIs(new List<KpiEPExecution> { kpiEPExecution }, this.kpiExportEPInfo.idReport);
                }
                catch (Exception ex)
                {
                    // A failed lookup, save or feed turns into the error message that
                    // GetResultList reports.
                    errorMessage = ex.Message + "\r\n" + ex.StackTrace;
                }
            }
        }

        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> singleExportResults = new List<SingleExportResult>();
            if (errorMessage == null)
            {
                singleExportResults.Add(SingleExportResult_Success.CreateForMessage(EEPResultType.Kpi_ScorecardData, "Successfully exported scorecards data."));
            }
            else
            {
                singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Kpi_ScorecardData, "Scorecards data", errorMessage));
            }
            return singleExportResults;
        }
    }
}
