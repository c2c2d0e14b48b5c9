using System.Xml;
using eXPorter2Common;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.variables;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling EP's Export Options in the import/export process
    /// </summary>
    public class XEPExportOptions
    {
        /// <summary>
        /// Access Export Options
        /// </summary>
        public XEPAccess xepAccess;

        /// <summary>
        /// Csv Export options
        /// </summary>
        public XEPCsv xepCsv;

        /// <summary>
        /// Excel Export Options
        /// </summary>
        public XEPExcel xepExcel;

        /// <summary>
        /// Html Export Options
        /// </summary>
        public XEPHtml xepHtml;

        /// <summary>
        /// SqlServer Export Options
        /// </summary>
        public XEPSqlServer xepSqlServer;

        /// <summary>
        /// Text Export Options
        /// </summary>
        public XEPText xepText;

        /// <summary>
        /// Xml Export Options
        /// </summary>
        public XEPXml xepXml;

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPExportOptions() { }

        /// <summary>
        /// Builds the Export Options Xml
        /// </summary>
        public static XEPExportOptions Create(int idReport, string epName, string dictName)
        {
            XEPExportOptions xepExportOptions = new XEPExportOptions();
            // Each format's options are null when the EP has no settings for that format; only
            // non-null ones are exported.
            EPExportOptions options = CExportReportManager.GetEPOptions(idReport,epName,dictName);
            xepExportOptions.xepAccess = options.accessOptions != null ? XEPAccess.Create(options.accessOptions) : null;
            xepExportOptions.xepCsv = options.csvOptions != null ? XEPCsv.Create(options.csvOptions) : null;
            xepExportOptions.xepExcel = options.excelOptions != null ? XEPExcel.Create(options.excelOptions) : null;
            xepExportOptions.xepHtml = options.htmlOptions != null ? XEPHtml.Create(options.htmlOptions) : null;
            xepExportOptions.xepSqlServer = options.sqlServerOptions != null ? XEPSqlServer.Create(options.sqlServerOptions) : null;
            xepExportOptions.xepText = options.textOptions != null ? XEPText.Create(options.textOptions) : null;
            xepExportOptions.xepXml = options.xmlOptions != null ? XEPXml.Create(options.xmlOptions) : null;
            return xepExportOptions;
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // Formats are appended in fixed order: Access, CSV, Excel, HTML, SQLServer, Text, Xml.
            // An EP with no formats gives an empty ExportOptions element.
            XmlElement node = xmlDoc.CreateElement("ExportOptions");
            if (xepAccess != null)
            {
                XmlElement accessNode = xepAccess.GetNode(xmlDoc);
                node.AppendChild(accessNode);
            }
            if (xepCsv != null)
            {
                XmlElement csvNode = xepCsv.GetNode(xmlDoc);
                node.AppendChild(csvNode);
            }
            if (xepExcel != null)
            {
                XmlElement excelNode = xepExcel.GetNode(xmlDoc);
                node.AppendChild(excelNode);
            }
            if (xepHtml != null)
            {
                XmlElement htmlNode = xepHtml.GetNode(xmlDoc);
                node.AppendChild(htmlNode);
            }
            if (xepSqlServer != null)
            {
                XmlElement sqlServerNode = xepSqlServer.GetNode(xmlDoc);
                node.AppendChild(sqlServerNode);
            }
            if (xepText != null)
            {
                XmlElement textNode = xepText.GetNode(xmlDoc);
                node.AppendChild(textNode);
            }
            if (xepXml != null)
            {
                XmlElement xmlNode = xepXml.GetNode(xmlDoc);
                node.AppendChild(xmlNode);
            }
            return node;
        }
    }
}
