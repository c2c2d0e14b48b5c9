/*
 * Reads users and usergroups from an XML import document and wraps each one in an item that
 * carries a selection flag and a local target name. XUSUser_Import and XUSUsergroup_Import turn
 * one XML element's attributes into plain fields, using the attribute names defined by XUSUser and
 * XUSUsergroup. Each import object is wrapped in a UserImportItem or UsergroupImportItem, which
 * starts selected and whose local name starts equal to the imported name. UserImportSettings holds
 * both item lists, looks up user items by name, filters the selected items and writes them to the
 * import log.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Xml;

namespace eXPorter2Logic.exportImport {
    /// <summary>
    /// Holds the attributes of one user element; the constructor fills every field.
    /// </summary>
    public class XUSUser_Import : X_Import {
        public string userName;
        public string password;
        public string fullName;
        public string email;
        public bool isAdmin;
        public bool isDesigner;
        public bool isNonDesigner;
        public bool isDashDesigner;
        public bool isDashUser;
        public bool isDrillDesigner;
        public bool isDrillUser;
        public bool isKpiDesigner;
        public bool isKpiUser;
        public bool isProDesigner;
        public bool isProUser;
        /// <summary>
        /// Taken from the UserType attribute, or derived from the AdvUser flag when that attribute
        /// is absent.
        /// </summary>
        public EUserType userType;
        public string usergroup;
        public string defWorkbook;
        public string defSheet;
        public bool countAllRowsInPreview;
        public bool displayDemoDashboards;
        public bool displayDemoDrilldowns;
        public bool displayDemoKpis;
        public int? previewRecCount;
        public int? runtimeVarListLimit;
        public bool allowModifySQL;
        public bool allowInteractiveFileCopy;
        public string smsAddress;
        public int pagesizeEPs;
        public int pagesizeLPs;
        public int pagesizeOutputs;
        public bool showColDictName;
        public bool showColRunVar;
        public bool showColEPType;
        public bool showColLPType;
        public bool showColSize;
        public bool showColType;
        public bool showColDateMod;
        public bool showColEPLastRun;
        public bool showColLPLastRun;
        public bool replaceNullColumnsDef;
        public bool trimColumnsDef;
        public bool criteriasCIDef;
        public bool trimCriteriasDef;
        public int? lang;
        public bool isActive;

        public XUSUser_Import(XmlNode userNode) {
            // Each value is read from the attribute that AttrName gives for the matching
            // XUSUser.EAttribute member.
            userName = LoadString_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.UserName));
            password = LoadString_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.Password));
            fullName = LoadString_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.FullName));
            email = LoadString(userNode.Attributes, AttrName(XUSUser.EAttribute.Email));
            isAdmin = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.IsAdmin));
            isDesigner = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.IsDesigner));
            isNonDesigner = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.IsNonDesigner));
            isDashDesigner = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.IsDashDesigner));
            isDashUser = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.IsDashUser));
            // The drill, KPI and pro role flags are read with an explicit false fallback, unlike
            // the role flags above.
            isDrillDesigner = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsDrillDesigner), false);
            isDrillUser = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsDrillUser), false);
            isKpiDesigner = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsKpiDesigner), false);
            isKpiUser = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsKpiUser), false);
            isProDesigner = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsProDesigner), false);
            isProUser = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsProUser), false);
            int? userTypeInt = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.UserType));
            // A present UserType is cast directly to EUserType; without it, AdvUser picks
            // PowerUser when true and User when false.
            if (userTypeInt != null)
                userType = (EUserType)userTypeInt.Value;
            else {
                bool advUser = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.AdvUser));
                userType = advUser ? EUserType.PowerUser : EUserType.User;
            }
            usergroup = LoadString(userNode.Attributes, AttrName(XUSUser.EAttribute.Usergroup));
            defWorkbook = LoadString(userNode.Attributes, AttrName(XUSUser.EAttribute.DefWorkbook));
            defSheet = LoadString(userNode.Attributes, AttrName(XUSUser.EAttribute.DefSheet));
            // The preview-counting, demo-display and column-visibility options take true as their
            // fallback.
            countAllRowsInPreview = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.CountAllRowsInPreview), true);
            displayDemoDashboards = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.DisplayDemoDashboards), true);
            displayDemoDrilldowns = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.DisplayDemoDrilldowns), true);
            displayDemoKpis = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.DisplayDemoKpis), true);
            previewRecCount = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.PreviewRecCount));
            runtimeVarListLimit = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.RuntimeVarListLimit));
            allowModifySQL = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.AllowModifySQL));
            allowInteractiveFileCopy = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.AllowInteractiveFileCopy));
            smsAddress = LoadString(userNode.Attributes, AttrName(XUSUser.EAttribute.SMSAddress));
            // Page sizes for the EP, LP and output lists fall back to 15.
            pagesizeEPs = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.PagesizeEPs), 15);
            pagesizeLPs = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.PagesizeLPs), 15);
            pagesizeOutputs = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.PagesizeOutputs), 15);
            showColDictName = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColDictName), true);
            showColRunVar = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColRunVar), true);
            showColEPType = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColEPType), true);
            showColLPType = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColLPType), true);
            showColSize = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColSize), true);
            showColType = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColType), true);
            showColDateMod = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColDateMod), true);
            showColEPLastRun = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColEPLastRun), true);
            showColLPLastRun = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.ShowColLPLastRun), true);
            replaceNullColumnsDef = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.ReplaceNullColumnsDef));
            trimColumnsDef = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.TrimColumnsDef));
            criteriasCIDef = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.CriteriasCIDef));
            trimCriteriasDef = LoadBool_NonNull(userNode.Attributes, AttrName(XUSUser.EAttribute.TrimCriteriasDef));
            lang = LoadInt(userNode.Attributes, AttrName(XUSUser.EAttribute.Lang));
            // IsActive falls back to true.
            isActive = LoadBool(userNode.Attributes, AttrName(XUSUser.EAttribute.IsActive), true);
            // The password is decrypted only after every attribute has been read; a null password
            // stays null.
            if (password != null)
                password = CryptUtil.Decrypt(password);
        }
    }

    /// <summary>
    /// Holds the name of one usergroup element.
    /// </summary>
    public class XUSUsergroup_Import : X_Import {
        public string usergroupName;
        public XUSUsergroup_Import(XmlNode userNode) {
            usergroupName = LoadString_NonNull(userNode.Attributes, AttrName(XUSUsergroup.EAttribute.UsergroupName));
        }
    }

    /// <summary>
    /// Groups the user and usergroup items of one import; either list may be null, and the methods
    /// below treat a null list as empty.
    /// </summary>
    public class UserImportSettings {
        public List<UserImportItem> userItems;
        public List<UsergroupImportItem> usergroupItems;

        /// <summary>
        /// Looks up texts in the UserImportSettings global resource set.
        /// </summary>
        private static string GetResourceText(string key) => ResourceHelper.GetGlobalResourceString("UserImportSettings", key);

        public UserImportSettings(List<UserImportItem> userItems, List<UsergroupImportItem> usergroupItems) {
            this.userItems = userItems;
            this.usergroupItems = usergroupItems;
        }

        public void PrintToLog(LogImport log) {
            // Only selected items are logged, and each heading is written only when its list has
            // items; any exception during logging is caught here and not passed on to the caller.
            try {
                List<UserImportItem> userItems = GetSelectedUsers();
                if (userItems.Count > 0) {
                    log.AddMessage("User import settings:");
                    foreach (UserImportItem userItem in userItems)
                        userItem.PrintToLog(log);
                }
                List<UsergroupImportItem> usergroupItems = GetSelectedUsergroups();
                if (usergroupItems.Count > 0) {
                    log.AddMessage("Usergroup import settings:");
                    foreach (UsergroupImportItem usergroupItem in usergroupItems)
                        usergroupItem.PrintToLog(log);
                }
            } catch { }
        }

        /// <summary>
        /// Searches every item, selected or not, by the imported user name rather than newUserName,
        /// lowercasing both sides so 'Admin' finds 'admin'. When nothing matches, it returns null
        /// or throws the localized UserNotFound message, depending on throwExceptionIfNotFound.
        /// </summary>
        public UserImportItem GetUserItem(string userName, bool throwExceptionIfNotFound) {
            if (userItems != null)
                foreach (UserImportItem userItem in userItems)
                    if (userItem.xusUserImport.userName.ToLower() == userName.ToLower())
                        return userItem;
            if (throwExceptionIfNotFound)
                throw new Exception(string.Format(GetResourceText("UserNotFound"), userName));
            return null;
        }

        /// <summary>
        /// Returns a new list holding only the items with selectedForImport set, or an empty list
        /// when userItems is null.
        /// </summary>
        public List<UserImportItem> GetSelectedUsers() {
            var ret = new List<UserImportItem>();
            if (userItems != null)
                foreach (var userItem in userItems)
                    if (userItem.selectedForImport)
                        ret.Add(userItem);
            return ret;
        }

        /// <summary>
        /// Same filtering as GetSelectedUsers, applied to the usergroup items.
        /// </summary>
        public List<UsergroupImportItem> GetSelectedUsergroups() {
            var ret = new List<UsergroupImportItem>();
            if (usergroupItems != null)
                foreach (var usergroupItem in usergroupItems)
                    if (usergroupItem.selectedForImport)
                        ret.Add(usergroupItem);
            return ret;
        }

        /// <summary>
        /// True only when both lists are null or empty; the selection flags are not considered.
        /// </summary>
        public bool IsEmpty() => (userItems == null || userItems.Count == 0) && (usergroupItems == null || usergroupItems.Count == 0);
    }

    /// <summary>
    /// Pairs an imported user with the local name it is imported under; newUserName starts equal to
    /// the imported name and is a public field the caller can change.
    /// </summary>
    public class UserImportItem {
        public string newUserName;
        public MyError error;
        public XUSUser_Import xusUserImport;
        /// <summary>
        /// Items start selected; GetSelectedUsers, and so PrintToLog, skips items whose flag has
        /// been cleared.
        /// </summary>
        public bool selectedForImport = true;

        public UserImportItem(XUSUser_Import xusUserImport) {
            this.xusUserImport = xusUserImport;
            newUserName = xusUserImport.userName;
        }

        public void PrintToLog(LogImport log) {
            // Logs the imported and local names side by side.
            log.AddMessage(string.Format("Original username: '{0}', Local username: '{1}'", xusUserImport.userName, newUserName));
        }

    }

    /// <summary>
    /// Usergroup counterpart of UserImportItem, with the same starting name and selection rules.
    /// </summary>
    public class UsergroupImportItem {
        public string newUsergroupName;
        public MyError error;
        public XUSUsergroup_Import xusUsergroupImport;
        public bool selectedForImport = true;

        public UsergroupImportItem(XUSUsergroup_Import xusUsergroupImport) {
            this.xusUsergroupImport = xusUsergroupImport;
            newUsergroupName = xusUsergroupImport.usergroupName;
        }

        public void PrintToLog(LogImport log) {
            // Logs the imported and local usergroup names side by side.
            log.AddMessage(string.Format("Original usergroup name: '{0}', Local usergroup name: '{1}'", xusUsergroupImport.usergroupName, newUsergroupName));
        }

    }

}
