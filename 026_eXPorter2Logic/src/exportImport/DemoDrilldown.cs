/*
 * Rebuilds the demo drilldowns in three steps: import the demo EPs from a bundled .xep file, run a
 * drilldown-creation script into the application database, then create and fill the drilldown data
 * tables and copy the Excel templates. The order matters, because the script's placeholders are
 * replaced with report-column IDs read back from the EPs just imported. A single SqlReplacer
 * carries those ID rules from the creation step into the data step, where it also gains a
 * table-name rule for each EP. ReCreate turns any failure into a MyError and returns null on
 * success. The data scripts come from a zip file that is extracted to a temporary folder the first
 * time a script is needed.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Handles re-creating the demo drilldowns.
    /// </summary>
    public class DemoDrilldown
    {
        /// <summary>
        /// A path relative to the FolderManager root, under which the .xep, the zip, the Excel
        /// files and the drilldown script all sit.
        /// </summary>
        public static readonly string relSrcPath = "/Install/Drilldowns/";
        /// <summary>
        /// The zip that holds the per-EP insertData scripts, extracted through
        /// DemoInsertDataProvider.
        /// </summary>
        public static readonly string insertDataZipFilename = "insertData.zip";
        //------------------------
        // Files to import.
        //------------------------
        private static readonly string epImportFilename = "DemoSales.xep";
        /// <summary>
        /// The Excel templates copied into the system admin's user folder, one for each demo EP.
        /// </summary>
        private static readonly string excelDemoStoreSalesOrdersFilename = "DemoSalesByCountry.xlsx";
        private static readonly string excelDemoSalesByDateFilename = "DemoSalesByDate.xlsx";
        //------------------------
        // Scripts inside zip file insertData.zip.
        //------------------------
        private static readonly string demoStoreSalesOrdersFilename = "insertData_DemoStoreSalesOrders.sql";
        /// <summary>
        /// These script names are chosen per EP name in GetScriptDetails and are looked up in the
        /// extracted zip folder.
        /// </summary>
        private static readonly string demoSalesByDateFilename = "insertData_DemoSalesByDate.sql";
        //------------------------
        // Script creating the drilldowns.
        //------------------------
        private static readonly string drillCreateFilename = "insertDrill.sql";

        /// <summary>
        /// Recreates the Demo database drilldowns.
        /// </summary>
        public MyError ReCreate()
        {
            // Any exception from the import, the drilldown SQL or the data step is caught and
            // returned as a MyError, so callers must check the returned value rather than catch.
            try
            {
                string epImportPath = FolderManager.GetAbsolutePath(relSrcPath + epImportFilename);
                ImportSettings importSettings = new ImportSettings(epImportPath);
                // Load settings.
                EPImportSettings epImportSettings = EPImportManager.LoadImportSettings(importSettings);
                // User settings are loaded from the same file, but ImportEPs deselects every user
                // item, so no users are imported.
                UserImportSettings userImportManager = UserImportManager.LoadImportSettings(importSettings);
                // Import EPs.
                EPImportManager.EImportEPsResult result = ImportEPs(importSettings, epImportSettings, userImportManager);
                // Only a success result continues to drilldown creation; any other result gives
                // the generic error below.
                if (result == EPImportManager.EImportEPsResult.success)
                {
                    // Create drilldowns.
                    var sqlReplacer = CreateDrilldowns(epImportSettings);

                    // Create drilldown data.
                    CreateDrilldownData(epImportSettings, sqlReplacer);
                }
                else
                {
                    return new MyError("Failed importing demo EP.");
                }
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns the replacer so that CreateDrilldownData can reuse the same ID rules when it
        /// runs the data scripts.
        /// </summary>
        private SqlReplacer CreateDrilldowns(EPImportSettings epImportSettings)
        {
            // Determine IDReportColumn for each column.
            var sqlReplacer = GenCreateDrilldownSql(epImportSettings);

            // Execute SQL.
            ExecuteCreateDrilldownSql(sqlReplacer);

            return sqlReplacer;
        }

        /// <summary>
        /// Executes SQL to create the necessary demo drilldowns.
        /// </summary>
        private void ExecuteCreateDrilldownSql(SqlReplacer sqlReplacer)
        {
            //------------------------
            // Load SQL from file.
            //------------------------
            string relDrillCreatePath = relSrcPath + drillCreateFilename;
            // The script is read from disk under relSrcPath rather than from the zip.
            string drillCreatePath = FolderManager.GetAbsolutePath(relDrillCreatePath);
            if (File.Exists(drillCreatePath))
            {
                string sql = File.ReadAllText(drillCreatePath);
                // The trailing CRLF makes the last line end like the others. Splitting is on CRLF
                // only, so the script must use CRLF line endings to be broken into lines.
                sql += "\r\n";
                // Replace IDs in SQL.
                sql = sqlReplacer.DoReplace(sql);
                // StringSplitOptions.None keeps blank lines, including the empty element produced
                // by the trailing CRLF.
                string[] sqlCmds = sql.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                // On any failure the transaction is rolled back and the exception is rethrown
                // unchanged, so ReCreate wraps the original error.
                using (TransactionReference tran = new TransactionReference())
                {
                    try
                    {
                        //------------------------
                        // Execute.
                        //------------------------
                        using (var ta = AdapterManager.Create<ds1TableAdapters.DictTableTableAdapter>())
                        {
                            InstallManagerSqlServer.ExecuteScript(tran, ta, sqlCmds);
                        }
                        tran.CommitIfOwner();
                    }
                    catch
                    {
                        tran.RollbackIfOwner();
                        throw;
                    }
                }
            }
            else
            {
                // The message names only the file, not its absolute path.
                throw new Exception(String.Format("File '{0}' doesn't exist.", drillCreateFilename));
            }
        }

        /// <summary>
        /// Generates the needed SQL, which has been prepared in such a way to reference other drilldowns.
        /// </summary>
        /// <param name="epImportSettings"></param>
        /// <returns></returns>
        private SqlReplacer GenCreateDrilldownSql(EPImportSettings epImportSettings)
        {
            // Each ID starts at -1. If an EP is not among the import items, its placeholders are
            // replaced with "-1".
            int idColCountry = -1, idColProvince = -1, idColCity = -1, idColStore = -1;
            int idColYear = -1, idColQuarter = -1, idColMonth = -1, idColShip = -1;
            int idColOrderQty = -1, idColUnitPrice = -1;
            int idColSalesOrderId = -1;

            RepoEP repo = new RepoEP();
            foreach (var epImportItem in epImportSettings.epImportsItems)
            {
                // The EP name must match exactly, including case, for its IDs to be looked up.
                if (epImportItem.xepEPImport.epName == "DemoStoreSalesOrders")
                {
                    var dictName = epImportItem.xepEPImport.xepReport.dictName;
                    var epName = epImportItem.xepEPImport.epName;
                    // The EP is read back from the repository after the import, so the IDs are
                    // those of the rows just written.
                    var ep = repo.GetEP(dictName, epName);
                    //------------------------
                    // D1) Store Sales Orders
                    //------------------------
                    idColCountry = GetIDReportColumn(ep, "CountryRegion", "Country");
                    idColProvince = GetIDReportColumn(ep, "StateProvince", "Province");
                    idColCity = GetIDReportColumn(ep, "Address", "City");
                    idColStore = GetIDReportColumn(ep, "Store", "Store");
                    //------------------------
                    // V1) Store Sales Orders
                    //------------------------
                    idColOrderQty = GetIDReportColumn(ep, "SalesOrderDetail", "OrderQty");
                    idColUnitPrice = GetIDReportColumn(ep, "SalesOrderDetail", "UnitPrice");
                }
                else if (epImportItem.xepEPImport.epName == "DemoSalesByDate")
                {
                    var dictName = epImportItem.xepEPImport.xepReport.dictName;
                    var epName = epImportItem.xepEPImport.epName;
                    var ep = repo.GetEP(dictName, epName);
                    //------------------------
                    // D2) Sales by date
                    //------------------------
                    idColYear = GetIDReportColumn(ep, null, "Order Year");
                    idColQuarter = GetIDReportColumn(ep, null, "Order Quarter");
                    idColMonth = GetIDReportColumn(ep, null, "Order Month Name");
                    idColShip = GetIDReportColumn(ep, "ShipMethod", "Ship Method Name");
                    //------------------------
                    // V2) Sales by date
                    //------------------------
                    idColSalesOrderId = GetIDReportColumn(ep, "SalesOrderHeader", "SalesOrderID");
                }
            }
            //------------------------
            // Build replacement rules.
            //------------------------
            var sqlReplacer = new SqlReplacer();
            // D1) Store Sales Orders
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d1_country", idColCountry);
            // Each placeholder in the SQL is replaced by the decimal text of its ID. For example,
            // if the country column's ID is 42, "REPLACE_idReportColumn_group_d1_country" becomes
            // "42".
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d1_province", idColProvince);
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d1_city", idColCity);
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d1_store", idColStore);
            // D2) Sales by date
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d2_year", idColYear);
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d2_quarter", idColQuarter);
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d2_month", idColMonth);
            sqlReplacer.AddRule("REPLACE_idReportColumn_group_d2_shipmethod", idColShip);
            // V1) Store Sales Orders
            sqlReplacer.AddRule("REPLACE_idReportColumn_value_d1_unitprice", idColUnitPrice);
            sqlReplacer.AddRule("REPLACE_idReportColumn_value_d1_orderqty", idColOrderQty);
            // V2) Sales by date
            sqlReplacer.AddRule("REPLACE_idReportColumn_value_d2_salesorderid", idColSalesOrderId);
            return sqlReplacer;
        }

        /// <summary>
        /// Returns the IDReportColumn for the given ep, tablename and columnDesc.
        /// If tableName is NULL or "" then the main table is assumed.
        /// </summary>
        /// <param name="ep"></param>
        /// <param name="tableName"></param>
        /// <param name="columnDesc"></param>
        /// <returns></returns>
        private int GetIDReportColumn(EP ep, string tableName, string columnDesc)
        {
            // Determine table.
            ReportTable reportTable;
            if (string.IsNullOrEmpty(tableName))
            {
                // The main table is the single report table with neither IDDictTable nor
                // ViewIDReport. Single throws when there are zero or several matches, and ReCreate
                // turns that into a MyError.
                reportTable = ep.Report.ReportTables.Where(t => !t.IDDictTable.HasValue && !t.ViewIDReport.HasValue).Single();
            }
            else
            {
                // The table is matched by its dictionary table description, and the column below
                // by its description. Both must match exactly one item, or Single throws.
                reportTable = ep.Report.ReportTables.Where(t => t.IDDictTable.HasValue && t.DictTable.Description == tableName).Single();
            }
            // Determine column.
            int idReportColumn = reportTable.ReportColumns.Where(c => c.Description == columnDesc).Single().IDReportColumn;
            return idReportColumn;
        }

        /// <summary>
        /// Runs every data script on one SqlCommand inside one transaction on the drilldown
        /// database, so the data tables are committed together.
        /// </summary>
        private void CreateDrilldownData(EPImportSettings epImportSettings, SqlReplacer sqlReplacer)
        {
            string dbConnString;
            DrillDBSettings drillDBSettings = DrilldownSettingsManager.GetSettings();
            // When the application database is used, the connection string is built for NT
            // authentication from the configured server and database. Otherwise the settings
            // supply their own string.
            if (drillDBSettings.useAppDb)
            {
                dbConnString = InstallManagerSqlServer.BuildConnectionStringWithDBUsingNTAuth(drillDBSettings.server, drillDBSettings.database);
            }
            else
            {
                dbConnString = drillDBSettings.GetConnString();
            }
            // The connection is opened inside the impersonation scope, so NT authentication runs
            // as the impersonated identity.
            using (Impersonator impersonator = new Impersonator())
            {
                // Declared before the try so that the finally block can reach it even if the
                // connection fails to open.
                SqlTransaction tran = null;
                using (SqlConnection conn = new SqlConnection(dbConnString))
                {
                    try
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            // The timeout is 3600 seconds, which covers the large insert scripts.
                            cmd.CommandTimeout = 3600; // Give it an hour before timing out.
                            cmd.Transaction = tran;

                            //------------------------
                            // Copy Excel files.
                            //------------------------
                            var demoInsertDataProvider = new DemoInsertDataProvider(relSrcPath + insertDataZipFilename);
                            // The provider is created once before the loop, so the zip is
                            // extracted at most once and both EPs' scripts are read from the same
                            // folder.
                            foreach (var epImportItem in epImportSettings.epImportsItems)
                            {
                                string insertDataFilename;
                                string dbTableName;
                                string excelFilename;
                                bool ok = GetScriptDetails(epImportItem, out insertDataFilename, out dbTableName, out excelFilename);

                                // For any EP other than the two demo names, GetScriptDetails
                                // returns false and that EP is skipped.
                                if (ok)
                                {
                                    //------------------------
                                    // Insert Data.
                                    //------------------------
                                    bool tableExists = GetTableExists(dbTableName, cmd);
                                    // If the data table already exists, its script is skipped, but
                                    // the Excel file below is still copied.
                                    if (!tableExists)
                                    {
                                        // Every EP uses the same prefix+"XXX" key, so this
                                        // overwrites the previous EP's rule and each script sees
                                        // only its own table name.
                                        sqlReplacer.AddRule(DrilldownSettingsManager.drilldownDataTablePrefix + "XXX", dbTableName);
                                        ExecuteScript(cmd, insertDataFilename, sqlReplacer, demoInsertDataProvider);
                                    }

                                    //------------------------
                                    // Copy Excel file.
                                    //------------------------
                                    CopyExcelFile(excelFilename);
                                }
                            }
                        }
                        // Commit and Rollback both take the transaction by reference. The Rollback
                        // in finally runs after this Commit and also after any exception, which
                        // then propagates.
                        eXPorter2Utils.TableAdapterHelper.Commit(ref tran);
                    }
                    finally
                    {
                        eXPorter2Utils.TableAdapterHelper.Rollback(ref tran);
                    }
                }
            }
        }

        /// <summary>
        /// Copy Excel file to system templates folder.
        /// </summary>
        /// <param name="excelFilename"></param>
        private void CopyExcelFile(string excelFilename)
        {
            // The destination is the system admin's user folder. An existing file there is left as
            // it is, not overwritten.
            string relDestExcelPath = "/UserData/" + Constants.sysAdminUserName + "/" + excelFilename;
            string destExcelPath = FolderManager.GetAbsolutePath(relDestExcelPath);
            if (!File.Exists(destExcelPath))
            {
                string relSrcExcelPath = relSrcPath + excelFilename;
                string srcExcelPath = FolderManager.GetAbsolutePath(relSrcExcelPath);
                File.Copy(srcExcelPath, destExcelPath);
            }
        }

        /// <summary>
        /// Determines whether the given table exists already.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="cmd"></param>
        private bool GetTableExists(string tableName, SqlCommand cmd)
        {
            // Returns 1 if a table with this name exists in any schema of the connection's
            // database, and 0 otherwise. Because the query runs on the shared command, it sees
            // tables created earlier in the same transaction.
            StringBuilder sb = new StringBuilder();
            sb.Append("IF (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tableName))\r\n");
            sb.AppendLine("BEGIN");
            sb.AppendLine("SELECT 1;");
            sb.AppendLine("END");
            sb.AppendLine("ELSE BEGIN");
            sb.AppendLine("SELECT 0;");
            sb.AppendLine("END");
            string sql = sb.ToString();
            //------------------------
            // Execute SQL.
            //------------------------
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            // The table name is passed as a parameter rather than written into the SQL text, and a
            // null name is sent as DBNull.
            cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
            var result = cmd.ExecuteScalar();
            // Clearing the parameters afterwards keeps @tableName from being carried over to the
            // script commands that run on the same command object.
            cmd.Parameters.Clear();
            // The scalar is the integer 1 or 0, which is compared through its string form.
            bool tableExists = result.ToString() == "1";
            return tableExists;
        }

        /// <summary>
        /// Using the given epImportItem, this method gets the script detail that you use to import the data, Excel files, etc.
        /// </summary>
        /// <param name="epImportItem"></param>
        /// <param name="insertDataFilename"></param>
        /// <param name="dbTableName"></param>
        /// <param name="excelFilename"></param>
        /// <returns>True if the script detail was retrieved ok.</returns>
        private bool GetScriptDetails(EPImportItem epImportItem, out string insertDataFilename, out string dbTableName, out string excelFilename)
        {
            // Init out params
            insertDataFilename = null;
            // The out parameters are set to null first, so they hold defined values when the
            // method returns false.
            dbTableName = null;
            excelFilename = null;
            //------------------------
            // Assign insertDataFilename.
            //------------------------
            if (epImportItem.xepEPImport.epName == "DemoStoreSalesOrders")
            {
                insertDataFilename = demoStoreSalesOrdersFilename;
                excelFilename = excelDemoStoreSalesOrdersFilename;
            }
            else if (epImportItem.xepEPImport.epName == "DemoSalesByDate")
            {
                insertDataFilename = demoSalesByDateFilename;
                excelFilename = excelDemoSalesByDateFilename;
            }
            //------------------------
            // Build dbTableName.
            //------------------------
            if (insertDataFilename != null)
            {
                // The report ID of the imported EP determines the drilldown table name, so each EP
                // gets its own table.
                int idReport = CManagerReport.GetEPDetails(epImportItem.xepReport.dictName, epImportItem.xepEPImport.epName).IDReport;
                dbTableName = DrilldownSettingsManager.DrilldownTable(idReport);
                return true;
            }
            else
            {
                // False means there is no script, no table and no Excel file for this EP.
                return false;
            }
        }

        /// <summary>
        /// Executes the given state for inserting Excel file data in the drilldown table.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="insertDataFilename"></param>
        /// <param name="sqlReplacer"></param>
        /// <param name="demoInsertDataProvider"></param>
        private void ExecuteScript(SqlCommand cmd, string insertDataFilename, SqlReplacer sqlReplacer, DemoInsertDataProvider demoInsertDataProvider)
        {
            // The first call extracts the zip, and later calls reuse the same temporary folder.
            string scriptFolder = demoInsertDataProvider.GetScriptFolder();
            string filePath = scriptFolder + insertDataFilename;
            // A missing script throws, which aborts the data transaction and the whole ReCreate.
            if (File.Exists(filePath))
            {
                string sql = File.ReadAllText(filePath);
                sql += "\r\n";
                // Replace IDs in SQL.
                sql = sqlReplacer.DoReplace(sql);
                string[] sqlCmds = sql.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // The lines run on the caller's command, and therefore inside its transaction and
                // with its timeout.
                InstallManagerSqlServer.ExecuteScript(cmd, sqlCmds);
            }
            else
            {
                throw new Exception(String.Format("File '{0}' doesn't exist.", insertDataFilename));
            }
        }

        /// <summary>
        /// Prepares the import settings for an unattended import: no users, every EP selected,
        /// existing EPs replaced, and dictionaries added or updated. It then runs the import with
        /// no progress callback.
        /// </summary>
        private EPImportManager.EImportEPsResult ImportEPs(ImportSettings importSettings, EPImportSettings epImportSettings, UserImportSettings userImportSettings)
        {
            UserMapSettings userMapSettings = new UserMapSettings(userImportSettings);

            // Deselecting all user imports.
            foreach (UserImportItem userImportItem in userImportSettings.userItems)
            {
                // Deselecting every user item keeps user accounts in the file from being imported.
                userImportItem.selectedForImport = false;
            }
            // First select all imports.
            epImportSettings.SelectAll();
            // Exclude those that already exist.
            // Get all EPs for all report libraries for all imported dictionaries
            dsViewReport.ViewEPListDataTable exReports = CManagerReport.GetWholeEPList();
            // An EP whose dictionary and EP names both already exist is marked Replace, and any
            // other EP is marked Add.
            foreach (EPImportItem epImportItem in epImportSettings.epImportsItems)
            {
                // The DataTable.Select filter puts values inside single quotes, so they are
                // escaped first; a name such as "Sales'X" would otherwise break the expression.
                dsViewReport.ViewEPListRow[] rows = (dsViewReport.ViewEPListRow[])exReports.Select(
                    String.Format("{0}='{1}' AND {2}='{3}'",
                        exReports.DictNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epImportItem.xepReport.dictName),
                        exReports.EPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epImportItem.xepEPImport.epName))
                );
                epImportItem.action = rows.Length > 0 ? EReportItemImportAction.Replace : EReportItemImportAction.Add;
            }
            // Dictionary import settings.
            foreach (DictImportItem dictImportItem in epImportSettings.dictImportSettings.items)
            {
                // Every dictionary is imported with the DSN stored in the file. A dictionary that
                // already exists by name is updated rather than added.
                dictImportItem.selectedForImport_first = true;
                dictImportItem.newDSNName = dictImportItem.xdiDictImport.dsn; // default in install dsn.
                ds1.DictionaryRow drThere = CManagerDicts.GetDictionary(dictImportItem.xdiDictImport.dictName);
                dictImportItem.updateExistingDict = drThere != null;
            }

            // A null callback means no per-item progress is reported during the import.
            ImportProgress importProgress = new ImportProgress((ImportProgress.OnItemImportedDelegate)null, userImportSettings, epImportSettings);
            // Import
            EPImportManager.EImportEPsResult result = EPImportManager.ImportEPs(
                epImportSettings,
                userImportSettings,
                userMapSettings,
                importProgress,
                false,
                false
            );
            return result;
        }

    }
}
