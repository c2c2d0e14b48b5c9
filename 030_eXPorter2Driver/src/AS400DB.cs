using System;
using System.Collections.Generic;
using System.Data;
using ADODB;
using eXPorter2Common;
using eXPorter2DataSources;
using Microsoft.Win32;

namespace eXPorter2Driver
{
    /// <summary>
    /// DB2 on AS400 (iSeries) reached through ADO on an ODBC DSN. Criteria, trimming, casts and the
    /// formula lists are those of the plain ODBC driver; rows are limited with FETCH FIRST n ROWS
    /// ONLY, and column schemas come from ADO's OLE DB schema rowsets.
    /// </summary>
    public class AS400DB : ProgressDB
    {
        private AS400SQL sql = new AS400SQL();

        public override bool TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
        {
            error = null;
            IAnyConnection conn = GetConnection(odbcItem, username, password);
            try
            {
                conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                error = new MyError(ex);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            return new AS400Connection(new Connection(), odbcItem.Name, username, password);
        }

        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            if (!sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                return sql;
            }
            return string.Format("SELECT * FROM ({0}) AS LIMITED FETCH FIRST {1} ROWS ONLY", sql, maxRecordCount);
        }

        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
        {
            string sql = base.FormQuery(sqlSelect, sqlBody, orderBy, distinct, null);
            return maxRecordCount.HasValue ? sql + string.Format(" FETCH FIRST {0} ROWS ONLY", maxRecordCount.Value) : sql;
        }

        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            GetColumnTypeFromOleDbColSchema(drColSchema, out datatype, out length);
        }

        public override EColumnType GetColumnType(int dataType, int? maxLength)
        {
            return GetColumnTypeFromOleDBColSchema(dataType, maxLength, true);
        }

        public override string DriverName { get { return "AS400"; } }

        public override List<string> Keywords { get { return new List<string> { "iseries", "client access", "as400" }; } }

        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            AS400RegistryODBC item = new AS400RegistryODBC();
            return item.Read(regKey) ? item : null;
        }

        public override IAnySQL Sql { get { return sql; } }
    }
}
