using System.IO;
using System.Xml;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic.variables;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling criteria that compares a report column with another report column
    /// </summary>
    class XEPReportCriteriaReportColumn : IXEPReportCriteriaValue
    {
        /// <summary>
        /// Description of the ReportColumn
        /// </summary>
        string columnDesc;

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPReportCriteriaReportColumn(int idReportColumn)
        {
            // The description is read once at construction, so GetNode writes the value as it was
            // then.
            using (var adapter = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                // The column is identified by its description in the XML; an id with no matching
                // row throws.
                columnDesc = adapter.GetDataByIDReportColumn(idReportColumn)[0].Description;
            }
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // Only the column description is written; the owning table is not recorded on this
            // element.
            XmlElement node = xmlDoc.CreateElement("CompareToReportColumn");
            XmlAttribute attrColumnDesc = xmlDoc.CreateAttribute("ColumnDesc");
            attrColumnDesc.Value = columnDesc;
            node.Attributes.Append(attrColumnDesc);
            return node;
        }
    }
}
