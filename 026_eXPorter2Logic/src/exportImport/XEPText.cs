using System;
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling Text Export Options in the import/export process
    /// </summary>
    public class XEPText : ExportNodeWithAttributes<XEPText.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DestFolder,
            Filename,
            ColumnDelimiter,
            RowDelimiter,
            FileExt,
            OutputFileCopyFormula
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPText() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPText Create(EPTextExportOptions textOptions)
        {
            // Delimiters and extension are copied as stored; only the copy formula gets an
            // empty-string default for null.
            return new XEPText()
            {
                attributes = {
                    { XEPText.EAttribute.DestFolder, textOptions.destFolder},
                    { XEPText.EAttribute.Filename,textOptions.fileName},
                    { XEPText.EAttribute.ColumnDelimiter, textOptions.colDelimiter},
                    { XEPText.EAttribute.RowDelimiter, textOptions.rowDelimiter},
                    { XEPText.EAttribute.FileExt, textOptions.fileExt},
                    { XEPText.EAttribute.OutputFileCopyFormula, textOptions.outputFileCopyFormula??""}
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The element name Text identifies this format for the importer.
            XmlElement node = xmlDoc.CreateElement("Text");
            WriteAttributes(node, xmlDoc);
            return node;
        }     
    }
}
