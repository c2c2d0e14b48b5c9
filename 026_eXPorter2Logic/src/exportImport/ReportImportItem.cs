using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// What EP and view import items share: the chosen action, the local report id and the error.
    /// </summary>
    public abstract class ReportImportItem
    {
        public EReportItemImportAction? action;
        public int? idReport;
        public MyError error;

        public abstract XEPReport_Import xepReport { get; }

        protected static bool UsesViewDirectly(XEPReport_Import report, string dictName, string viewName)
        {
            if (!Common.StringsEqualCI(report.dictName, dictName)) return false;
            foreach (XEPReportTable_Import reportTable in report.xepReportTables)
            {
                XEPReportTableFromView_Import viewReportTable = reportTable as XEPReportTableFromView_Import;
                if (viewReportTable != null && Common.StringsEqualCI(viewReportTable.viewName, viewName)) return true;
            }
            return false;
        }

        protected static bool UsesEPDirectly(XEPReport_Import report, string dictName, string epName)
        {
            if (!Common.StringsEqualCI(report.dictName, dictName)) return false;
            foreach (XEPReportTable_Import reportTable in report.xepReportTables)
                foreach (XEPReportColumn_Import column in reportTable.GetColumns())
                    foreach (XEPReportColumnCriteria_Import criteria in column.xepReportColumnInfo.xepReportColumnCriterias)
                    {
                        XEPReportCriteriaCompareToEPColumn_Import epColumn = criteria.criteriaValue as XEPReportCriteriaCompareToEPColumn_Import;
                        if (epColumn != null && Common.StringsEqualCI(epColumn.dictName, dictName) && Common.StringsEqualCI(epColumn.epName, epName)) return true;
                    }
            return false;
        }
    }
}
