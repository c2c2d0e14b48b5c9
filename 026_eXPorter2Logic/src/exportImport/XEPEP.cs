/*
 * Turns one stored EP, found by report id, into an "EP" XML element for export. Create reads the
 * EP row, the variable sequence rows and the user and user-group grants through table adapters. It
 * copies scalar values into the attributes collection and builds the export-options and report
 * child objects. GetNode then writes all of this out in a fixed order. The constructor is private,
 * so instances come only from Create, and GetNode relies on every field Create sets. Any failure
 * while gathering data is rethrown with the EP and dictionary names added.
 */
using System;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using System.Collections.Generic;
using eXPorter2Logic.reportExport;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling EP in the import/export process
    /// </summary>
    public class XEPEP : ExportNodeWithAttributes<XEPEP.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            EPName,
            EPTypeName,
            AllowModify,
            DateTimeFormat,
            UsableInDrilldown,
            IsHiddenFromMediumUsers,
            UseCase,
            UseTrim,
            IsDemo,
            SimpleTimePeriod
        }

        /// <summary>
        /// Description of EP
        /// </summary>
        public string description;

        /// <summary>
        /// User Query
        /// </summary>
        public string userQuery;

        /// <summary>
        /// Export options
        /// </summary>
        public XEPExportOptions xepExportOptions;

        /// <summary>
        /// Report
        /// </summary>
        public XEPReport xepReport;

        /// <summary>
        /// Users with this EP access granted to
        /// </summary>
        public List<XUserAccessRight> xUserAccessRights;

        /// <summary>
        /// UserGroups with this EP access granted to
        /// </summary>
        public List<XUserGroupAccessRight> xUserGroupAccessRights;

        /// <summary>
        /// Owner of this EP
        /// </summary>
        public string owner;

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPEP(string owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Builds the EP Xml
        /// </summary>
        public static XEPEP Create(int idReport, string epName, string dictName, string owner)
        {
            // Everything below runs inside one try, so a missing row or a failed query surfaces
            // with the EP and dictionary names in its message.
            try
            {
                // Indexing [0] takes the first EP row for the report; if the query returns no rows
                // the indexer throws, and the catch below handles it.
                eXPorter2DataSets.ds1.EPRow epRow;
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.EPTableAdapter>())
                    epRow = adapter.GetDataByIDReport(idReport) [0];

                // This table is read here and only handed on to XEPReport.Create further down.
                eXPorter2DataSets.ds1.VariableSequenceDataTable variableSequenceTable;
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.VariableSequenceTableAdapter>())
                    variableSequenceTable = adapter.GetDataByEPName (dictName, epName);

                var xep = new XEPEP (owner);
                xep.attributes.Add (XEPEP.EAttribute.EPName, epRow.EPName);
                // Nullable columns are checked with the typed row's Is...Null methods before
                // reading, because reading a null column on a typed row throws; a null text value
                // becomes an empty string.
                xep.attributes.Add (XEPEP.EAttribute.EPTypeName, epRow.IsEPTypeNameNull () ? string.Empty : epRow.EPTypeName);
                // Boolean flags are stored as the text "1" or "0".
                xep.attributes.Add(XEPEP.EAttribute.AllowModify, epRow.AllowModify ? "1" : "0");
                xep.attributes.Add (XEPEP.EAttribute.DateTimeFormat, epRow.IsDateTimeFormatNull () ? "" : epRow.DateTimeFormat);
                xep.attributes.Add (XEPEP.EAttribute.UsableInDrilldown, epRow.UsableInDrilldown ? "1" : "0");
                xep.attributes.Add (XEPEP.EAttribute.IsHiddenFromMediumUsers, epRow.IsHiddenFromMediumUsers ? "1" : "0");
                xep.attributes.Add(XEPEP.EAttribute.IsDemo, epRow.IsDemo ? "1" : "0");
                // The stored integer is cast to ESimpleTimePeriod before AttrName turns it into
                // attribute text.
                xep.attributes.Add(XEPEP.EAttribute.SimpleTimePeriod, ExportNodeWithAttributes<eXPorter2Common.ESimpleTimePeriod>.AttrName((eXPorter2Common.ESimpleTimePeriod)epRow.SimpleTimePeriod));
                // In GetNode the description and user query become child elements rather than
                // attributes; normalising them to empty strings here means GetNode always has a
                // string to write.
                xep.description = epRow.IsDescriptionNull() ? string.Empty : epRow.Description;
                xep.userQuery = epRow.IsUserQueryNull () ? string.Empty : epRow.UserQuery;
                // Export options come from their own lookup, keyed by report id, EP name and
                // dictionary name; the report node gets the owner and the variable sequence table
                // read above.
                xep.xepExportOptions = XEPExportOptions.Create (idReport, epName, dictName);
                xep.xepReport = XEPReport.Create (idReport,owner, variableSequenceTable);

                eXPorter2DataSets.ds2.UserEPDataTable userGroupEPData;
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>())
                {
                    userGroupEPData = adapter.GetDataByEPName (epName, dictName);
                    // The list holds one grant per row, in the order the adapter returns them. It
                    // is pre-sized to the row count, and with no rows it stays empty but non-null.
                    xep.xUserAccessRights = new List<XUserAccessRight> (userGroupEPData.Count);
                    foreach (var drUserEP in userGroupEPData) {
                        xep.xUserAccessRights.Add (XUserAccessRight.Create (drUserEP.UserName));                        
                    }
                }

                // User groups follow the same pattern, taking the group name from each row.
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupEPTableAdapter>())
                {
                    eXPorter2DataSets.ds2.UsergroupEPDataTable userGroupData = adapter.GetDataByEPName (epName, dictName);
                    xep.xUserGroupAccessRights = new List<XUserGroupAccessRight> (userGroupData.Count);
                    foreach (var drUsergroupEP in userGroupData) {
                        xep.xUserGroupAccessRights.Add (XUserGroupAccessRight.Create (drUsergroupEP.UsergroupName));                        
                    }
                }

                return xep;
            }
            catch (Exception ex)
            {
	            // The original exception is kept as the inner exception and only its message is
	            // copied into the new text, e.g. "EP Name: Sales, Dictionary Name: Main, Error
	            // message: ...".
	            throw new Exception(string.Format("EP Name: {0}, Dictionary Name: {1}, Error message: {2}",epName,dictName,ex.Message),ex);
            }

        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // Children are appended in a fixed order: Description, UserQuery, ExportOptions, the
            // report node, then the two access-right containers.
            XmlElement node = xmlDoc.CreateElement("EP");
            WriteAttributes(node, xmlDoc);

            XmlElement descriptionNode = xmlDoc.CreateElement("Description");
            descriptionNode.InnerText = this.description;
            node.AppendChild(descriptionNode);

            XmlElement userQueryNode = xmlDoc.CreateElement("UserQuery");
            userQueryNode.InnerText = this.userQuery;
            node.AppendChild(userQueryNode);

            XmlElement exportOptionNode = this.xepExportOptions.GetNode(xmlDoc);
            node.AppendChild(exportOptionNode);

            XmlElement reportNode = this.xepReport.GetNode(xmlDoc);
            node.AppendChild(reportNode); 

            // The container element is always written, so an EP that no user has a grant for
            // yields an empty UserAccessRights element.
            XmlElement userAccessRightsNodes = xmlDoc.CreateElement("UserAccessRights");
            foreach (XUserAccessRight xUserAccessRight in this.xUserAccessRights)
            {
                XmlElement xmlUserAccessRight = xUserAccessRight.GetNode(xmlDoc);
                userAccessRightsNodes.AppendChild(xmlUserAccessRight);
            }
            node.AppendChild(userAccessRightsNodes); 

            // User groups work the same way; Create fills both lists, and they must be non-null
            // when GetNode runs.
            XmlElement xUserGroupAccessRightsNodes = xmlDoc.CreateElement("UserGroupAccessRights");
            foreach (XUserGroupAccessRight xUserGroupAccessRight in this.xUserGroupAccessRights)
            {
                XmlElement xmlUserGroupAccessRight = xUserGroupAccessRight.GetNode(xmlDoc);
                xUserGroupAccessRightsNodes.AppendChild(xmlUserGroupAccessRight);
            }
            node.AppendChild(xUserGroupAccessRightsNodes); 

            return node;
        }
    }
}
