using System;
using System.IO;
using System.Xml;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a column of another EP
    /// </summary>
    class XEPReportCriteriaEPColumn : ExportNodeWithAttributes<XEPReportCriteriaEPColumn.EAttribute>, IXEPReportCriteriaValue
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DictName,
            EPName,
            ColumnDesc
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPReportCriteriaEPColumn() { }

        /// <summary>
        /// Builds a XEPReportCriteriaEPColumn node
        /// </summary>
        public static XEPReportCriteriaEPColumn Create(int idReportColumn_list)
        {
            // A column of another EP is identified by dictionary, EP name and column description
            // together, because a description alone is not unique across EPs.
            string dictName, epName, columnDesc;
            ds1.ReportColumnRow columnRow;

            using (var adapter = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                // Walks column to table to report; each lookup takes [0] and throws if the row is
                // missing.
                columnRow = adapter.GetDataByIDReportColumn(idReportColumn_list)[0];
                columnDesc = columnRow.Description;
            }

            // The column row is used after its adapter is disposed; typed DataRows stay readable
            // once filled.
            int idReportTable = columnRow.IDReportTable;
            ds1.ReportTableRow tableRow;

            using (var adapter = AdapterManager.Create<ReportTableTableAdapter>())
            {
                tableRow = adapter.GetDataByIDReportTable(idReportTable)[0];
            }

            // The report id links to both the dictionary (via Report) and the EP name (via EP).
            int idReport = tableRow.IDReport;
            using (var adapter = AdapterManager.Create<ReportTableAdapter>())
            {
                ds1.ReportRow row = adapter.GetDataByIDReport(idReport)[0];
                dictName = row.DictName;
            }
            using (var adapter = AdapterManager.Create<EPTableAdapter>())
            {
                // Assumes exactly one EP per report; only the first row is used.
                ds1.EPRow row = adapter.GetDataByIDReport(idReport)[0];
                epName = row.EPName;
            }

            // Collection initializer adds to the base class's existing attributes dictionary
            // instead of replacing it.
            return new XEPReportCriteriaEPColumn()
            {
                attributes = {
                    { XEPReportCriteriaEPColumn.EAttribute.DictName, dictName },
                    { XEPReportCriteriaEPColumn.EAttribute.EPName, epName },
                    { XEPReportCriteriaEPColumn.EAttribute.ColumnDesc, columnDesc }
                }
            };
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("CompareToEPColumn");
            WriteAttributes(node, xmlDoc);
            return node;
        }
    }
}
