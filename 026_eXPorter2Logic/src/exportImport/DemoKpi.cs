/*
 * Rebuilds the demo KPI setup in three steps. First ReCreate imports the EPs described in
 * DemoKpi.xep. Only if that succeeds does it read the report ids of three named demo EPs and run
 * delAndInsertKpi.sql against the application database with those ids filled in. Then it runs one
 * data script per demo EP against the drilldown database, creating that EP's table when it is
 * missing. Each database is written in its own transaction under an Impersonator, so the two
 * commit separately. One SqlReplacer carries the placeholder values from the KPI step into the
 * data step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataRepo.models;
using eXPorter2Worker.reportExport;
using System.Data.SqlClient;
using System.IO;
using eXPorter2Worker;
using eXPorter2Logic.exportImport;

namespace eXPorter2Logic.exportImport
{
    public class DemoKpi
    {
        /// <summary>
        /// Both the xep file and the data zip are located relative to this folder.
        /// </summary>
        public static readonly string relSrcPath = "/Install/Kpis/";
        public static readonly string insertDataZipFilename = "insertData.zip";
        static readonly string epImportFilename = "DemoKpi.xep";
        static readonly string demoDataSalesFilename = "insertData_Sales.sql";
        static readonly string demoDataCountryUSFilename = "insertData_CountryUS.sql";
        static readonly string demoDataCityTorontoFilename = "insertData_CityToronto.sql";

        /// <summary>
        /// This script runs against the application database with the three report-id placeholders
        /// filled in.
        /// </summary>
        static readonly string kpiRecreateFilename = "delAndInsertKpi.sql";

        /// <summary>
        /// Returns null on success and a MyError otherwise; exceptions from the import and from
        /// both SQL steps are caught and wrapped rather than thrown.
        /// </summary>
        public MyError ReCreate()
        {
            try
            {
                string impExpFilename = FolderManager.GetAbsolutePath(relSrcPath + epImportFilename);
                ImportSettings importSettings = new ImportSettings(impExpFilename);
                // Both import loaders read the same ImportSettings built from the xep path.
                EPImportSettings epImportSettings = EPImportManager.LoadImportSettings(importSettings);
                UserImportSettings userImportSettings = UserImportManager.LoadImportSettings(importSettings);
                EPImportManager.EImportEPsResult importEPsResult = ImportEPs(importSettings, epImportSettings, userImportSettings);
                // Any result other than success stops here, before any SQL script runs.
                if (importEPsResult == EPImportManager.EImportEPsResult.success)
                {
                    DemoInsertDataProvider demoInsertDataProvider = new DemoInsertDataProvider(relSrcPath + insertDataZipFilename);
                    // The replacer returned here already holds the three report-id rules;
                    // CreateKpiData adds a table-name rule to the same object.
                    SqlReplacer sqlReplacer = RecreateKPIs(epImportSettings, demoInsertDataProvider);
                    CreateKpiData(epImportSettings, sqlReplacer, demoInsertDataProvider);
                }
                else
                {
                    return new MyError("Failed importing demo EP.");
                }
            }
            catch (Exception e)
            {
                return new MyError(e);
            }
            return null;
        }

        SqlReplacer RecreateKPIs(EPImportSettings epImportSettings, DemoInsertDataProvider demoInsertDataProvider)
        {
            SqlReplacer sqlReplacer = GenCreateKpiSql(epImportSettings);
            ExecuteRecreateKpiSql(sqlReplacer, demoInsertDataProvider);
            return sqlReplacer;
        }

        void ExecuteRecreateKpiSql(SqlReplacer sqlReplacer, DemoInsertDataProvider demoInsertDataProvider)
        {
            // The target is the SQL Server named in the web.config settings, reached with
            // integrated Windows authentication.
            SqlServerSettings settings = InstallManagerSqlServer.GetOldSqlServerSettings_webConfig();

            string connStr = InstallManagerSqlServer.BuildConnectionStringWithDBUsingNTAuth(settings.server, settings.databaseName);

            // trans is declared outside the try so the finally block can reach it. Rollback runs
            // whether or not Commit was reached, so a failure inside the script reaches the
            // rollback helper while the transaction is still open.
            SqlTransaction trans = null;
            using (Impersonator imp = new Impersonator())
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    try
                    {
                        conn.Open();
                        trans = conn.BeginTransaction();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            // CommandTimeout is in seconds, so each statement may run for up to
                            // one hour.
                            cmd.CommandTimeout = 3600;
                            cmd.Transaction = trans;
                            ExecuteScript(cmd, kpiRecreateFilename, sqlReplacer, demoInsertDataProvider);
                        }
                        TableAdapterHelper.Commit(ref trans);
                    }
                    finally
                    {
                        TableAdapterHelper.Rollback(ref trans);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the imported items for the three demo EP names and reads each one's IDReport from
        /// the repository after the import has created or replaced it. A name absent from the
        /// import keeps -1, and -1 is what gets substituted into the script. For example, if only
        /// DemoSales is present with IDReport 42, the rules become Sales=42, CountryUS=-1 and
        /// CityToronto=-1.
        /// </summary>
        SqlReplacer GenCreateKpiSql(EPImportSettings epImportSettings)
        {
            int idReport_Sales = -1, idReport_CountryUS = -1, idReport_CityToronto = -1;

            RepoEP repoEP = new RepoEP();

            foreach (EPImportItem epImportItem in epImportSettings.epImportsItems)
            {
                // String == is an exact, case-sensitive comparison, so "demosales" would not
                // match.
                if (epImportItem.xepEPImport.epName == "DemoSales")
                {
                    string dictName = epImportItem.xepEPImport.xepReport.dictName;
                    string epName = epImportItem.xepEPImport.epName;
                    EP ep = repoEP.GetEP(dictName, epName);
                    idReport_Sales = ep.IDReport;
                }
                else if (epImportItem.xepEPImport.epName == "DemoCountryUS")
                {
                    string dictName = epImportItem.xepEPImport.xepReport.dictName;
                    string epName = epImportItem.xepEPImport.epName;
                    EP ep = repoEP.GetEP(dictName, epName);
                    idReport_CountryUS = ep.IDReport;
                }
                else if (epImportItem.xepEPImport.epName == "DemoCityToronto")
                {
                    string dictName = epImportItem.xepEPImport.xepReport.dictName;
                    string epName = epImportItem.xepEPImport.epName;
                    EP ep = repoEP.GetEP(dictName, epName);
                    idReport_CityToronto = ep.IDReport;
                }
            }
            SqlReplacer sqlReplacer = new SqlReplacer();
            // Occurrences of each placeholder token in the scripts are replaced with the matching
            // id.
            sqlReplacer.AddRule("REPLACE_idReport_Sales", idReport_Sales);
            sqlReplacer.AddRule("REPLACE_idReport_CountryUS", idReport_CountryUS);
            sqlReplacer.AddRule("REPLACE_idReport_CityToronto", idReport_CityToronto);

            return sqlReplacer;
        }

        /// <summary>
        /// When useAppDb is set, the connection is built from the drilldown server and database
        /// with integrated authentication; otherwise the drilldown settings supply their own
        /// connection string.
        /// </summary>
        void CreateKpiData(EPImportSettings epImportSettings, SqlReplacer sqlReplacer, DemoInsertDataProvider demoInsertDataProvider)
        {
            string connStr;
            DrillDBSettings drillSettings = DrilldownSettingsManager.GetSettings();
            if (drillSettings.useAppDb)
            {
                connStr = InstallManagerSqlServer.BuildConnectionStringWithDBUsingNTAuth(drillSettings.server, drillSettings.database);
            }
            else
            {
                connStr = drillSettings.GetConnString();
            }

            SqlTransaction trans = null;
            using (Impersonator imp = new Impersonator())
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    try
                    {
                        conn.Open();
                        trans = conn.BeginTransaction();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandTimeout = 3600;
                            cmd.Transaction = trans;
                            string insertDataFilename, dbTableName;
                            bool tableExists;
                            foreach (EPImportItem epImportItem in epImportSettings.epImportsItems)
                            {
                                // Only the three demo EPs produce a script; every other imported
                                // item is skipped.
                                if (GetScriptDetails(epImportItem, out insertDataFilename, out dbTableName))
                                {
                                    // An existing table is left untouched, so running ReCreate
                                    // again does not insert the demo data a second time.
                                    tableExists = GetTableExists(dbTableName, cmd);
                                    if (!tableExists)
                                    {
                                        // The key is the same on every pass (the prefix followed
                                        // by XXX); its value is set to the current EP's table name
                                        // just before that EP's script runs.
                                        sqlReplacer.AddRule(DrilldownSettingsManager.kpiEPTablePrefix + "XXX", dbTableName);
                                        ExecuteScript(cmd, insertDataFilename, sqlReplacer, demoInsertDataProvider);
                                    }
                                }
                            }
                        }
                        TableAdapterHelper.Commit(ref trans);
                    }
                    finally
                    {
                        TableAdapterHelper.Rollback(ref trans);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a parameterised lookup on INFORMATION_SCHEMA.TABLES on the shared command, inside
        /// the open transaction. It matches on table name only, not schema, and returns true only
        /// when the scalar result is 1.
        /// </summary>
        bool GetTableExists(string tableName, SqlCommand cmd)
        {
            StringBuilder SqlQuery = new StringBuilder();
            SqlQuery.Append("IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tableName))\r\n");
            SqlQuery.AppendLine("BEGIN");
            SqlQuery.AppendLine("SELECT 1;");
            SqlQuery.AppendLine("END");
            SqlQuery.AppendLine("ELSE BEGIN");
            SqlQuery.AppendLine("SELECT 0;");
            SqlQuery.AppendLine("END");
            String queryString = SqlQuery.ToString();
            cmd.CommandText = queryString;
            // A null table name is sent as DBNull.
            SqlParameter tableNameParam = cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
            Object o = cmd.ExecuteScalar();
            // Removing the parameter leaves the command clean for ExecuteScript, which runs the
            // next script on the same cmd.
            cmd.Parameters.Remove(tableNameParam);
            bool result = o.ToString() == "1";
            return result;
        }

        /// <summary>
        /// Maps a demo EP name to its data script and builds its drilldown table name from the
        /// IDReport of the EP now stored. Any other EP returns false with both outputs null.
        /// </summary>
        bool GetScriptDetails(EPImportItem epImportItem, out string insertDataFilename, out string dbTableName)
        {
            insertDataFilename = null;
            dbTableName = null;
            if (epImportItem.xepEPImport.epName == "DemoSales")
            {
                insertDataFilename = demoDataSalesFilename;
            }
            else if (epImportItem.xepEPImport.epName == "DemoCountryUS")
            {
                insertDataFilename = demoDataCountryUSFilename;
            }
            else if (epImportItem.xepEPImport.epName == "DemoCityToronto")
            {
                insertDataFilename = demoDataCityTorontoFilename;
            }
            
            if (insertDataFilename != null)
            {
                // The id is read after the import, so it belongs to the EP just created or
                // replaced; KpiEPTable turns it into the table name.
                int idEP = CManagerReport.GetEPDetails(epImportItem.xepReport.dictName, epImportItem.xepEPImport.epName).IDReport;
                dbTableName = DrilldownSettingsManager.KpiEPTable(idEP);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a script from the provider's folder and appends a CRLF so the last line also ends
        /// with one. It then applies every replacer rule and splits the text on CRLF only, giving
        /// the lines that InstallManagerSqlServer.ExecuteScript runs on the given command. A
        /// missing file throws, which rolls back the caller's transaction.
        /// </summary>
        void ExecuteScript(SqlCommand cmd, string insertDataFilename, SqlReplacer sqlReplacer, DemoInsertDataProvider demoInsertDataProvider)
        {
            string folder = demoInsertDataProvider.GetScriptFolder();
            // The folder and file name are joined by plain concatenation, so GetScriptFolder has
            // to return a path ending in a separator.
            string path = folder + insertDataFilename;
            if (File.Exists(path))
            {
                string text = File.ReadAllText(path);
                text += "\r\n";
                text = sqlReplacer.DoReplace(text);
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                InstallManagerSqlServer.ExecuteScript(cmd, lines);
            }
            else
            {
                throw new Exception(String.Format("File '{0}' doesn't exist.", insertDataFilename));
            }
        }

        /// <summary>
        /// Prepares the import to run without user input. It deselects every user, selects every
        /// EP, and sets each EP to replace when one with the same dictionary and name already
        /// exists, or to create otherwise. Every dictionary is marked for import with its original
        /// DSN, and set to update when a dictionary of that name already exists locally. Then
        /// EPImportManager.ImportEPs runs.
        /// </summary>
        EPImportManager.EImportEPsResult ImportEPs(ImportSettings importSettings, EPImportSettings epImportSettings, UserImportSettings userImportSettings)
        {
            UserMapSettings userMapSettings = new UserMapSettings(userImportSettings);

            dsViewReport.ViewEPListDataTable epList = CManagerReport.GetWholeEPList();

            foreach (UserImportItem userImportItem in userImportSettings.userItems)
            {
                // No users are imported; the user map was built from userImportSettings above,
                // before this deselection.
                userImportItem.selectedForImport = false;
            }
            epImportSettings.SelectAll();
            foreach (EPImportItem epImportItem in epImportSettings.epImportsItems)
            {
                // Both values are escaped before they are placed inside the quoted DataTable
                // filter, so a quote in a dictionary or EP name does not break the expression.
                dsViewReport.ViewEPListRow[] rows = (dsViewReport.ViewEPListRow[])epList.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                    epList.DictNameColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(epImportItem.xepReport.dictName),
                    epList.EPNameColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(epImportItem.xepEPImport.epName)));

                epImportItem.action = (rows.Length > 0 ?
                    EReportItemImportAction.replace : EReportItemImportAction.create);
            }

            foreach (DictImportItem dictImportItem in epImportSettings.dictImportSettings.items)
            {
                dictImportItem.selectedForImport_first = true;
                dictImportItem.newDSNName = dictImportItem.xdiDictImport.dsn;
                ds1.DictionaryRow dictionaryRow = CManagerDicts.GetDictionary(dictImportItem.xdiDictImport.dictName);
                // A dictionary that already exists locally is updated rather than created.
                dictImportItem.updateExistingDict = (dictionaryRow != null);
            }

            ImportProgress progressForm = new ImportProgress(null, userImportSettings, epImportSettings);
            EPImportManager.EImportEPsResult epImportEPsResult = EPImportManager.ImportEPs(epImportSettings, 
                userImportSettings, userMapSettings, progressForm, false, false);
            return epImportEPsResult;
        }

    }
}
