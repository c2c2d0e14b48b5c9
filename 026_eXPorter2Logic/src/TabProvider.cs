/*
 * Builds Table and Relation objects from dictionary table and relation rows, and caches them so
 * that each dictionary table id has one Table and each table pair one Relation. GetTable and
 * CreateTable share the allTables cache. CreateRelation merges a row for an already known pair, in
 * either direction, into the existing Relation. Table and Relation receive this provider, so they
 * can call back into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataSets;
using System.Data;

namespace eXPorter2Logic
{
    namespace tables
    {
        public class TabProvider
        {
            private ds1.DictTableDataTable dtDictTables;
            private dsViewReport.ViewReportRelationDataTable dtDictRelations;
            private dsViewReport.ViewReportRelationDataTable dtRelations;

            #region AlgoVars
            /// <summary>
            /// These caches only grow for the life of the provider; the id checks below keep them
            /// free of duplicates.
            /// </summary>
            private List<Table> allTables = new List<Table>();
            private List<Relation> allRelations = new List<Relation>();
            #endregion

            public TabProvider(ds1.DictTableDataTable dtDictTables,
                               dsViewReport.ViewReportRelationDataTable dtDictRelations,
                               dsViewReport.ViewReportRelationDataTable dtRelations)
            {
                this.dtDictTables = dtDictTables;
                this.dtDictRelations = dtDictRelations;
                this.dtRelations = dtRelations;
            }

            /// <summary>
            /// Returns the cached table when there is one. Otherwise it requires exactly one
            /// DictTable row with that id, builds the Table from that row's schema, name and
            /// description, and caches it. Example: id 7 with no row throws "Found 0 dict tables of
            /// id=7".
            /// </summary>
            public Table GetTable(int idDictTable)
            {
                Table tab = (from t in allTables
                             where t.idDictTable == idDictTable
                             select t).SingleOrDefault();

                if (tab == null)
                {
                    ds1.DictTableRow[] dictRows = (ds1.DictTableRow[])dtDictTables.Select(String.Format("{0}={1}", dtDictTables.IDDictTableColumn.ColumnName, idDictTable));
                    if (dictRows.Length != 1)
                    {
                        throw new Exception(String.Format("Found {0} dict tables of id={1}", dictRows.Length, idDictTable));
                    }

                    string tableSchema = dictRows[0].TableSchema;
                    string tableName = dictRows[0].TableName;
                    string tableDescription = dictRows[0].Description;

                    tab = new Table(idDictTable, tableSchema, tableName, tableDescription, this);
                    
                    allTables.Add(tab);
                }

                return tab;
            }

            /// <summary>
            /// The table is built before the cache check. It is kept only when no cached table has
            /// the same id; a duplicate returns null, so callers must treat null as "already
            /// known", not as an error.
            /// </summary>
            public Table CreateTable(dsViewReport.ViewReportItemRow dr, CReportColumns reportColumns)
            {
                Table newTable = new Table(dr, reportColumns, this);
                
                Table originalTable = (from t in allTables
                                       where t.idDictTable == newTable.idDictTable
                                       select t).SingleOrDefault();

                if (originalTable == null)
                {
                    allTables.Add(newTable);
                    return newTable;
                }

                return null;
            }

            public void CompleteTableRelations(Table table, List<Relation> tableRelations)
            { 
                // Selects relation rows where the table is on either side, for example both 3->5
                // and 5->3 for table 5.
                dsViewReport.ViewReportRelationRow[] drRelations = (dsViewReport.ViewReportRelationRow[])dtDictRelations.Select
                                        (String.Format("{0}={2} OR {1}={2}", dtDictRelations.IDItemPrimaryColumn.ColumnName,
                                                                     dtDictRelations.IDItemSecondaryColumn.ColumnName,
                                                                      table.idDictTable));

                foreach (dsViewReport.ViewReportRelationRow dr in drRelations)
                {
                    // CreateRelation returns the existing object for a known pair, so one Relation
                    // can land in several tables' lists. Null, returned for view rows, is left
                    // out.
                    Relation newRelation = CreateRelation(dr);
                    if (newRelation != null)
                    {
                        tableRelations.Add(newRelation);
                    }
                }              
            }

            public Relation CreateRelation(dsViewReport.ViewReportRelationRow dr)
            {
                // A row with a view on either side is skipped and produces no relation.
                if (dr.IsViewPrimary || dr.IsViewSecondary)
                {
                    return null;
                }

                Relation newRelation = new Relation(dr, this);

                // A pair matches regardless of which table is primary, so rows for tables 3->5 and
                // 5->3 merge into one Relation through AddDetails.
                Relation originalRelation = (from r in allRelations
                                             where (r.idDictTablePrimary == newRelation.idDictTablePrimary && r.idDictTableSecondary == newRelation.idDictTableSecondary)
                                                  ||(r.idDictTableSecondary == newRelation.idDictTablePrimary && r.idDictTablePrimary == newRelation.idDictTableSecondary)
                                             select r).FirstOrDefault();

                if (originalRelation == null)
                {
                    allRelations.Add(newRelation);
                    return newRelation;
                }
                else
                {
                    originalRelation.AddDetails(dr);
                    return originalRelation;
                }
            }
        }
    }
}
