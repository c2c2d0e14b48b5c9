using System;
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling csv Export Options in the import/export process
    /// </summary>
    public class XEPCsv : ExportNodeWithAttributes<XEPCsv.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DestFolder,
            Filename,
            IncludeHeaders,
            ColDelimiter,
            OutputFileCopyFormula
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPCsv() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPCsv Create(EPCsvExportOptions csvOptions)
        {
            // OutputFileCopyFormula is optional and written as an empty string when null; the
            // other values are written as given.
            return new XEPCsv()
            {
                attributes = {
                    { XEPCsv.EAttribute.DestFolder, csvOptions.destFolder},
                    { XEPCsv.EAttribute.Filename, csvOptions.fileName},
                    { XEPCsv.EAttribute.IncludeHeaders, csvOptions.includeHeaders?"1":"0"},
                    { XEPCsv.EAttribute.ColDelimiter, csvOptions.colDelimiter},
                    { XEPCsv.EAttribute.OutputFileCopyFormula, csvOptions.outputFileCopyFormula??""}
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The element name CSV is what the importer matches on; renaming it breaks existing
            // export files.
            XmlElement node = xmlDoc.CreateElement("CSV");
            WriteAttributes(node,xmlDoc);
            return node;
        }     
    }
}
