using System;
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling Html Export Options in the import/export process
    /// </summary>
    public class XEPHtml : ExportNodeWithAttributes<XEPHtml.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DestFolder,
            Filename
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPHtml() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPHtml Create(EPHtmlExportOptions htmlOptions)
        {
            // Only folder and file name are kept for HTML output.
            return new XEPHtml()
            {
                attributes = {
                    { XEPHtml.EAttribute.DestFolder, htmlOptions.destFolder},
                    { XEPHtml.EAttribute.Filename, htmlOptions.fileName}
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The element name HTML is what identifies this format in the exported file.
            XmlElement node = xmlDoc.CreateElement("HTML");
            WriteAttributes(node, xmlDoc);
            return node;
        }     
    }
}
