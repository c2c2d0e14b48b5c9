/*
 * A relation proposal between a primary and a secondary schema.table.column, with flags for
 * whether it can be used and whether it already exists. Search narrows a list of proposals by
 * substring terms on each of the six names. It then optionally keeps only rows whose selected
 * state, worked out from explicit choices and defaults, matches the requested state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Common
{
    /// <summary>
    /// Row from db relation proposals
    /// </summary>
    public class DictRelationProposal
    {
        /// <summary>
        /// Database identifier
        /// </summary>
        public int index { get; private set; }

        /// <summary>
        /// This is the final fallback for a row's selected state when there is no explicit entry
        /// and allSelected is null.
        /// </summary>
        public static readonly bool defSelected = false;

        public string primarySchemaName { get; private set; }
        public string primaryTableName { get; private set; }
        public string primaryColumnName { get; private set; }

        public string secondarySchemaName { get; private set; }
        public string secondaryTableName { get; private set; }
        public string secondaryColumnName { get; private set; }

        /// <summary>
        /// Starts true; if set false, FilterSelection treats a row with no explicit entry and not
        /// already existing as unselected.
        /// </summary>
        public bool canUseRelation = true;
        /// <summary>
        /// Checks if it is already in the database
        /// </summary>
        public bool alreadyExists = false;
        /// <summary>
        /// Starts false and is never read in this class.
        /// </summary>
        public bool existingTableRelIsInverted = false;

        public DictRelationProposal(
            int index,
            string primarySchemaName, string primaryTableName, string primaryColumnName,
            string secondarySchemaName, string secondaryTableName, string secondaryColumnName)
        {
            this.index = index;

            this.primarySchemaName = primarySchemaName;
            this.primaryTableName = primaryTableName;
            this.primaryColumnName = primaryColumnName;

            this.secondarySchemaName = secondarySchemaName;
            this.secondaryTableName = secondaryTableName;
            this.secondaryColumnName = secondaryColumnName;
        }

        /// <summary>
        /// Performs search in the relations.
        /// </summary>
        /// <param name="relations">
        /// Database relations. Source collection of the search query.
        /// </param>
        /// <param name="allSelected">null means: search everything, no matter if they are selected or not</param>
        /// <param name="rowSelectionInfo">if does not contain an entry, check allSelected and then defSelected</param>
        public static List<DictRelationProposal> Search(
            List<DictRelationProposal> relations,
            string[] arrSchema1, string[] arrTable1, string[] arrColumn1,
            string[] arrSchema2, string[] arrTable2, string[] arrColumn2,
            bool? searchChecked,
            bool? allSelected,
            Dictionary<int, bool> rowSelectionInfo)
        {
            // AsQueryable over the in-memory list builds a lazy query, so none of the Where
            // filters run until ToList.
            var resultFirst = relations.AsQueryable<DictRelationProposal>();

            // Each term adds another Where, so terms combine with AND. Matching is a
            // case-insensitive substring test. For example, terms {"ord","det"} match a primary
            // table named "OrderDetails". A null or empty array adds no filter.
            if (null != arrSchema1 && arrSchema1.Length > 0)
                foreach (var schema in arrSchema1)
                {
                    // str is declared inside the loop, so each lambda captures its own term. A
                    // null term throws here, and a null name on a row throws when the query runs.
                    var str = schema.ToLower();
                    resultFirst = resultFirst.Where(e => e.primarySchemaName.ToLower().Contains(str));
                }

            if (null != arrTable1 && arrTable1.Length > 0)
                foreach (var table in arrTable1)
                {
                    var str = table.ToLower();
                    resultFirst = resultFirst.Where(e => e.primaryTableName.ToLower().Contains(str));
                }

            if (null != arrColumn1 && arrColumn1.Length > 0)
                foreach (var column in arrColumn1)
                {
                    var str = column.ToLower();
                    resultFirst = resultFirst.Where(e => e.primaryColumnName.ToLower().Contains(str));
                }

            if (null != arrSchema2 && arrSchema2.Length > 0)
                foreach (var schema in arrSchema2)
                {
                    var str = schema.ToLower();
                    resultFirst = resultFirst.Where(e => e.secondarySchemaName.ToLower().Contains(str));
                }

            if (null != arrTable2 && arrTable2.Length > 0)
                foreach (var table in arrTable2)
                {
                    var str = table.ToLower();
                    resultFirst = resultFirst.Where(e => e.secondaryTableName.ToLower().Contains(str));
                }

            if (null != arrColumn2 && arrColumn2.Length > 0)
                foreach (var column in arrColumn2)
                {
                    var str = column.ToLower();
                    resultFirst = resultFirst.Where(e => e.secondaryColumnName.ToLower().Contains(str));
                }

            // A null searchChecked skips selection filtering, so rowSelectionInfo and allSelected
            // are then ignored.
            if (searchChecked.HasValue)
            {
                return FilterSelection(resultFirst, searchChecked.Value, allSelected, rowSelectionInfo);
            }
            else
            {
                return resultFirst.ToList();
            }
        }

        private static List<DictRelationProposal> FilterSelection(
            IQueryable<DictRelationProposal> context,
            bool searchChecked,
            bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            // This runs all the deferred name filters and materializes the result before each row
            // is tested.
            var allItems = context.ToList();

            var chosenRows = new List<DictRelationProposal>();

            foreach (DictRelationProposal row in allItems)
            {
                bool value;

                // The state is chosen in a fixed order: an explicit entry in rowSelectionInfo
                // wins, then alreadyExists gives true, then !canUseRelation gives false, then
                // allSelected, then defSelected. rowSelectionInfo must be non-null here. Example:
                // index 7 has no entry, the row does not exist yet, it can be used, and
                // allSelected is null, so the state is false.
                if (rowSelectionInfo.ContainsKey(row.index))
                    value = rowSelectionInfo[row.index];
                else if (row.alreadyExists
                    || row.alreadyExists
                    || row.alreadyExists
                    || row.alreadyExists)
                    value = true;
                else if (!row.canUseRelation)
                    value = false;
                else
                    if (allSelected.HasValue)
                        value = allSelected.Value;
                    else value = DictRelationProposal.defSelected;

                // Rows whose worked-out state equals the requested one are kept, so searchChecked
                // false returns the unselected rows.
                if (value == searchChecked)
                    chosenRows.Add(row);
            }
            return chosenRows;
        }
    }
}
