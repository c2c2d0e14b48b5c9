/*
 * Builds the XML for one LP. XLPLP.Create loads the LP row and its details row and copies their
 * fields into attributes. It creates one XLPLPLine per line and reads user and user-group access
 * rights through table adapters. Any failure is rethrown with the LP name in the message. Each
 * XLPLPLine picks a details builder from its line type. GetNode writes LP with LPLines,
 * UserAccessRights and UserGroupAccessRights children, and each line nests its details under
 * LPLineDetails.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    public class XLPLP : ExportNodeWithAttributes<XLPLP.EAttribute>
    {

        public enum EAttribute
        {
            LPName,
            Description,
            LPTypeName,
            AllowModify,
            CreatorName,
            DateCreated,
            ModificatorName,
            DateModified,
            Owner
        }

        /// <summary>
        /// All three lists are filled by Create and iterated by GetNode without null checks, so an
        /// instance is only usable once Create has finished. The two access-right lists are public;
        /// the line list is not.
        /// </summary>
        private List<XLPLPLine> xlpLPLines;
        public List<XUserAccessRight> xUserAccessRights;
        public List<XUserGroupAccessRight> xUserGroupAccessRights;

        /// <summary>
        /// Taken from the details row, or empty when that value is null. The same string is also
        /// written as the Owner attribute.
        /// </summary>
        public string owner;

        private XLPLP(string owner)
        {
            this.owner = owner;
        }

        public static XLPLP Create(string lpName)
        {
            try
            {
                ds1.LPRow drLP = CManagerLP.GetLP(lpName);

                dsViewLP.LPDetailsRow drLPDetails = CManagerLP.GetLPDetails(lpName);
                // A missing details row raises an error that the catch below rewraps with the LP
                // name.
                if (drLPDetails == null)
                {
                    throw new Exception("drLPDetails is null.");
                }

                string owner = drLPDetails.IsOwnerNull() ? string.Empty : drLPDetails.Owner;

                XLPLP ret = new XLPLP(owner);

                ret.attributes.Add(EAttribute.LPName, drLP.LPName);
                ret.attributes.Add(EAttribute.Description, drLP.IsDescriptionNull() ? string.Empty : drLP.Description);
                ret.attributes.Add(EAttribute.LPTypeName, drLP.IsLPTypeNameNull() ? string.Empty : drLP.LPTypeName);
                ret.attributes.Add(EAttribute.AllowModify, drLP.AllowModify ? "1" : "0");
                ret.attributes.Add(EAttribute.CreatorName, drLP.IsCreatorNameNull() ? string.Empty : drLP.CreatorName);
                // Both dates use the shared ExportManager.dateTimeFormat. DateCreated has no null
                // check, while DateModified becomes an empty string when null.
                ret.attributes.Add(EAttribute.DateCreated, drLP.DateCreated.ToString(ExportManager.dateTimeFormat));
                ret.attributes.Add(EAttribute.ModificatorName, drLP.IsModificatorNameNull() ? string.Empty : drLP.ModificatorName);
                ret.attributes.Add(EAttribute.DateModified, drLP.IsDateModifiedNull() ? string.Empty : drLP.DateModified.ToString(ExportManager.dateTimeFormat));

                ret.attributes.Add(EAttribute.Owner, owner);

                //LPLines
                ds1.LPLineDataTable dtLPLines = CManagerLP.GetLPLines(lpName);
                ret.xlpLPLines = new List<XLPLPLine>(dtLPLines.Count);
                // Lines are added in the order GetLPLines returns them. An unknown line type
                // throws from XLPLPLine.Create.
                foreach (ds1.LPLineRow drLPLine in dtLPLines)
                {
                    ret.xlpLPLines.Add(XLPLPLine.Create(drLPLine));
                }

                //UserAccessRights
                UserLPTableAdapter ada = AdapterManager.Create<UserLPTableAdapter>();
                try
                {
                    ds2.UserLPDataTable dt = ada.GetDataByLPName(lpName);
                    ret.xUserAccessRights = new List<XUserAccessRight>(dt.Count);
                    foreach (ds2.UserLPRow drUserLP in dt)
                    {
                        ret.xUserAccessRights.Add(XUserAccessRight.Create(drUserLP.UserName));
                    }
                }
                finally
                {
                    if (ada != null)
                    {
                        ada.Dispose();
                    }
                }

                //UserGroupAccessRights
                UsergroupLPTableAdapter adaUserGroup = AdapterManager.Create<UsergroupLPTableAdapter>();
                try
                {
                    ds2.UsergroupLPDataTable dtUserGroupLP = adaUserGroup.GetDataByLPName(lpName);
                    ret.xUserGroupAccessRights = new List<XUserGroupAccessRight>(dtUserGroupLP.Count);
                    foreach (ds2.UsergroupLPRow drUserGroupLP in dtUserGroupLP)
                    {
                        ret.xUserGroupAccessRights.Add(XUserGroupAccessRight.Create(drUserGroupLP.UsergroupName));
                    }
                }
                finally
                {
                    if (adaUserGroup != null)
                    {
                        adaUserGroup.Dispose();
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                 // The original exception is kept as InnerException. Example: a missing details
                 // row for LP X gives "LP Name: X, Error message: drLPDetails is null."
                 throw new Exception(string.Format("LP Name: {0}, Error message: {1}", lpName, ex.Message), ex);
            }
        }

        /// <summary>
        /// Child order is fixed: lines, then user rights, then group rights. An empty list still
        /// produces its empty container element.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("LP");

            WriteAttributes(rootNode, xmlDoc);
            
            XmlElement nodeLPLines = xmlDoc.CreateElement("LPLines");
            foreach (XLPLPLine xlpl in xlpLPLines)
            {
                XmlElement childNode = xlpl.GetNode(xmlDoc);
                nodeLPLines.AppendChild(childNode);
            }
            rootNode.AppendChild(nodeLPLines);
            
            //UserAccessRights
            XmlElement nodeUserAccessRights = xmlDoc.CreateElement("UserAccessRights");
            foreach (XUserAccessRight xAccessRight in xUserAccessRights)
            {
                XmlElement childNode = xAccessRight.GetNode(xmlDoc);
                nodeUserAccessRights.AppendChild(childNode);
            }
            rootNode.AppendChild(nodeUserAccessRights);

            //UserGroupAccessRights
            XmlElement nodeUserGroupAccessRights = xmlDoc.CreateElement("UserGroupAccessRights");
            foreach (XUserGroupAccessRight xUserGroupAccessRight in xUserGroupAccessRights)
            {
                XmlElement childNode = xUserGroupAccessRight.GetNode(xmlDoc);
                nodeUserGroupAccessRights.AppendChild(childNode);
            }
            rootNode.AppendChild(nodeUserGroupAccessRights);

            return rootNode;
        }
    }

    /// <summary>
    /// One LP line: sequence, name and the three outcome fields are written as attributes, plus one
    /// details object chosen by line type.
    /// </summary>
    class XLPLPLine : ExportNodeWithAttributes<XLPLPLine.EAttribute>
    {
        public enum EAttribute
        {
            Sequence,
            Name,
            OnSuccess,
            OnFailure,
            OnNoData
        }

        private IXLPLPLineDetails xlpLPLineDetails;

        private XLPLPLine() { }

        public static XLPLPLine Create(ds1.LPLineRow drLPLine)
        {
            XLPLPLine ret = new XLPLPLine();

            ret.attributes.Add(EAttribute.Sequence, drLPLine.Sequence.ToString());
            ret.attributes.Add(EAttribute.Name, drLPLine.Name);
            // OnSuccess, OnFailure and OnNoData each become an empty string when null, or their
            // ToString text otherwise.
            ret.attributes.Add(EAttribute.OnSuccess, drLPLine.IsOnSuccessNull() ? string.Empty : drLPLine.OnSuccess.ToString());
            ret.attributes.Add(EAttribute.OnFailure, drLPLine.IsOnFailureNull() ? string.Empty : drLPLine.OnFailure.ToString());
            ret.attributes.Add(EAttribute.OnNoData, drLPLine.IsOnNoDataNull() ? string.Empty : drLPLine.OnNoData.ToString());

            // The stored integer type selects the details builder. Any value outside these four
            // cases throws, and XLPLP.Create rewraps that error with the LP name.
            switch ((ELPLineType)drLPLine.LPLineType)
            {
                case ELPLineType.OpenEP:
                    ret.xlpLPLineDetails = XLPLPLineOpenEP.Create(drLPLine);
                    break;
                case ELPLineType.RunMacro:
                    ret.xlpLPLineDetails = XLPLPLineMacro.Create(drLPLine);
                    break;
                case ELPLineType.SystemProcess:
                    ret.xlpLPLineDetails = XLPLPLineSystemProcess.Create(drLPLine);
                    break;
                case ELPLineType.ProcessControl:
                    ret.xlpLPLineDetails = XLPLPLineProcessControl.Create(drLPLine);
                    break;
                default:
                    throw new Exception("Unknown LPLine type.");
            }
            return ret;
        }

        /// <summary>
        /// Exactly one details element is nested inside LPLineDetails.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("LPLine");

            WriteAttributes(rootNode, xmlDoc);

            XmlElement node = xmlDoc.CreateElement("LPLineDetails");
            XmlElement childNode = xlpLPLineDetails.GetNode(xmlDoc);
            node.AppendChild(childNode);
            rootNode.AppendChild(node);

            return rootNode;
        }
    }
}
