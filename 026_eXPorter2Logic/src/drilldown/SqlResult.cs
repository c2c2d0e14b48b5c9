/*
 * Runs a drilldown level query against SQL Server and keeps its rows, after first checking that
 * the target table exists. CreateAndFetch builds an instance and fills it in one step. Fetch wraps
 * the query in an IF EXISTS guard, and when the table is absent the server sends an informational
 * message instead of rows. OnMessage catches that message and sets noTableFound, which success and
 * GetErrorMsg then report. Each row is rounded by NormalizeData and is kept only up to the display
 * limit.
 */
using eXPorter2Configuration;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace eXPorter2Logic.drilldown
{
    public class SqlResult
    {
        public static readonly string noTableErrorMsg = "drilldown:notable";

        /// <summary>
        /// Private so that an instance can only come from CreateAndFetch, which always runs Fetch
        /// before handing it out.
        /// </summary>
        private SqlResult()
        {}

        public static SqlResult CreateAndFetch(string sql, string connString, string schemaName, string tableName, int decimalPlaces, out int rowsSkipped)
        {
            SqlResult sr = new SqlResult();
            sr.Fetch(sql, connString, schemaName, tableName, decimalPlaces, out rowsSkipped);

            return sr;
        }

        // In case the table cannot be found, the SQL issues a RAISERROR to send a message to the client.
        // The message points out the reason: the table is missing. We need to detect this situation an warn the user that the report has not been generated or there is something wrong with the DB at the moment.
        // In all the other cases, the message needs to be re-thrown so that the client receives the exception. This situation should never happen.
        private void Fetch(string sql, string connString, string schemaName, string tableName, int decimalPlaces, out int rowsSkipped)
        {
            string sqlWithTableChecking = CreateSqlWithTableChecking(sql, schemaName, tableName);

            // State is reset before querying, so rows stays null unless the reader actually opens,
            // and success depends on that.
            this.noTableFound = false;
            this.rows = null;
            rowsSkipped = 0;

            using (var conn = new SqlConnection(connString))
            {
                conn.Open();

                // RAISERROR at severity 0 reaches the client as an info message rather than an
                // exception. The handler must be attached before ExecuteReader so that the
                // missing-table message is seen.
                conn.InfoMessage += new SqlInfoMessageEventHandler(OnMessage);

                using (var cmd = new SqlCommand(sqlWithTableChecking, conn))
                {
                    cmd.CommandTimeout = AppConfiguration.CommandTimeout;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        this.rows = new List<object[]>();

                        // When the table is missing, the ELSE branch returns no result rows, so
                        // rows is left as an empty list.
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                object[] array = new object[reader.FieldCount];
                                reader.GetValues(array);
                                NormalizeData(array, decimalPlaces);

                                // Rows are added while the count is at most maxDisplayedRows. With
                                // a limit of 500 and 600 returned rows, 501 are kept and 99 are
                                // counted in rowsSkipped. Skipped rows are still read and
                                // normalized.
                                if (this.rows.Count <= DataProvider.maxDisplayedRows)
                                {
                                    this.rows.Add(array);
                                }
                                else
                                {
                                    ++rowsSkipped;
                                }
                            }
                        }
                    }
                }
            }
        }

        // When it has been defined just one decimal place, the values are being shown in the UI with four decimal places (?).
        private void NormalizeData(object[] objArray, int decimalPlaces)
        {
            // A negative decimalPlaces turns rounding off and leaves every value as read.
            bool roundingEnabled = decimalPlaces >= 0;

            if (roundingEnabled && objArray != null)
            {
                for (int i = 0; i < objArray.Length; i++)
                {
                    var value = objArray[i];

                    // Database nulls arrive as DBNull objects, so GetType is still callable here.
                    // For example, 3.14159m rounded to 2 places becomes 3.14.
                    if (value.GetType() == typeof(decimal))
                    {
                        decimal decimalValue = (decimal)value;
                        decimalValue = Math.Round(decimalValue, decimalPlaces);
                        objArray[i] = decimalValue;
                    }
                    else if (value.GetType() == typeof(double))
                    {
                        double doubleValue = (double)value;
                        doubleValue = Math.Round(doubleValue, decimalPlaces);
                        objArray[i] = doubleValue;
                    }
                    else if (value.GetType() == typeof(float))
                    {
                        // Float values are widened and stored back as double, so the column type
                        // seen by callers changes.
                        double doubleValue = Convert.ToDouble((float)value);
                        doubleValue = Math.Round(doubleValue, decimalPlaces);
                        objArray[i] = doubleValue;
                    }
                }
            }
        }

        private string CreateSqlWithTableChecking(string sql, string schemaName, string tableName)
        {
            StringBuilder sb = new StringBuilder();

            // Single quotes are doubled so the names fit inside the SQL string literals below, and
            // a null name becomes an empty string.
            string safeSchemaName = (schemaName ?? string.Empty).Replace("'", "''");
            string safeTableName = (tableName ?? string.Empty).Replace("'", "''");

            sb.AppendLine(string.Format("IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '{0}' AND TABLE_NAME = '{1}'))", safeSchemaName, safeTableName));
            sb.AppendLine("BEGIN");
            sb.AppendLine(sql);
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine(string.Format("RAISERROR('{0}',0,1) WITH NOWAIT", noTableErrorMsg));
            sb.AppendLine("END");

            string newSql = sb.ToString();

            return newSql;
        }

        private void OnMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // Only an exact match on the marker text counts; any other info message is ignored.
            if (e.Message != null
                && e.Message == noTableErrorMsg)
            {
                this.noTableFound = true;
            }
        }

        #region Properties

        public bool success
        {
            get
            {
                // True only when the table existed and the reader was opened.
                return !this.noTableFound && this.rows != null;
            }
        }

        public bool noTableFound { get; private set; }

        public List<object[]> rows { get; private set; }

        #endregion

        public string GetErrorMsg()
        {
            if (noTableFound)
            {
                // Returned only in the missing-table case; otherwise the result is null.
                return "Drilldown data table not found in the database. Please run the EP first.";
            }
            else
            {
                return null;
            }
        }
    }
}
