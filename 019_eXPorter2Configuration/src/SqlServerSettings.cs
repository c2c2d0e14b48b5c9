using System;
using System.Data.SqlClient;

namespace eXPorter2Configuration
{
    /// <summary>
    /// The repository's SQL Server: server, database and how the application logs in. windowsAuth
    /// uses integrated security, sqlAuth the user's own login, impAuth the default database login
    /// (defDBUsername/defDBPassword) that the installer creates.
    /// </summary>
    [Serializable]
    public class SqlServerSettings
    {
        public enum ESecurity { windowsAuth, sqlAuth, impAuth, Windows = windowsAuth, userDefinedInWeb = windowsAuth, userAndPass = sqlAuth, veldaRia = impAuth, Server = impAuth }

        public const string defServerName = "127.0.0.1";
        public const string defDBName = "eXPorter2";
        public const string defDBUsername = "exporter";
        public const string defDBPassword = "exporter";

        public string server;
        public string databaseName;
        public ESecurity security;
        public string username;
        public string password;

        public SqlServerSettings(string server) : this(server, null, ESecurity.windowsAuth) { }

        public SqlServerSettings(string server, string databaseName, ESecurity security) : this(server, databaseName, security, null, null) { }

        public SqlServerSettings(string server, string databaseName, ESecurity security, string username, string password)
        {
            this.server = server;
            this.databaseName = databaseName;
            this.security = security;
            this.username = username;
            this.password = password;
        }

        public SqlServerSettings(SqlServerSettings other) : this(other.server, other.databaseName, other.security, other.username, other.password) { }

        /// <summary>
        /// Null when the connection string is empty or can't be parsed.
        /// </summary>
        public static SqlServerSettings ParseConnectionString(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                return null;
            SqlConnectionStringBuilder b;
            try
            {
                b = new SqlConnectionStringBuilder(connectionString);
            }
            catch (ArgumentException)
            {
                return null;
            }
            if (b.IntegratedSecurity)
                return new SqlServerSettings(b.DataSource, b.InitialCatalog, ESecurity.windowsAuth);
            if (b.UserID == defDBUsername)
                return new SqlServerSettings(b.DataSource, b.InitialCatalog, ESecurity.impAuth);
            return new SqlServerSettings(b.DataSource, b.InitialCatalog, ESecurity.sqlAuth, b.UserID, b.Password);
        }

        public bool IsEqual(SqlServerSettings other)
        {
            return other != null && server == other.server && databaseName == other.databaseName && security == other.security
                && username == other.username && password == other.password;
        }
    }
}
