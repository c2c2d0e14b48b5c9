using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataSets;

namespace eXPorter2Logic.relations
{
    /** Either represents a database table from the dictionary
     * or a report table in the view create or alter form. */
    public class Table
    {
        /** Once set, the relations won't change over the lifetime of a Table object. */
        bool hasCompleteRelations = false;
        /// <summary>
        /// Provider that fills in the relations lazily on the first call to GetRelations.
        /// </summary>
        TabAndRelProvider tabAndRelProvider;

        public bool added { get; private set; } // whether name has been filled in already
        public int idDictTable { get; private set; }
        public string repTableName { get; private set; }
        public string repTableDesc { get; private set; }
        public string dictTableSchema { get; private set; }
        public string dictTableName { get; private set; }
        public string dictTableDesc { get; private set; }
        public bool selected = true;
        List<ReportColumn> reportColumnList = new List<ReportColumn>();
        List<Relation> relations = new List<Relation>();

        // ---------------------------------- creation ---------------------------------- 

        /** Creates new instance of existing report table from report. */
        public Table(dsViewReport.ViewReportItemRow dr, CReportColumns reportColumns, TabAndRelProvider tabAndRelProvider)
        {
            // Report tables count as already added, so HasColumn checks their column list.
            this.added = true;

            this.idDictTable = dr.IDItem; // id of dictionary table
            this.repTableName = dr.Name;
            this.repTableDesc = dr.Description;
            this.dictTableSchema = dr.IsTableSchemaNull() ? null : dr.TableSchema;
            this.dictTableName = dr.DictTableName;
            // dictTableDesc is filled from the report row's Description, the same value as
            // repTableDesc.
            this.dictTableDesc = dr.Description;

            this.tabAndRelProvider = tabAndRelProvider;

            // Only the column names are kept; HasColumn compares against them.
            dsViewReport.ViewReportItemColumnRow[] dsColumns = reportColumns.GetColumns(dr.Description, (string)null);

            foreach (dsViewReport.ViewReportItemColumnRow column in dsColumns)
                this.reportColumnList.Add(new ReportColumn(column.Name));
        }

        /** Creates new instance for a table from the dictionary schema. */
        public Table(int idDictTable, string dictTableSchema, string dictTableName,
            string dictTableDesc, TabAndRelProvider tabAndRelProvider)
        {
            this.added = false; // polite name for 'new'

            // since it's not a report table set no report names, only the dictionary names:
            this.idDictTable = idDictTable;
            this.repTableName = null;
            this.repTableDesc = null;
            this.dictTableSchema = dictTableSchema;
            this.dictTableName = dictTableName;
            this.dictTableDesc = dictTableDesc;

            this.tabAndRelProvider = tabAndRelProvider;
        }

        // ---------------------------------- relations ---------------------------------- 

        public List<Relation> GetRelations()
        {
            // Relations are filled only once; later changes in the provider are not seen by this
            // object.
            if (!this.hasCompleteRelations)
            {
                this.tabAndRelProvider.CompleteTableRelations(this, this.relations);
                this.hasCompleteRelations = true;
            }

            return this.relations;
        }

        /** Checks if a new table (normally to be added by the user) is related to this table
         *  via some number of other relations. */
        public bool IsRelated(Table newTable)
        {
            // This table is marked as visited from the start, so it is never reported as related
            // to itself.
            Dictionary<Table, int> tablesChecked = new Dictionary<Table, int>();
            tablesChecked.Add(this, 0);

            return this.RecursIsRelated(newTable, tablesChecked, 0);
        }

        bool RecursIsRelated(Table newTable, Dictionary<Table, int> tablesChecked, int levelRecursion)
        {
            // Depth is capped by maxRecursionFindRelatedTables, so tables linked only through
            // longer chains count as unrelated.
            if (levelRecursion < RelationProposer.maxRecursionFindRelatedTables)
            {
                List<Relation> relationList = this.GetRelations();

                foreach (Relation relation in relationList)
                {
                    Table relTable = relation.GetRelatedTable(this);
                    // Each visited table keeps the lowest level it was reached at, so cycles end
                    // while a table is expanded again when reached by a shorter path.
                    int levelChecked;
                    if (!tablesChecked.TryGetValue(relTable, out levelChecked) || levelChecked > levelRecursion + 1)
                    {
                        tablesChecked[relTable] = levelRecursion + 1;
                        // The comparison is by reference, so newTable must be the same instance
                        // the provider hands back.
                        if (relTable == newTable)
                            return true;
                        if (relTable.RecursIsRelated(newTable, tablesChecked, levelRecursion + 1))
                            return true;
                    }
                }
            }

            return false;
        }

        // ---------------------------------- further functions ---------------------------------- 

        /** Checks if the column has already been included in the report table.
        * Tables not yet added to the report always return true. */
        public bool HasColumn(string dictColumnDesc)
        {
            // Tables not yet added always report true, as the summary above says.
            if (this.added)
            {
                // Matching ignores case and uses ToLower with the current culture.
                int foundColumns = this.reportColumnList.Where(c => c.dictColumnDesc.ToLower() == 
                    dictColumnDesc.ToLower()).Count();
                if (foundColumns == 0)
                    return false;
            }

            return true;
        }

        /** For debug only. */
        public string PrintName()
        {
            if(!string.IsNullOrEmpty(this.dictTableSchema))
                return string.Format("{0}.{1}", this.dictTableSchema, this.dictTableDesc);

            return this.dictTableDesc;
        }
    }
}
