using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    public class DataSetTests
    {
        const string Server = "Data Source=127.0.0.1,1433;User ID=exporter;Password=exporter;";
        const string Db = "exporter2_datasets_test";

        // Creates the repository from the install script once (its batches are split on "GO" lines).
        static string Repository()
        {
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM sysdatabases WHERE name = '" + Db + "'";
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    conn.ChangeDatabase(Db);
                    cmd.CommandText = "SELECT COUNT(*) FROM sysobjects WHERE name = 'eXPorterDBVersion'";
                    if ((int)cmd.ExecuteScalar() > 0)
                        return Server + "Initial Catalog=" + Db;
                    conn.ChangeDatabase("master");
                    cmd.CommandText = "DROP DATABASE [" + Db + "]";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "CREATE DATABASE [" + Db + "]";
                cmd.ExecuteNonQuery();
                conn.ChangeDatabase(Db);
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
                string script = File.ReadAllText(Path.Combine(root, "013_eXPorter2WebApplication/Install/database.sql"));
                foreach (var batch in script.Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(b => b.Trim().Length > 0))
                {
                    cmd.CommandText = batch;
                    try { cmd.ExecuteNonQuery(); } catch (Exception e) { throw new Exception(batch, e); }
                }
            }
            return Server + "Initial Catalog=" + Db;
        }

        [Fact]
        public void UsergroupAdapterFillsInsertsAndUpdatesInOneTransaction()
        {
            string cs = Repository();
            string name = "grp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var first = new UsergroupTableAdapter())
            using (var second = new UsergroupTableAdapter())
            {
                TableAdapterHelper.SetConnection(first, new SqlConnection(cs));
                SqlTransaction transaction = null;
                TableAdapterHelper.SetAdapterTransaction(first, ref transaction);
                TableAdapterHelper.SetAdapterTransaction(second, ref transaction);

                first.InsertQuery(name);
                ds1.UsergroupDataTable table = second.GetData();
                ds1.UsergroupRow row = table.FindByUsergroupName(name);
                Assert.NotNull(row);

                // A row deleted in the typed table is written back by Update, inside the same transaction.
                row.Delete();
                Assert.Equal(1, second.Update(table));
                Assert.Null(first.GetData().FindByUsergroupName(name));
                TableAdapterHelper.Commit(ref transaction);
            }
        }

        [Fact]
        public void RowInsertedByAnAdapterIsReadBackByTheLinqContext()
        {
            string cs = Repository();
            string name = "grp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var adapter = new UsergroupTableAdapter())
            {
                TableAdapterHelper.SetConnection(adapter, new SqlConnection(cs));
                adapter.InsertQuery(name);
            }
            using (var db = new biDataContext(cs))
                Assert.Equal(name, db.Usergroups.Single(g => g.UsergroupName == name).UsergroupName);
        }
    }
}
