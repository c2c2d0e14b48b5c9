using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using eXPorter2DataSets;
using static eXPorter2DataSets.ds1;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2Utils;

namespace eXPorter2Logic.tables
{
    /// <summary>
    /// Suggests tables linked by relations to the tables already in the report, then adds the ones
    /// the user selects to the report.
    /// </summary>
    public class TableProposer
    {
        DictTableDataTable dtDictTables;
        ViewReportRelationDataTable dtDictRelations;
        ViewReportItemRow[] drReportItems;
        ViewReportRelationDataTable dtRelations;
        CReportColumns reportColumns;

        // si Propose ya se ha hecho, está ok, si no indica que primero hay que hacer Propose
        public bool proposingDone { get; private set; }

        // tablas que se han añadido al informe pero de las cuales aún no se han añadido sus relaciones (con tablas de donde se han añadido al informe).
        // Se cargan al principio, antes de llamar a Propose.
        public List<Table> addedTables { get; private set; }
        // tablas que se proponen
        public List<Table> newTables { get; private set; }

        TabProvider tabProvider;

        public TableProposer(
            DictTableDataTable dtDictTables,
            ViewReportRelationDataTable dtDictRelations,
            ViewReportItemRow[] drReportItems,
            ViewReportRelationDataTable dtRelations,
            CReportColumns reportColumns)
        {
            this.dtDictTables = dtDictTables;
            this.dtDictRelations = dtDictRelations;
            this.drReportItems = drReportItems;
            this.dtRelations = dtRelations;
            this.reportColumns = reportColumns;
            addedTables = null;
            Reset();
        }

        /// <summary>
        /// Rebuilds the provider and the added tables from the report items, keeping which added
        /// tables were selected by their dictionary id. Any proposal made earlier is dropped, so
        /// Propose has to run again.
        /// </summary>
        public void Reset()
        {
            proposingDone = false;
            newTables = null;
            // addedTables: si ya existen, se quedan todas las tablas añadidas a mano:
            List<int> selectedTables = null;
            if (addedTables != null)
            {
                // This is captured before addedTables is replaced, because the lookup below reads
                // the selections of the old table objects.
                selectedTables = addedTables.Where(t => t.selected).Select(t => t.idDictTable).ToList();
            }
            // recalculate tabProvider
            tabProvider = new TabProvider(dtDictTables, dtDictRelations, dtRelations);
            // Get addedTables
            addedTables = GetAddedTables(tabProvider, drReportItems);
            // copy selectedTables
            if (selectedTables != null)
            {
                foreach (Table table in addedTables)
                {
                    // Only runs when there was an earlier list. On the first call from the
                    // constructor, the selection that CreateTable gives is kept as is.
                    table.Reset();
                    table.selected = selectedTables.Contains(table.idDictTable);
                }
            }
        }

        /// <summary>
        /// May run only once per Reset; a second call throws. Only selected added tables
        /// contribute. A table reached from several added tables is listed once, as far as Table
        /// equality detects it.
        /// </summary>
        public void Propose()
        {
            if (proposingDone) throw new Exception("Proposing already done.");
            // Calculate newTables
            newTables = new List<Table>();
            foreach (Table addedTable in addedTables)
            {
                if (addedTable.selected)
                {
                    var tables = ProposeTables(addedTable);
                    foreach (var table in tables)
                    {
                        if (!newTables.Contains(table))
                        {
                            newTables.Add(table);
                        }
                    }
                }
            }
            // SetToReport reads newTables, which stays null until this point.
            proposingDone = true;
        }

        /// <summary>
        /// Going from addedTable, through the relations, the new proposed tables are returned.
        /// </summary>
        /// <param name="addedTable"></param>
        /// <returns></returns>
        private List<Table> ProposeTables(Table addedTable)
        {
            List<Table> tables = new List<Table>();

            // get all the tables with relations with addedTable
            var relations = addedTable.GetRelations();

            foreach (var relation in relations)
            {
                Table secondaryTable = relation.GetRelatedTable(addedTable);
                secondaryTable.AddRelatedTable(addedTable);
                tables.Add(secondaryTable);
            }

            return tables;
        }

        #region Access to Database

        /// <summary>
        /// Builds the tables of the report items through the tabProvider.
        /// </summary>
        /// <returns></returns>
        private List<Table> GetAddedTables(TabProvider tabProvider, ViewReportItemRow[] drReportItems)
        {
            List<Table> tables = new List<Table>();

            foreach (var dr in drReportItems)
            {
                Table table = tabProvider.CreateTable(dr, reportColumns);
                if (table != null)
                {
                    tables.Add(table);
                }
            }

            return tables;
        }

        #endregion

        #region New tables

        /// <summary>
        /// Inserts proposition to the report.
        /// </summary>
        public TableProposerSummary SetToReport()
        {
            TableProposerSummary tableProposerSummary = new TableProposerSummary();
            foreach (Table table in newTables)
            {
                if (table.selected)
                {
                    CreateReportTable(table, tableProposerSummary);
                }
            }
            return tableProposerSummary;
        }

        private void CreateReportTable(Table table, TableProposerSummary tableProposerSummary)
        {
            int idDictTable = table.idDictTable;
            string dictTableSchema = table.dictTableSchema;
            string dictTableName = table.dictTableName;
            string dictTableDesc = table.dictTableDesc;
            CreateReportTable(idDictTable, dictTableSchema, dictTableName, dictTableDesc, tableProposerSummary);
        }

        /// <summary>
        /// The insert is skipped when a non-view item with the same dictionary id is already in the
        /// report, so repeated calls do not create duplicates. The steps after the insert follow
        /// the new item: descriptions, then the relations it brings in, then its columns, then
        /// computed fields.
        /// </summary>
        private void CreateReportTable(int idDictTable, string dictTableSchema, string dictTableName, string dictTableDesc, TableProposerSummary tableProposerSummary)
        {
            // Obtain DataRowExtended already in report
            var currentReportItems = CReportItemManager.GetReportItems();
            // Builds a DataTable.Select filter such as "IsView=0 AND IDItem=42", using the real
            // column names.
            bool alreadyInserted = currentReportItems.Select($@"{currentReportItems.IsViewColumn.ColumnName}=0 AND {currentReportItems.IDItemColumn.ColumnName}={idDictTable}").Length > 0;

            // insert newTables in report if they are not yet available
            if (!alreadyInserted)
            {
                var drNewReportItem = CReportItemManager.AddNewReportItem(currentReportItems, false, idDictTable, dictTableDesc, null, dictTableName);
                drNewReportItem.TableSchema = dictTableSchema;
                DesignerManager.SetReportTablesDescriptions(currentReportItems);
                // New relations appear: secondary ones.
                RelationManager.AddByReportItems(new List<ViewReportItemRow>() { drNewReportItem});
                // Add columns to report
                CReportColumnsManager.GetReportItemColumns(drNewReportItem);

                // Actualizar campos calculados
                ComputedFieldManager.OnReportItemsAdded();

                // The summary lists only the tables that were actually inserted.
                tableProposerSummary.AddedTable(dictTableSchema, dictTableDesc);
            }
        }
        #endregion
    }
}
