/*
 * Keeps the views read from an import file and records which of them are chosen for import.
 * ViewImportSettings finds, selects, lists and clears errors on ViewImportItem objects, matching
 * by original dictionary and view name in lower case. Each ViewImportItem carries a local view
 * name, an on/off selection flag and the inherited action, and works out the view's new owner. For
 * use-existing it reads the existing view, for replace it asks EPImportSettings' per-run cache,
 * and otherwise it maps the original owner.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public class ViewImportSettings
    {
        public List<ViewImportItem> items;

        public ViewImportSettings(List<ViewImportItem> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Writes a header and one line per selected view, only when some are selected; any
        /// exception is caught and discarded. The EP settings are passed because each line computes
        /// the view's new owner, which may read from the database.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings, EPImportSettings epImportSettings)
        {
            try
            {
                List<ViewImportItem> viewItems = GetSelectedItems();
                if (viewItems != null && viewItems.Count > 0)
                {
                    log.AddMessage("View import settings:");
                    foreach (ViewImportItem viewItem in viewItems)
                    {
                        viewItem.PrintToLog(log, userMapSettings, epImportSettings);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the first item in list order whose original view and dictionary names match
        /// case-insensitively; newViewName is not used. Depending on the flag, a miss throws with a
        /// fixed English message or returns null.
        /// </summary>
        public ViewImportItem GetViewItem(string dictName, string viewName, bool throwExceptionIfNotFound)
        {
            foreach (ViewImportItem item in items)
            {
                if (item.xepViewImport.viewName.ToLower() == viewName.ToLower() && item.xepViewImport.xepReport.dictName.ToLower() == dictName.ToLower())
                {
                    return item;
                }
            }
            if (throwExceptionIfNotFound)
            {
                throw new Exception(string.Format("View '{0}' using dictionary '{1}' not found in the import file.", viewName, dictName));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Non-throwing lookup that returns the view's report from the import file, or null when
        /// the view is absent.
        /// </summary>
        public XEPReport_Import GetReport(string dictName, string viewName)
        {
            ViewImportItem item = GetViewItem(dictName, viewName, false);

            if (item != null)
            {
                return item.xepViewImport.xepReport;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Marks matching views as selected without clearing any others, so repeated calls add up.
        /// </summary>
        public void SelectViewItems(string dictName, List<string> viewNames)
        {
            foreach (ViewImportItem item in items)
            {
                foreach (string viewName in viewNames)
                {
                    if (item.xepViewImport.viewName.ToLower() == viewName.ToLower() && item.xepViewImport.xepReport.dictName.ToLower() == dictName.ToLower())
                    {
                        item.selectedForImport = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list of selected views in their original order; it is empty, not null,
        /// when none are selected.
        /// </summary>
        public List<ViewImportItem> GetSelectedItems()
        {
            List<ViewImportItem> selectedViewsImportsItems = new List<ViewImportItem>();

            foreach (ViewImportItem item in items)
            {
                if (item.selectedForImport)
                {
                    selectedViewsImportsItems.Add(item);
                }
            }

            return selectedViewsImportsItems;
        }

        public void DeselectAll()
        {
            foreach (ViewImportItem item in items)
            {
                item.selectedForImport = false;
            }
        }

        public void ClearErrorMessages()
        {
            foreach (ViewImportItem item in items)
            {
                item.error = null;
            }
        }
    }

    /// <summary>
    /// One view from the import file with its local name and selection flag. A new item starts
    /// unselected and keeps its name from the file.
    /// </summary>
    public class ViewImportItem : ReportImportItem
    {
        public string newViewName;
        public bool selectedForImport;
        public XEPView_Import xepViewImport;

        public ViewImportItem(XEPView_Import xepViewImport)
        {
            this.xepViewImport = xepViewImport;
            this.newViewName = xepViewImport.viewName;
        }

        /// <summary>
        /// The owner shown is GetNewOwner's result, so logging a use-existing or replace view may
        /// query the database.
        /// </summary>
        public void PrintToLog(LogImport log, UserMapSettings userMapSettings, EPImportSettings epImportSettings)
        {
            log.AddMessage(string.Format("Original View name: '{0}', local View name: '{1}', original owner: '{2}', local owner: '{3}', action: {4}",
                xepViewImport.viewName, newViewName, xepViewImport.xepReport.owner, GetNewOwner(userMapSettings, epImportSettings), action.Value == EReportItemImportAction.create ? "create" : action.Value == EReportItemImportAction.replace ? "replace" : "use existing"));
        }

        public override XEPReport_Import xepReport { get { return xepViewImport.xepReport; } }

        public bool UsesViewDirectly(ViewImportItem viewImportItem)
        {
            string dictName = viewImportItem.xepViewImport.xepReport.dictName;
            string viewName = viewImportItem.xepViewImport.viewName;
            return UsesViewDirectly(xepViewImport.xepReport, dictName, viewName);
        }

        public bool UsesEPDirectly(EPImportItem epImportItem)
        {
            string dictName = epImportItem.xepEPImport.xepReport.dictName;
            string epName = epImportItem.xepEPImport.epName;
            return UsesEPDirectly(xepViewImport.xepReport, dictName, epName);
        }

        /// <summary>
        /// useExisting reads the current owner of the local view from the database on every call,
        /// bypassing the cache, and may return null. replace goes through EPImportSettings' per-run
        /// cache. Any other action maps the lowercased original owner through userMap and falls
        /// back to the current user when it is unmapped, mapped to null, or missing. Both database
        /// branches resolve the local dictionary name with the throw flag set.
        /// </summary>
        public string GetNewOwner(UserMapSettings userMapSettings, EPImportSettings epImportSettings)
        {
            if (action.Value == EReportItemImportAction.useExisting)
            {
                string localDictName = epImportSettings.dictImportSettings.GetDictItem(xepViewImport.xepReport.dictName, true).newDictName;
                string localName = newViewName;
                eXPorter2DataSets.dsViewReport.ReportDetailsRow row = eXPorter2DataAccess.CManagerReport.GetViewDetails(localDictName, localName);
                if (!row.IsOwnerNull())
                {
                    return row.Owner;
                }
                else
                {
                    return null;
                }
            }
            else if (action.Value == EReportItemImportAction.replace)
            {
                string localDictName = epImportSettings.dictImportSettings.GetDictItem(xepViewImport.xepReport.dictName, true).newDictName;
                string localName = newViewName;
                return epImportSettings.GetOwnerOfViewRemovedForReplace(localDictName, localName); //if removed, then gets the owner removed anyways
            }
            else
            {
                if (userMapSettings != null && xepViewImport.xepReport.owner != null)
                {
                    string orgOwner = xepViewImport.xepReport.owner.ToLower();
                    string localOwner;
                    if (userMapSettings.userMap.TryGetValue(orgOwner, out localOwner) && localOwner != null)
                    {
                        return localOwner;
                    }
                }
                return Current.user.UserName;
            }
        }

        public bool UsesDictColumn(string dictName, string tableSchemaOrg, string tableNameOrg, string columnName)
        {
            return xepViewImport.xepReport.UsesDictColumn(dictName, tableSchemaOrg, tableNameOrg, columnName);
        }

        public bool UsesDictTable(string dictName, string tableSchemaOrg, string tableNameOrg)
        {
            return xepViewImport.xepReport.UsesDictTable(dictName, tableSchemaOrg, tableNameOrg);
        }
    }
}
