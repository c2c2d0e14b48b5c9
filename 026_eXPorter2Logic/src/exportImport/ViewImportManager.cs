/*
 * Reads view entries from an export XML into import settings and, during import, deletes existing
 * views that selected items are set to replace. Each deletion's outcome is logged and reported to
 * progress, and the overall result is false if any item failed.
 */
using System.Collections.Generic;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    public class ViewImportManager
    {
        public static ViewImportSettings LoadViewImportSettings(XmlDocument xmlDoc)
        {
            // Only View nodes under the root's eXPorter/Views path become items.
            XmlNodeList nodes = xmlDoc.SelectNodes("eXPorter/Views/View");
            List<ViewImportItem> itemList = new List<ViewImportItem>(nodes.Count);

            foreach (XmlNode node in nodes)
            {
                var xepviewImport = new XEPView_Import(node);
                itemList.Add(new ViewImportItem(xepviewImport));
            }

            return new ViewImportSettings(itemList);
        }

        /// <summary>
        /// For Replace items, the exported dictionary name is mapped to its new name through the
        /// dictionary import settings. The existing view's owner is fetched into the settings
        /// before GetNewOwner and the delete, while the view still exists. Exceptions become
        /// item.error, and processing continues with the next item.
        /// </summary>
        public static bool RemoveViewsToReplace(EPImportSettings epImportSettings, UserMapSettings userMapSettings, ImportProgress importProgress)
        {
            LogImport log = new LogImport();
            log.OnStartRemoveReports();

            bool success = true;

            foreach (ViewImportItem item in epImportSettings.viewImportsSettings.GetSelectedItems())
            {
                try
                {
                    if (item.action.Value == EReportItemImportAction.Replace)
                    {
                        string dictName = epImportSettings.dictImportSettings.GetDictItem(item.xepViewImport.xepReport.dictName, true).newDictName;
                        string viewName = item.newViewName;
                        epImportSettings.FetchOwnerOfViewRemovedForReplace(dictName, viewName);
                        string owner = item.GetNewOwner(userMapSettings, epImportSettings);
                        item.error = ReportOperations.DeleteView(dictName, viewName, owner);
                    }
                }
                catch(System.Exception ex)
                {
                    item.error = new MyError(ex);
                }

                if (item.error != null)
                {
                    log.AddMessage(item.error);
                }

                importProgress.RemoveFinished(item);

                if (item.error != null)
                {
                    success = false;
                }
            }

            log.OnEndRemoveReports();

            return success;
        }
    }
}
