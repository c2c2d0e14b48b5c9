/*
 * Returns the application's database connection string, checking the current setting name first
 * and the older one second.
 */
using System.Configuration;

namespace eXPorter2Configuration
{
    public class ConnectionStrings
    {
        /// <summary>
        /// When neither name is configured, callers get an empty string, not null.
        /// </summary>
        public static string GetExporter2ConnectionString()
        {            
            if (ConfigurationManager.ConnectionStrings[newKey] != null)
            {
                return ConfigurationManager.ConnectionStrings[newKey].ConnectionString;
            }
            else if (ConfigurationManager.ConnectionStrings[oldKey] != null)
            {
                return ConfigurationManager.ConnectionStrings[oldKey].ConnectionString;
            }
            else
            {
                return string.Empty;
            }
        }

        public static readonly string oldKey = "eXPorter2DataAccess.Properties.Settings.exporter2ConnectionString";
        public static readonly string newKey = "eXPorter2DataSets.Properties.Settings.exporter2ConnectionString";
    }
}
