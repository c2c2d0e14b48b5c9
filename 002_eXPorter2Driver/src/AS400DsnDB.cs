using System;
using System.Data;
using System.Data.Odbc;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// The AS400 driver over a plain ODBC DSN instead of ADO: same SQL, ODBC connection and ODBC
    /// column type codes.
    /// </summary>
    public class AS400DsnDB : AS400DB
    {
        private static readonly ProgressDB odbcTypes = new ProgressDB();

        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            return new AS400DsnConnection(new OdbcConnection(GetConnectionString(odbcItem, username, password)));
        }

        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            odbcTypes.GetColumnType(drColSchema, out datatype, out length);
        }

        public override EColumnType GetColumnType(int dataType, int? maxLength)
        {
            return odbcTypes.GetColumnType(dataType, maxLength);
        }

        public override string DriverName { get { return "AS400Dsn"; } }
    }
}
