/*
 * Holds the settings for importing dictionaries. DictImportSettings wraps a list of DictImportItem
 * entries and filters, deselects or logs them by one of two independent selection flags. Each
 * DictImportItem wraps one imported dictionary description (XDIDict_Import) together with its
 * local name, DSN, credentials, create-or-update choice and import result. When logging, the
 * owner, users and usergroups of the imported dictionary are translated to local names through the
 * lower-cased maps in UserMapSettings. The current user is the fallback owner when no mapping
 * exists.
 */
using System;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2DataSources;
using eXPorter2DataAccess;
using eXPorter2DataSets;

using eXPorter2Worker;
using System.Data.SqlClient;
using eXPorter2Logic.fileManager;

namespace eXPorter2Logic.exportImport
{
    public class DictImportSettings
    {
        public enum ESelectionMode
        {
            all,
            first,
            second
        }

        /// <summary>
        /// Every method of this class iterates this list. The constructor stores the caller's list
        /// reference, so any changes the caller makes later are seen here.
        /// </summary>
        public List<DictImportItem> items;

        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("DictImportSettings", key);
        }

        public DictImportSettings(List<DictImportItem> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Writes the items in the first selection, then those in the second, each group under its
        /// own heading. An item selected in both appears twice. Any exception ends logging
        /// silently, including one from an item whose updateExistingDict is still null.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            try
            {
                List<DictImportItem> selectedItems = GetSelectedItems(ESelectionMode.first);
                if (selectedItems.Count > 0)
                {
                    log.AddMessage("Dictionary import settings (1):");
                    foreach (DictImportItem item in selectedItems)
                    {
                        item.PrintToLog(log, userMapSettings);
                    }
                }

                selectedItems = GetSelectedItems(ESelectionMode.second);
                if (selectedItems.Count > 0)
                {
                    log.AddMessage("Dictionary import settings (2):");
                    foreach (DictImportItem item in selectedItems)
                    {
                        item.PrintToLog(log, userMapSettings);
                    }
                }
            }
            catch { } //ignore errors
        }

        /// <summary>
        /// Matching compares lower-cased names, so "Sales" finds an item named "SALES". The first
        /// match in list order is returned. With throwExceptionIfNotFound false, a miss returns
        /// null and the caller must check for it.
        /// </summary>
        public DictImportItem GetDictItem(string dictName, bool throwExceptionIfNotFound)
        {
            foreach (DictImportItem item in items)
            {
                if (item.xdiDictImport.dictName.ToLower() == dictName.ToLower())
                {
                    return item;
                }
            }
            if (throwExceptionIfNotFound)
            {
                throw new Exception(string.Format(GetResourceText("DictionaryNotFound"), dictName));
            }
            return null;
        }

        /// <summary>
        /// In all mode an item is returned if either flag is set. Each item is added at most once,
        /// in list order. The result is a new list, so changing it does not change items.
        /// </summary>
        public List<DictImportItem> GetSelectedItems(ESelectionMode selectionMode)
        {
            List<DictImportItem> ret = new List<DictImportItem>();
            foreach (DictImportItem item in items)
            {
                if (selectionMode == ESelectionMode.first && item.selectedForImport_first
                 || selectionMode == ESelectionMode.second && item.selectedForImport_second
                 || selectionMode == ESelectionMode.all && (item.selectedForImport_first || item.selectedForImport_second))
                {
                    ret.Add(item);
                }
            }

            return ret;
        }

        /// <summary>
        /// Any mode other than first or second, which means all, clears both flags.
        /// </summary>
        public void DeselectAll(ESelectionMode selectionMode)
        {
            foreach (DictImportItem item in items)
            {
                if (selectionMode == ESelectionMode.first)
                {
                    item.selectedForImport_first = false;
                }
                else if (selectionMode == ESelectionMode.second)
                {
                    item.selectedForImport_second = false;
                }
                else
                {
                    item.selectedForImport_first = false;
                    item.selectedForImport_second = false;
                }
            }
        }

        /// <summary>
        /// After this, ErrorMsg returns null for every item until a new error is stored.
        /// </summary>
        public void ClearErrorMessages()
        {
            foreach (DictImportItem item in items)
            {
                item.dictImportResult.error = null;
            }
        }
    }

    public class DictImportItem
    {
        public string newDSNName;
        public string newDictName;
        /// <summary>
        /// A new item starts in the first selection only.
        /// </summary>
        public bool selectedForImport_first = true;
        public bool selectedForImport_second;
        public eXPorter2Utils.Credentials credentials;
        /// <summary>
        /// Stays null until the create-or-update choice is made. PrintToLog reads .Value, so it
        /// must be set before logging.
        /// </summary>
        public bool? updateExistingDict = null;
        public XDIDict_Import xdiDictImport;
        public CDictImportResult dictImportResult = new CDictImportResult();

        /// <summary>
        /// The local dictionary name starts out equal to the imported name, and the credentials are
        /// built from the imported username and password. newDSNName stays null until it is
        /// assigned.
        /// </summary>
        public DictImportItem(XDIDict_Import xdiDictImport)
        {
            this.xdiDictImport = xdiDictImport;
            newDictName = xdiDictImport.dictName;
            credentials = new eXPorter2Utils.Credentials(xdiDictImport.username, xdiDictImport.password);
        }

        /// <summary>
        /// Builds a single log line from the original and local names, DSNs and owners and the
        /// action. It then appends the users and usergroups that have rights, but only those whose
        /// lower-cased name maps to a non-null local name; unmapped entries are left out, and if
        /// none are left the section is omitted.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            string message = string.Format("Original dictionary name: '{0}', local dictionary name: '{1}', original DSN: '{2}', local DSN: '{3}', original owner: '{4}', local owner: '{5}', action: {6}",
                                           xdiDictImport.dictName, newDictName, xdiDictImport.dsn, newDSNName, xdiDictImport.owner, GetOwnerMappedToLocaluser(userMapSettings), (updateExistingDict.Value ? "update" : "create"));

            if (xdiDictImport.xUserAccessRights != null && xdiDictImport.xUserAccessRights.Count > 0)
            {
                DistinctListOfString userList = new DistinctListOfString();
                foreach (XUserAccessRight_Import access in xdiDictImport.xUserAccessRights)
                {
                    // The lookup uses the lower-cased name, so userMap must be keyed by lower-case
                    // names for a match.
                    string key = access.userName.ToLower();
                    string localuser;
                    if (userMapSettings.userMap.TryGetValue(key, out localuser) && localuser != null)
                    {
                        userList.Add(localuser);
                    }
                }

                if (userList.list.Count > 0)
                {
                    message += "; Users with rights: ";
                    message += Utils.ListToStringForDisplay(userList.list);
                }
            }

            if (xdiDictImport.xUserGroupAccessRights != null && xdiDictImport.xUserGroupAccessRights.Count > 0)
            {
                DistinctListOfString usergroupList = new DistinctListOfString();
                foreach (XUserGroupAccessRight_Import access in xdiDictImport.xUserGroupAccessRights)
                {
                    string key = access.usergroupName.ToLower();
                    string localusergroup;
                    if (userMapSettings.usergroupMap.TryGetValue(key, out localusergroup) && localusergroup != null)
                    {
                        usergroupList.Add(localusergroup);
                    }
                }

                if (usergroupList.list.Count > 0)
                {
                    message += "; Usergroups with rights: ";
                    message += Utils.ListToStringForDisplay(usergroupList.list);
                }
            }

            log.AddMessage(message);
        }

        /// <summary>
        /// Returns the mapped local user for the imported owner. If the owner is null, unmapped or
        /// mapped to null, it falls back to the current user. For example, owner "Admin" with map
        /// {"admin" → "jsmith"} gives "jsmith", while a missing key gives Current.user.UserName.
        /// </summary>
        public string GetOwnerMappedToLocaluser(UserMapSettings userMapSettings)
        {
            if (xdiDictImport.owner != null)
            {
                string key = xdiDictImport.owner.ToLower();
                string localuser;
                if (userMapSettings.userMap.TryGetValue(key, out localuser) && localuser != null)
                {
                    return localuser;
                }
            }
            return Current.user.UserName;
        }

        /// <summary>
        /// Gives the same result as GetOwnerMappedToLocaluser.
        /// </summary>
        public string GetNewOwner(UserMapSettings userMapSettings)
        {
            return GetOwnerMappedToLocaluser(userMapSettings);
        }

        public string NewDSNName
        {
            get { return newDSNName; }
        }

        public string NewDictName
        {
            get { return newDictName; }
        }

        public string DriverName
        {
            get { return xdiDictImport.driverName; }
        }

        public string Username
        {
            get { return credentials.username; }
        }

        public string Password
        {
            get { return credentials.password; }
        }

        /// <summary>
        /// Null when no error has been stored, for example after ClearErrorMessages.
        /// </summary>
        public string ErrorMsg
        {
            get { return dictImportResult.error != null ? dictImportResult.error.Msg : null; }
        }
    }
}
