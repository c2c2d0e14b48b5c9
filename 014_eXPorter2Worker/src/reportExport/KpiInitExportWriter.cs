/*
 * Initializes one KPI from report history. Rows are passed on to the KpiExportWriter base, and
 * this class tracks the earliest and latest value in the report's date column. Begin inserts a
 * temporary KpiEPExecution record for the whole run. On a clean End, the span from minDate to
 * maxDate is cut into finished periods of the configured aggregation frequency, with one execution
 * record per period. UPDATE statements then move the stored rows from the whole-run record to
 * those period records, the data is fed to the single KPI, and the whole-run record is deleted.
 * The outcome is left in kpiInitExportEPInfo.kpiInitResult, which GetResultList turns into one
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using eXPorter2ExcelClient;
using System.Data;

using eXPorter2Utils.exportWriter;
using eXPorter2Utils;
using eXPorter2Configuration;

using eXPorter2DataAccess;
using eXPorter2DataRepo.models;

namespace eXPorter2Worker.reportExport
{
    public class KpiInitExportWriter : KpiExportWriter
    {
        public KpiInitExportEPInfo kpiInitExportEPInfo { get; private set; }

        // Initialized in first call to Cell.
        private int? dateColumnIndex = null; // In record!!!
        /// <summary>
        /// This is the DB name of the report's date column. CreateUpdateCmd uses it in the UPDATE's
        /// WHERE clause to compare stored row dates with each period's end.
        /// </summary>
        protected string dateDbColumnName = null; // Real DB column, this is for INSERT INTO statement, so it is unique

        // Computed stuff...
        protected DateTime? minDate = null;
        /// <summary>
        /// minDate and maxDate stay null until a DateTime value arrives in the date column. If none
        /// arrives, DivideDataByDate creates no periods.
        /// </summary>
        protected DateTime? maxDate = null;

        /// <summary>
        /// A static, unnamed mutex is shared by every instance in the process. It lets only one
        /// writer at a time run its batch of reassignment UPDATEs.
        /// </summary>
        private static System.Threading.Mutex mutexAssignRawDataToExecutions = new System.Threading.Mutex();

        public KpiInitExportWriter(EPExportOptions options, KpiInitExportEPInfo kpiInitExportEPInfo)
            : base(options, kpiInitExportEPInfo)
        {
            this.kpiInitExportEPInfo = kpiInitExportEPInfo;
        }

        public override void Begin()
        {
            // The execution record is inserted only when the base Begin succeeded.
            base.Begin();

            if (errorMessage == null)
            {
                try
                {
                    RepoBasic repoBasic = new RepoBasic();

                    // InitForKpiId ties the record to this initialization. The database-generated
                    // id is read after Save into kpiEPExecutionId, which End checks before doing
                    // any database work.
                    KpiEPExecution kpiEPExecution = new KpiEPExecution
                    {
                        ExecutionStarted = DateTime.Now,
                        IDReport = kpiInitExportEPInfo.idReport,
                        InitForKpiId = kpiInitExportEPInfo.kpiId
                    };

                    repoBasic.db.KpiEPExecutions.InsertOnSubmit(kpiEPExecution);
                    repoBasic.Save();

                    this.kpiEPExecutionId = kpiEPExecution.KpiEPExecutionId;
                }
                catch (Exception ex)
                {
                    // When this fails, kpiEPExecutionId stays null, so End skips all of its
                    // database follow-up.
                    errorMessage = ex.Message + "\r\n" + ex.StackTrace;
                }
            }
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            // Each schema column is matched to columnInfoList by DB column name. The column whose
            // idReportColumn equals epDateColumnId becomes the date column; if several match, the
            // last one wins. SingleOrDefault throws if two list entries share a name.
            for (int i = 0; i < schemaInfo.Count; i++)
            {
                string reportColumnMeaningName = schemaInfo.GetColumnName(i);
                string dbColumnName = GetColumnName(i, schemaInfo);

                ColumnInfo columnInfo = columnInfoList
                    .Where(c => c.dbColumnName == dbColumnName).SingleOrDefault();

                if (columnInfo != null && columnInfo.idReportColumn == this.kpiInitExportEPInfo.epDateColumnId)
                {
                    dateColumnIndex = i;
                    dateDbColumnName = dbColumnName; // Intended as a SQL column name hack!!!
                }
            }
            if (dateColumnIndex == null)
            {
                // This throws before base.SchemaTable runs, so the base never receives a schema
                // that lacks the date column.
                throw new Exception("Date column not found.");
            }
            base.SchemaTable(schemaInfo, subtotalInfoList);
        }

        public override void Cell(object obj, int i, string columnName)
        {
            base.Cell(obj, i, columnName);
            // base.Cell runs first, so every value reaches the base, including non-date ones.
            // dateColumnIndex.Value assumes SchemaTable already ran.
            if (errorMessage == null && dateColumnIndex.Value == i)
            {
                if ((obj == null) || !(obj is DateTime))
                {
                    return;
                }
                DateTime dateTime = (DateTime)obj;

                // For example, dates 5 Mar, 1 Mar and 9 Mar leave minDate at 1 Mar and maxDate at
                // 9 Mar.
                minDate = minDate == null ? dateTime : DateMin(minDate.Value, dateTime);
                maxDate = maxDate == null ? dateTime : DateMax(maxDate.Value, dateTime);
            }
        }

        public override void RowEnd()
        {
            // A row whose date cell is null or not a DateTime skips base.RowEnd. Such a row never
            // ends at the base, so it never gets a period.
            if (dateColumnIndex != null)
            {
                object obj = objArray[this.dateColumnIndex.Value];
                if ((obj == null) || !(obj is DateTime))
                {
                    return;
                }
            }
            base.RowEnd();
        }

        public override void End()
        {
            base.End();

            // This is null when Begin failed, and then no database work happens.
            if (this.kpiEPExecutionId != null)
            {
                try
                {
                    // On error, the whole-run record is kept with the message and column
                    // description instead of being split or deleted. The KPI result carries the
                    // same message.
                    if (errorMessage != null)
                    {
                        // Update record with the error message.
                        RepoBasic repoBasic = new RepoBasic();
                        KpiEPExecution kpiEPExecution = repoBasic.db.KpiEPExecutions.Where(e => e.KpiEPExecutionId == kpiEPExecutionId.Value).SingleOrDefault();
                        if (kpiEPExecution == null)
                        {
                            throw new Exception("KpiEPExecution not found.");
                        }
                        kpiEPExecution.ErrorMsg = errorMessage;
                        KpiEPExecutionXmlInfo kpiEPExecutionXmlInfo = new KpiEPExecutionXmlInfo();
                        kpiEPExecutionXmlInfo.columns = this.columnInfoList;
                        kpiEPExecution.XmlDataDesc = kpiEPExecutionXmlInfo.ToXml();
                        repoBasic.Save();

                        this.kpiInitExportEPInfo.kpiInitResult = new KpiInitResult(errorMessage);
                        return;
                    }

                    this.kpiInitExportEPInfo.kpiInitResult = DivideDataByDate();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message + "\r\n" + ex.StackTrace;
                }
            }
        }

        /// <summary>
        /// Walks forward from minDate one period at a time, each range running from the period
        /// start to one minute before the next period's start. The loop stops before any period
        /// that ends after now, and it stops after adding the period that reaches maxDate. For
        /// example, with periods P1 holding minDate, then P2, then P3 holding maxDate, all
        /// finished, three ranges result. If P3 ends after now, only P1 and P2 result. If P1 itself
        /// ends after now, the list is empty.
        /// </summary>
        private static List<AggrFreqRange> GenAggrFreqRanges(DateTime minDate, DateTime maxDate, DateTime now, EProperTimePeriod aggrFreq)
        {
            List<AggrFreqRange> aggrFreqRanges = new List<AggrFreqRange>();
            DateTime point = minDate;
            while (true)
            {
                DateTime pFrom = ScUtils.GenProperTimeFrameStart(aggrFreq, point, false);
                DateTime pTo = ScUtils.GenProperTimeFrameStart(aggrFreq, pFrom, true).AddMinutes(-1);
                if (pTo > now)
                {
                    break;
                }
                aggrFreqRanges.Add(new AggrFreqRange(pFrom, pTo));
                // pTo plus one minute is the next period's start. Once that start is past maxDate,
                // every date has a range.
                if (pTo.AddMinutes(1) > maxDate)
                {
                    break;
                }
                point = pTo.AddMinutes(1);
            }
            return aggrFreqRanges;
        }

        private KpiInitResult DivideDataByDate()
        {
            RepoBasic repoBasic = new RepoBasic();

            // STEP 1: Retrieve the temporary execution record holding the whole data.
            KpiEPExecution kpiEPExecution = repoBasic.db.KpiEPExecutions.Where(e => e.KpiEPExecutionId == kpiEPExecutionId.Value).SingleOrDefault();
            if (kpiEPExecution == null)
            {
                throw new Exception("KpiEPExecution not found.");
            }

            List<AggrFreqRange> aggrFreqRanges = null;

            // With no DateTime values seen, aggrFreqRanges stays null. No period executions are
            // created, and only the whole-run record is deleted.
            if (minDate != null && maxDate != null)
            {
                aggrFreqRanges = GenAggrFreqRanges(minDate.Value, maxDate.Value, DateTime.Now, this.kpiInitExportEPInfo.aggrFreq);
            }

            KpiInitResult kpiInitResult = new KpiInitResult(aggrFreqRanges);

            if (aggrFreqRanges != null && aggrFreqRanges.Count > 0)
            {
                List<KpiEPExecution> kpiEPExecutions = new List<KpiEPExecution>();

                KpiEPExecutionXmlInfo executionXmlInfo = new KpiEPExecutionXmlInfo();
                executionXmlInfo.columns = this.columnInfoList;

                foreach (AggrFreqRange aggrFreqRage in aggrFreqRanges)
                {
                    // Each period execution uses the period's last minute as both its start and
                    // end time. AssignRawDataToExecutions derives the UPDATE cutoff from that end
                    // time.
                    KpiEPExecution execution = new KpiEPExecution
                    {
                         IDReport = this.kpiInitExportEPInfo.idReport,
                        ExecutionStarted = aggrFreqRage.aggrFreqEnd,
                        ExecutionEnded = aggrFreqRage.aggrFreqEnd,
                        InitForKpiId = kpiInitExportEPInfo.kpiId,
                        XmlDataDesc = executionXmlInfo.ToXml()
                    };
                    repoBasic.db.KpiEPExecutions.InsertOnSubmit(execution);
                    kpiEPExecutions.Add(execution);
                }

                // Saving first gives the new executions their database ids, which become the @p0
                // values of the UPDATEs.
                repoBasic.Save();

                // Periods are processed in ascending order and each UPDATE only touches rows still
                // on the whole execution, so each row goes to the first period whose last minute
                // is at or after its date.
                AssignRawDataToExecutions(kpiEPExecutions, kpiEPExecution);
                // The KPIs receiving the data come from GetKpisInterestedInTheData, which this
                // class narrows to the KPI being initialized.
                FeedDataToKPIs(kpiEPExecutions, this.kpiInitExportEPInfo.idReport);
            }

            // STEP X: Remove temp records from db
            repoBasic.db.KpiEPExecutions.DeleteOnSubmit(kpiEPExecution);
            repoBasic.Save();

            return kpiInitResult;
        }

        /// <summary>
        /// Only the KPI being initialized receives the data, whatever other KPIs use the same
        /// report.
        /// </summary>
        protected override List<Kpi> GetKpisInterestedInTheData(EP ep, RepoKpi repoKpi)
        {
            return repoKpi.db.Kpis.Where(k => k.KpiId == this.kpiInitExportEPInfo.kpiId).ToList();
        }

        private SqlCommand CreateUpdateCmd()
        {
            // The UPDATE moves rows from the whole-run id (@p1) to a period id (@p0) when the
            // row's date is at or before @p2. Table and column names are escaped for bracket
            // quoting. The command runs on the base's connection and transaction.
            string updateCommand = String.Format(@"UPDATE [{0}] SET [{1}]=@p0 WHERE [{1}]=@p1 AND [{2}]<=@p2", 
                eXPorter2Common.Common.EscapeValueForSqlBrackets(this.sqlOptions.tableName), 
                eXPorter2Common.Common.EscapeValueForSqlBrackets(kpiEPExecutionIdColumnName),
                eXPorter2Common.Common.EscapeValueForSqlBrackets(this.dateDbColumnName));

            SqlCommand command = new SqlCommand
            {
                Connection = sqlConnection,
                Transaction = transaction,
                CommandText = updateCommand,
                Parameters = {
                    { "@p0", SqlDbType.Int },
                    { "@p1", SqlDbType.Int },
                    { "@p2", SqlDbType.DateTime }
                }
            };
            return command;
        }

        private void AssignRawDataToExecutions(List<KpiEPExecution> kpiEPExecutions, KpiEPExecution kpiEPExecution_whole)
        {
            // Prepare SQL command
            // Assign records to specific KpiEPExecutions
            // Execute

            mutexAssignRawDataToExecutions.WaitOne();

            try
            {
                this.OpenConnection();

                using (SqlCommand sqlCommand = CreateUpdateCmd())
                {
                    SqlParameter sqlParam1 = sqlCommand.Parameters["@p0"];
                    SqlParameter sqlParam2 = sqlCommand.Parameters["@p1"];
                    SqlParameter sqlParam3 = sqlCommand.Parameters["@p2"];
                    
                    foreach (KpiEPExecution kpiEPExecution in kpiEPExecutions)
                    {
                        // @p1 stays the whole-run id on every pass. Only @p0 and the date limit
                        // change, so rows already moved are never touched again.
                        sqlParam1.Value = kpiEPExecution.KpiEPExecutionId;
                        sqlParam2.Value = kpiEPExecution_whole.KpiEPExecutionId;
                        // The last datetime value (3 ms steps) within the period's last minute.
                        sqlParam3.Value = kpiEPExecution.ExecutionEnded.Value.AddMinutes(1).AddMilliseconds(-3);

                        sqlCommand.ExecuteNonQuery();
                    } // foreach
                } // using

                // Not reached if an UPDATE throws; the error is recorded and rethrown instead.
                this.CloseConnection();
            }
            catch (Exception exc)
            {
                // The error is recorded and then rethrown. End's catch then overwrites
                // errorMessage with the same message-and-stack form.
                errorMessage = exc.Message + "\r\n" + exc.StackTrace;
                throw;
            }
            finally
            {
                // The mutex is released whether the UPDATEs succeed or throw, so other writers are
                // not blocked.
                mutexAssignRawDataToExecutions.ReleaseMutex();
            }
        }

        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> singleExportResults = new List<SingleExportResult>();
            // A stored errorMessage takes precedence over the KPI result. After that, the result's
            // success flag and then its message decide which entry is returned.
            if (errorMessage == null)
            {
                KpiInitResult kpiInitResult = kpiInitExportEPInfo.kpiInitResult;
                if (kpiInitResult != null)
                {
                    if (kpiInitResult.isSuccess)
                    {
                        kpiInitExportEPInfo.kpiInitResult = kpiInitResult;
                        singleExportResults.Add(SingleExportResult_Kpi_Success.CreateForMessage(EEPResultType.Kpi_ScorecardData, "Successfully initialized KPI.", kpiInitExportEPInfo));
                    }
                    else if (String.IsNullOrEmpty(kpiInitResult.errorMessage))
                    {
                        // A result that is neither a success nor carries a message is reported as
                        // "No data fetched".
                        singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Kpi_ScorecardData, "KPI initialization", "No data fetched"));
                    }
                    else
                    {
                        singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Kpi_ScorecardData, "KPI initialization", kpiInitResult.errorMessage));
                    }
                }
                else
                {
                    // If no result was stored and no error was recorded, a generic failure is
                    // returned.
                    singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Kpi_ScorecardData, "KPI initialization", "An error occurred"));
                }
            }
            else
            {
                singleExportResults.Add(new SingleExportResult_Failure(EEPResultType.Kpi_ScorecardData, "KPI initialization", errorMessage));
            }
            return singleExportResults;
        }
    }
}
