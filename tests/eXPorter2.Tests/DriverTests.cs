using System;
using System.Collections.Generic;
using System.Data;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2Driver;
using Xunit;

namespace eXPorter2.Tests
{
    /// <summary>
    /// Drivers against the hosts that tests/services.sh starts: PostgreSQL (Npgsql), MariaDB through
    /// its ODBC DSN (MySQL driver), and PostgreSQL through an ODBC DSN standing in for AS400.
    /// </summary>
    public class DriverTests
    {
        static string Env(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        static readonly string PgUser = Env("EXPORTER2_PG_USER", "exporter2");
        static readonly string PgPassword = Env("EXPORTER2_PG_PASSWORD", "exporter2");
        static readonly string MyUser = Env("EXPORTER2_MYSQL_USER", "exporter2");
        static readonly string MyPassword = Env("EXPORTER2_MYSQL_PASSWORD", "exporter2");

        /// <summary>
        /// Creates a two-row table through the driver, finds it in the driver's table list, then
        /// reads it back with the driver's own SQL, row limit and reader. ODBC table lists go
        /// through OdbcConnection.GetSchema, which Mono's System.Data can't serve (its
        /// OdbcMetaData.xml resource is missing), so ODBC drivers skip the listing here.
        /// </summary>
        static List<object[]> CreateListRead(AnyDB db, ODBCItem item, string user, string password, string schema, string table, bool listTables)
        {
            using (IAnyConnection conn = db.GetConnection(item, user, password))
            {
                conn.Open();
                string sqlTable = db.Sql.SqlTable(schema, table);
                conn.CreateCommand("DROP TABLE IF EXISTS " + sqlTable).ExecuteScalar();
                conn.CreateCommand("CREATE TABLE " + sqlTable + " (id INT, name VARCHAR(20))").ExecuteScalar();
                conn.CreateCommand("INSERT INTO " + sqlTable + " VALUES (1, 'alpha'), (2, 'beta')").ExecuteScalar();

                bool listed = !listTables;
                foreach (DataRow row in listTables ? conn.GetSchemaTables().Rows : new DataTable().Rows)
                {
                    if (row[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.tableName)].ToString() == table)
                    {
                        listed = conn.GetDBItemType(row[conn.GetSchemaColumnName(IAnyConnection.ESchemaColumnType.tableType)].ToString()) == EDBItemType.table;
                    }
                }
                Assert.True(listed, table + " not listed as a table");

                string sql = db.FormQuery(db.Sql.SqlFullColumn("t", "id") + ", " + db.Sql.SqlFullColumn("t", "name"),
                    " FROM " + db.Sql.SqlFromTable(schema, table, "t"), " ORDER BY " + db.Sql.SqlFullColumn("t", "id"), false, 1);
                var rows = new List<object[]>();
                using (IAnyCommand cmd = conn.CreateCommand(sql))
                {
                    IAnyDataReader reader = cmd.ExecuteReader();
                    Assert.Equal("name", reader.GetSchemaTable().GetColumnName(1));
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(values);
                    }
                    reader.Close();
                }
                conn.Close();
                return rows;
            }
        }

        [Fact]
        public void PostgreDB_ConnectsListsAndReadsLimitedRows()
        {
            PostgreDB db = new PostgreDB();
            ODBCItem item = new ODBCItem("exporter2_pg", "PostgreSQL Unicode", false, "");
            item.RegistryODBC = new PostgreRegistryODBC { server = Env("EXPORTER2_PG_HOST", "127.0.0.1"), database = Env("EXPORTER2_PG_DATABASE", "exporter2_test") };
            MyError error;
            Assert.True(db.TestConnection(item, PgUser, PgPassword, out error));
            List<object[]> rows = CreateListRead(db, item, PgUser, PgPassword, "public", "drv_pg", true);
            Assert.Single(rows);
            Assert.Equal("alpha", rows[0][1]);
        }

        [Fact]
        public void MySqlDB_ThroughOdbcDsn_ConnectsAndReadsLimitedRows()
        {
            MySqlDB db = new MySqlDB();
            ODBCItem item = new ODBCItem(Env("EXPORTER2_MYSQL_DSN", "exporter2_mysql"), "MariaDB Unicode", false, "");
            List<object[]> rows = CreateListRead(db, item, MyUser, MyPassword, null, "drv_my", false);
            Assert.Single(rows);
            Assert.Equal("alpha", rows[0][1]);
        }

        [Fact]
        public void AS400DsnDB_ThroughOdbcDsn_ConnectsAndReadsFetchFirstRows()
        {
            AS400DsnDB db = new AS400DsnDB();
            ODBCItem item = new ODBCItem(Env("EXPORTER2_ODBC_DSN", "exporter2_odbc"), "PostgreSQL Unicode", false, "");
            List<object[]> rows = CreateListRead(db, item, PgUser, PgPassword, "public", "drv_as400dsn", false);
            Assert.Single(rows);
            Assert.Equal("alpha", rows[0][1]);
        }

        [Fact]
        public void AS400DB_ThroughAdoOnOdbcDsn_ReadsRowsAndNulls()
        {
            AS400DB db = new AS400DB();
            ODBCItem item = new ODBCItem(Env("EXPORTER2_ODBC_DSN", "exporter2_odbc"), "PostgreSQL Unicode", false, "");
            using (IAnyConnection conn = db.GetConnection(item, PgUser, PgPassword))
            {
                conn.Open();
                Assert.Equal(ConnectionState.Open, conn.State);
                string sql = db.AddRowLimitToQuery("SELECT 1 AS a, CAST(NULL AS INT) AS b UNION ALL SELECT 2, 3", 1);
                IAnyDataReader reader = conn.CreateCommand(sql).ExecuteReader();
                Assert.Equal("b", reader.GetSchemaTable().GetColumnName(1));
                Assert.True(reader.Read());
                Assert.Equal(1, Convert.ToInt32(reader.GetValue(0)));
                Assert.True(reader.IsDBNull(1));
                Assert.False(reader.Read());
                conn.Close();
            }
        }

        [Fact]
        public void AS400DB_TimestampColumnGoesToSqlServerAsDateTime()
        {
            AS400DB db = new AS400DB();
            ODBCItem item = new ODBCItem(Env("EXPORTER2_ODBC_DSN", "exporter2_odbc"), "PostgreSQL Unicode", false, "");
            using (IAnyConnection conn = db.GetConnection(item, PgUser, PgPassword))
            {
                conn.Open();
                IAnyDataReader reader = conn.CreateCommand("SELECT CAST('2024-03-01 10:30:00' AS TIMESTAMP) AS sold").ExecuteReader();
                // The SQL Server export creates and fills a datetime column, not a row-version binary one.
                Assert.Equal(SqlDbType.DateTime, reader.GetSchemaTable().GetSchemaInfo().GetSqlDbType(0));
                reader.Close();
                conn.Close();
            }
        }
    }
}
