/*
 * Holds the import choices for EPs alongside the dictionary, view and variable settings, and
 * answers questions the import asks about them. Each EPImportItem wraps one EP read from the
 * import file with a selection state, a local name and the inherited action, and GetSelectedItems,
 * SelectAll, DeselectAll and SelectSubEPItems read or change those states. At the start of an
 * import, OnStartImport clears per-item errors and empties two per-run caches keyed by lowercased
 * dictionary name, then lowercased EP or view name. The caches hold the owner and access rights of
 * local EPs and views, read from the database on first request, and the item classes use them to
 * decide the new owner. UsesDictColumn and UsesDictTable report whether any selected EP,
 * subreport, view or variable refers to a given dictionary table or column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class EPImportSettings
    {
        /// <summary>
        /// Reads a localized message from the "EPImportSettings" resource set; GetEPItem uses it
        /// for its not-found exception text.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("EPImportSettings", key);
        }

        public DictImportSettings dictImportSettings;
        public ViewImportSettings viewImportsSettings;
        public VariableImportSettings variableImportsSettings;
        public List<EPImportItem> epImportsItems;

        /// <summary>
        /// Per-run cache mapping lowercased local dictionary name, then lowercased local EP name,
        /// to the owner and user/usergroup rights read from the database.
        /// FetchOwnerAndRightsOfEPRemovedForReplace fills it and OnStartImport empties it.
        /// </summary>
        Dictionary<string, Dictionary<string, EPOwnerAndRights>> dictEPOwner_removedForReplace = new Dictionary<string, Dictionary<string, EPOwnerAndRights>>();
        /// <summary>
        /// Same two-level cache for views, holding only the owner, which is null when the database
        /// row has no owner.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> dictViewOwner_removedForReplace = new Dictionary<string, Dictionary<string, string>>();

        public EPImportSettings(DictImportSettings dictImportSettings, VariableImportSettings variableImportsSettings, ViewImportSettings viewImportsSettings, List<EPImportItem> epImportsItems)
        {
            this.dictImportSettings = dictImportSettings;
            this.variableImportsSettings = variableImportsSettings;
            this.viewImportsSettings = viewImportsSettings;
            this.epImportsItems = epImportsItems;
        }

        /// <summary>
        /// Logs the dictionary, view and variable settings, then EPs selected directly, then EPs
        /// pulled in as subreports. Each EP group gets its header only when it has items. Any
        /// exception is caught and discarded, so a failure part-way leaves only what was written
        /// before it, and the caller is not told.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            try
            {
                dictImportSettings.PrintToLog(log, userMapSettings);
                viewImportsSettings.PrintToLog(log, userMapSettings, this);
                variableImportsSettings.PrintToLog(log, userMapSettings);

                List<EPImportItem> items = GetSelectedItems(EPImportItem.ESel.selected);
                if (items != null && items.Count > 0)
                {
                    log.AddMessage("EP import settings:");
                    foreach (EPImportItem item in items)
                    {
                        item.PrintToLog(log, userMapSettings);
                    }
                }

                items = GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);
                if (items != null && items.Count > 0)
                {
                    log.AddMessage("Subreport import settings:");
                    foreach (EPImportItem item in items)
                    {
                        item.PrintToLog(log, userMapSettings);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With a state, returns the items in exactly that state. With null, returns every item
        /// whose state is not none, so both selected and selectedAsSubReport. The result is a new
        /// list ordered by newEPName. Example: B(selected), A(selectedAsSubReport) and C(none) give
        /// [A, B] for null and [B] for selected.
        /// </summary>
        public List<EPImportItem> GetSelectedItems(EPImportItem.ESel? selectionState = null)
        {
            List<EPImportItem> selectedEPImportsItems = (from item in epImportsItems where (selectionState != null && item.selectionState == selectionState) || (selectionState == null && item.selectionState != EPImportItem.ESel.none) orderby item.newEPName select item).ToList();
            return selectedEPImportsItems;
        }

        /// <summary>
        /// Marks every EP item as directly selected, including items previously marked as
        /// subreports.
        /// </summary>
        public void SelectAll()
        {
            foreach (EPImportItem item in epImportsItems)
            {
                item.selectionState = EPImportItem.ESel.selected;
            }
        }

        /// <summary>
        /// Sets every EP item to none; view and variable selections are not touched here.
        /// </summary>
        public void DeselectAll()
        {
            foreach (EPImportItem item in epImportsItems)
            {
                item.selectionState = EPImportItem.ESel.none;
            }
        }

        /// <summary>
        /// Matches on the original EP name and the original dictionary name from the import file,
        /// both compared in lower case; newEPName is not consulted. The first match in list order
        /// wins. With no match, it either throws with the localized EpNotFound text formatted with
        /// the EP name and then the dictionary name, or returns null.
        /// </summary>
        public EPImportItem GetEPItem(string epName, string dictName, bool throwExceptionIfNotFound)
        {
            foreach (EPImportItem item in epImportsItems)
            {
                if (item.xepEPImport.epName.ToLower() == epName.ToLower() && item.xepEPImport.xepReport.dictName.ToLower() == dictName.ToLower())
                {
                    return item;
                }
            }

            if (throwExceptionIfNotFound)
            {
                throw new Exception(string.Format(GetResourceText("EpNotFound"), epName, dictName));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Run at the start of each import. It resets errors left on items from an earlier run and
        /// empties both owner caches, so owners and rights read during a previous import are not
        /// returned again.
        /// </summary>
        public void OnStartImport()
        {
            ClearErrorMessages();
            dictEPOwner_removedForReplace.Clear();
            dictViewOwner_removedForReplace.Clear();
        }

        /// <summary>
        /// Clears errors on EP items directly and delegates to the dictionary, view and variable
        /// settings for their own items.
        /// </summary>
        private void ClearErrorMessages()
        {
            foreach (EPImportItem item in epImportsItems)
            {
                item.error = null;
            }
            dictImportSettings.ClearErrorMessages();
            viewImportsSettings.ClearErrorMessages();
            variableImportsSettings.ClearErrorMessages();
        }


        /// <summary>
        /// Always reads from the database, whether or not a cached entry exists, then stores the
        /// result under the lowercased names, overwriting any earlier entry. The owner comes from
        /// the EP details row (null if that column is null). User and usergroup rights, each with
        /// its assignment date, come from queries by EP and dictionary name. The queries get the
        /// original-case names; only the cache keys are lowercased.
        /// </summary>
        public EPOwnerAndRights FetchOwnerAndRightsOfEPRemovedForReplace(string localDictName, string localEPName)
        {
            string localDictNameLower = localDictName.ToLower();
            string localEPNameLower = localEPName.ToLower();

            Dictionary<string, EPOwnerAndRights> dictDictsEP; //inner dictionary: ep -> epOwner
            // Creates the inner map for this dictionary on first use, so the store at the end
            // always has a target.
            if (!dictEPOwner_removedForReplace.TryGetValue(localDictNameLower, out dictDictsEP))
            {
                dictDictsEP = new Dictionary<string, EPOwnerAndRights>();
                dictEPOwner_removedForReplace[localDictNameLower] = dictDictsEP;
            }

            dsViewReport.ReportDetailsRow row = CManagerReport.GetEPDetails(localDictName, localEPName);
            string owner = row.IsOwnerNull() ? null : row.Owner;

            ds2.UserEPDataTable dtAccessUsers;
            // Each adapter is disposed right after its query; only the returned tables are used
            // after the using blocks end.
            using (UserEPTableAdapter ta = AdapterManager.Create<UserEPTableAdapter>())
            {
                dtAccessUsers = ta.GetDataByEPName(localEPName, localDictName); 
            }

            ds2.UsergroupEPDataTable dtAccessUserGroups;
            using (UsergroupEPTableAdapter ta = AdapterManager.Create<UsergroupEPTableAdapter>())
            {
                dtAccessUserGroups = ta.GetDataByEPName(localEPName, localDictName);
            }

            // The lists are pre-sized to the row counts. With no rows they stay empty rather than
            // null.
            List<EPUserRight> accessUserRights = new List<EPUserRight>(dtAccessUsers.Count);
            foreach (ds2.UserEPRow r in dtAccessUsers)
            {
                accessUserRights.Add(new EPUserRight(r.UserName, r.DateAssigned));
            }

            List<EPUserGroupRight> accessUserGroupsRights = new List<EPUserGroupRight>(dtAccessUserGroups.Count);
            foreach (ds2.UsergroupEPRow r in dtAccessUserGroups)
            {
                accessUserGroupsRights.Add(new EPUserGroupRight(r.UsergroupName, r.DateAssigned));
            }

            EPOwnerAndRights result = new EPOwnerAndRights(owner, accessUserRights, accessUserGroupsRights);
            dictDictsEP[localEPNameLower] = result;

            return result;
        }


        /// <summary>
        /// Cached lookup: returns the stored entry when both lowercased keys exist, otherwise
        /// fetches from the database and caches the result. After the first call for a name pair,
        /// later calls in the same run return the values captured then, even if the stored EP has
        /// changed since. Example: the first call for ('Sales','Monthly') stores under
        /// ('sales','monthly'), and a later call with ('SALES','MONTHLY') returns that same object.
        /// </summary>
        public EPOwnerAndRights GetOwnerAndRightsOfEPRemovedForReplace(string localDictName, string localEPName)
        {
            string localDictNameLower = localDictName.ToLower();
            string localEPNameLower = localEPName.ToLower();

            if (dictEPOwner_removedForReplace.ContainsKey(localDictNameLower) && dictEPOwner_removedForReplace[localDictNameLower].ContainsKey(localEPNameLower))
            {
                return dictEPOwner_removedForReplace[localDictNameLower][localEPNameLower];
            }
            else
            {
                return FetchOwnerAndRightsOfEPRemovedForReplace(localDictName, localEPName);
            }
        }



        /// <summary>
        /// View counterpart of the EP fetch. It always reads the owner from the view details row,
        /// caches it under the lowercased names and returns it. A null owner is cached too.
        /// </summary>
        public string FetchOwnerOfViewRemovedForReplace(string localDictName, string localViewName)
        {
            string localDictNameLower = localDictName.ToLower();
            string localViewNameLower = localViewName.ToLower();

            Dictionary<string, string> dictDictsView; //inner dictionary: view -> viewOwner
            if (!dictViewOwner_removedForReplace.TryGetValue(localDictNameLower, out dictDictsView))
            {
                dictDictsView = new Dictionary<string, string>();
                dictViewOwner_removedForReplace[localDictNameLower] = dictDictsView;
            }

            dsViewReport.ReportDetailsRow row = CManagerReport.GetViewDetails(localDictName, localViewName);
            string result = row.IsOwnerNull() ? null : row.Owner;
            dictDictsView[localViewNameLower] = result;

            return result;
        }


        /// <summary>
        /// Because the check uses ContainsKey, a cached null owner counts as found and is returned
        /// without another database read; otherwise the owner is fetched on the first request for
        /// that name pair in the current run.
        /// </summary>
        public string GetOwnerOfViewRemovedForReplace(string localDictName, string localViewName)
        {
            string localDictNameLower = localDictName.ToLower();
            string localViewNameLower = localViewName.ToLower();

            if (dictViewOwner_removedForReplace.ContainsKey(localDictNameLower) && dictViewOwner_removedForReplace[localDictNameLower].ContainsKey(localViewNameLower))
            {
                return dictViewOwner_removedForReplace[localDictNameLower][localViewNameLower];
            }
            else
            {
                return FetchOwnerOfViewRemovedForReplace(localDictName, localViewName);
            }
        }

        /// <summary>
        /// Promotes each item whose original EP and dictionary names match one of epNames
        /// (case-insensitively) to selectedAsSubReport, unless it is already directly selected. It
        /// only adds selections, so unmatched items keep their state. Example: with epNames
        /// ['Detail'], an item 'detail' in state none becomes selectedAsSubReport, while one
        /// already selected stays selected.
        /// </summary>
        public void SelectSubEPItems(string dictName, List<string> epNames)
        {
            foreach (EPImportItem item in epImportsItems)
            {
                foreach (string epName in epNames)
                {
                    if (item.xepEPImport.epName.ToLower() == epName.ToLower() && item.xepEPImport.xepReport.dictName.ToLower() == dictName.ToLower() && item.selectionState != EPImportItem.ESel.selected)
                    {
                        item.selectionState = EPImportItem.ESel.selectedAsSubReport;
                        // One matching name is enough for this item, so the remaining names are
                        // skipped.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any directly selected EP, subreport EP, selected view or
        /// selected variable reports using the column, checked in that order. Returns false when
        /// none do or nothing is selected. Each item's own UsesDictColumn decides the match.
        /// </summary>
        public bool UsesDictColumn(string dictName, string tableSchemaOrg, string tableNameOrg, string columnName)
        {
            List<EPImportItem> epItems = GetSelectedItems(EPImportItem.ESel.selected);
            foreach (EPImportItem item in epItems)
            {
                if (item.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName))
                {
                    return true;
                }
            }

            List<EPImportItem> epSubreportItems = GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);
            foreach (EPImportItem item in epSubreportItems)
            {
                if (item.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName))
                {
                    return true;
                }
            }

            List<ViewImportItem> viewItems = viewImportsSettings.GetSelectedItems();
            foreach (ViewImportItem item in viewItems)
            {
                if (item.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName))
                {
                    return true;
                }
            }

            List<VariableImportItem> varItems = variableImportsSettings.GetSelectedItems();
            foreach (VariableImportItem item in varItems)
            {
                if (item.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Same search as UsesDictColumn, but for a whole table rather than one column.
        /// </summary>
        public bool UsesDictTable(string dictName, string tableSchemaOrg, string tableNameOrg)
        {
            List<EPImportItem> epItems = GetSelectedItems(EPImportItem.ESel.selected);
            foreach (EPImportItem item in epItems)
            {
                if (item.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg))
                {
                    return true;
                }
            }

            List<EPImportItem> epSubreportItems = GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);
            foreach (EPImportItem item in epSubreportItems)
            {
                if (item.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg))
                {
                    return true;
                }
            }

            List<ViewImportItem> viewItems = viewImportsSettings.GetSelectedItems();
            foreach (ViewImportItem item in viewItems)
            {
                if (item.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg))
                {
                    return true;
                }
            }

            List<VariableImportItem> varItems = variableImportsSettings.GetSelectedItems();
            foreach (VariableImportItem item in varItems)
            {
                if (item.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Owner and access rights of a local EP as read from the database. The owner may be null; the
    /// two lists are non-null when built by FetchOwnerAndRightsOfEPRemovedForReplace.
    /// </summary>
    public class EPOwnerAndRights
    {
        public string owner;
        public List<EPUserRight> accessUserRights;
        public List<EPUserGroupRight> accessUserGroupsRights;

        public EPOwnerAndRights(string owner, List<EPUserRight> accessUserRights, List<EPUserGroupRight> accessUserGroupsRights)
        {
            this.owner = owner;
            this.accessUserRights = accessUserRights;
            this.accessUserGroupsRights = accessUserGroupsRights;
        }
    }

    /// <summary>
    /// One user's access right to an EP, with the date it was assigned as stored in the database.
    /// </summary>
    public class EPUserRight
    {
        public string username;
        public DateTime dateAssigned;

        public EPUserRight(string username, DateTime dateAssigned)
        {
            this.username = username;
            this.dateAssigned = dateAssigned;
        }
    }

    /// <summary>
    /// One usergroup's access right to an EP, with its assignment date.
    /// </summary>
    public class EPUserGroupRight
    {
        public string userGroupName;
        public DateTime dateAssigned;

        public EPUserGroupRight(string userGroupName, DateTime dateAssigned)
        {
            this.userGroupName = userGroupName;
            this.dateAssigned = dateAssigned;
        }
    }

    /// <summary>
    /// One EP from the import file with the choices made for it: its local name, whether it is
    /// imported directly, as a subreport or not at all, and the action inherited from the base
    /// item.
    /// </summary>
    public class EPImportItem : ReportImportItem
    {
        /// <summary>
        /// selected means chosen directly, selectedAsSubReport means pulled in by SelectSubEPItems,
        /// and none means not imported. The constructor does not set selectionState, so a new item
        /// holds the enum's first value, selected.
        /// </summary>
        public enum ESel
        {
            selected,
            selectedAsSubReport,
            none,
        }

        public string newEPName;
        public ESel selectionState;
        public XEPEP_Import xepEPImport;

        /// <summary>
        /// The local name starts equal to the original EP name.
        /// </summary>
        public EPImportItem(XEPEP_Import xepEPImport)
        {
            this.xepEPImport = xepEPImport;
            newEPName = xepEPImport.epName;
        }

        /// <summary>
        /// Builds one log line with the original and local names, the original owner, the owner
        /// mapped for creation, and the action. Any action other than create or replace prints as
        /// use existing, and reading action.Value throws when action has no value. Users and
        /// usergroups are appended only when at least one maps to a non-null local name; unmapped
        /// ones are left out.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
        {
            string message = string.Format("Original EP name: '{0}', local EP name: '{1}', original owner: '{2}', local owner: '{3}', action: {4}",
                xepEPImport.epName, newEPName, xepEPImport.xepReport.owner, GetOwnerMappedToLocaluser(userMapSettings), action.Value == EReportItemImportAction.create ? "create" : action.Value == EReportItemImportAction.replace ? "replace" : "use existing");

            if (xepEPImport.xUserAccessRights != null && xepEPImport.xUserAccessRights.Count > 0)
            {
                DistinctListOfString list = new DistinctListOfString();
                foreach (XUserAccessRight_Import xUserAccessRight in xepEPImport.xUserAccessRights)
                {
                    // The lookup uses the lowercased original name, so a map entry keyed in
                    // another case is not found.
                    string userName = xUserAccessRight.userName.ToLower();

                    string localUsername;
                    if (userMapSettings.userMap.TryGetValue(userName, out localUsername) && localUsername != null)
                    {
                        list.Add(localUsername);
                    }
                }
                if (list.list.Count > 0)
                {
                    message += "; Users with rights: ";
                    message += Utils.ListToStringForDisplay(list.list);
                }
            }

            if (xepEPImport.xUserGroupAccessRights != null && xepEPImport.xUserGroupAccessRights.Count > 0)
            {
                DistinctListOfString list = new DistinctListOfString();
                foreach (XUserGroupAccessRight_Import xUserGroupAccessRight in xepEPImport.xUserGroupAccessRights)
                {
                    string usergroupName = xUserGroupAccessRight.usergroupName.ToLower();

                    string localUsergroupName;
                    if (userMapSettings.usergroupMap.TryGetValue(usergroupName, out localUsergroupName) && localUsergroupName != null)
                    {
                        list.Add(localUsergroupName);
                    }
                }
                if (list.list.Count > 0)
                {
                    message += "; Usergroups with rights: ";
                    message += Utils.ListToStringForDisplay(list.list);
                }
            }

            log.AddMessage(message);
        }

        /// <summary>
        /// Exposes the wrapped EP's report to code working with the base type.
        /// </summary>
        public override XEPReport_Import xepReport { get { return xepEPImport.xepReport; } }

        /// <summary>
        /// Passes this EP's report plus the other view's original dictionary and view names to the
        /// inherited check.
        /// </summary>
        public bool UsesViewDirectly(ViewImportItem viewImportItem)
        {
            string dictName = viewImportItem.xepViewImport.xepReport.dictName;
            string viewName = viewImportItem.xepViewImport.viewName;
            return UsesViewDirectly(xepEPImport.xepReport, dictName, viewName);
        }

        /// <summary>
        /// Passes this EP's report plus the other EP's original dictionary and EP names to the
        /// inherited check.
        /// </summary>
        public bool UsesEPDirectly(EPImportItem epImportItem)
        {
            string dictName = epImportItem.xepEPImport.xepReport.dictName;
            string epName = epImportItem.xepEPImport.epName;
            return UsesEPDirectly(xepEPImport.xepReport, dictName, epName);
        }

        /// <summary>
        /// Lowercases the original owner and looks it up in userMap. Falls back to the current user
        /// when no settings are given, the file has no owner, the name is not mapped, or it maps to
        /// null. Example: owner 'ADMIN' is looked up as 'admin'; if that maps to 'admin2' the
        /// result is 'admin2', otherwise the current user's name.
        /// </summary>
        public string GetOwnerMappedToLocaluser(UserMapSettings userMapSettings)
        {
            if (userMapSettings != null && xepEPImport.xepReport.owner != null)
            {
                string orgOwner = xepEPImport.xepReport.owner.ToLower();
                string localOwner;
                if (userMapSettings.userMap.TryGetValue(orgOwner, out localOwner) && localOwner != null)
                {
                    return localOwner;
                }
            }
            return Current.user.UserName;
        }

        /// <summary>
        /// For create, the owner comes from the user map. For any other action, it is the owner of
        /// the existing local EP, read through the per-run cache, and GetEPOwnerAndRights returns
        /// non-null in that case.
        /// </summary>
        public string GetNewOwner(UserMapSettings userMapSettings, EPImportSettings epImportSettings)
        {
            if (action.Value == EReportItemImportAction.create)
            {
                return GetOwnerMappedToLocaluser(userMapSettings);
            }
            else
            {
                return GetEPOwnerAndRights(epImportSettings).owner; //if removed, then gets the owner removed anyways
            }
        }

        /// <summary>
        /// Returns null for create. Otherwise it resolves the local dictionary name through the
        /// dictionary settings with the throw flag set and uses newEPName as the local EP name. It
        /// then reads through the cache, so repeated calls in one run return the same values.
        /// </summary>
        public EPOwnerAndRights GetEPOwnerAndRights(EPImportSettings epImportSettings)
        {
            if (action.Value != EReportItemImportAction.create)
            {
                string localDictName = epImportSettings.dictImportSettings.GetDictItem(xepEPImport.xepReport.dictName, true).newDictName;
                string localEPName = newEPName;
                return epImportSettings.GetOwnerAndRightsOfEPRemovedForReplace(localDictName, localEPName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Delegates to the wrapped report's own column check.
        /// </summary>
        public bool UsesDictColumn(string dictName, string tableSchemaOrg, string tableNameOrg, string columnName)
        {
            return xepEPImport.xepReport.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName);
        }

        public bool UsesDictTable(string dictName, string tableSchemaOrg, string tableNameOrg)
        {
            return xepEPImport.xepReport.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg);
        }
    }
}
