// Stand-in for SQL-DMO (SQLDMO.SQLServer): Start, Connect and the server's security mode as the install wizard calls them, over System.Data.SqlClient.
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace SQLDMO
{
    public enum SQLDMO_SECURITY_TYPE { SQLDMOSecurity_Normal, SQLDMOSecurity_Integrated, SQLDMOSecurity_Mixed }

    public interface IntegratedSecurity
    {
        SQLDMO_SECURITY_TYPE SecurityMode { get; }
    }

    public interface SQLServer
    {
        int LoginTimeout { get; set; }
        bool LoginSecure { get; set; }
        IntegratedSecurity IntegratedSecurity { get; }
        void Start(bool StartMode, object Server, object Login, object Password);
        void Connect(object ServerName, object Login, object Password);
        void DisConnect();
    }

    public class SQLServerClass : SQLServer, IntegratedSecurity
    {
        private SqlConnection connection;

        public int LoginTimeout { get; set; }
        public bool LoginSecure { get; set; }

        public IntegratedSecurity IntegratedSecurity { get { return this; } }

        private string ConnectionString(object server, object login, object password)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = (string)server;
            b.ConnectTimeout = LoginTimeout;
            if (LoginSecure)
                b.IntegratedSecurity = true;
            else
            {
                b.UserID = login as string ?? "";
                b.Password = password as string ?? "";
            }
            return b.ConnectionString;
        }

        /// <summary>
        /// Service control is not available here: a server that answers is already running, and
        /// one that doesn't can't be started. Both throw, as SQL-DMO does when Start fails.
        /// </summary>
        public void Start(bool StartMode, object Server, object Login, object Password)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString(Server, Login, Password)))
            {
                try
                {
                    conn.Open();
                }
                catch (SqlException ex)
                {
                    throw new COMException("[SQL-DMO]The server could not be started: " + ex.Message);
                }
            }
            throw new COMException("[SQL-DMO]The server is already running.");
        }

        public void Connect(object ServerName, object Login, object Password)
        {
            connection = new SqlConnection(ConnectionString(ServerName, Login, Password));
            connection.Open();
        }

        public void DisConnect()
        {
            if (connection != null)
                connection.Dispose();
            connection = null;
        }

        public SQLDMO_SECURITY_TYPE SecurityMode
        {
            get
            {
                using (SqlCommand cmd = new SqlCommand("SELECT CAST(SERVERPROPERTY('IsIntegratedSecurityOnly') AS int)", connection))
                {
                    object o = cmd.ExecuteScalar();
                    return (o is int && (int)o == 1) ? SQLDMO_SECURITY_TYPE.SQLDMOSecurity_Integrated : SQLDMO_SECURITY_TYPE.SQLDMOSecurity_Mixed;
                }
            }
        }
    }
}
