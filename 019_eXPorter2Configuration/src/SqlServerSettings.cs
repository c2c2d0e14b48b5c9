using System.Data.SqlClient;

namespace eXPorter2Configuration
{
    /// <summary>
    /// Server, database and kind of login of the application's SQL Server repository.
    /// </summary>
    public partial class SqlServerSettings
    {
        /// <summary>
        /// windowsAuth: integrated security; sqlAuth: the user's own login; impAuth: the default
        /// database login (defDBUsername) that the installer creates.
        /// </summary>
        public enum ESecurity { windowsAuth, sqlAuth, impAuth, Windows = windowsAuth, Server = impAuth }

        public static readonly string defDBUsername = "eXPorter2User";
        public static readonly string defDBPassword = "eXPorter2User_pwd";

        public string server;
        public string databaseName;
        public ESecurity security;
        public string username;
        public string password;

        /// <summary>
        /// Null for an empty connection string; a login named defDBUsername counts as impAuth.
        /// </summary>
        public static SqlServerSettings ParseConnectionString(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return null;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            SqlServerSettings settings = new SqlServerSettings
            {
                server = builder.DataSource,
                databaseName = builder.InitialCatalog,
                username = builder.UserID,
                password = builder.Password
            };
            if (builder.IntegratedSecurity)
            {
                settings.security = ESecurity.windowsAuth;
            }
            else if (builder.UserID == defDBUsername)
            {
                settings.security = ESecurity.impAuth;
            }
            else
            {
                settings.security = ESecurity.sqlAuth;
            }
            return settings;
        }
    }
}
