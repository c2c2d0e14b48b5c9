using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Worker.reportExport
{
    /// <summary>
    /// Write to a SQL Server table, all rows in one transaction.
    /// </summary>
    public class SqlServerExportWriter : ExportWriter, IDisposable
    {
        protected EPSqlServerExportOptions sqlOptions;

        protected SqlConnection sqlConnection;

        protected SqlTransaction transaction;

        protected string errorMessage;

        protected object[] objArray;

        private SqlCommand insertCmd;

        /// <summary>
        /// Schema indexes of the columns in the INSERT; identity columns are left out.
        /// </summary>
        private List<int> insertColumns;

        public SqlServerExportWriter(EPExportOptions options) : base(options)
        {
            this.sqlOptions = options.sqlServerOptions;
        }

        public static string GetConnString(string server, string database, bool ntAuth, string username, string password)
        {
            if (ntAuth)
            {
                return string.Format("Data Source={0}; Initial Catalog={1}; Integrated Security=True;", server, database);
            }
            else
            {
                return string.Format("Data Source={0}; Initial Catalog={1}; User ID={2}; Password={3};", server, database, username, password);
            }
        }

        /// <summary>
        /// Name of the table column for schema column colIdx.
        /// </summary>
        protected virtual string GetColumnName(int colIdx, SchemaInfo schemaInfo)
        {
            return schemaInfo.GetColumnName(colIdx);
        }

        /// <summary>
        /// Length of text columns; null means nvarchar(max).
        /// </summary>
        protected virtual int? MaxTextColumnLength
        {
            get { return null; }
        }

        /// <summary>
        /// Columns indexed when the table is created.
        /// </summary>
        protected virtual List<ColumnToIndexInfo> GetColumnsToIndex(SchemaInfo schemaInfo)
        {
            return new List<ColumnToIndexInfo>();
        }

        /// <summary>
        /// Whether columns missing in an existing table are added to it instead of failing.
        /// </summary>
        protected virtual bool allowExtendTable
        {
            get { return false; }
        }

        protected void OpenConnection()
        {
            sqlConnection = new SqlConnection(GetConnString(sqlOptions.server, sqlOptions.databaseName, sqlOptions.ntAuth, sqlOptions.username, sqlOptions.password));
            sqlConnection.Open();
            transaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Commits when no error was recorded, otherwise rolls back, and closes.
        /// </summary>
        protected void CloseConnection()
        {
            if (sqlConnection != null)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    if (errorMessage == null)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    sqlConnection.Close();
                }
                sqlConnection = null;
                transaction = null;
            }
        }

        private object ExecuteScalar(string sql, params object[] values)
        {
            using (SqlCommand cmd = CreateCommand(sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        private void ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqlCommand cmd = CreateCommand(sql, values))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private SqlCommand CreateCommand(string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, sqlConnection, transaction);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        private string Bracket(string name)
        {
            return "[" + Common.EscapeValueForSqlBrackets(name) + "]";
        }

        private string GetSqlColumnTypeString(SchemaInfo schemaInfo, int colIndex)
        {
            SqlDbType sqlDbType = schemaInfo.GetSqlDbType(colIndex);
            switch (sqlDbType)
            {
                case SqlDbType.BigInt: return "bigint";
                case SqlDbType.Int: return "int";
                case SqlDbType.SmallInt: return "smallint";
                case SqlDbType.TinyInt: return "tinyint";
                case SqlDbType.Bit: return "bit";
                case SqlDbType.Decimal: return "decimal(38, 10)";
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return "money";
                case SqlDbType.Float: return "float";
                case SqlDbType.Real: return "real";
                case SqlDbType.Date:
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return "datetime";
                case SqlDbType.Time: return "time";
                case SqlDbType.DateTimeOffset: return "datetimeoffset";
                case SqlDbType.UniqueIdentifier: return "uniqueidentifier";
                case SqlDbType.Variant: return "sql_variant";
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Image:
                case SqlDbType.Timestamp: return "varbinary(max)";
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.VarChar:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.NText:
                case SqlDbType.Xml:
                    return string.Format("nvarchar({0})", MaxTextColumnLength == null ? "max" : MaxTextColumnLength.ToString());
                default:
                    throw new Exception(string.Format("SqlDbType '{0}' is not supported.", sqlDbType));
            }
        }

        private string GetColumnDefinition(SchemaInfo schemaInfo, int i)
        {
            string def = Bracket(GetColumnName(i, schemaInfo)) + " " + GetSqlColumnTypeString(schemaInfo, i);
            if (schemaInfo.GetColumnIsIdentity(i))
            {
                return def + " IDENTITY(1,1) NOT NULL";
            }
            return def + (schemaInfo.GetAllowDBNull(i) ? " NULL" : " NOT NULL");
        }

        private bool TableExists(string tableName)
        {
            return ExecuteScalar("SELECT OBJECT_ID(@p0, N'U')", "[dbo]." + Bracket(tableName)) != DBNull.Value;
        }

        private List<string> GetTableColumns(string tableName)
        {
            List<string> columns = new List<string>();
            using (SqlCommand cmd = CreateCommand("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = @p0", new object[] { tableName }))
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    columns.Add(rdr.GetString(0).ToLower());
                }
            }
            return columns;
        }

        private void CreateTable(string tableName, SchemaInfo schemaInfo)
        {
            StringBuilder sb = new StringBuilder("CREATE TABLE [dbo]." + Bracket(tableName) + " ( ");
            for (int i = 0; i < schemaInfo.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(GetColumnDefinition(schemaInfo, i));
            }
            sb.Append(" )");
            ExecuteNonQuery(sb.ToString());

            foreach (ColumnToIndexInfo index in GetColumnsToIndex(schemaInfo))
            {
                ExecuteNonQuery(string.Format("CREATE {0}INDEX {1} ON [dbo].{2} ({3})", index.isUnique ? "UNIQUE " : "",
                    Bracket("IX_" + tableName + "_" + index.columnName), Bracket(tableName), Bracket(index.columnName)));
            }
        }

        public override void Begin()
        {
            try
            {
                OpenConnection();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
        }

        public override void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
        {
            if (errorMessage != null)
            {
                return;
            }
            try
            {
                string tableName = sqlOptions.tableName;
                bool exists = TableExists(tableName);
                if (exists && sqlOptions.replace == ESqlReplace.replaceTable)
                {
                    ExecuteNonQuery("DROP TABLE [dbo]." + Bracket(tableName));
                    exists = false;
                }

                if (!exists)
                {
                    CreateTable(tableName, schemaInfo);
                }
                else
                {
                    // Columns are matched by name without case; types are not compared.
                    List<string> tableColumns = GetTableColumns(tableName);
                    for (int i = 0; i < schemaInfo.Count; i++)
                    {
                        if (!tableColumns.Contains(GetColumnName(i, schemaInfo).ToLower()))
                        {
                            if (!allowExtendTable)
                            {
                                errorMessage = string.Format("Cannot append data to SQL Server table '{0}' as the schema of current records does not match with the contents of the table.", tableName);
                                return;
                            }
                            ExecuteNonQuery(string.Format("ALTER TABLE [dbo].{0} ADD {1}", Bracket(tableName), GetColumnDefinition(schemaInfo, i)));
                        }
                    }
                    if (sqlOptions.replace == ESqlReplace.replaceData)
                    {
                        ExecuteNonQuery("DELETE FROM [dbo]." + Bracket(tableName));
                    }
                }

                CreateInsertCmd(schemaInfo, tableName);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
        }

        private void CreateInsertCmd(SchemaInfo schemaInfo, string tableName)
        {
            insertColumns = new List<int>();
            for (int i = 0; i < schemaInfo.Count; i++)
            {
                if (!schemaInfo.GetColumnIsIdentity(i))
                {
                    insertColumns.Add(i);
                }
            }
            List<string> names = insertColumns.ConvertAll(i => Bracket(GetColumnName(i, schemaInfo)));
            List<string> values = insertColumns.ConvertAll(i => "@p" + i);
            insertCmd = new SqlCommand(string.Format("INSERT INTO [dbo].{0} ({1}) VALUES ({2})", Bracket(tableName), string.Join(", ", names), string.Join(", ", values)), sqlConnection, transaction);
            foreach (int i in insertColumns)
            {
                SqlDbType sqlDbType = schemaInfo.GetSqlDbType(i);
                // Every date kind goes into a datetime column.
                if (sqlDbType == SqlDbType.Date || sqlDbType == SqlDbType.DateTime2 || sqlDbType == SqlDbType.SmallDateTime)
                {
                    sqlDbType = SqlDbType.DateTime;
                }
                insertCmd.Parameters.Add("@p" + i, sqlDbType);
            }
            objArray = new object[schemaInfo.Count];
        }

        public override void HeaderCell(string desc, int i)
        { }

        public override void HeaderEnd()
        { }

        public override void Cell(object obj, int i, string columnName)
        {
            if (errorMessage == null)
            {
                objArray[i] = obj;
            }
        }

        public override void RowEnd()
        {
            if (errorMessage == null)
            {
                try
                {
                    foreach (int i in insertColumns)
                    {
                        object value = objArray[i] ?? DBNull.Value;
                        if (value is string && MaxTextColumnLength != null && ((string)value).Length > MaxTextColumnLength.Value)
                        {
                            value = ((string)value).Substring(0, MaxTextColumnLength.Value);
                        }
                        insertCmd.Parameters["@p" + i].Value = value;
                    }
                    insertCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                }
            }
        }

        public override void End()
        {
            Release();
        }

        private void Release()
        {
            if (insertCmd != null)
            {
                insertCmd.Dispose();
                insertCmd = null;
            }
            CloseConnection();
        }

        public override void Error(string errorMessage)
        {
            this.errorMessage = errorMessage;
            if (sqlConnection != null)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    transaction.Rollback();
                    sqlConnection.Close();
                }
                sqlConnection = null;
                transaction = null;
            }
        }

        public override List<SingleExportResult> GetResultList()
        {
            List<SingleExportResult> resultList = new List<SingleExportResult>();
            if (errorMessage == null)
            {
                resultList.Add(SingleExportResult_Success.CreateForMessage(EEPResultType.sql, string.Format("Successfully exported to SQL Server table '{0}'.", sqlOptions.tableName)));
            }
            else
            {
                resultList.Add(new SingleExportResult_Failure(EEPResultType.sql, "SQL Server", errorMessage));
            }
            return resultList;
        }

        public override void ForceDispose()
        {
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the command and the connection only: the KPI writers' End feeds the KPIs, once.
        /// </summary>
        public void Dispose()
        {
            Release();
        }

        #endregion
    }
}
