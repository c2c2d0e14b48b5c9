using System;
using System.IO;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling EP's List IXEPReportRelation
    /// </summary>
    public class XEPReportRelationDetails : ExportNodeWithAttributes<XEPReportRelationDetails.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            /// <summary>
            /// Relation columns are identified by description, matching how criteria reference
            /// columns.
            /// </summary>
            PrimaryColumnDesc,
            SecondaryColumnDesc,
            Operator
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPReportRelationDetails() { }

        /// <summary>
        /// Builds a XEPReportRelation Xml
        /// </summary>
        public static XEPReportRelationDetails Create(ds1.ReportRelationDetailsRow drReportRelationDetails)
        {
            string primaryColumnDescr, secondaryColumnDescr;

            using (var adapter = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                // Each column lookup indexes [0], so a dangling column id throws during export.
                ds1.ReportColumnRow primaryColumnRow = adapter.GetDataByIDReportColumn(drReportRelationDetails.IDReportColumnPrimary)[0];
                ds1.ReportColumnRow secondaryColumnRow = adapter.GetDataByIDReportColumn(drReportRelationDetails.IDReportColumnSecondary)[0];
                primaryColumnDescr = primaryColumnRow.Description;
                secondaryColumnDescr = secondaryColumnRow.Description;
            }

            return new XEPReportRelationDetails()
            {
                attributes = {
                    { XEPReportRelationDetails.EAttribute.PrimaryColumnDesc, primaryColumnDescr },
                    { XEPReportRelationDetails.EAttribute.SecondaryColumnDesc, secondaryColumnDescr },
                    { XEPReportRelationDetails.EAttribute.Operator, ExportNodeWithAttributes<eXPorter2Common.EOperator>.AttrName((eXPorter2Common.EOperator)drReportRelationDetails.Operator) }
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("Details");
            WriteAttributes(node, xmlDoc);
            return node;
        }
    }
}
