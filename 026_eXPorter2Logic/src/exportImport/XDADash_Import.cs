/*
 * Parses one exported dashboard XML element into public fields and child lists that are used when
 * importing. Each class reads its attributes with the X_Import loaders, taking attribute names
 * from the matching enum: the _NonNull loaders are used for required values, and the others may
 * give null. The dashboard constructor reads its attributes and Summary, then builds the dashlet
 * and related-LP lists, each sorted by its sequence attribute, and the user and group access-right
 * lists, which stay in document order.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic.exportImport;
using eXPorter2Logic;
using System.Xml;

namespace eXPorter2Logic.exportImport {
    public class XDADash_Import : X_Import {
        public string dashboardName;
        public string dashTypeName;
        public short columnsCount;
        public int? dashletBGColour;
        public int? dashletFGColour;
        public string creatorName;
        public DateTime dateCreated;
        public string modificatorName;
        public DateTime? dateModified;
        public bool allowMultipleInstances;
        public bool allowRefresh;
        public string summary;
        public string owner;
        public bool isDemo;

        public List<XDADashlet_Import> xdaDashlets;
        public List<XDARelatedLP_Import> xdaRelatedLPs;
        public List<XUserAccessRight_Import> xUserAccessRights;
        public List<XUserGroupAccessRight_Import> xUserGroupAccessRights;

        public XDADash_Import(XmlNode dashboardNode) {
            dashboardName = LoadString_NonNull(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DashboardName));
            dashTypeName = LoadString(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DashTypeName));
            // ColumnsCount is read as an int and then cast to short, with no range check in this
            // code.
            columnsCount = (short)LoadInt_NonNull(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.ColumnsCount));
            dashletBGColour = LoadInt(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DashletBGColour));
            dashletFGColour = LoadInt(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DashletFGColour));
            creatorName = LoadString(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.CreatorName));
            dateCreated = LoadDateTime_NonNull(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DateCreated));
            modificatorName = LoadString(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.ModificatorName));
            dateModified = LoadDateTime(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.DateModified));
            allowMultipleInstances = LoadBool_NonNull(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.AllowMultipleInstances));
            allowRefresh = LoadBool_NonNull(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.AllowRefresh));
            owner = LoadString(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.Owner));
            // IsDemo is optional and defaults to false when the attribute is absent.
            isDemo = LoadBool(dashboardNode.Attributes, AttrName<XDADash.EAttribute>(XDADash.EAttribute.IsDemo), false);

            // A dashboard with no owner attribute is given the current user as owner, so this
            // needs Current.user to be set.
            if (owner == null) {
                owner = Current.user.UserName;
            }

            {
                // The Summary child must exist; without it, SelectSingleNode returns null and
                // reading InnerText throws.
                XmlNode summaryNode = dashboardNode.SelectSingleNode("Summary");
                summary = summaryNode.InnerText;
            }

            {
                // The relative path matches only Dashlet elements under a direct Dashlets child;
                // if Dashlets is absent, the list is empty.
                XmlNodeList dashletNodes = dashboardNode.SelectNodes("Dashlets/Dashlet");
                xdaDashlets = new List<XDADashlet_Import>(dashletNodes.Count);
                foreach (XmlNode dashletNode in dashletNodes) {
                    XDADashlet_Import xdaDashlet = new XDADashlet_Import(dashletNode);
                    xdaDashlets.Add(xdaDashlet);
                }
                // Sorts dashlets by ascending sequence, for example 3,1,2 becomes 1,2,3. List.Sort
                // is not stable, so dashlets with equal sequences may end up in any order.
                xdaDashlets.Sort(CompareBySequence);
            }

            {
                XmlNodeList relatedLPNodes = dashboardNode.SelectNodes("RelatedLPs/RelatedLP");
                xdaRelatedLPs = new List<XDARelatedLP_Import>(relatedLPNodes.Count);
                foreach (XmlNode relatedLPNode in relatedLPNodes) {
                    XDARelatedLP_Import relatedLP = new XDARelatedLP_Import(relatedLPNode);
                    xdaRelatedLPs.Add(relatedLP);
                }
                xdaRelatedLPs.Sort(CompareBySequence);
            }

            {
                // Access rights are not sorted and keep their order in the document.
                XmlNodeList rights = dashboardNode.SelectNodes("UserAccessRights/UserAccessRight");
                xUserAccessRights = new List<XUserAccessRight_Import>(rights.Count);
                foreach (XmlNode rightNode in rights) {
                    XUserAccessRight_Import right = new XUserAccessRight_Import(rightNode);
                    xUserAccessRights.Add(right);
                }
            }

            {
                XmlNodeList rights1 = dashboardNode.SelectNodes("UserGroupAccessRights/UserGroupAccessRight");
                xUserGroupAccessRights = new List<XUserGroupAccessRight_Import>(rights1.Count);
                foreach (XmlNode rightNode in rights1) {
                    XUserGroupAccessRight_Import right = new XUserGroupAccessRight_Import(rightNode);
                    xUserGroupAccessRights.Add(right);
                }
            }

        }

        /// <summary>
        /// Both overloads compare int sequences in ascending order, one for dashlets and one for
        /// related LPs.
        /// </summary>
        private int CompareBySequence(XDADashlet_Import a, XDADashlet_Import b) {
            return a.sequence.CompareTo(b.sequence);
        }
        private int CompareBySequence(XDARelatedLP_Import a, XDARelatedLP_Import b) {
            return a.sequence.CompareTo(b.sequence);
        }

    }

    public class XDADashlet_Import : X_Import {
        public int sequence;
        public string name;
        public string pathImage;
        public string summary;
        public string pathLevelsXml;

        /// <summary>
        /// Sequence and Name are required; PathImage may be null.
        /// </summary>
        public XDADashlet_Import(XmlNode dashletNode) {
            sequence = LoadInt_NonNull(dashletNode.Attributes, AttrName<XDADashlet.EAttribute>(XDADashlet.EAttribute.Sequence));
            name = LoadString_NonNull(dashletNode.Attributes, AttrName<XDADashlet.EAttribute>(XDADashlet.EAttribute.Name));
            pathImage = LoadString(dashletNode.Attributes, AttrName<XDADashlet.EAttribute>(XDADashlet.EAttribute.PathImage));
            {
                XmlNode summaryNode = dashletNode.SelectSingleNode("Summary");
                summary = summaryNode.InnerText;
            }
            {
                // InnerXml keeps the PathLevels children as a raw markup string without parsing
                // them. As with Summary, a missing node throws.
                XmlNode pathLevelsNode = dashletNode.SelectSingleNode("PathLevels");
                pathLevelsXml = pathLevelsNode.InnerXml;
            }
        }

    }

    public class XDARelatedLP_Import : X_Import {
        public int sequence;
        public string lpName;

        /// <summary>
        /// Both attributes are required; the sequence is used only to sort the dashboard's
        /// related-LP list.
        /// </summary>
        public XDARelatedLP_Import(XmlNode relatedLPNode) {
            sequence = LoadInt_NonNull(relatedLPNode.Attributes, AttrName<XDARelatedLP.EAttribute>(XDARelatedLP.EAttribute.Sequence));
            lpName = LoadString_NonNull(relatedLPNode.Attributes, AttrName<XDARelatedLP.EAttribute>(XDARelatedLP.EAttribute.LPName));
        }

    }


}
