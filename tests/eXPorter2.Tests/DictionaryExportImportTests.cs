using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    public class DictionaryExportImportTests
    {
        // The adapters take the repository from their settings, which Mono's provider leaves at the
        // default; they get the repository that App.config names.
        static string LogicRepository()
        {
            string cs = DataSetTests.Repository("exporter2_logic_test");
            TestServer.Repository(cs);
            // The settings file the application reads beside its bin folder (the drivers' command timeout).
            string webConfig = eXPorter2Configuration.FolderManager.GetAppDirectory() + "web.config";
            if (!System.IO.File.Exists(webConfig))
                System.IO.File.WriteAllText(webConfig, "<configuration><appSettings /></configuration>");
            return cs;
        }

        // A dictionary created as the wizard does, exported by DictExportManager and imported under a
        // new name by DictImportManager as the import pages do, keeps its source, password, table and
        // column, and takes the owner the import maps to.
        [Fact]
        public void ExportedDictionaryImportsUnderANewName()
        {
            string cs = LogicRepository();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The dictionary's owner, the local user the import maps him to, and the logged-in user the export runs for
            // (kept in the session).
            EnterUsers(cs, "alice" + tag, "bob" + tag, "carol" + tag);
            CreateDictionary("Sales" + tag, "alice" + tag);

            // User.Construct would raise the login event, which Mono's System.Web doesn't implement
            // (WebBaseEvent.Raise throws NotImplementedException); the user is built from its row as Construct does.
            Current.user = (eXPorter2Logic.User)Activator.CreateInstance(typeof(eXPorter2Logic.User), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { eXPorter2DataAccess.CManagerUsers.GetUser("carol" + tag) }, null);
            var xmlDoc = new XmlDocument();
            XmlElement root = (XmlElement)xmlDoc.AppendChild(xmlDoc.CreateElement("eXPorter"));
            UserExportManager.ActualExportUsers(DictExportManager.ActualExportDictionaries(new List<string> { "Sales" + tag }, root, new ExportProgress(null)), root);

            DictImportSettings dictImportSettings = DictImportManager.LoadImportSettings(xmlDoc);
            UserImportSettings userImportSettings = UserImportManager.LoadImportSettings(xmlDoc);
            // The users step leaves out a user that the repository has already (the owner).
            Assert.Single(userImportSettings.userItems).selectedForImport = false;
            var userMapSettings = new UserMapSettings(userImportSettings);
            userMapSettings.userMap["alice" + tag] = "bob" + tag;
            DictImportItem item = Assert.Single(dictImportSettings.items);
            item.newDictName = "Copy" + tag;
            item.newDSNName = item.xdiDictImport.dsn;
            item.updateExistingDict = false;
            // As Importing.aspx calls it, but checkWithDB false: tables and columns come from the package,
            // not from a live DSN (which the product looks up in the ODBC registry).
            Assert.True(DictImportManager.ImportDictionaries(dictImportSettings, userImportSettings, userMapSettings,
                new ImportProgress(null, userImportSettings, dictImportSettings), false, true, false), item.ErrorMsg);

            using (var db = new biDataContext(cs))
            {
                eXPorter2DataRepo.models.Dictionary copy = db.Dictionaries.Single(d => d.DictName == "Copy" + tag);
                Assert.Equal("salesdsn", copy.DSN);
                Assert.Equal("reader", copy.Username);
                Assert.Equal("pw", CryptUtil.Decrypt(copy.Password));
                DictTable table = Assert.Single(copy.DictTables);
                Assert.Equal("orders", table.TableName);
                Assert.Equal("Amount", Assert.Single(table.DictColumns).Description);
                Assert.Equal("bob" + tag, db.OwnershipDicts.Single(o => o.DictName == "Copy" + tag).UserName);
            }
        }

        // A dictionary that a user and a user group hold, exported and imported over itself ("Replace" in the
        // import's dictionary step), is updated; the user and the group keep their right, held once each.
        [Fact]
        public void DictionaryReplacedByItsExportKeepsTheRightsItsHoldersHad()
        {
            string cs = LogicRepository();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string dictName = "Held" + tag, owner = "dora" + tag, holder = "erik" + tag, group = "Staff" + tag;
            EnterUsers(cs, owner, holder);
            using (var db = new biDataContext(cs))
            {
                db.Usergroups.InsertOnSubmit(new Usergroup { UsergroupName = group });
                db.SubmitChanges();
            }
            eXPorter2DataAccess.CManagerUsers.ClearUsergroupsBuffer(true);
            CreateDictionary(dictName, owner);
            // Dictionary security: the user and the group are given the dictionary.
            eXPorter2DataAccess.CManagerDicts.AssignDictionariesToUser(new List<string> { dictName }, holder);
            eXPorter2DataAccess.CManagerDicts.AssignDictionariesToGroup(new List<string> { dictName }, group);

            Current.user = (eXPorter2Logic.User)Activator.CreateInstance(typeof(eXPorter2Logic.User), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { eXPorter2DataAccess.CManagerUsers.GetUser(owner) }, null);
            var xmlDoc = new XmlDocument();
            XmlElement root = (XmlElement)xmlDoc.AppendChild(xmlDoc.CreateElement("eXPorter"));
            UserExportManager.ActualExportUsers(DictExportManager.ActualExportDictionaries(new List<string> { dictName }, root, new ExportProgress(null)), root);

            DictImportSettings dictImportSettings = DictImportManager.LoadImportSettings(xmlDoc);
            UserImportSettings userImportSettings = UserImportManager.LoadImportSettings(xmlDoc);
            // The users step imports none of them (they are here); the mapping step: each stands for itself.
            userImportSettings.userItems.ForEach(u => u.selectedForImport = false);
            userImportSettings.usergroupItems.ForEach(g => g.selectedForImport = false);
            var userMapSettings = new UserMapSettings(userImportSettings);
            foreach (string user in userMapSettings.userMap.Keys.ToList())
                userMapSettings.userMap[user] = user;
            userMapSettings.usergroupMap[group.ToLower()] = group;
            DictImportItem item = Assert.Single(dictImportSettings.items);
            item.newDictName = dictName;
            item.newDSNName = item.xdiDictImport.dsn;
            item.updateExistingDict = true;
            Assert.True(DictImportManager.ImportDictionaries(dictImportSettings, userImportSettings, userMapSettings,
                new ImportProgress(null, userImportSettings, dictImportSettings), false, true, false), item.ErrorMsg);

            using (var db = new biDataContext(cs))
            {
                Assert.Equal(1, db.UserDicts.Count(r => r.DictName == dictName && r.UserName == holder));
                Assert.Equal(1, db.UsergroupDicts.Count(r => r.DictName == dictName && r.UsergroupName == group));
            }
        }

        // Users as Maintain Users enters them: with a password (an exported owner needs one), the users' buffer cleared.
        static void EnterUsers(string cs, params string[] names)
        {
            using (var db = new biDataContext(cs))
            {
                foreach (string name in names)
                {
                    eXPorter2DataRepo.models.User user = DataRepoTests.NewUser(name);
                    user.Password = CryptUtil.Encrypt("pw");
                    db.Users.InsertOnSubmit(user);
                }
                db.SubmitChanges();
            }
            eXPorter2DataAccess.CManagerUsers.ClearUsersBuffer(true);
        }

        // A dictionary as the wizard creates it: the table orders (described "Orders") with its column amount ("Amount").
        static void CreateDictionary(string name, string owner)
        {
            var tables = new dsViewDict.SysTablesViewsDataTable();
            tables.AddSysTablesViewsRow(MakeTable(tables));
            var columns = new dsViewDict.SysColumnsDataTable();
            dsViewDict.SysColumnsRow column = columns.NewSysColumnsRow();
            column.name = "amount";
            column.type = (int)EColumnType.varchar;
            column.selected = true;
            column.ARTdescription = "Amount";
            column.ARTsequence = 0;
            columns.AddSysColumnsRow(column);
            Assert.Null(DictionaryOperations.CreateDictionary(name, owner, "salesdsn", "reader", CryptUtil.Encrypt("pw"), "PostgreSQL", tables,
                new Dictionary<string, dsViewDict.SysColumnsDataTable> { { "[public] orders", columns } }, new dsViewDict.ViewCriteriasDataTable(),
                new List<CRelation>(), new dsViewDict.ViewCFsDataTable(), owner));
        }

        static dsViewDict.SysTablesViewsRow MakeTable(dsViewDict.SysTablesViewsDataTable tables)
        {
            dsViewDict.SysTablesViewsRow table = tables.NewSysTablesViewsRow();
            table.owner = "public";
            table.name = "orders";
            table.ARTchecked = true;
            table.ARTsequence = 0;
            table.ARTdescription = "Orders";
            table.isView = false;
            table.ARTname = "[public] orders";
            return table;
        }
    }
}
