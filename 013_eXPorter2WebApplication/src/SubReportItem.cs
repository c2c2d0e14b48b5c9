using System.Collections.Generic;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication {
    /// <summary>
    /// One row of the sub-report import grid: a selected view or a selected sub-EP. Exactly one of
    /// viewImportItem and epImportItem is set.
    /// </summary>
    internal class SubReportItem {
        public ViewImportItem viewImportItem;
        public EPImportItem epImportItem;
        public string ReportName { get; private set; }
        public string ReportType { get; private set; }
        public int RelIndex { get; private set; }
        public string OldDictName { get; private set; }
        public string NewDictName { get; private set; }
        public bool IsEP { get { return epImportItem != null; } }

        /// <summary>
        /// Views first, then EPs; RelIndex is the position inside its own list.
        /// </summary>
        public static List<SubReportItem> CreateList(List<ViewImportItem> viewImportItems, List<EPImportItem> epImportItems,
            EPImportSettings epImportSettings, string epStr, string viewStr) {
            List<SubReportItem> list = new List<SubReportItem>();
            for (int i = 0; i < viewImportItems.Count; i++) {
                SubReportItem item = new SubReportItem();
                item.viewImportItem = viewImportItems[i];
                item.ReportName = viewImportItems[i].xepViewImport.viewName;
                item.ReportType = viewStr;
                item.RelIndex = i;
                item.OldDictName = viewImportItems[i].xepViewImport.xepReport.dictName;
                item.NewDictName = epImportSettings.dictImportSettings.GetDictItem(item.OldDictName, true).NewDictName;
                list.Add(item);
            }
            for (int i = 0; i < epImportItems.Count; i++) {
                SubReportItem item = new SubReportItem();
                item.epImportItem = epImportItems[i];
                item.ReportName = epImportItems[i].xepEPImport.epName;
                item.ReportType = epStr;
                item.RelIndex = i;
                item.OldDictName = epImportItems[i].xepEPImport.xepReport.dictName;
                item.NewDictName = epImportSettings.dictImportSettings.GetDictItem(item.OldDictName, true).NewDictName;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// True when this report uses the other one directly.
        /// </summary>
        public bool UsesReportDirectly(SubReportItem other) {
            if (other.IsEP) {
                return IsEP ? epImportItem.UsesEPDirectly(other.epImportItem) : viewImportItem.UsesEPDirectly(other.epImportItem);
            }
            return IsEP ? epImportItem.UsesViewDirectly(other.viewImportItem) : viewImportItem.UsesViewDirectly(other.viewImportItem);
        }
    }
}
