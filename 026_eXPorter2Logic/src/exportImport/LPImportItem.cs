/*
 * Holds one LP entry read for import, together with the choices made for it: its target name,
 * action, selection flag and any error. The owner and the access-right holders are translated
 * through UserMapSettings, keyed by lowercased original names. An owner without a mapping falls
 * back to the current user. For any action other than create, the owner and rights come from what
 * LPImportSettings recorded for the LP removed during a replace. GetDependentEPs lists, per
 * dictionary, the EPs that the LP's lines open.
 */
using System;
using System.Collections.Generic;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public class LPImportItem
    {
        /// <summary>
        /// Starts as the imported name and can be changed before import.
        /// </summary>
        public string newLPName;
        /// <summary>
        /// Null until an action is chosen; PrintToLog, GetNewOwner and GetLPOwnerAndRights read
        /// .Value, so it must be set before they are called.
        /// </summary>
        public ELPImportAction? action = null;
        public MyError error;
        public bool selectedForImport = true;
        public XLPLP_Import xlpLPImport;

        public LPImportItem(XLPLP_Import xlpLPImport)
        {
            this.xlpLPImport = xlpLPImport;
            this.newLPName = xlpLPImport.lpName;
        }

        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            // Any action other than create or replace is logged as "use existing".
            string str = string.Format("Original LP name: '{0}', local LP name: '{1}', original owner: '{2}', local owner: '{3}', action: '{4}'",
                xlpLPImport.lpName,
                newLPName,
                xlpLPImport.owner,
                GetOwnerMappedToLocaluser(userMapSettings),
                action.Value == ELPImportAction.create ? "create" :
                action.Value == ELPImportAction.replace ? "replace" : "use existing");
            if ((xlpLPImport.xUserAccessRights != null) && (xlpLPImport.xUserAccessRights.Count > 0))
            {
                DistinctListOfString usersWithRights = new DistinctListOfString();
                foreach (XUserAccessRight_Import xUserAccessRight in xlpLPImport.xUserAccessRights)
                {
                    // Map keys are looked up in lowercase; a user with no entry, or whose entry
                    // maps to null, is left out of the log.
                    string originalUsername = xUserAccessRight.userName.ToLower();
                    string localUser;
                    bool found = userMapSettings.userMap.TryGetValue(originalUsername, out localUser);
                    if (found && (localUser != null))
                    {
                        usersWithRights.Add(localUser);
                    }
                }
                // Nothing is appended when none of the rights holders maps to a local user.
                if (usersWithRights.list.Count > 0)
                {
                    str += "; Users with rights: ";
                    str += Utils.ListToStringForDisplay(usersWithRights.list);
                }
            }
            if ((xlpLPImport.xUserGroupAccessRights != null) && (xlpLPImport.xUserGroupAccessRights.Count > 0))
            {
                DistinctListOfString uGsWithRights = new DistinctListOfString();
                foreach (XUserGroupAccessRight_Import xUserGroupAccessRight in xlpLPImport.xUserGroupAccessRights)
                {
                    // Usergroup names are lowercased and looked up the same way, in usergroupMap.
                    string originalUsername = xUserGroupAccessRight.usergroupName.ToLower();
                    string localUG;
                    bool found = userMapSettings.usergroupMap.TryGetValue(originalUsername, out localUG);
                    if (found && (localUG != null))
                    {
                        uGsWithRights.Add(localUG);
                    }
                }
                if (uGsWithRights.list.Count > 0)
                {
                    str += "; Usergroups with rights: ";
                    str += Utils.ListToStringForDisplay(uGsWithRights.list);
                }
            }
            log.AddMessage(str);
        }

        /// <summary>
        /// Returns the mapped local owner. It falls back to the current user's name when the map is
        /// null, the owner is null, there is no entry, or the entry is null. For example, owner
        /// "Admin" is looked up as "admin".
        /// </summary>
        public string GetOwnerMappedToLocaluser(UserMapSettings userMapSettings)
        {
            if ((userMapSettings != null) && (xlpLPImport.owner != null))
            {
                string originalOwner = xlpLPImport.owner.ToLower();
                string localUser;
                bool found = userMapSettings.userMap.TryGetValue(originalOwner, out localUser);
                if (found && (localUser != null))
                {
                    return localUser;
                }
            }
            return Current.user.UserName;
        }

        public string GetNewOwner(UserMapSettings userMapSettings, LPImportSettings lpImportSettings)
        {
            // A created LP takes the mapped owner; any other action keeps the owner recorded for
            // the LP being replaced.
            if (action.Value == ELPImportAction.create)
            {
                return GetOwnerMappedToLocaluser(userMapSettings);
            }
            else
            {
                LPOwnerAndRights lpOwnerAndRights = GetLPOwnerAndRights(lpImportSettings);
                return lpOwnerAndRights.owner;
            }
        }

        /// <summary>
        /// Returns lowercased dictionary names, each mapped to the lowercased EP names opened by
        /// the LP's lines, with no duplicates; lines of any other detail type are ignored. For
        /// example, lines opening "Sales" and "sales" in dictionary "Main" give {"main":
        /// ["sales"]}.
        /// </summary>
        public Dictionary<string, List<string>> GetDependentEPs()
        {
            Dictionary<string, List<string>> depDict = new Dictionary<string, List<string>>();
            foreach (XLPLPLine_Import xlpLPLine in xlpLPImport.xlpLPLines)
            {
                XLPLPLineOpenEP_Import xlpLPLineOpenEP = xlpLPLine.xlpLPLineDetails as XLPLPLineOpenEP_Import;
                if (xlpLPLineOpenEP != null)
                {
                    string epName = xlpLPLineOpenEP.epName.ToLower();
                    string dictName = xlpLPLineOpenEP.dictName.ToLower();
                    List<string> epList;
                    if (!depDict.TryGetValue(dictName, out epList))
                    {
                        epList = new List<string>();
                        depDict[dictName] = epList;
                    }
                    if (epList.IndexOf(epName) < 0)
                    {
                        epList.Add(epName);
                    }
                }
            }
            return depDict;
        }

        /// <summary>
        /// Returns null for create, because no existing LP was removed.
        /// </summary>
        public LPOwnerAndRights GetLPOwnerAndRights(LPImportSettings lpImportSettings)
        {
            if (action.Value != ELPImportAction.create)
            {
                string lpName = newLPName;
                LPOwnerAndRights lpOwnerAndRights = lpImportSettings.GetOwnerAndRightsOfLPRemovedForReplace(lpName);
                return lpOwnerAndRights;
            }
            return null;
        }
    }
}
