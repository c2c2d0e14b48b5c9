using Xunit;

// The tests share process-wide state (HttpContext.Current, AppConfiguration's cache, the app
// folder's web.config), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eXPorter2.Tests
{
    // The SQL Server stand-in the tests reach: EXPORTER2_TEST_SQLSERVER ("host,port"), else 127.0.0.1,1433.
    static class TestServer
    {
        public static readonly string Address = System.Environment.GetEnvironmentVariable("EXPORTER2_TEST_SQLSERVER") ?? "127.0.0.1,1433";

        // The typed DataSets take the repository from their settings.
        public static void Repository(string connectionString)
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(eXPorter2DataSets.TableAdapterBase).Assembly
                .GetType("eXPorter2DataSets.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["exporter2ConnectionString"] = connectionString;
        }

        // Once System.Web has started, Mono answers ConfigurationManager from the web configuration, which has no
        // application file outside a host: the repository's connection string, where the typed DataSets and the
        // LINQ contexts read it, is entered into it.
        public static void WebConfiguration(string connectionString)
        {
            var strings = System.Configuration.ConfigurationManager.ConnectionStrings;
            typeof(System.Configuration.ConfigurationElement).GetField("readOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(strings, false);
            strings.Remove(eXPorter2Configuration.ConnectionStrings.newKey);
            strings.Add(new System.Configuration.ConnectionStringSettings(eXPorter2Configuration.ConnectionStrings.newKey, connectionString, "System.Data.SqlClient"));
        }

        // The application folder (bin/'s parent), with the web.config the scheduler's side of the configuration reads.
        public static string AppFolder()
        {
            string app = eXPorter2Configuration.FolderManager.GetAppDirectory();
            if (!System.IO.File.Exists(app + "web.config"))
                System.IO.File.WriteAllText(app + "web.config", "<configuration><appSettings/></configuration>");
            return app;
        }

        // The dictionary's tables (or those chosen, views too) added to the open report as Add/Remove Tables adds them,
        // with the dictionary's relations between them.
        public static System.Collections.Generic.List<eXPorter2DataSets.dsViewReport.ViewReportItemRow> AddReportItems(string dictName,
            System.Func<eXPorter2DataSets.dsViewReport.ViewReportItemRow, bool> chosen = null)
        {
            var items = eXPorter2Logic.CReportItemManager.GetReportItems();
            var added = new System.Collections.Generic.List<eXPorter2DataSets.dsViewReport.ViewReportItemRow>();
            foreach (eXPorter2DataSets.dsViewReport.ViewReportItemRow dictItem in eXPorter2DataAccess.CManagerReportItems.GetReportItemsByDictName(dictName))
            {
                if (chosen != null && !chosen(dictItem))
                    continue;
                var item = eXPorter2Logic.CReportItemManager.AddNewReportItem(items, dictItem.IsView, dictItem.IDItem, dictItem.Name, null, dictItem.IsView ? null : dictItem.DictTableName);
                if (!dictItem.IsTableSchemaNull())
                    item.TableSchema = dictItem.TableSchema;
                added.Add(item);
            }
            eXPorter2Logic.DesignerManager.SetReportTablesDescriptions(items);
            eXPorter2Logic.CReportItemManager.SetReportItems(items);
            eXPorter2Logic.RelationManager.AddByReportItems(added);
            return added;
        }

        // The dictionary over the sample data source (tests/services.sh) as the dictionary wizard saves it: customers
        // and orders, joined on customer_id, with the descriptions describe types in the wizard's grids (a table, its
        // columns). Gives the data source's connection; the error, if any, in error.
        public static eXPorter2DataSources.AnyDB SampleDictionary(string name, string owner, out eXPorter2Common.MyError error,
            System.Action<eXPorter2DataSets.dsViewDict.SysTablesViewsRow, eXPorter2DataSets.dsViewDict.SysColumnsDataTable> describe = null)
        {
            const string PgUser = "exporter2", PgPassword = "exporter2";
            var anyDB = eXPorter2Worker.CDBManager.TestConnection("exporter2_sample", "PostgreSQL", PgUser, PgPassword, out error);
            var tables = eXPorter2Logic.exportImport.DictImportManager.GetTablesViews("exporter2_sample", PgUser, PgPassword, anyDB, null, out error);
            var columns = new System.Collections.Generic.Dictionary<string, eXPorter2DataSets.dsViewDict.SysColumnsDataTable>();
            foreach (eXPorter2DataSets.dsViewDict.SysTablesViewsRow t in tables)
            {
                if (t.name != "customers" && t.name != "orders")
                    continue;
                t.ARTchecked = true;
                columns[t.ARTname] = eXPorter2Logic.exportImport.DictImportManager.GetColumns("exporter2_sample", PgUser, PgPassword, t.owner, t.name, null, anyDB, true);
                if (describe != null)
                    describe(t, columns[t.ARTname]);
            }
            var relation = new eXPorter2Utils.CRelation(eXPorter2Common.ERelationType.Inner, "public", "customers", "customers", "public", "orders", "orders", anyDB.supportsDictSchema);
            relation.RelationDetails.Add(new eXPorter2Utils.CRelationDetails(eXPorter2Common.EOperator.Equal, "customer_id", "customer_id", "customer_id", "customer_id"));
            error = eXPorter2Logic.DictionaryOperations.CreateDictionary(name, owner, "exporter2_sample", PgUser, eXPorter2Utils.CryptUtil.Encrypt(PgPassword), "PostgreSQL",
                tables, columns, new eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable(), new System.Collections.Generic.List<eXPorter2Utils.CRelation> { relation },
                new eXPorter2DataSets.dsViewDict.ViewCFsDataTable(), owner);
            return anyDB;
        }
    }
}
