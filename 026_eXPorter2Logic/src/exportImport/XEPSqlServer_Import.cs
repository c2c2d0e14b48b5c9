/*
 * Loads a SQL Server output target (server, database, table and replace mode) from required
 * attributes of one XML node. Credentials are read only when an optional SqlAuth child element is
 * present.
 */
using System;

using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class XEPSqlServer_Import : X_Import
    {
        public string server;
        public string databaseName;
        public string tableName;
        public ESqlReplace replace;
        public string username;
        public string password;

        public XEPSqlServer_Import(XmlNode sqlNode)
        {
            //LOAD DATA
            server = LoadString_NonNull(sqlNode.Attributes, AttrName(XEPSqlServer.EAttribute.Server));
            databaseName = LoadString_NonNull(sqlNode.Attributes, AttrName(XEPSqlServer.EAttribute.DatabaseName));
            tableName = LoadString_NonNull(sqlNode.Attributes, AttrName(XEPSqlServer.EAttribute.TableName));
            // The required replace attribute is converted to the ESqlReplace member with that
            // name.
            replace = LoadEnumFromName_NonNull<ESqlReplace>(LoadString_NonNull(sqlNode.Attributes, AttrName(XEPSqlServer.EAttribute.Replace)));
            // With no SqlAuth child, username and password keep their default of null. When
            // SqlAuth is present, Username is required and Password may be absent.
            XmlNode sqlAuthNode = sqlNode.SelectSingleNode("SqlAuth");
            if (sqlAuthNode != null)
            {
                username = LoadString_NonNull(sqlAuthNode.Attributes, "Username");
                password = LoadString(sqlAuthNode.Attributes, "Password");
            }
        }
    }
}
