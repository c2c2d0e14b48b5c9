/*
 * Runs a report's SQL against an ODBC data source and streams the result into an ExportWriter:
 * first the schema, then the header, then one row at a time. ActualExport is the entry point. It
 * runs the normal query through ActualExportReportOrDrilldown and collects results from the
 * ExportListener. It can then build a second ExportManager with a DrilldownExportWriter and send
 * status queries to that manager instead. A pass can also start a nested manager that re-reads a
 * temporary Access table and drops it afterwards. The connection and writer held in fields are
 * released by Clear, which Dispose calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Web;

using eXPorter2DataSources;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;
using eXPorter2DataAccess;

namespace eXPorter2Worker.reportExport
{
    public class ExportManager : IDisposable
    {
        /// <summary>
        /// Phases reported by GetExportStatus. The shown code moves from preparing (the initial
        /// value) through connecting, executingQuery and fetching to finishing.
        /// </summary>
        public enum EExportStatus
        {
            executingCountQuery,
            preparingActualExport,
            preparing, connecting, executingQuery, fetching, finishing
        }

        private delegate EExportStatus GetExportStatusDel();
        /// <summary>
        /// Starts out pointing at this instance's GetLocalExportStatus. ActualExport redirects it
        /// to the drilldown manager, so callers polling GetExportStatus see the nested pass's
        /// phase.
        /// </summary>
        private GetExportStatusDel getExportStatusDel;

        private EExportStatus _exportStatus = EExportStatus.preparing;

        private string dsnName;
        private string username;
        private string password;

        /// <summary>
        /// Header names, also passed as the third argument of Cell. When null, the first pass fills
        /// them from the reader's schema, and later passes then reuse those names.
        /// </summary>
        private List<string> columnDescriptions;
        /// <summary>
        /// Set only through the private constructor used for the temporary-Access pass; when it is
        /// non-null, that table is dropped after reading.
        /// </summary>
        private string tableToDrop;
        public delegate void OnRowExportedDel(int rowCount);

        private ExportWriter exportWriter;
        private IAnyConnection conn;
        private IAnyDataReader reader;

        private TimeSpan processTime;
        private OnRowExportedDel onRowExported;

        private List<SingleExportResult> results;

        private ExportManager(string dsnName, string username, string password, List<string> columnDescriptions, OnRowExportedDel onRowExported)
        {
            this.dsnName = dsnName;
            this.username = username;
            this.password = password;
            this.columnDescriptions = columnDescriptions;
            this.onRowExported = onRowExported;
            getExportStatusDel = new GetExportStatusDel(GetLocalExportStatus);
        }

        public ExportManager(string dsnName, string username, string password, List<string> columnDescriptions, ExportListener exportListener, OnRowExportedDel onRowExported) :
            this(dsnName, username, password, columnDescriptions, onRowExported)
        {
            this.exportWriter = exportListener;

            this.processTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Used for nested passes (drilldown and temporary Access table), which accept any
        /// ExportWriter rather than a listener.
        /// </summary>
        private ExportManager(string dsnName, string username, string password, List<string> columnDescriptions, ExportWriter exportWriter, OnRowExportedDel onRowExported, string tableToDrop) :
            this(dsnName, username, password, columnDescriptions, onRowExported)
        {
            this.exportWriter = exportWriter;
            this.tableToDrop = tableToDrop;

            this.processTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Returns counts for the normal and drilldown passes; each one is null when its pass was
        /// skipped or failed. The last-run date is stamped whenever idReport is set, whatever those
        /// outcomes were.
        /// </summary>
        public CRowExportedCountSet ActualExport(AnyDB anyDB,
            List<SubtotalInfo> subtotalInfoList,
            int? idReport, string sqlNormal, string sqlForDrilldown,
            GroupIDReportColumnList groupIDReportColumnList
            )
        {
            CRowExportedCount CRowExportedCountNormal = null, CRowExportedCountDrill = null;

            ODBCItem odbcItem = CDBManager.GetDSNByName(dsnName, anyDB);

            ExportListener exportListener = exportWriter as ExportListener;
            if (exportListener.writers.Count > 0) // don't do anything if no exportWriters
                CRowExportedCountNormal = ActualExportReportOrDrilldown(anyDB, subtotalInfoList, sqlNormal, odbcItem);

            this.results = exportListener.GetResults();

            // Drilldown runs only when the listener is not sending output to KPI and both idReport
            // and sqlForDrilldown are given.
            if (!exportListener.outputToKpi)
                if (idReport != null && sqlForDrilldown != null)
                {
                    ExportListener exportListenerDrilldown = exportWriter as ExportListener;
                    if (exportListenerDrilldown != null)
                    {
                        // The sqlServerOptions assignment below is made on this Copy(), not on the
                        // listener's own exportOptions.
                        EPExportOptions exportOptions = exportListenerDrilldown.exportOptions.Copy();
                        DrillDBSettings drilldownSettings = DrilldownSettingsManager.GetSettings();
                        // All three branches target DrilldownTable(idReport) with
                        // DROP_TABLE_CREATE_TABLE_INSERT. Only the last branch passes the
                        // drilldown username and password; the app-db and NT-auth cases use the
                        // overload without credentials.
                        if (drilldownSettings.useAppDb)
                            exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drilldownSettings.server, drilldownSettings.database, DrilldownSettingsManager.DrilldownTable((int)idReport), ESqlReplace.DROP_TABLE_CREATE_TABLE_INSERT);
                        else if (drilldownSettings.ntAuth)
                            exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drilldownSettings.server, drilldownSettings.database, DrilldownSettingsManager.DrilldownTable((int)idReport), ESqlReplace.DROP_TABLE_CREATE_TABLE_INSERT);
                        else
                            exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drilldownSettings.username, drilldownSettings.password, drilldownSettings.server, drilldownSettings.database, DrilldownSettingsManager.DrilldownTable((int)idReport), ESqlReplace.DROP_TABLE_CREATE_TABLE_INSERT);

                        DrilldownExportWriter drilldownExportWriter = new DrilldownExportWriter(exportOptions, (int)idReport, groupIDReportColumnList);
                        // Receives this.columnDescriptions as it stands after the normal pass. If
                        // it was null at construction and the normal pass ran, it now holds that
                        // query's schema names.
                        ExportManager exportManagerDrilldown = new ExportManager(dsnName, username, password, this.columnDescriptions, drilldownExportWriter, onRowExported, null);
                        this.getExportStatusDel = new GetExportStatusDel(exportManagerDrilldown.GetLocalExportStatus);
                        // The DSN item is looked up again instead of reusing the earlier one,
                        // because the earlier one may have been handed to AccessDB.SetFilePath for
                        // a temporary database.
                        odbcItem = CDBManager.GetDSNByName(dsnName, anyDB);
                        CRowExportedCountDrill = exportManagerDrilldown.ActualExportReportOrDrilldown(anyDB, subtotalInfoList, sqlForDrilldown, odbcItem);
                        // results was taken from the listener before this pass, so the drilldown
                        // results are appended to that same list.
                        results.AddRange(drilldownExportWriter.GetResultList());
                    }
                }

            if (idReport != null)
                SetEPLastRunDate((int)idReport);

            return new CRowExportedCountSet(CRowExportedCountNormal, CRowExportedCountDrill);
        }

        /// <summary>
        /// Runs one query end to end and returns its row count and timings. It returns null on a
        /// broken connection or any exception; such errors go to exportWriter.Error instead of
        /// being thrown.
        /// </summary>
        private CRowExportedCount ActualExportReportOrDrilldown(AnyDB anyDB, List<SubtotalInfo> subtotalInfoList,
            string sql, ODBCItem odbcItem
            )
        {
            ReportLog log = new ReportLog();
            DateTime startTime = DateTime.Now;
            try
            {
                log.AddMessage(string.Format("<Report time='{0}'>", startTime));
                log.AddMessage(sql);

                // Kept in the conn field, where Clear and the catch block below can also reach it.
                conn = anyDB.GetConnection(odbcItem, username, password);
                _exportStatus = EExportStatus.connecting;
                conn.OpenReadUncommitted();

                DateTime dtExecutingQuery;
                int rowCount = 0;
                reader = null;
                using (IAnyCommand cmd = conn.CreateCommand(sql))
                {
                    try
                    {
                        _exportStatus = EExportStatus.executingQuery;

                        reader = cmd.ExecuteReader();// runs query, getting a reader
                        // Begin is called only after ExecuteReader succeeds, so a failing query
                        // never starts the writer; the catch below still reports the error to it.
                        exportWriter.Begin();

                        if (columnDescriptions == null)// did not ask for custom headers
                            columnDescriptions = CDBManager.GetColDescFromTableSchema(reader.GetSchemaTable());

                        exportWriter.SchemaTable(reader.GetSchemaTable().GetSchemaInfo(), subtotalInfoList);

                        // Returning here still runs the finally block, which cancels the command
                        // and closes the reader.
                        if (conn == null || conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                        {
                            exportWriter.Error("Connection is down.");
                            return null;
                        }

                        if (columnDescriptions != null)
                            for (int h = 0; h < columnDescriptions.Count; h++)
                                exportWriter.HeaderCell(columnDescriptions[h], h);
                        exportWriter.HeaderEnd();

                        dtExecutingQuery = DateTime.Now; // starts to read now

                        object[] values;
                        while (reader.Read())
                        {
                            values = new object[reader.FieldCount];
                            reader.GetValues(values);
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                try
                                {
                                    object val = values[i];
                                    if (val != null && val is Guid)
                                        val = val.ToString();

                                    // Worked case: with three descriptions and a four-column
                                    // result, columnDescriptions[3] throws
                                    // ArgumentOutOfRangeException. The catch then writes a null
                                    // cell named "3", and the row still completes.
                                    if (columnDescriptions != null)
                                        exportWriter.Cell(val, i, columnDescriptions[i]);
                                    else
                                        exportWriter.Cell(val, i, i.ToString());
                                }
                                catch
                                {
                                    // Any failure in one cell becomes a null cell named by its
                                    // index, so every row keeps its column count.
                                    exportWriter.Cell(null, i, i.ToString());
                                }
                            }
                            exportWriter.RowEnd();
                            rowCount++;
                            // Set only after the first row has been written, so during a slow
                            // first fetch the status still reads executingQuery.
                            _exportStatus = EExportStatus.fetching;

                            if (onRowExported != null)
                                onRowExported(rowCount);
                        }
                    }
                    finally
                    {
                        // Runs on normal exit, on the early return and on exceptions; reader is
                        // still null if ExecuteReader threw.
                        cmd.Cancel();
                        if (reader != null)
                            reader.Close();
                    }
                }

                _exportStatus = EExportStatus.finishing;

                // Measured from just after HeaderEnd to this point, so it covers reading the rows
                // and closing the reader, but not running the query.
                TimeSpan queryReadTime = DateTime.Now - dtExecutingQuery;

                if (conn != null)
                {
                    // The table is dropped through an OleDb view of the connection before that
                    // connection is closed, and any failure is ignored.
                    if (tableToDrop != null)
                    {
                        try
                        {
                            System.Data.OleDb.OleDbConnection connO = anyDB.ConnToOleDB(conn);
                            if (connO != null)
                                AccessExportWriter.DropTable(connO, null, tableToDrop);
                        }
                        catch
                        {
                        }
                    }
                    conn.Close();
                    // Set to null after closing so that neither Clear nor the catch block closes
                    // it a second time.
                    conn = null;
                }
                exportWriter.End();

                // check if we should be exporting temporary Access database
                ExportListener exportListener = exportWriter as ExportListener;
                if (exportListener != null)
                {
                    // A second manager reads SELECT * from the temporary table, with its name
                    // escaped inside brackets, into an AccessExportWriter. It runs with no
                    // credentials and no row callback, and with tableToDrop set to the same name.
                    // The temporary file is deleted afterwards, and the nested pass's count is
                    // discarded.
                    if (exportListener.accessTmpTableName != null)
                    {
                        string sqlTmpDB = string.Format("SELECT * FROM [{0}]", Common.EscapeValueForSqlBrackets(exportListener.accessTmpTableName));
                        EPExportOptions exportOptions = exportListener.exportOptions.Copy();

                        AccessExportWriter accessTmpDBExportWriter = new AccessExportWriter(exportOptions, exportListener.userToRunAt);

                        eXPorter2Driver.AccessDB accessDB = anyDB as eXPorter2Driver.AccessDB;
                        if (accessDB != null)
                            accessDB.SetFilePath(odbcItem, accessTmpDBExportWriter.GetTmpDBPath());

                        ExportManager exportManagerTmpDB = new ExportManager(dsnName, null, null, this.columnDescriptions, accessTmpDBExportWriter, null, exportListener.accessTmpTableName);
                        exportManagerTmpDB.ActualExportReportOrDrilldown(anyDB, subtotalInfoList, sqlTmpDB, odbcItem);
                        accessTmpDBExportWriter.TryDeleteTmpDB();
                    }
                }

                processTime = DateTime.Now - startTime;
                log.AddMessage(string.Format("</Report time='{0}' endTime='{1}'>", startTime, DateTime.Now));

                return new CRowExportedCount(rowCount, processTime, queryReadTime);
            }
            catch (Exception ex)
            {
                // Errors while closing are swallowed so that the original exception is the one
                // reported to the writer and the log.
                IAnyConnection openConn = conn;
                if (openConn != null)
                {
                    try { openConn.Close(); } catch { }
                    conn = null;
                }
                ExportWriter writer = exportWriter;
                if (writer != null)
                    writer.Error(ex.Message + "\r\n" + ex.StackTrace);
                log.AddMessage(new MyError(ex));
                log.AddMessage(string.Format("</Report time='{0}' endTime='{1}'>", startTime, DateTime.Now));
                return null;
            }
        }

        #region set last run date
        /// <summary>
        /// When the report id is not found, nothing is saved and the buffers are left untouched.
        /// </summary>
        public static void SetEPLastRunDate(int idReport)
        {
            RepoBasic repoBasic = new RepoBasic();
            EP editing = repoBasic.GetEP(idReport);
            if (editing != null)
            {
                editing.DateLastRun = DateTime.Now;
                repoBasic.Save();

                CManagerReport.ClearEPListBuffer(true);
                CManagerReport.ClearEPListBuffer_byUser(true);
            }
        }
        #endregion

        private EExportStatus GetLocalExportStatus()
        {
            return this._exportStatus;
        }

        /// <summary>
        /// Goes through the delegate, so once a drilldown pass has started it returns that
        /// manager's phase rather than this one's.
        /// </summary>
        public EExportStatus GetExportStatus()
        {
            return getExportStatusDel();
        }

        public List<SingleExportResult> GetResults()
        {
            return this.results;
        }

        /// <summary>
        /// Sends "Cancelled." to the writer, closes any open connection, then force-disposes the
        /// writer and drops it. All of this is guarded by exportWriter being non-null, so a second
        /// call does nothing.
        /// </summary>
        public void Clear()
        {
            if (exportWriter != null)
            {
                exportWriter.Error("Cancelled.");

                if (conn != null)
                    conn.Close();

                if (exportWriter != null)
                {
                    exportWriter.ForceDispose();
                    exportWriter = null;
                }
                exportWriter = null;
            }
        }

        public void ForceDispose()
        {
            Dispose();
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
