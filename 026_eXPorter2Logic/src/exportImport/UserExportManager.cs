using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;
using eXPorter2Common.exportImport;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Gathers the users and usergroups that exported objects refer to and writes them under
    /// UsersAndGroups, where UserImportManager reads them.
    /// </summary>
    public class UserExportManager : ExportManager
    {
        public static string ExportUsers(UserExportSettings exportOptions)
        {
            try
            {
                XmlElement mainNode = CreateExportXmlBase();
                ActualExportUsers(exportOptions, mainNode);
                WriteXmlToFile(exportOptions, mainNode.OwnerDocument);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void ActualExportUsers(UserExportSettings userExportSettings, XmlElement rootNode)
        {
            XmlDocument xmlDoc = rootNode.OwnerDocument;
            XmlElement xeUsersAndGroups = xmlDoc.CreateElement("UsersAndGroups");
            XmlElement xeUsers = xmlDoc.CreateElement("Users");
            foreach (string userName in userExportSettings.userNames)
            {
                ds1.UserRow drUser = CManagerUsers.GetUser(userName);
                // A user that no longer exists is left out; its objects fall back to the importing user.
                if (drUser != null)
                    xeUsers.AppendChild(XUSUser.Create(drUser).GetNode(xmlDoc));
            }
            xeUsersAndGroups.AppendChild(xeUsers);
            XmlElement xeUsergroups = xmlDoc.CreateElement("UserGroups");
            foreach (string usergroupName in userExportSettings.usergroupNames)
                xeUsergroups.AppendChild(XUSUsergroup.Create(usergroupName).GetNode(xmlDoc));
            xeUsersAndGroups.AppendChild(xeUsergroups);
            rootNode.AppendChild(xeUsersAndGroups);
        }

        public static void AddFrom(UserExportSettings userExportSettings, XDIDict xdiDict)
        {
            AddFrom(userExportSettings, xdiDict.owner, xdiDict.xUserAccessRights, xdiDict.xUserGroupAccessRights);
        }

        public static void AddFrom(UserExportSettings userExportSettings, XDADash xdaDash)
        {
            AddFrom(userExportSettings, xdaDash.owner, xdaDash.xUserAccessRights, xdaDash.xUserGroupAccessRights);
        }

        public static void AddFrom(UserExportSettings userExportSettings, XEPEP xep)
        {
            AddFrom(userExportSettings, xep.owner, xep.xUserAccessRights, xep.xUserGroupAccessRights);
        }

        public static void AddFrom(UserExportSettings userExportSettings, XLPLP xlpLP)
        {
            AddFrom(userExportSettings, xlpLP.owner, xlpLP.xUserAccessRights, xlpLP.xUserGroupAccessRights);
        }

        private static void AddFrom(UserExportSettings userExportSettings, string owner, List<XUserAccessRight> userRights, List<XUserGroupAccessRight> usergroupRights)
        {
            AddUser(userExportSettings, owner);
            if (userRights != null)
                foreach (XUserAccessRight userRight in userRights)
                    AddUser(userExportSettings, userRight.username);
            if (usergroupRights != null)
                foreach (XUserGroupAccessRight usergroupRight in usergroupRights)
                    AddName(userExportSettings.usergroupNames, usergroupRight.usergroupName);
        }

        public static void AddUser(UserExportSettings userExportSettings, string userName)
        {
            AddName(userExportSettings.userNames, userName);
        }

        private static void AddName(List<string> names, string name)
        {
            if (string.IsNullOrEmpty(name)) return;
            foreach (string n in names)
                if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return;
            names.Add(name);
        }
    }

    /// <summary>
    /// One user with its settings; each attribute is the user table's column of the same name.
    /// </summary>
    public class XUSUser : ExportNodeWithAttributes<XUSUser.EAttribute>
    {
        public enum EAttribute { UserName, Password, FullName, Email, IsAdmin, IsDesigner, IsNonDesigner, IsDashDesigner, IsDashUser, IsDrillDesigner, IsDrillUser, IsKpiDesigner, IsKpiUser, IsProDesigner, IsProUser, UserType, AdvUser, Usergroup, DefWorkbook, DefSheet, CountAllRowsInPreview, DisplayDemoDashboards, DisplayDemoDrilldowns, DisplayDemoKpis, PreviewRecCount, RuntimeVarListLimit, AllowModifySQL, AllowInteractiveFileCopy, SMSAddress, PagesizeEPs, PagesizeLPs, PagesizeOutputs, ShowColDictName, ShowColRunVar, ShowColEPType, ShowColLPType, ShowColSize, ShowColType, ShowColDateMod, ShowColEPLastRun, ShowColLPLastRun, ReplaceNullColumnsDef, TrimColumnsDef, CriteriasCIDef, TrimCriteriasDef, Lang, IsActive }

        public static XUSUser Create(ds1.UserRow drUser)
        {
            XUSUser xusUser = new XUSUser();
            foreach (EAttribute attr in Enum.GetValues(typeof(EAttribute)))
            {
                string columnName = attr == EAttribute.Usergroup ? "UsergroupName" : attr == EAttribute.IsActive ? "Active" : AttrName(attr);
                if (!drUser.Table.Columns.Contains(columnName) || drUser.IsNull(columnName)) continue;
                object value = drUser[columnName];
                xusUser.attributes[attr] = value is bool ? ((bool)value ? "1" : "0") : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return xusUser;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement eI = xmlDoc.CreateElement("User");
            WriteAttributes(eI, xmlDoc);
            return eI;
        }
    }

    public class XUSUsergroup : ExportNodeWithAttributes<XUSUsergroup.EAttribute>
    {
        public enum EAttribute { UsergroupName }

        public static XUSUsergroup Create(string usergroupName)
        {
            return new XUSUsergroup { attributes = { { EAttribute.UsergroupName, usergroupName } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement eI = xmlDoc.CreateElement("UserGroup");
            WriteAttributes(eI, xmlDoc);
            return eI;
        }
    }
}
