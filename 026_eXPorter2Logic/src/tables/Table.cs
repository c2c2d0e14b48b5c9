using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataSets;


namespace eXPorter2Logic.tables
{
    /// <summary>
    /// A dictionary table as offered in a report, either already in the report (added) or a
    /// candidate that may become achievable through relations.
    /// </summary>
    public class Table
    {
        public bool added { get; private set; }  // true ako toj tabot veke postoi vo izvestajot
        private List<Table> relTables;  // site tabeli koi se povrzani so ovoj tab
        public bool selected = true;  // true - checkiran e ovoj tab; false - delete e checkirano, e unchecked ovoj tab
        public int idDictTable { get; private set; }  // id u dic_table (primer: 2160)
        public string repTableName { get; private set; }  // ime na tabelata u izvestajot dokolku postoi (primer: eX_Employees)
        public string repTableDesc { get; private set; }  // opis na tabelata u izvestajot dokolku postoi (opis: 'eX Employees')
        public string dictTableSchema { get; private set; }  // shema na tabelata (primer: dbo) ili NULL
        public string dictTableName { get; private set; }  // ime na tabelata u DB (primer: Employees)
        public string dictTableDesc { get; private set; }  // opis na tabelata u DB (opis: 'Employees')
        public bool isAchievable { get; private set; }  // true - dostapen tab; false - nedostapen tab
        public string related { get; private set; }  // lista od site povrzani tabeli (primer: "EmployeeRel, PayrollRel")
        private List<ReportColumn> reportColumnList = new List<ReportColumn>();    // lista od site koloni za ovoj tab koi se vo izvestajot
        private List<Relation> relations = new List<Relation>();
        private bool hasCompleteRelations;
        private TabProvider tabProvider;


        /// <summary>
        /// Tables already in the report start achievable and carry their report columns.
        /// </summary>
        public Table ( dsViewReport.ViewReportItemRow dr, CReportColumns reportColumns, TabProvider tabProvider )
        {
            added = true;
            isAchievable = true;

            idDictTable = dr.IDItem;
            repTableName = dr.Name;
            repTableDesc = dr.Description;
            dictTableSchema = dr.IsTableSchemaNull() ? null : dr.TableSchema;
            dictTableName = dr.DictTableName;
            // dictTableDesc takes the report row's Description, the same value as repTableDesc.
            dictTableDesc = dr.Description;

            this.tabProvider = tabProvider;

            dsViewReport.ViewReportItemColumnRow [] columns = reportColumns.GetColumns ( dr.Description, null );
            foreach ( var col in columns )
            {
                reportColumnList.Add ( new ReportColumn ( col.Name ) );
            }

            Reset ();
        }


        /// <summary>
        /// A candidate table not in the report starts unachievable until OrIsAchievable(true) is
        /// called.
        /// </summary>
        public Table ( int idDictTable, string dictTableSchema, string dictTableName, string dictTableDesc, TabProvider tabProvider )
        {
            added = false;
            isAchievable = false;

            this.idDictTable = idDictTable;
            repTableName = null;
            repTableDesc = null;
            this.dictTableSchema = dictTableSchema;
            this.dictTableName = dictTableName;
            this.dictTableDesc = dictTableDesc;

            this.tabProvider = tabProvider;

            Reset ();
        }


        /// <summary>
        /// Clears only the related-table list and its text. Columns, relations and flags are kept.
        /// </summary>
        public void Reset ()
        {
            relTables = new List<Table> ();
            related = "";
        }


        public void OrIsAchievable ( bool isAchievable )
        {
            // Once true it stays true; later false calls cannot undo it.
            this.isAchievable = this.isAchievable ? true : isAchievable;
        }


        public void AddRelatedTable ( Table relTable )
        {
            // Related tables are deduplicated by idDictTable, so related lists each table at most
            // once, for example "A, B".
            Table t = relTables.Where ( t1 => t1.idDictTable == relTable.idDictTable ).SingleOrDefault ();
            if ( t == null )
            {
                relTables.Add ( relTable );

                if ( related.Length > 0 )
                    related += ", ";
                // repTableDesc is null for tables not in the report, which adds nothing to the
                // text after the separator.
                related += relTable.repTableDesc;
            }
        }


        public List<Relation> GetRelations ()
        {
            // Relations load lazily, once per instance, through the provider. Reset does not
            // reload them.
            if ( hasCompleteRelations == false )
            {
                tabProvider.CompleteTableRelations ( this, relations );
                hasCompleteRelations = true;
            }
            return relations;
        }


        /// <summary>
        /// Non-added tables always report true. For added tables the match ignores case, and a null
        /// argument throws.
        /// </summary>
        public bool HasColumn ( string dictColumnDesc )
        {
            if ( added )
            {
                var cols = from col in reportColumnList
                           where col.dictColumnDesc.ToLower () == dictColumnDesc.ToLower ()
                           select col;
                int cnt = cols.Count ();
                if ( cnt == 0 )
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Added tables are always Present. Otherwise, unachievable is Disabled, then the selected
        /// flag chooses Selected or Deleted.
        /// </summary>
        public ESelState3 GetSelectionState ()
        {
            if ( !added )
            {
                if ( !isAchievable )
                    return ESelState3.Disabled;
                else
                {
                    if ( selected == false )
                        return ESelState3.Deleted;
                    else
                        return ESelState3.Selected;
                }
            }
            return ESelState3.Present;
        }
    }
}
