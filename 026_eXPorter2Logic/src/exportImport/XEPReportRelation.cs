/*
 * Converts one stored relation between two tables of a report into a "ReportRelation" XML element.
 * Create looks up both related tables to get their sequence values and turns the relation type
 * into text. It then builds one details object for each stored relation-details row. GetNode
 * writes the attributes and nests every details element under a single ReportRelationDetails
 * container. The constructor is private, so instances come only from Create.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling EP's IXEPReportRelation
    /// </summary>
    public class XEPReportRelation : ExportNodeWithAttributes<XEPReportRelation.EAttribute>
    {
        /// <summary>
        /// List of report relation details
        /// </summary>
        public List<XEPReportRelationDetails> xepReportRelationDetailsList; 

        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            PrimaryTableSequence,
            SecondaryTableSequence,
            RelationType
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPReportRelation() {}

        /// <summary>
        /// Builds a XEPReportRelation Xml
        /// </summary>
        public static XEPReportRelation Create(ds1.ReportRelationRow drRelation)
        {
            ds1.ReportTableRow drPrimaryTable, drSecondaryTable;

            // Both tables are read through one adapter; each [0] assumes the id exists and throws
            // if the query returns no row.
            using (var adapter = AdapterManager.Create<ReportTableTableAdapter>())
            {
                drPrimaryTable = (adapter.GetDataByIDReportTable(drRelation.IDReportTablePrimary)[0]);
                drSecondaryTable = (adapter.GetDataByIDReportTable(drRelation.IDReportTableSecondary)[0]);
            }

            var reportRelation = new XEPReportRelation();
            // The tables are identified by their Sequence values, not their ids; if the primary
            // table's Sequence is 1 and the secondary's is 2, the node gets
            // PrimaryTableSequence="1" and SecondaryTableSequence="2".
            reportRelation.attributes.Add(XEPReportRelation.EAttribute.PrimaryTableSequence, drPrimaryTable.Sequence.ToString());
            reportRelation.attributes.Add(XEPReportRelation.EAttribute.SecondaryTableSequence, drSecondaryTable.Sequence.ToString());
            // The stored integer relation type is cast to ERelationType before AttrName turns it
            // into text.
            reportRelation.attributes.Add(XEPReportRelation.EAttribute.RelationType, ExportNodeWithAttributes<eXPorter2Common.ERelationType>.AttrName((eXPorter2Common.ERelationType)drRelation.RelationType));

            ds1.ReportRelationDetailsDataTable relationDetails;
            using (var relationDetailsAdapter = AdapterManager.Create<ReportRelationDetailsTableAdapter>())
            {
                relationDetails = relationDetailsAdapter.GetDataByIDReportRelation(drRelation.IDReportRelation);
            }
            // The list is pre-sized to the row count; XEPReportRelationDetails.Create resolves
            // each details row by looking up both column descriptions.
            reportRelation.xepReportRelationDetailsList = new List<XEPReportRelationDetails>(relationDetails.Count);
            foreach (ds1.ReportRelationDetailsRow drReportRelationDetails in relationDetails)
            {
                XEPReportRelationDetails xepReportRelationDetails = XEPReportRelationDetails.Create(drReportRelationDetails);
                reportRelation.xepReportRelationDetailsList.Add(xepReportRelationDetails);
            }
            return reportRelation;
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("ReportRelation");
            WriteAttributes(node, xmlDoc);

            // The container is written even when there are no details, which gives an empty
            // ReportRelationDetails element.
            XmlElement nodeReportRelationDetails = xmlDoc.CreateElement("ReportRelationDetails");
            foreach (XEPReportRelationDetails xepReportRelationDetail in xepReportRelationDetailsList)
            {
                XmlElement xmlReportRelationDetail = xepReportRelationDetail.GetNode(xmlDoc);
                nodeReportRelationDetails.AppendChild(xmlReportRelationDetail);
            }
            node.AppendChild(nodeReportRelationDetails);
            return node;
        }
    }
}
