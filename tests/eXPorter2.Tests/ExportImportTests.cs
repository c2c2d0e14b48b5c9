using System;
using System.Xml;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    public class ExportImportTests
    {
        // A dictionary as DictExportManager writes it: attributes of XDIDict, the stored (encrypted)
        // password, dates in ExportManager.dateTimeFormat, the owner's access right.
        private static XmlDocument ExportedDictionary()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(string.Format(
                "<eXPorter version=\"2\"><Dictionaries><Dictionary DictName=\"Sales\" DSN=\"salesdsn\" DriverName=\"PostgreSQL\" Username=\"reader\" Password=\"{0}\" CreatorName=\"Alice\" DateCreated=\"{1}\" ModificatorName=\"\" DateModified=\"\" Owner=\"Alice\" IsDemo=\"0\">" +
                "<DictTables /><DictRelations /><UserAccessRights><UserAccessRight UserName=\"Carol\" /></UserAccessRights><UserGroupAccessRights /></Dictionary></Dictionaries></eXPorter>",
                CryptUtil.Encrypt("pw"), new DateTime(2024, 3, 5, 14, 30, 0).ToString(ExportManager.dateTimeFormat)));
            return xmlDoc;
        }

        [Fact]
        public void ExportedDictionaryLoadsForImportWithOwnerMappedToLocalUser()
        {
            DictImportSettings settings = DictImportManager.LoadImportSettings(ExportedDictionary());

            DictImportItem item = Assert.Single(settings.items);
            Assert.Equal("Sales", item.NewDictName);
            Assert.Equal("salesdsn", item.xdiDictImport.dsn);
            Assert.Equal("pw", item.Password);
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), item.xdiDictImport.dateCreated);

            var userImportSettings = new UserImportSettings(null, null);
            var userMapSettings = new UserMapSettings(userImportSettings);
            userMapSettings.userMap["alice"] = "bob";
            Assert.Equal("bob", item.GetOwnerMappedToLocaluser(userMapSettings));
        }

        [Fact]
        public void UserMapStartsWithEveryImportedNameUnmapped()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<UserGroup UsergroupName=\"Sales Team\" />");
            var userImportSettings = new UserImportSettings(null,
                new System.Collections.Generic.List<UsergroupImportItem> { new UsergroupImportItem(new XUSUsergroup_Import(xmlDoc.DocumentElement)) });

            var userMapSettings = new UserMapSettings(userImportSettings);

            Assert.True(userMapSettings.usergroupMap.ContainsKey("sales team"));
            Assert.Null(userMapSettings.usergroupMap["sales team"]);
        }
    }
}
