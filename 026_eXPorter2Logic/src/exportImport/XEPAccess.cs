using System;
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling Access Export Options in the import/export process
    /// </summary>
    public class XEPAccess : ExportNodeWithAttributes<XEPAccess.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DestFolder,
            DatabaseName,
            TableName,
            Replace,
            Use2007FileFormat,
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPAccess() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPAccess Create(EPAccessExportOptions accessOptions)
        {
            // Each attribute is stored as a string; the replace mode is written by its
            // EAccessReplace name.
            return new XEPAccess()
            {
                attributes = {
                    { XEPAccess.EAttribute.DestFolder,accessOptions.destFolder },
                    { XEPAccess.EAttribute.DatabaseName,accessOptions.databaseName },
                    { XEPAccess.EAttribute.TableName,accessOptions.tableName },
                    { XEPAccess.EAttribute.Replace,ExportNodeWithAttributes<EAccessReplace>.AttrName(accessOptions.replace) },
                    { XEPAccess.EAttribute.Use2007FileFormat,accessOptions.use2007FileFormat?"1":"0" }
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("Access");
            WriteAttributes(node,xmlDoc);
            return node;
        }
    }
}
