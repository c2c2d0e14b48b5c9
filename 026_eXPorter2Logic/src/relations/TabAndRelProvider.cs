/*
 * Caches Table and Relation objects built from dictionary data tables, so that each dictionary
 * table id maps to one Table and each pair of tables maps to one Relation. GetTable loads a table
 * lazily from dtDictTables. CreateTable registers a table built from a report item.
 * CompleteTableRelations finds the dictionary relations that touch a table and passes each one
 * through CreateRelation. CreateRelation drops relations that involve a view, checks whether
 * dtRelations has the same column join, and merges rows for an already known table pair into the
 * existing Relation. Table and Relation are handed this provider.
 */
using System.Collections.Generic;
using System.Linq;
using static eXPorter2DataSets.dsViewReport;
using static eXPorter2DataSets.ds1;
using eXPorter2Common;
using System;
namespace eXPorter2Logic.relations {
    public class TabAndRelProvider {
        DictTableDataTable dtDictTables;
        ViewReportRelationDataTable dtDictRelations;
        ViewReportRelationDataTable dtRelations;
        List<Table> allTables = new List<Table>();
        List<Relation> allRelations = new List<Relation>();
        /// <summary>
        /// Both counters start at -1 so that the pre-increment in the getters yields 0, 1, 2 and so
        /// on for each provider instance.
        /// </summary>
        int lastRelationId = -1;
        int lastRelDetailsId = -1;

        public TabAndRelProvider(DictTableDataTable dtDictTables, 
            ViewReportRelationDataTable dtDictRelations, 
            ViewReportRelationDataTable dtRelations) {

            this.dtDictTables = dtDictTables;
            this.dtDictRelations = dtDictRelations;
            this.dtRelations = dtRelations;
        }

        public int GetNewRelationId() {
            return (++lastRelationId);
        }

        public int GetNewRelDetailsId() {
            return (++lastRelDetailsId);
        }

        public Table GetTable(int idDictTable) {
            // SingleOrDefault would throw on two cached tables with one id, but GetTable and
            // CreateTable only add an id that is not yet present.
            Table ret = allTables.Where(t => t.idDictTable == idDictTable).SingleOrDefault();
            if (ret == null) {
                DictTableRow[] rows = (DictTableRow[])dtDictTables.Select(String.Format("{0}={1}",
                        dtDictTables.IDDictTableColumn.ColumnName, idDictTable));
                // A missing id or a duplicated id throws here instead of returning null. For
                // example, zero rows gives "Found 0 dict tables of id=…".
                if (rows.Length != 1) {
                    throw new Exception(String.Format("Found {0} dict tables of id={1}",
                        rows.Length, idDictTable));
                }

                string schema = rows[0].TableSchema;
                string name = rows[0].TableName;
                string description = rows[0].Description;
                ret = new Table(idDictTable, schema, name, description, this);
                allTables.Add(ret);
            }
            return ret;
        }

        public Table CreateTable(ViewReportItemRow dr, CReportColumns reportColumns) {
            // The Table is constructed before the duplicate check, so its constructor runs even
            // when the result is discarded.
            Table newTable = new Table(dr, reportColumns, this);
            Table alreadyAdded = allTables.Where(t => t.idDictTable == newTable.idDictTable).SingleOrDefault();
            if (alreadyAdded == null)
            {
                allTables.Add(newTable);
                return newTable;
            }
            // A table id that is already registered yields null, so callers must expect null.
            return null;
        }

        public void CompleteTableRelations(Table table, List<Relation> tableRelations) {
            // With table id 7 the filter reads "{primary id column}=7 OR {secondary id column}=7",
            // so it matches relations with the table on either side.
            ViewReportRelationRow[] rows = (ViewReportRelationRow[])dtDictRelations.Select(
                    String.Format("{0}={2} OR {1}={2}",
                        dtDictRelations.IDItemPrimaryColumn.ColumnName,
                        dtDictRelations.IDItemSecondaryColumn.ColumnName,
                        table.idDictTable));

            foreach (ViewReportRelationRow dr in rows) {
                Relation newRelation = CreateRelation(dr);
                // A null result means a view relation, which is skipped. A row for an already
                // known table pair returns that same Relation, so this list can receive one object
                // more than once.
                if (newRelation != null) {
                    tableRelations.Add(newRelation);
                }
            }
        }

        /// <summary>
        /// True when dtRelations joins the same two table ids on the same column pair in either
        /// direction. The reversed case swaps the column names along with the ids. Column names are
        /// escaped because they sit inside single-quoted literals.
        /// </summary>
        bool RelationExistsInReport(ViewReportRelationRow dr) {
            int idDictTablePrimary = dr.IDItemPrimary;
            int idDictTableSecondary = dr.IDItemSecondary;
            string colPrimary = dr.PrimaryColumnName;
            string colSecondary = dr.SecondaryColumnName;
            ViewReportRelationRow[] rows = (ViewReportRelationRow[])dtRelations.Select(
                    String.Format(
                        "({0}={2} AND {1}={3} AND {4}='{6}' AND {5}='{7}') OR "
                            + "({0}={3} AND {1}={2} AND {4}='{7}' AND {5}='{6}')",

                        dtRelations.IDItemPrimaryColumn.ColumnName,
                        dtRelations.IDItemSecondaryColumn.ColumnName,
                        idDictTablePrimary,
                        idDictTableSecondary,
                        dtRelations.PrimaryColumnNameColumn.ColumnName,
                        dtRelations.SecondaryColumnNameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(colPrimary),
                        Common.EscapeValueForSqlQuotes(colSecondary)
                    ));
            return rows.Length > 0;
        }

        public Relation CreateRelation(ViewReportRelationRow dr) {
            // This check runs before any lookup or registration, so relations that touch a view
            // never reach allRelations.
            if (dr.IsViewPrimary || dr.IsViewSecondary) {
                return null;
                //this relation uses view as one of its 2 tables!
                //VIEWS ARE NOT TO BE INCLUDED IN THE XML FOR THE REPORTS AS OF NOW...
            }


            bool isReportColumns = RelationExistsInReport(dr);
            Relation newRelation = new Relation(dr, isReportColumns, this);
            // Matching uses only the two table ids, in either order, and ignores column names. A→B
            // and B→A are one entry; the first row creates it and later rows become its details.
            Relation existingRelation = allRelations.Where(
                r => (r.idDictTablePrimary == newRelation.idDictTablePrimary && r.idDictTableSecondary == newRelation.idDictTableSecondary)
                    || (r.idDictTableSecondary == newRelation.idDictTablePrimary && r.idDictTablePrimary == newRelation.idDictTableSecondary)
            ).FirstOrDefault();


            if (existingRelation == null) {
                allRelations.Add(newRelation);
                return newRelation;
            }
            // The Relation built above is discarded; only this row and its report flag are added
            // to the existing one.
            existingRelation.AddDetails(dr, isReportColumns);
            return existingRelation;
        }
    }
}
