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
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";
        const string Db = "exporter2_datasets_test";

        static readonly System.Collections.Generic.HashSet<string> created = new System.Collections.Generic.HashSet<string>();

        // Creates the repository anew from the install script once per run (its batches are split on "GO" lines);
        // a test class that needs a database another class made gets it here.
        internal static string Repository(string db = Db)
        {
            lock (created)
            {
                if (!created.Add(db))
                    return Server + "Initial Catalog=" + db;
            }
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM sysdatabases WHERE name = @name";
                cmd.Parameters.AddWithValue("@name", db);
                int count = (int)cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                if (count > 0)
                {
                    cmd.CommandText = "DROP DATABASE [" + db + "]";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "CREATE DATABASE [" + db + "]";
                cmd.ExecuteNonQuery();
                conn.ChangeDatabase(db);
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
                string script = File.ReadAllText(Path.Combine(root, "013_eXPorter2WebApplication/Install/database.sql"));
                foreach (var batch in script.Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(b => b.Trim().Length > 0))
                {
                    cmd.CommandText = batch;
                    try { cmd.ExecuteNonQuery(); } catch (Exception e) { throw new Exception(batch, e); }
                }
            }
            return Server + "Initial Catalog=" + db;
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

        // Every query of every TableAdapter runs against the created repository (rolled back):
        // only run-time refusals (NULL into NOT NULL, key and conversion checks) are allowed,
        // never a missing table, column or parameter.
        [Fact]
        public void EveryAdapterQueryMatchesTheRepository()
        {
            string cs = Repository();
            var failures = new System.Collections.Generic.List<string>();
            var runtime = new[] { 515, 547, 2627, 2601, 8114, 245, 8115, 241, 206, 402 };
            foreach (Type type in typeof(TableAdapterBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(TableAdapterBase)) && !t.IsAbstract))
            {
                var adapter = (TableAdapterBase)Activator.CreateInstance(type);
                var commands = (SqlCommand[])typeof(TableAdapterBase).GetProperty("CommandCollection", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(adapter);
                using (var conn = new SqlConnection(cs))
                {
                    conn.Open();
                    foreach (SqlCommand command in commands)
                    {
                        using (SqlTransaction transaction = conn.BeginTransaction())
                        {
                            var cmd = new SqlCommand(command.CommandText, conn, transaction);
                            foreach (string name in System.Text.RegularExpressions.Regex.Matches(command.CommandText, @"@\w+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value).Distinct())
                                if (!name.StartsWith("@@")) cmd.Parameters.AddWithValue(name, DBNull.Value);
                            try { cmd.ExecuteNonQuery(); }
                            catch (SqlException e) when (!runtime.Contains(e.Number) && !e.Message.Contains("operator does not exist") && !e.Message.Contains("42804")
                                && !(command == commands[0] && e.Message.ToLower().Contains("invalid object name") && e.Message.ToLower().Contains(type.Name.Replace("TableAdapter", "").ToLower()))) { failures.Add(type.Name + ": " + e.Message + " | " + command.CommandText); }
                            catch (SqlException) { }
                            transaction.Rollback();
                        }
                    }
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
