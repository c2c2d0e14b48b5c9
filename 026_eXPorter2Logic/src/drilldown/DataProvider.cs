using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace eXPorter2Logic.drilldown
{
    /// <summary>
    /// Builds and runs the SQL for one drilldown level. The query nests one ranking subquery per
    /// rank value already chosen, so its size grows with the depth of the drilldown.
    /// </summary>
    public class DataProvider
    {
        /// <summary>
        /// Rows past this limit are only counted, not kept. SqlResult keeps a row while the count
        /// is at most this value, so up to maxDisplayedRows + 1 rows are returned.
        /// </summary>
        public static readonly int maxDisplayedRows = 500;

        private readonly string connString;

        public DataProvider()
        {
            // Get the connection string for the SQL Server with the drilldown data.
            eXPorter2Worker.reportExport.DrillDBSettings databaseSettings = DrilldownSettingsManager.GetSettings();
            this.connString = databaseSettings.GetConnString();
        }

        /// <summary>
        /// rankValues holds one entry per level already chosen, so its count selects the layer to
        /// show. Throws when the drilldown is not found. An empty list gives the first level.
        /// </summary>
        public LevelData GetLevelData(List<RankValue> rankValues, int idDrilldown, string username, bool userIsDrilldown)
        {
            // Get the drilldown definition.
            RepoDrilldown repoDrilldown = new RepoDrilldown();
            Drilldown drilldown = repoDrilldown.GetDrilldown(idDrilldown, username, userIsDrilldown);
            if (drilldown == null)
            {
                throw new Exception("Drilldown not found.");
            }

            // Get the properties of this drilldown that cannot be changed by the user.
            int decimalPlaces = drilldown.GetDecimalPlaces(Current.user.UserName);
            EThousandSep thousandSep = drilldown.GetThousandSep(Current.user.UserName);
            bool defineValueColumnColors = drilldown.GetDefineValueColumnColors(Current.user.UserName);

            int rankValuesCount = rankValues.Count;                 // Zero means we are at the first level of the drilldown.
            var drilldownLayers = drilldown.DrilldownLayers.OrderBy(dl => dl.Sequence);
            // ElementAt throws when rankValues has as many entries as there are layers or more, so
            // the null check below never catches a count that is out of range.
            DrilldownLayer drilldownLayer = drilldownLayers.ElementAt(rankValuesCount);                   // Get the layer associated with the current rankValues count
            if (drilldownLayer == null)
            {
                throw new Exception("Drilldown layer not found.");
            }

            // Determine if it is the last level of the drilldown.
            // This is useful because the information shown in each level is from the previous layer. For instance, if Group 1 is defined with definitions from 
            // columns A and B, and Value 1 is defined with definitions from column C, then at the second level (when Group 1 has been defined) it makes sense to display column C.
            // If it does not make sense, the user will change the drilldown configuration to define Group 1 by just column A. In that case, the last level would show column B in the minicharts.
            bool isLastLevel = drilldownLayer.Sequence == drilldownLayers.Last().Sequence;

            // Lists the group column of every layer, not only the current one. GetDataLevelSql
            // later trims this list to the current depth.
            List<DrilldownGroupColumn> drilldownGroupColumns = drilldownLayer.Drilldown.DrilldownLayers.OrderBy(layer => layer.Sequence).Select(layer => layer.DrilldownGroupColumn).ToList();

            List<DrilldownValueColumn> drilldownValueColumns = drilldownLayer.DrilldownValueColumns.OrderBy(c => c.Sequence).ToList();

            EP ep = drilldownLayer.DrilldownGroupColumn.ReportColumn.ReportTable.Report.EP;

            return GetLevelData(drilldownLayer, ep, isLastLevel, rankValues, drilldownGroupColumns, drilldownValueColumns, decimalPlaces, thousandSep, defineValueColumnColors);
        }

        public LevelData GetLevelData(DrilldownLayer drilldownLayer, EP ep, bool isLastLevel, List<RankValue> rankValues, List<DrilldownGroupColumn> drilldownGroupColumns, List<DrilldownValueColumn> drilldownValueColumns, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            // The outer query is the only one that gets an ORDER BY. The nested copies inside the
            // WHERE clause are built with isOuterQuery false.
            string sql = GetDataLevelSql(ep.Report, rankValues, isOuterQuery: true, drilldownGroupColumns: drilldownGroupColumns, drilldownValueColumns: drilldownValueColumns);
            string schemaName = GetSchemaName(ep.Report);
            string tableName = GetTableName(ep.Report);
            int rowsSkipped;
            SqlResult sqlResult = SqlResult.CreateAndFetch(sql, connString, schemaName, tableName, decimalPlaces, out rowsSkipped);

            return new LevelData(sqlResult, drilldownLayer, isLastLevel, rowsSkipped, decimalPlaces, thousandSep, defineValueColumnColors);
        }

        // As of now the drilldown data tables are always created in the dbo schema.
        private string GetSchemaName(Report report)
        {
            return "dbo";
        }

        private string GetTableName(Report report)
        {
            return DrilldownSettingsManager.DrilldownTable(report.IDReport);
        }

        // Gets the name of a column in the database.
        public static string GetColumnName(ReportColumn reportColumn)
        {
            return string.Format(DrilldownExportWriter.colNameFormat, reportColumn.IDReportColumn);
        }

        // Creates the SQL for a level in the drilldown without the minicharts. It is strongly dependent on the drilldown as it needs to know the grouping columns, the columns for the minicharts, and the ranking values.
        private string GetDataLevelSql(Report report, List<RankValue> rankValues, bool isOuterQuery, List<DrilldownGroupColumn> drilldownGroupColumns, List<DrilldownValueColumn> drilldownValueColumns)
        {
            int rankValuesCount = rankValues.Count;

            // Get all the report columns marked for grouping, whose function is 'none'.
            List<ReportColumn> groupColumnsNoFunction = (from t in report.ReportTables
                                                         from c in t.ReportColumns
                                                         where c.GroupByOrder != null && c.GroupFunction.Value == (int)EColumnFunction.none
                                                         select c).ToList();

            // List all the report columns marked for grouping, whose function is different than 'None'.
            List<ReportColumn> groupColumnsWithFunction = (from t in report.ReportTables
                                                           from c in t.ReportColumns
                                                           where c.GroupByOrder != null && c.GroupFunction.Value != (int)EColumnFunction.none
                                                           select c).ToList();

            List<ReportColumn> reportColumnsForTabs = new List<ReportColumn>();

            foreach(DrilldownGroupColumn drilldownGroupColumn in drilldownGroupColumns)
            {
                // Single throws unless exactly one grouped column with function 'none' matches. A
                // group column that is missing from the report, or that has a function, fails
                // here.
                reportColumnsForTabs.Add(groupColumnsNoFunction.Where(c => c.IDReportColumn == drilldownGroupColumn.IDReportColumn).Single());
            }

            List<ReportColumn> reportColumnsForMinicharts = new List<ReportColumn>();

            foreach (DrilldownValueColumn drilldownValueColumn in drilldownValueColumns)
            {
                // Value columns must be grouped columns that have a function, because the switch
                // below needs an aggregate for each of them.
                reportColumnsForMinicharts.Add(groupColumnsWithFunction.Where(c => c.IDReportColumn == drilldownValueColumn.IDReportColumn).Single());
            }

            // Only the group columns up to the current level take part in the ranking.
            reportColumnsForTabs = reportColumnsForTabs.Take(rankValuesCount + 1).ToList();

            StringBuilder sbDataLevel = new StringBuilder();

            sbDataLevel.AppendLine("SELECT ");

            string colSeparator = ", ";

            #region Ranking columns

            StringBuilder sbRanking = new StringBuilder();
            // rank() gives rows that tie on every group column the same number, so a rank value
            // can identify one group.
            sbRanking.Append("rank() OVER (ORDER BY ");
            foreach (ReportColumn rc in reportColumnsForTabs)
            {
                sbRanking.Append(string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets()));
                sbRanking.Append(colSeparator);
            }
            // Removes the trailing separator left by the loop. This relies on reportColumnsForTabs
            // not being empty.
            sbRanking.Remove(sbRanking.Length - colSeparator.Length, colSeparator.Length);
            sbRanking.Append(") as rank, ");
            sbDataLevel.Append(sbRanking);

            #endregion

            #region Group columns

            // Select the topmost ranked column
            sbDataLevel.Append(string.Format("[{0}]", DataProvider.GetColumnName(reportColumnsForTabs.Last()).EscapeValueForSqlBrackets()));

            // Select all the other group columns that we are not grouping by.

            foreach (ReportColumn rc in reportColumnsForMinicharts)
            {
                sbDataLevel.Append(colSeparator);
                switch ((EColumnFunction)rc.GroupFunction.Value)
                {
                    case EColumnFunction.average:
                        sbDataLevel.Append("AVG");
                        break;
                    case EColumnFunction.count:
                        sbDataLevel.Append("COUNT");
                        break;
                    case EColumnFunction.maximum:
                        sbDataLevel.Append("MAX");
                        break;
                    case EColumnFunction.minimum:
                        sbDataLevel.Append("MIN");
                        break;
                    case EColumnFunction.sum:
                        sbDataLevel.Append("SUM");
                        break;
                    default:
                        throw new Exception("Unknown grouping function.");
                }
                sbDataLevel.Append("(");
                sbDataLevel.Append(string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets()));
                sbDataLevel.Append(") as ");
                sbDataLevel.Append(string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets()));
            }

            #endregion

            #region Table name

            sbDataLevel.Append(" FROM ");
            // The table name is appended without brackets or escaping, unlike the column names.
            sbDataLevel.Append(GetTableName(report));

            #endregion

            #region Filter

            if (rankValuesCount > 0)
            {
                // After the Take above, this holds whenever the layer count allowed the call. The
                // check guards the recursive calls as well.
                if(rankValues.Count != reportColumnsForTabs.Count - 1)
                {
                    throw new Exception("The number of values is wrong.");
                }

                sbDataLevel.Append(" WHERE ");

                List<RankValue> rankingValuesAux = new List<RankValue>(rankValues);

                // Works from the deepest chosen rank back to the first. Each step drops the last
                // entry from the auxiliary list, so term i is built from the query with only the
                // first i rank values.
                for (int i = rankValues.Count - 1; i >= 0; i--)
                {
                    var rc = reportColumnsForTabs[i];
                    int rank = rankValues[i].rank;

                    StringBuilder sbWhere = new StringBuilder();
                    sbWhere.Append("(");

                    sbWhere.Append("EXISTS (SELECT ");
                    string rcColName = string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets());
                    sbWhere.Append(rcColName);
                    sbWhere.Append(" INTERSECT ");

                    // Get the data level SQL for the upper level (the previous rank values) because we need it to get the value to compare with.
                    rankingValuesAux.RemoveAt(rankingValuesAux.Count - 1);
                    var upperLevelSql = GetDataLevelSql(report, rankingValuesAux, false, drilldownGroupColumns, drilldownValueColumns);

                    // The subquery returns the value at the requested rank. INTERSECT treats two
                    // NULL values as equal, so a NULL group value still matches.
                    sbWhere.Append(string.Format("( SELECT {0}", rcColName));   // ...(SELECT [colID7] FROM
                    sbWhere.Append(" FROM ");
                    sbWhere.Append("(");
                    sbWhere.Append(string.Format("SELECT rank, {0}", rcColName));
                    sbWhere.Append(" FROM ");
                    sbWhere.Append("(");
                    sbWhere.Append(upperLevelSql);
                    sbWhere.Append(") fa ");
                    sbWhere.Append(") fb ");
                    sbWhere.Append("WHERE rank=");
                    sbWhere.Append(rank);
                    sbWhere.Append(")");

                    sbWhere.Append(")");

                    sbWhere.Append(")");

                    sbDataLevel.Append(sbWhere);

                    if (i > 0)
                    {
                        sbDataLevel.Append(" AND ");
                    }
                }
            }

            #endregion

            #region Group By

            // Groups by every group column up to the current level, so the ranking columns and the
            // selected column are all valid next to the aggregates.
            sbDataLevel.Append(" GROUP BY ");

            foreach (ReportColumn rc in reportColumnsForTabs)
            {
                sbDataLevel.Append(string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets()));
                sbDataLevel.Append(colSeparator);
            }
            sbDataLevel.Remove(sbDataLevel.Length - colSeparator.Length, colSeparator.Length);

            #endregion   

            #region Order By

            if (isOuterQuery) // Order by only in the last nested query. 
            {
                sbDataLevel.Append(" ORDER BY ");
                foreach (ReportColumn rc in reportColumnsForTabs)
                {
                    sbDataLevel.Append(string.Format("[{0}]", DataProvider.GetColumnName(rc).EscapeValueForSqlBrackets()));
                    sbDataLevel.Append(colSeparator);
                }
                sbDataLevel.Remove(sbDataLevel.Length - colSeparator.Length, colSeparator.Length);
            }

            #endregion

            string dataLevelSql = sbDataLevel.ToString();

            return dataLevelSql;
        }
    }
}
