/*
 * Reads a whole exported LP from its XML node: the header attributes, then every LPLine via
 * XLPLPLine_Import, then user and user-group access rights. Lines are sorted by sequence after
 * reading, while both access-right lists keep document order. A line that fails to parse throws
 * out of this constructor, so no partial object is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2Logic.exportImport
{
    public class XLPLP_Import : X_Import
    {
        public string lpName;
        public string description;
        public string lpTypeName;
        public bool allowModify;
        public string creatorName;
        public DateTime dateCreated;
        public string modificatorName;
        public DateTime? dateModified;
        public string owner;

        public List<XLPLPLine_Import> xlpLPLines;
        public List<XUserAccessRight_Import> xUserAccessRights;
        public List<XUserGroupAccessRight_Import> xUserGroupAccessRights;

        public XLPLP_Import(XmlNode lpNode)
        {
            lpName = LoadString_NonNull(lpNode.Attributes, AttrName(XLPLP.EAttribute.LPName));
            description = LoadString(lpNode.Attributes, AttrName(XLPLP.EAttribute.Description));
            lpTypeName = LoadString(lpNode.Attributes, AttrName(XLPLP.EAttribute.LPTypeName));
            allowModify = LoadBool_NonNull(lpNode.Attributes, AttrName(XLPLP.EAttribute.AllowModify));
            creatorName = LoadString(lpNode.Attributes, AttrName(XLPLP.EAttribute.CreatorName));
            dateCreated = LoadDateTime_NonNull(lpNode.Attributes, AttrName(XLPLP.EAttribute.DateCreated));
            modificatorName = LoadString(lpNode.Attributes, AttrName(XLPLP.EAttribute.ModificatorName));
            dateModified = LoadDateTime(lpNode.Attributes, AttrName(XLPLP.EAttribute.DateModified));

            owner = LoadString(lpNode.Attributes, AttrName(XLPLP.EAttribute.Owner));
            // An export with no Owner attribute is assigned to the current user, so the same file
            // imported by different users yields different owners. Current.user must be set before
            // this runs.
            if (owner == null) {
                owner = Current.user.UserName;
            }

            var lineNodes = lpNode.SelectNodes("LPLines/LPLine");
            xlpLPLines = new List<XLPLPLine_Import>(lineNodes.Count);
            foreach (XmlNode lineNode in lineNodes) {
                var import = new XLPLPLine_Import(lineNode);
                xlpLPLines.Add(import);
            }

            // Lines exported as 2, 1, 3 are held as 1, 2, 3. Sequence values are not checked for
            // gaps or duplicates, and equal values may come out in either order since List.Sort is
            // unstable.
            xlpLPLines.Sort(CompareBySequence);

            // Access-right nodes are read in document order, with no sorting and no duplicate
            // check.
            var userAccessRightsNodes = lpNode.SelectNodes("UserAccessRights/UserAccessRight");
            xUserAccessRights = new List<XUserAccessRight_Import>(userAccessRightsNodes.Count);
            foreach (XmlNode userAccessRightNode in userAccessRightsNodes) {
                var import = new XUserAccessRight_Import(userAccessRightNode);
                xUserAccessRights.Add(import);
            }

            var userGroupAccessRightsNodes = lpNode.SelectNodes("UserGroupAccessRights/UserGroupAccessRight");
            xUserGroupAccessRights = new List<XUserGroupAccessRight_Import>(userGroupAccessRightsNodes.Count);
            foreach (XmlNode userGroupAccessRightNode in userGroupAccessRightsNodes) {
                var import = new XUserGroupAccessRight_Import(userGroupAccessRightNode);
                xUserGroupAccessRights.Add(import);
            }
        }

        private int CompareBySequence(XLPLPLine_Import a, XLPLPLine_Import b)
        {
            return a.sequence.CompareTo(b.sequence);
        }
    }
}
