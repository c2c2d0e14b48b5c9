using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Microsoft.Win32;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// Sybase Adaptive Server driver: T-SQL as for SQL Server, reached through the ASE OLE DB
    /// provider with the server, port and database read from the data source's settings.
    /// </summary>
    public class SybaseDB : SqlServerDB
    {
        private SybaseSQL sql = new SybaseSQL();

        public override bool supportsCollate => false;

        /// <summary>
        /// The relation query reads SQL Server's catalog views, which Sybase does not have.
        /// </summary>
        public override bool supportsProposeRelations => false;

        private string GetConnectionString(ODBCItem odbcItem, string username, string password)
        {
            SybaseRegistryODBC registryODBC = (SybaseRegistryODBC)odbcItem.RegistryODBC;
            string dataSource = registryODBC.port == null ? registryODBC.server : registryODBC.server + ":" + registryODBC.port;
            string result = string.Format("Provider=ASEOLEDB;Data Source='{0}';Catalog='{1}';",
                Common.EscapeValueForSqlQuotes(dataSource), Common.EscapeValueForSqlQuotes(registryODBC.database));
            if (username != null)
            {
                result += string.Format("User Id='{0}';", Common.EscapeValueForSqlQuotes(username));
                if (password != null)
                {
                    result += string.Format("Password='{0}';", Common.EscapeValueForSqlQuotes(password));
                }
            }
            return result;
        }

        public override bool TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
        {
            error = null;
            using (OleDbConnection oleDbConnection = new OleDbConnection(GetConnectionString(odbcItem, username, password)))
            {
                try
                {
                    oleDbConnection.Open();
                    return true;
                }
                catch (Exception ex)
                {
                    error = new MyError(ex);
                    return false;
                }
                finally
                {
                    oleDbConnection.Close();
                }
            }
        }

        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            return new SybaseConnection(new OleDbConnection(GetConnectionString(odbcItem, username, password)));
        }

        public override string DriverName => "Sybase";

        public override List<string> Keywords => new List<string> { "sybase", "adaptive server" };

        /// <summary>
        /// Null when the data source names no server or no database.
        /// </summary>
        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            SybaseRegistryODBC result = new SybaseRegistryODBC();
            return result.Read(regKey) ? result : null;
        }

        public override IAnySQL Sql => sql;
    }
}
