/*
 * Manages where drill-down data is stored: either the application's own SQL Server database or a
 * separately configured one. GetSettings reads stored settings through RepoDrilldown and falls
 * back to the application connection string. SaveSettings validates new settings with TestSettings
 * before persisting or clearing them. DrillDBSettings carries the result and builds connection
 * strings. Report-specific table names are formed from fixed prefixes plus the report id.
 */
using System;
using System.Text;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using System.Data.SqlClient;

namespace eXPorter2Worker.reportExport
{
    public class DrilldownSettingsManager
    {
        public static readonly string drilldownDataTablePrefix = "Drilldata_";
        public static readonly string kpiEPTablePrefix = "KpiEPData_";

        /// <summary>
        /// A stored settings row means a separate database (useAppDb false). No row means the
        /// application database, with credentials derived from its connection string (useAppDb
        /// true).
        /// </summary>
        public static DrillDBSettings GetSettings()
        {
            RepoDrilldown repoDrilldown = new RepoDrilldown();
            SettingsDrilldown settingsDrilldown = repoDrilldown.GetSettingsDrilldown();
            if (settingsDrilldown != null)
            {
                return DrillDBSettings.Create(settingsDrilldown);
            }
            else
            {
                eXPorter2Configuration.SqlServerSettings sqlServerSettings = SqlServerSettings.ParseConnectionString(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString());
                return DrillDBSettings.Create(sqlServerSettings);
            }
        }

        /// <summary>
        /// Report 42 gives "Drilldata_42", and KpiEPTable(42) gives "KpiEPData_42".
        /// </summary>
        public static string DrilldownTable(int idReport)
        {
            return string.Format("{0}{1}", drilldownDataTablePrefix, idReport);
        }

        public static string KpiEPTable(int idReport)
        {
            return string.Format("{0}{1}", kpiEPTablePrefix, idReport);
        }

        /// <summary>
        /// Returns null on success, or an error message. The settings are first tested including
        /// table creation, and nothing is written if that test fails. Choosing the application
        /// database clears the stored settings through ClearSettingsDrilldown; otherwise the
        /// existing settings are updated, or new ones are added.
        /// </summary>
        public static string SaveSettings(DrillDBSettings drillDBSettings)
        {
            string res = TestSettings(drillDBSettings, true);
            if (res == null)
            {
                try
                {
                    RepoDrilldown repoDrilldown = new RepoDrilldown();
                    if (drillDBSettings.useAppDb)
                    {
                        repoDrilldown.ClearSettingsDrilldown();
                    }
                    else
                    {
                        SettingsDrilldown settingsDrilldown = repoDrilldown.GetSettingsDrilldown();
                        if (settingsDrilldown == null)
                        {
                            settingsDrilldown = new SettingsDrilldown();
                            // The new entity is attached before its fields are set; the values
                            // assigned below are persisted by the Save call that follows.
                            repoDrilldown.AddSettingsDrilldown(settingsDrilldown);
                        }

                        settingsDrilldown.Server = drillDBSettings.server;
                        settingsDrilldown.DatabaseName = drillDBSettings.database;
                        settingsDrilldown.NTAuth = drillDBSettings.ntAuth;
                        settingsDrilldown.Username = drillDBSettings.username;
                        settingsDrilldown.Password = drillDBSettings.password;
                    }

                    repoDrilldown.Save();
                }
                catch (Exception e)
                {
                    res = e.Message;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns null when the settings work and the exception message when they do not. The
        /// application database is not tested at all. Otherwise a connection is opened under an
        /// Impersonator. With testTableCreationAsWell set, a throwaway table is also created and
        /// dropped to show the account may run DDL.
        /// </summary>
        public static string TestSettings(DrillDBSettings drillDBSettings, bool testTableCreationAsWell)
        {
            if (drillDBSettings.useAppDb)
            {
                return null;
            }
            else
            {
                try
                {
                    string connectionString = drillDBSettings.GetConnString();

                    using (new Impersonator()) {
                        using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                        {
                            sqlConnection.Open();

                            if (testTableCreationAsWell)
                            {
                                using (SqlCommand sqlCommand = new SqlCommand())
                                {
                                    sqlCommand.Connection = sqlConnection;

                                    // Report id 0 yields the fixed name Drilldata_0.
                                    string tableName = DrilldownTable(0);
                                    StringBuilder sb = new StringBuilder();
                                    sb.AppendFormat("CREATE TABLE [{0}] ( \r\n", Common.EscapeValueForSqlBrackets(tableName));
                                    sb.AppendLine("[col1] int");
                                    sb.AppendLine(")");
                                    sqlCommand.CommandText = sb.ToString();
                                    sqlCommand.ExecuteNonQuery();

                                    sb = new StringBuilder();
                                    sb.AppendFormat("DROP TABLE [{0}]", tableName);
                                    sqlCommand.CommandText = sb.ToString();
                                    sqlCommand.ExecuteNonQuery();
                                }
                            }
                        }
                    }

                    return null;
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
        }
    }

    /// <summary>
    /// Connection settings for the drill-down database; the properties have private setters and are
    /// assigned only by the constructor.
    /// </summary>
    public class DrillDBSettings
    {
        public DrillDBSettings(bool useAppDb, string server, string database, bool ntAuth, string username, string password)
        {
            this.useAppDb = useAppDb;
            this.server = server;
            this.database = database;
            this.ntAuth = ntAuth;
            this.username = username;
            this.password = password;
        }
        public static DrillDBSettings Create(SettingsDrilldown settingsDrilldown)
        {
            return new DrillDBSettings(false, settingsDrilldown.Server, settingsDrilldown.DatabaseName, settingsDrilldown.NTAuth, settingsDrilldown.Username, settingsDrilldown.Password);
        }

        /// <summary>
        /// Maps the application's parsed settings to drill-down settings with useAppDb true.
        /// Windows security becomes integrated authentication with no credentials. Server security
        /// uses the default credentials from SqlServerSettings. Any other mode keeps the username
        /// and password parsed from the connection string.
        /// </summary>
        public static DrillDBSettings Create(SqlServerSettings sqlServerSettings)
        {
            bool useAppDb = true;
            string server = sqlServerSettings.server;
            string database = sqlServerSettings.databaseName;
            bool ntAuth;
            string username, password;
            if (sqlServerSettings.security == SqlServerSettings.ESecurity.Windows)
            {
                ntAuth = true;
                username = null;
                password = null;
            }
            else
            {
                if (sqlServerSettings.security == SqlServerSettings.ESecurity.Server)
                {
                    ntAuth = false;
                    username = SqlServerSettings.defDBUsername;
                    password = SqlServerSettings.defDBPassword;
                }
                else
                {
                    ntAuth = false;
                    username = sqlServerSettings.username;
                    password = sqlServerSettings.password;
                }
            }

            return new DrillDBSettings(useAppDb, server, database, ntAuth, username, password);
        }

        /// <summary>
        /// For server "srv" and database "db" with ntAuth set, this yields "Data Source=srv;
        /// Initial Catalog=db; Integrated Security=True;". Without ntAuth, User ID and Password are
        /// filled from the stored credentials instead.
        /// </summary>
        public string GetConnString()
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
        /// Formats the same values for OLE DB: names the SQLOLEDB provider and writes integrated
        /// security as SSPI.
        /// </summary>
        public string GetConnString_OleDb()
        {
            if (ntAuth)
            {
                return string.Format("Provider=SQLOLEDB;Data Source={0}; Initial Catalog={1}; Integrated Security=SSPI;", server, database);
            }
            else
            {
                return string.Format("Provider=SQLOLEDB;Data Source={0}; Initial Catalog={1}; User ID={2}; Password={3};", server, database, username, password);
            }
        }

        public bool useAppDb { get; private set; }
        public string server { get; private set; }
        public string database { get; private set; }
        public bool ntAuth { get; private set; }
        public string username { get; private set; }
        public string password { get; private set; }
    }
}
