using System;
using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling SqlServer Export Options in the import/export process
    /// </summary>
    public class XEPSqlServer : ExportNodeWithAttributes<XEPSqlServer.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            Server,
            DatabaseName,
            TableName,
            Replace
        }

        /// <summary>
        /// Credentials of the Sql Server
        /// </summary>
        public Credentials credentials;

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPSqlServer() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPSqlServer Create(EPSqlServerExportOptions sqlServerOptions)
        {
            // Credentials are kept apart from the attributes so GetNode can write them as a child
            // element.
            return new XEPSqlServer()
            {
                attributes = {
                    { XEPSqlServer.EAttribute.Server, sqlServerOptions.server},
                    { XEPSqlServer.EAttribute.DatabaseName, sqlServerOptions.databaseName},
                    { XEPSqlServer.EAttribute.TableName, sqlServerOptions.tableName},
                    { XEPSqlServer.EAttribute.Replace, ExportNodeWithAttributes<ESqlReplace>.AttrName(sqlServerOptions.replace)}
                },
                credentials = new Credentials(sqlServerOptions.username, sqlServerOptions.password)
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("SQLServer");
            WriteAttributes(node, xmlDoc);

            // A null username means Windows authentication: only an empty WindowsAuth marker is
            // written, with no credentials.
            if (credentials.username == null)
            {
                XmlElement xmlSqlWinAuth = xmlDoc.CreateElement("WindowsAuth");
                node.AppendChild(xmlSqlWinAuth);
            }
            else
            {
                XmlElement xmlSqlAuth = xmlDoc.CreateElement("SqlAuth");
                XmlAttribute usernameAtt = xmlDoc.CreateAttribute("Username");
                usernameAtt.Value = credentials.username;
                xmlSqlAuth.Attributes.Append(usernameAtt);

                XmlAttribute passwordAtt = xmlDoc.CreateAttribute("Password");
                // The password is never written in plain text; a null password becomes an empty
                // attribute.
                passwordAtt.Value = credentials.password != null ? CryptUtil.Encrypt(credentials.password) : string.Empty;
                xmlSqlAuth.Attributes.Append(passwordAtt);
                node.AppendChild(xmlSqlAuth);
            }
            return node;
        }     
    }
}
