/*
 * Builds the XML-export settings node: an "XML" element whose attributes hold the destination
 * folder, file name and output-copy formula taken from the export options.
 */
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public class XEPXml : ExportNodeWithAttributes<XEPXml.EAttribute>
    {
        #region Enums / Classes

        public enum EAttribute { DestFolder, Filename, OutputFileCopyFormula }

        #endregion

        #region Constructors

        /// <summary>
        /// The private constructor forces creation through Create.
        /// </summary>
        private XEPXml() { }

        /// <summary>
        /// A null output-copy formula is written as an empty string. Folder and file name are
        /// passed as they are.
        /// </summary>
        public static XEPXml Create(EPXmlExportOptions xmlOptions)
        {
            return new XEPXml
            {
                attributes =
                {
                    { EAttribute.DestFolder,              xmlOptions.destFolder },
                    { EAttribute.Filename,                xmlOptions.fileName },
                    { EAttribute.OutputFileCopyFormula,   xmlOptions.outputFileCopyFormula ?? "" },
                }
            };
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The element is created in xmlDoc but not appended. The caller places it.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("XML");

            WriteAttributes(node, xmlDoc);

            return node;
        }

        #endregion
    }
}
