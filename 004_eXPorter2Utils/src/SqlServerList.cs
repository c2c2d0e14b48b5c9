/*
 * Lists SQL Server instances visible on the network and the databases on one server. The instance
 * list comes from SqlDataSourceEnumerator and is cached in a static list guarded by a mutex, so
 * later calls skip the slow network scan unless a refresh is forced. Databases are read through
 * GetSchema("Databases") with either SQL login or Windows integrated security. Connection or query
 * failures are reported as a returned message string rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using System.Diagnostics;

namespace eXPorter2Utils
{
    public static class SqlServerList
    {
        /// <summary>
        /// An unnamed Mutex, so it serializes only the threads of this process.
        /// </summary>
        private static Mutex mutex = new Mutex();
        private static List<String> servers = null;
        /// <summary>
        /// Scans the network on the first call or when forceRefresh is true. Every caller gets the
        /// same cached List instance, so changes a caller makes to it affect later callers.
        /// </summary>
        public static List<String> GetServers(bool forceRefresh)
        {
            mutex.WaitOne();
            try
            {
                if (servers == null || forceRefresh)
                {
                    servers = FetchServers();
                }
            }
            finally
            {
                mutex.ReleaseMutex();
            }

            // Read after the mutex is released, so a concurrent forced refresh may already have
            // replaced the list.
            return servers;
        }

        private static List<String> FetchServers()
        {
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            System.Data.DataTable table = new System.Data.DataTable();
            table = instance.GetDataSources();

            List<string> serversToReturn = new List<string>(table.Rows.Count);

            foreach (DataRow row in table.Rows)
            {
                // Column 0 holds the server name and column 1 the instance name, which is empty
                // for a default instance. "SRV" with "SQLEXPRESS" becomes "SRV\SQLEXPRESS".
                string serverName = row[0].ToString();
                string instanceName = row[1].ToString();
                if (instanceName.Length > 0)
                {
                    serverName = serverName + "\\" + instanceName;
                }
                serversToReturn.Add(serverName);
            }
            serversToReturn.Sort();
            return serversToReturn;
        }


        /// <summary>
        /// Builds a SQL-login connection string; null arguments become empty strings.
        /// </summary>
        public static String GetDatabases(out List<String> list, String server, String username, String password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server ?? string.Empty;
            builder.UserID = username ?? string.Empty;
            builder.Password = password ?? string.Empty;
            String connectionString = builder.ConnectionString;
            return GetDatabasesByConnString(connectionString, out list);
        }

        /// <summary>
        /// Uses Windows integrated security instead of a user name and password.
        /// </summary>
        public static String GetDatabases(out List<String> list, String server)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server ?? string.Empty;
            builder.IntegratedSecurity = true;
            String connectionString = builder.ConnectionString;
            return GetDatabasesByConnString(connectionString, out list);
        }

        /// <summary>
        /// On success it returns null and fills list with the database names sorted. On any
        /// exception, list is null and the result is the exception message followed by its stack
        /// trace.
        /// </summary>
        private static String GetDatabasesByConnString(String connString, out List<String> list)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    conn.Open();

                    DataTable dt = conn.GetSchema("Databases");
                    conn.Close();

                    list = new List<string>(dt.Rows.Count);

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["database_name"].ToString());
                    }

                    list.Sort();

                    return null;
                }
                catch (Exception ex)
                {
                    list = null;
                    return ex.Message + " " + ex.StackTrace;
                }
            }
        }

    }

}
