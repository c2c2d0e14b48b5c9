/*
 * Validates and applies new descriptions for report columns. Both ValidateReportColumnNewDesc
 * overloads check in this order: empty, forbidden characters, then whether the name is already
 * used. One overload searches CReportColumnsManager, and the other searches a list the caller
 * passes in. ChangeReportColumnDesc writes the new description into the buffered report item's
 * column and then lets CReportColumnsManager update its relations.
 */
using System.Linq;

namespace eXPorter2Logic.columns {
    public class ColumnDescChanger {
        /// <summary>
        /// A description is invalid if it contains any one of &amp; &lt; &gt; ; : ? @ # anywhere in
        /// the text.
        /// </summary>
        private static System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[&<>;:?@#]", System.Text.RegularExpressions.RegexOptions.Compiled);

        public enum EReportColumnNewDescValidationResult {
            OK,
            errEmpty,
            errInvalidChars,
            errTaken
        }

        public static EReportColumnNewDescValidationResult ValidateReportColumnNewDesc(string newDesc, string oldDesc, string reportItemDesc) 
        {  
            if (string.IsNullOrEmpty(newDesc))
                return EReportColumnNewDescValidationResult.errEmpty;
            if (ColumnDescChanger.regex.Match(newDesc).Success)
                return ColumnDescChanger.EReportColumnNewDescValidationResult.errInvalidChars;
            // The taken check is skipped when the new and old names differ only in case. So
            // renaming "Total" to "TOTAL" passes, and oldDesc must not be null.
            if (newDesc.ToLower() != oldDesc.ToLower() && IsReportColumnPresentByDesc(newDesc, reportItemDesc))
                return ColumnDescChanger.EReportColumnNewDescValidationResult.errTaken;
            return ColumnDescChanger.EReportColumnNewDescValidationResult.OK;
        }

        private static bool IsReportColumnPresentByDesc(string colDesc, string reportItemDesc)
        {
            // The filter matches the Description column against the escaped value, following
            // DataTable filter comparison rules.
            string filterStr = string.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(colDesc));
            return CReportColumnsManager.reportColumns.GetColumns(reportItemDesc, filterStr).Length > 0;
        }

        public static EReportColumnNewDescValidationResult ValidateReportColumnNewDesc(string newDesc, string oldDesc, System.Collections.Generic.List<string> columnDescListInReportItem)
        {
            if (string.IsNullOrEmpty(newDesc))
                return EReportColumnNewDescValidationResult.errEmpty;
            if (ColumnDescChanger.regex.Match(newDesc).Success)
                return ColumnDescChanger.EReportColumnNewDescValidationResult.errInvalidChars;
            // Unlike the other overload, this comparison with the old name is case-sensitive. So
            // "Total" to "TOTAL" still reaches the list check and returns errTaken if the list
            // holds "Total". SingleOrDefault throws if two entries match ignoring case.
            if (newDesc != oldDesc && columnDescListInReportItem != null)
            {
                string filteredList = columnDescListInReportItem.Where(d => d.ToLower() == newDesc.ToLower()).SingleOrDefault();
                if (!string.IsNullOrEmpty(filteredList))
                    return ColumnDescChanger.EReportColumnNewDescValidationResult.errTaken;
            }
            return ColumnDescChanger.EReportColumnNewDescValidationResult.OK;
        }

        public static void ChangeReportColumnDesc(string itemDescription, string oldColumnDescription, string newColumnDescription, int columnIndex)
        {
            bool renamedInRelations;
            ChangeReportColumnDesc(itemDescription, oldColumnDescription, newColumnDescription, columnIndex, out renamedInRelations);
        }

        /// <summary>
        /// Changes only the first buffered item whose description matches. columnIndex must be
        /// within that item's columns. The relations update runs even if no item matched.
        /// </summary>
        public static void ChangeReportColumnDesc(string itemDescription, string oldColumnDescription, string newColumnDescription, int columnIndex, out bool renamedInRelations)
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems_FromBufferOnly();
            for (int i = 0; i < reportItems.Count; i++)
            {
                eXPorter2DataSets.dsViewReport.ViewReportItemRow row = reportItems[i];
                if (row.Description == itemDescription)
                {
                    eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] reportColumns = CReportColumnsManager.GetReportItemColumns(row);
                    reportColumns[columnIndex].Description = newColumnDescription;
                    break;
                }
            }
            renamedInRelations = CReportColumnsManager.ActualOnColumnRename(itemDescription, oldColumnDescription, newColumnDescription);
        }
    }
}
