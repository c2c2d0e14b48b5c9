/*
 * Writes drilldown data through the SQL Server export path, naming each output column after the
 * report column it groups by. The constructor resolves the ordered group column ids, either
 * reloaded from the database or taken from the caller's list, and turns each into a name such as
 * "c42". GetColumnName and GetColumnsToIndex then map schema column positions onto those names.
 * GetResultList returns one message-only result, success or failure.
 */
using eXPorter2Common;
using eXPorter2Utils.exportWriter;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using eXPorter2Configuration;
using System.Data;
using eXPorter2DataRepo.models;

namespace eXPorter2Worker.reportExport {
    public class DrilldownExportWriter : SqlServerExportWriter {
        /// <summary>
        /// Pattern for output column names; report column id 42 gives "c42".
        /// </summary>
        public static readonly string colNameFormat = "c{0}";
        List<string> colNames;

        public DrilldownExportWriter(EPExportOptions options, int idReport, GroupIDReportColumnList groupIDReportColumnList) : base(options) {

            // Stays null when the caller's list holds unsaved columns; colNames then stays empty
            // and the recorded errorMessage makes GetResultList report a failure.
            List<int> idGroupColumns = null;
            if (groupIDReportColumnList.readIdsFromDB) {
                idGroupColumns = GetGroupIDReportColumnsFromDB(idReport);
            } else if (groupIDReportColumnList.areAllGroupColumnsSaved) {
                idGroupColumns = groupIDReportColumnList.GetIDReportColumns();
            } else {
                errorMessage = "There are unsaved group columns. Since this EP is allowed to be used in Drilldowns, you need to save the EP before executing it.";
            }

            colNames = new List<string>();
            
            if (idGroupColumns != null) {
                foreach (int idReportColumn in idGroupColumns) {
                    colNames.Add(String.Format(colNameFormat, idReportColumn));
                }
            }
        }

        /// <summary>
        /// Gets the identifiers (in order) of the columns that create the group
        /// </summary>
        /// <param name="idReport"></param>
        /// <returns></returns>
        private List<int> GetGroupIDReportColumnsFromDB(int idReport) {
            RepoEP repo = new RepoEP();
            Report report = repo.GetReport(idReport);
            // Runs inside the constructor, so a missing report makes creating the writer throw.
            if (report == null) {
                throw new Exception("Report not found.");
            }

            // orders the group columns by their GroupByOrder
            List<int> idGroupColumns = report.ReportTables
                .SelectMany(
                    t => t.ReportColumns,
                    (t, c) => new { t, c }
                )
                .Where(a => a.c.IsSelected && (a.c.GroupByOrder != null))
                .OrderBy(a => a.c.GroupByOrder.Value)
                .Select(a => a.c.IDReportColumn)
                .ToList();
            // Only selected columns that have a GroupByOrder are kept, from every table, in
            // ascending order: GroupByOrder 2 on id 15 and 1 on id 9 gives [9, 15], which the
            // constructor names "c9", "c15".
            return idGroupColumns;
        }

        protected override string GetColumnName(int colIdx, SchemaInfo schemaInfo) {
            // Schema column i takes the i-th group column's name, so colNames needs at least as
            // many entries as the schema has columns.
            return colNames[colIdx];
        }

        protected override int? MaxTextColumnLength {
            get {
                // Fixed text column limit of 2000 for the drilldown table.
                return 2000;
            }
        }

        protected override List<ColumnToIndexInfo> GetColumnsToIndex(SchemaInfo schemaInfo) {
            List<ColumnToIndexInfo> result = new List<ColumnToIndexInfo>();
            // One index entry per schema column, pairing its c{id} name with its identity flag.
            for (int i = 0; i < schemaInfo.columns.Count; i++) {
                string columnName = this.GetColumnName(i, schemaInfo);
                bool isIdentity = schemaInfo.GetColumnIsIdentity(i);
                ColumnToIndexInfo info = new ColumnToIndexInfo(
                    columnName,
                    isIdentity
                );
                result.Add(info);
            }

            return result;
        }

        public override List<SingleExportResult> GetResultList() {
            List<SingleExportResult> results = new List<SingleExportResult>() ;

            // Success carries a fixed message and no file path, unlike the file-based writers.
            if (errorMessage == null) {
                results.Add(SingleExportResult_Success.CreateForMessage(
                    EEPResultType.DrilldownExport,
                    "Successfully exported drilldown data."
                ));
            } else {
                results.Add(new SingleExportResult_Failure(
                    EEPResultType.DrilldownExport,
                    "Drilldown data",
                    errorMessage
                ));
            }

            return results;
        }

    }
}
