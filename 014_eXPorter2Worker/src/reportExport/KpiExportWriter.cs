/*
 * Abstract base for SQL Server export writers that store report rows in a table tagged with a KPI
 * execution id, and that later replay those rows to KPIs. The constructor loads the report
 * definition and builds one column name per selected output column in OutputSequence order, then
 * adds the two KPI columns; GetColumnName maps purely by index into that list, so SchemaTable must
 * receive the report columns in the same order. While rows are written, RowEnd stamps each one
 * with kpiEPExecutionId, which a subclass must set first. FeedDataToKPIs reads the stored rows
 * back per execution and streams them through KpiFeederOnEP objects.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;

using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2ExcelClient;
using eXPorter2ExcelLocal;
using eXPorter2Utils.exportWriter;
using eXPorter2Utils;

using eXPorter2Worker.scorecards;

namespace eXPorter2Worker.reportExport
{
    public abstract class KpiExportWriter : SqlServerExportWriter
    {
        /// <summary>
        /// The execution-id column is public so code outside the writer can filter the table on it.
        /// </summary>
        public static readonly string kpiEPExecutionIdColumnName = "KpiEPExecutionId";
        protected static readonly string kpiEPExecutionDataIdColumnName = "KpiEPExecutionDataId";


        #region SingleTableExportWriter implementation

        public KpiExportWriter(EPExportOptions options, KpiExportEPInfo kpiExportEPInfo) : base(options)
        {
            this.kpiExportEPInfo = kpiExportEPInfo;

            List<int> columnsOutputIDReport = GetOutputIDReportColumnsFromDB(kpiExportEPInfo.idReport);

            //lets sort the column names based on the columns
            colNames = new List<string>();
            columnInfoList = new List<ColumnInfo>();
            foreach (int outputIDReport in columnsOutputIDReport)
            {
                // Each database column name is built from the report column id with the same
                // format string DrilldownExportWriter uses.
                string colName = string.Format(DrilldownExportWriter.colNameFormat, outputIDReport);
                colNames.Add(colName);
                // description stays null until SchemaTable fills it from the schema headers.
                columnInfoList.Add(new ColumnInfo(outputIDReport, null, colName));
            }
            // The two KPI names go after every report column, in the same order SchemaTable
            // appends the two KPI schema columns, so index-based lookups line up.
            colNames.Add(KpiExportWriter.kpiEPExecutionIdColumnName);
            colNames.Add(kpiEPExecutionDataIdColumnName);
        }

        protected KpiExportEPInfo kpiExportEPInfo;

        private List<string> colNames;

        protected int? kpiEPExecutionId = null;

        /// <summary>
        /// Set in SchemaTable and read in RowEnd, so SchemaTable must run before any row ends.
        /// </summary>
        private int? kpiExecutionIdColumnIndex = null;

        protected List<ColumnInfo> columnInfoList = new List<ColumnInfo>();

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            // schemaInfo here holds only the report columns, so column c maps to colNames[c]; a
            // name with no matching ColumnInfo throws.
            for (int c = 0; c < schemaInfo.Count; ++c)
            {
                string headerDescription = schemaInfo.GetColumnName(c);
                string dbColumnName = GetColumnName(c, schemaInfo);
                ColumnInfo cInfo = columnInfoList.Where(x => x.dbColumnName == dbColumnName).SingleOrDefault();
                if (cInfo == null)
                {
                    throw new Exception("ColumnInfo not found.");
                }
                cInfo.description = headerDescription;
            }

            List<SchemaColumnInfo> newColumns = new List<SchemaColumnInfo>();
            newColumns.AddRange(schemaInfo.columns);

            //kpiEPExecutionId
            SchemaColumnInfo kpiColumn = new SchemaColumnInfo(kpiEPExecutionIdColumnName, OleDbType.Integer, SqlDbType.Int, typeof(int), 4, false, true, false);
            newColumns.Add(kpiColumn);
            // With 3 report columns the execution-id column sits at index 3 and the data-id column
            // at index 4.
            kpiExecutionIdColumnIndex = newColumns.Count - 1;

            //kpiEPExecutionDataId
            SchemaColumnInfo column = new SchemaColumnInfo(kpiEPExecutionDataIdColumnName, OleDbType.Integer, SqlDbType.Int, typeof(int), 4, false, true, true);
            newColumns.Add(column);

            SchemaInfo actualSchemaInfo = new SchemaInfo(newColumns);


            // The base class builds the table from the extended schema of n + 2 columns.
            base.SchemaTable(actualSchemaInfo, subtotalInfoList);
        }

        protected static DateTime DateMax(DateTime d1, DateTime d2)
        {
            // On equal dates d2 is returned; DateMin below does the same.
            if (d1 > d2)
            {
                return d1;
            }
            return d2;
        }

        protected static DateTime DateMin(DateTime d1, DateTime d2)
        {
            if (d1 < d2)
            {
                return d1;
            }
            return d2;
        }

        public override void RowEnd()
        {
            // Only the execution-id column is written here; .Value throws
            // InvalidOperationException if kpiEPExecutionId or the column index is still null.
            Cell(kpiEPExecutionId.Value, kpiExecutionIdColumnIndex.Value, kpiEPExecutionIdColumnName);
            base.RowEnd();
        }

        private List<int> GetOutputIDReportColumnsFromDB(int idReport)
        {
            RepoEP repoEP = new RepoEP();
            Report report = repoEP.GetReport(idReport);
            if (report == null)
            {
                throw new Exception("Report not found.");
            }
            // Columns from all report tables are flattened, filtered to selected and not excluded,
            // then ordered by OutputSequence; ties keep their table and column order because
            // OrderBy is stable.
            List<int> columnsIdReport = 
                report.ReportTables
                .SelectMany(t => t.ReportColumns, (t, c) => new { t, c })
                .Where(a => a.c.IsSelected && !a.c.Exclude)
                .OrderBy(a => a.c.OutputSequence)
                .Select(a => a.c.IDReportColumn)
                .ToList();
            return columnsIdReport;
        }

        protected override string GetColumnName(int colIdx, SchemaInfo schemaInfo)
        {
            // An index past the list throws ArgumentOutOfRangeException.
            return colNames[colIdx];
        }


        protected override int? MaxTextColumnLength {
            get
            {
                // Caps text columns at 2000 characters.
                return 2000;
            }
        }


        protected override List<ColumnToIndexInfo> GetColumnsToIndex(SchemaInfo schemaInfo)
        {
            List<ColumnToIndexInfo> columnNamesToIndex = new List<ColumnToIndexInfo>();
            // Every column, including both KPI columns, is listed for indexing with its identity
            // flag.
            for (int c = 0; c < schemaInfo.columns.Count; ++c)
            {
                bool isIdentity = schemaInfo.GetColumnIsIdentity(c); 
                columnNamesToIndex.Add(new ColumnToIndexInfo(GetColumnName(c, schemaInfo), isIdentity));
            }
            return columnNamesToIndex;
        }

        protected override bool allowExtendTable
        {
            get
            {
                return true;
            }
        }

        #endregion


        #region KPI FEEDING

        private SqlCommand CreateSelectCmd()
        {
            // Table and column names are escaped for bracket quoting while the execution id goes
            // in as a parameter; the command uses the writer's current connection and transaction.
            string sql = String.Format(@"SELECT * FROM [{0}] WHERE [{1}]=@p0", Common.EscapeValueForSqlBrackets(sqlOptions.tableName),
                Common.EscapeValueForSqlBrackets(KpiExportWriter.kpiEPExecutionIdColumnName));
            SqlCommand cmd = new SqlCommand()
            {
                Connection = sqlConnection,
                Transaction = transaction,
                CommandText = sql,
                Parameters = { 
                    {"@p0", SqlDbType.Int}, 
                }
            };
            return cmd;
        }


        protected virtual List<Kpi> GetKpisInterestedInTheData(EP ep, RepoKpi repoKpi)
        {
            return ep.GetKpisUsingEP();
        }

        protected void FeedDataToKPIs(List<KpiEPExecution> kpiEPExecutions, int idReport)
        {
            // Stays null unless this writer is a KpiInitExportWriter; each feeder receives it.
            KpiInitExportWriter initKpiWriter = this as KpiInitExportWriter;
        
            RepoKpi repoKpi = new RepoKpi();
            EP ep = repoKpi.GetEP(idReport);
            if (ep == null)
            {
                throw new Exception("EP not found");
            }
            List<ReportColumn> columnsOnEP = repoKpi.GetEPColumns(idReport);
            string[] colDescriptions = columnsOnEP.Select(c => c.Description).ToArray();
            List<Kpi> kpisOnEP = GetKpisInterestedInTheData(ep, repoKpi);

            //create the list of kpi updaters
            List<KpiFeederOnEP> kpiFeeders = kpisOnEP
                    .Where<Kpi>(kpi => !kpi.IsDemo)
                    .Select<Kpi, KpiFeederOnEP>(kpi => new KpiFeederOnEP(kpi, initKpiWriter))
                    .ToList<KpiFeederOnEP>();

            // With no feeders the connection is never opened and nothing is saved.
            if (kpiFeeders.Any())
            {
                //scan the EP resultset and pass the lines to the kpi updaters
                OpenConnection();
                SqlCommand cmd = CreateSelectCmd();
                try
                {
                    SqlParameter param = cmd.Parameters["@p0"];
                    foreach (KpiEPExecution kpiEPExecution in kpiEPExecutions)
                    {
                        foreach (KpiFeederOnEP kpiFeeder in kpiFeeders)
                        {
                            // Each feeder is restarted per execution; ExecutionEnded.Value throws
                            // if the execution has no end time.
                            kpiFeeder.Start(kpiEPExecution.KpiEPExecutionId, kpiEPExecution.ExecutionEnded.Value, colDescriptions);
                        }

                        // One command is reused for all executions, with only the parameter value
                        // changing.
                        param.Value = kpiEPExecution.KpiEPExecutionId;
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // Each row gets a new array holding all table columns, including
                                // the two KPI columns.
                                object[] theLine = new object[rdr.FieldCount];
                                rdr.GetValues(theLine);
                                foreach (KpiFeederOnEP kpiFeeder in kpiFeeders)
                                {
                                    kpiFeeder.OnEPLine(theLine);
                                }
                            }
                        }
                        foreach (KpiFeederOnEP kpiFeeder in kpiFeeders)
                        {
                            kpiFeeder.Stop();
                        }
                    }
                }
                finally
                {
                    // CloseConnection and Save run only when every execution was fed without an
                    // exception escaping.
                    cmd.Dispose();
                }
                CloseConnection();
                // Save is called on the same repository that loaded the EP and its KPIs.
                repoKpi.Save();
            }
        }
        #endregion
    }
}
