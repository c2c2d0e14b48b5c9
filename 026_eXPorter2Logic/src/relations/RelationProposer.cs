using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace eXPorter2Logic.relations
{
    /// <summary>
    /// Proposes join routes between the selected report tables, then writes the chosen routes back
    /// to the report as new tables and relations. Call Reset, then Propose once, then SetToReport.
    /// </summary>
    public class RelationProposer
    {
        private ds1.DictTableDataTable dtDictTables;
        private dsViewReport.ViewReportRelationDataTable dtDictRelations;
        private dsViewReport.ViewReportItemRow[] drReportItems;
        private dsViewReport.ViewReportRelationDataTable dtRelations;
        private CReportColumns reportColumns;
        private TabAndRelProvider tabAndRelProvider;

        public RelationProposer(ds1.DictTableDataTable dtDictTables, dsViewReport.ViewReportRelationDataTable dtDictRelations, dsViewReport.ViewReportItemRow[] drReportItems, dsViewReport.ViewReportRelationDataTable dtRelations, CReportColumns reportColumns)
        {
            this.dtDictTables = dtDictTables;
            this.dtDictRelations = dtDictRelations;
            this.drReportItems = drReportItems;
            this.dtRelations = dtRelations;
            this.reportColumns = reportColumns;
            // Must be null before Reset runs, so the first Reset has no earlier selections to
            // carry over.
            this.addedTables = null;
            Reset();
        }

        /// <summary>
        /// Rebuilds the provider and the table list from the current data while keeping which
        /// tables were selected. It also clears earlier links, so Propose may run again afterwards.
        /// </summary>
        public void Reset()
        {
            this.proposingDone = false;
            this.tableLinks = null;

            List<int> selectedTables = null;

            //before reset get all selections...
            if (addedTables != null)
            {
                // Selections are stored by idDictTable because the Table objects are replaced
                // below and old references would no longer match.
                selectedTables = addedTables.Where(t => t.selected).Select(t => t.idDictTable).ToList();
            }

            // A new provider is built on every reset so that tables and relations added to the
            // report since the last run are picked up.
            this.tabAndRelProvider = new TabAndRelProvider(dtDictTables, dtDictRelations, dtRelations);
            this.addedTables = GetAddedTables(this.tabAndRelProvider, drReportItems);

            //...and set selections again.
            if (selectedTables != null)
            {
                foreach (Table t in addedTables)
                {
                    // Tables that did not exist before the reset come out unselected. Tables that
                    // were unselected stay unselected.
                    t.selected = selectedTables.Contains(t.idDictTable);
                }
            }

        }

        /// <summary>
        /// Indicates whether the proposing was done. In this case you may not call the Propose() method again.
        /// </summary>
        public bool proposingDone { get; private set; }

        /// <summary>
        /// Shows all prepared tables to add. One table is added only once.
        /// </summary>
        public List<Table> addedTables { get; private set; }

        /// <summary>
        /// The number of routes for one pair of tables should not exceed this value.
        /// </summary>
        public static readonly int maxRoutesCountInTableLink = 10;

        /// <summary>
        /// The maximum number of relations that are used for any route to the destination table.
        /// </summary>
        public static readonly int maxRelationsCountInTableLink = 10;

        /// <summary>
        /// The maximum number of recursive calls when searching for related tables.
        /// </summary>
        public static readonly int maxRecursionFindRelatedTables = 100;

        /// <summary>
        /// When calling the Propose() method, this attribute will be filled up with the TableLink objects.
        /// TableLink object contains all found relations between the two tables.
        /// </summary>
        public List<TableLink> tableLinks { get; private set; }

        /// <summary>
        /// This method prepares all table links (TableLink).
        /// </summary>
        public void Propose()
        {
            // The flag is cleared only by Reset, so a second run needs a Reset first.
            if (this.proposingDone)
            {
                throw new Exception("Proposing already done.");
            }

            //list of sets of closely related tables
            List<TableSet> tableSets = GroupTables(this.addedTables);
            this.tableLinks = new List<TableLink>();

            //look for many-to-many relations among tables belonging to the same set
            foreach (TableSet ts in tableSets)
            {
                // Pairs are visited with j greater than i, so each unordered pair is tried once. A
                // set of 4 tables gives 6 pairs. Tables in different sets are never paired.
                for (int i = 0; i < ts.tables.Count; i++)
                {
                    for (int j = i + 1; j < ts.tables.Count; j++)
                    {
                        Table t1 = ts.tables[i];
                        Table t2 = ts.tables[j];
                        TableLink tableLink = this.CreateTableLink(t1, t2);

                        //if found any relations, add them to the list
                        if (tableLink != null)
                        {
                            this.tableLinks.Add(tableLink);
                        }
                    }
                }
            }


            //set table link id, it's an index of its list and it's important in the UI
            AddPKToTableLinks(this.tableLinks);
            this.proposingDone = true;
        }

        /// <summary>
        /// Ids must equal list positions, because the UI refers to a link by its index.
        /// </summary>
        private void AddPKToTableLinks(List<TableLink> tableLinks)
        {
            for (int i = 0; i < tableLinks.Count; i++)
            {
                tableLinks[i].id = i;
            }
        }

        /// <summary>
        /// Returns all tables that will be added to the report.
        /// </summary>
        /// <param name="tabAndRelProvider"></param>
        /// <param name="drReportItems"></param>
        /// <returns></returns>
        private List<Table> GetAddedTables(TabAndRelProvider tabAndRelProvider, dsViewReport.ViewReportItemRow[] drReportItems)
        {
            // Rows for which the provider returns null are left out, so the result can be shorter
            // than drReportItems.
            List<Table> newTables = new List<Table>();

            foreach (dsViewReport.ViewReportItemRow dr in drReportItems)
            {
                //create table and existing relations in dictionary
                Table table1 = tabAndRelProvider.CreateTable(dr, this.reportColumns);

                if (table1 != null)
                {
                    //set newly added tables
                    newTables.Add(table1);
                }

            }

            return newTables;
        }

        /// <summary>
        /// Divides the tables into sets of closely related tables (with no added reltionships).
        /// The set which contains the first added table is first in the list.
        /// </summary>
        /// <param name="tables"></param>
        /// <returns></returns>
        private List<TableSet> GroupTables(List<Table> tables)
        {
            //return this result
            List<TableSet> tableSets = new List<TableSet>();

            foreach (Table table in tables)
            {
                bool added = false;
                // Unselected tables are left out of every set, so they never take part in a link.
                if (table.selected)
                {
                    // A table joins the first set that accepts it, so the order of sets follows
                    // the order of tables.
                    foreach (TableSet ts in tableSets)
                    {
                        added = ts.AddIfPossible(table);
                        if (added)
                        {
                            break;
                        }
                    }

                    if (!added)
                    {
                        // A table that no existing set accepts starts a set of its own.
                        TableSet ts = new TableSet(table);
                        tableSets.Add(ts);
                    }
                }
            }

            return tableSets;
        }

        /// <summary>
        /// Creates new TableLink instance and returns it if there are any kind of relations between tables.
        /// </summary>
        /// <param name="table1"></param>
        /// <param name="table2"></param>
        /// <returns></returns>
        private TableLink CreateTableLink(Table table1, Table table2)
        {
            //creates link
            TableLink tableLink = new TableLink(table1, table2);

            //looks for routes
            FindRoutes(tableLink);

            //remove same routes (same relationships for every link) from table link
            tableLink.RemoveDuplicates();

            //figure out if to return the link
            if (tableLink.routes.Count <= 0)
            {
                // Null tells Propose to drop the pair. Pairs with no route never reach tableLinks.
                return null;
            }

            //result
            return tableLink;
        }

        /// <summary>
        /// Breadth-first search from table1 to table2. Each pass extends every open route by one
        /// relation, so shorter routes are found first. The search stops at
        /// maxRoutesCountInTableLink routes or when nothing can be extended.
        /// </summary>
        private void FindRoutes(TableLink tableLink)
        {
            var destinationTable = tableLink.table2;

            //start from the root, which is the table1
            var currentRoutes = new List<Route>() { new Route(tableLink.table1) };

            while (true)
            {
                var newRoutes = new List<Route>();

                //each route we come up with begins at the table1
                foreach (var currentRoute in currentRoutes)
                {
                    // Once the route cap is reached, the rest of this pass is skipped. The check
                    // after the loop then ends the whole search.
                    if (tableLink.routes.Count >= RelationProposer.maxRoutesCountInTableLink)
                    {
                        break;
                    }

                    // Routes of maximum length are not extended, but other routes in the same pass
                    // still are.
                    if (currentRoute.relations.Count >= RelationProposer.maxRelationsCountInTableLink)
                    {
                        continue;
                    }

                    //while going forward we have to pay attention not to use the same relation twice - counterless cycle
                    var lastTable = currentRoute.lastTable;

                    //those are the tables we can get from the last table in the current route
                    var relations = lastTable.GetRelations();
                    foreach (var relation in relations)
                    {
                        if (tableLink.routes.Count >= RelationProposer.maxRoutesCountInTableLink)
                        {
                            break;
                        }

                        var relatedTable = relation.GetRelatedTable(lastTable);
                        // A route never visits the same table twice, which keeps cyclic schemas
                        // from looping forever.
                        bool alreadyContainsRelatedTable = currentRoute.HasTable(relatedTable);

                        if (!alreadyContainsRelatedTable)
                        {
                            //create new route because we are moving forward
                            Route newRoute = new Route(currentRoute, relation, relatedTable);

                            //add it to the pool of the current processed routes
                            if (destinationTable == relatedTable)
                            {
                                // A route that reaches the destination is stored and not extended,
                                // so no route passes through table2.
                                tableLink.AddRoute(newRoute);
                            }
                            else
                            {                                
                                //check all relations further down and create new routes while going forward
                                newRoutes.Add(newRoute);
                            }
                        }
                    }
                }

                if (tableLink.routes.Count >= RelationProposer.maxRoutesCountInTableLink)
                {
                    break;
                }

                //all routes were analyzed
                if (newRoutes.Count == 0)
                {
                    // No route can be extended, so the search is complete even if fewer routes
                    // than the cap were found.
                    return;
                }

                //analyze newly created routes
                currentRoutes = newRoutes;
            }
        }

        /// <summary>
        /// Sets proposal results to the current report.
        /// Returns the summary of the changes.
        /// </summary>
        public RelationProposerSummary SetToReport()
        {
            //kind of statistics
            RelationProposerSummary relationProposerSummary = new RelationProposerSummary();

            //creating all new tables
            foreach (TableLink tableLink in this.tableLinks)
            {
                // Two passes are needed. All tables must be in the report before relations are
                // created, because relation creation looks up report items and throws if a table
                // is missing.
                if (!tableLink.selected)
                {
                    continue;
                }

                Route selectedRoute = tableLink.selectedRoute;
                List<Relation> relations = selectedRoute.relations;
                foreach (Relation relation in relations)
                {
                    // A relation's tables are added only if at least one of its details is
                    // selected.
                    bool relationSelected = relation.relationDetailsList.Where(d => d.selectedGlobally).Count() > 0;
                    if (!relationSelected)
                    {
                        continue;
                    }

                    Table table1 = relation.GetTablePrimary();
                    Table table2 = relation.GetTableSecondary();

                    if (!table1.added)
                    {
                        this.CreateReportTable(table1, relationProposerSummary);
                    }

                    if (!table2.added)
                    {
                        this.CreateReportTable(table2, relationProposerSummary);
                    }
                }
            }

            //create new instances into the RelationManager
            foreach (TableLink tableLink in this.tableLinks)
            {
                if (!tableLink.selected)
                {
                    continue;
                }

                Route selectedRoute = tableLink.selectedRoute;
                List<Relation> relations = selectedRoute.relations;
                foreach (Relation relation in relations)
                {
                    // Only achievable details are changed. Selected ones are created if missing
                    // and deselected ones are removed if present.
                    foreach (RelationDetails relationDetails in relation.relationDetailsList)
                    {
                        //created relations instances if needed.
                        if (!relationDetails.isAchievable)
                        {
                            continue;
                        }

                        if (relationDetails.selectedGlobally)
                        {
                            if (!relationDetails.existsInReport)
                            {
                                //create report relation
                                this.CreateReportRelations(relationDetails, relationProposerSummary);
                            }
                        }
                        else
                        {
                            if (relationDetails.existsInReport)
                            {
                                //remove report relation
                                this.DeleteReportRelations(relationDetails, relationProposerSummary);
                            }
                        }
                    }
                }
            }

            return relationProposerSummary;
        }
        

        /// <summary>
        /// Creates one report relation for every pair of report items of the primary and secondary
        /// dictionary tables. A dictionary table can appear in the report more than once.
        /// </summary>
        private void CreateReportRelations(RelationDetails relationDetails, RelationProposerSummary relationProposerSummary)
        {
            EOperator relOperator = relationDetails.relOperator;
            ERelationType relationType = relationDetails.relationType;

            //report tables are needed to create report relations
            var reportItems = CReportItemManager.GetReportItems();

            var primaryReportItems = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}",reportItems.IDItemColumn.ColumnName,relationDetails.relation.idDictTablePrimary));
            if (primaryReportItems.Length == 0)
            {
                throw new Exception("No primary table found while creating relation.");
            }

            var secondaryReportItems = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}",reportItems.IDItemColumn.ColumnName,relationDetails.relation.idDictTableSecondary));
            if (secondaryReportItems.Length == 0)
            {
                throw new Exception("No secondary table found while creating relation.");
            }

            
            foreach (var primaryReportItem in primaryReportItems)
            {
                foreach (var secondaryReportItem in secondaryReportItems)
                {
                    //report columns are needed to create report relations
                    var primaryColumns = this.reportColumns.GetColumns(primaryReportItem.Description,string.Format("{0}='{1}'",this.reportColumns.dtAllColumns.NameColumn.ColumnName,Common.EscapeValueForSqlQuotes(relationDetails.dictColumnDescPrimary)));
                    var secondaryColumns = this.reportColumns.GetColumns(secondaryReportItem.Description,string.Format("{0}='{1}'",this.reportColumns.dtAllColumns.NameColumn.ColumnName,Common.EscapeValueForSqlQuotes(relationDetails.dictColumnDescSecondary)));

                    // Exactly one matching column is required in each report table. Zero or
                    // several matches abort with an exception.
                    if (primaryColumns.Length!=1)
                    {
                        throw new Exception(string.Format("Column of dictionary description '{0}' not found in report table described '{1}'. Count: {2}.",relationDetails.dictColumnDescPrimary,primaryReportItem.Description,primaryColumns.Length));
                    }

                    if (secondaryColumns.Length!=1)
                    {
                        throw new Exception(string.Format("Column of dictionary description '{0}' not found in report table described '{1}'. Count: {2}.",relationDetails.dictColumnDescSecondary,secondaryReportItem.Description,secondaryColumns.Length));
                    }

                    var primaryTableDesc = primaryReportItem.Description;
                    var secondaryTableDesc = secondaryReportItem.Description;
                    var primaryColumnDesc = primaryColumns[0].Description;
                    var secondaryColumnDesc = secondaryColumns[0].Description;
                    CreateReportRelation(primaryTableDesc,secondaryTableDesc,primaryColumnDesc,secondaryColumnDesc,relOperator,relationType,relationProposerSummary);
                }
            }
        }

        private void CreateReportRelation(string primaryTableDesc, string secondaryTableDesc, string primaryColumnDesc, string secondaryColumnDesc, EOperator relOperator, ERelationType relationType, RelationProposerSummary relationProposerSummary)
        {
            var reportRelations = RelationManager.GetRelations();
            var result = RelationManager.AddRelation(primaryTableDesc, secondaryTableDesc, primaryColumnDesc, secondaryColumnDesc, relOperator, relationType, true, reportRelations);

            // Only relations that were actually added are counted. Any other result leaves the
            // summary unchanged.
            if (result == EAddRelationResult.added)
            {
                relationProposerSummary.AddedRelation(primaryTableDesc, secondaryTableDesc, primaryColumnDesc, secondaryColumnDesc, relOperator, relationType);
            }
        }

        private void DeleteReportRelations(RelationDetails relationDetails, RelationProposerSummary relationProposerSummary)
        {
            //report tables are needed to delete relations by finding the right columns
            var reportItems = CReportItemManager.GetReportItems();

            var primaryReportItems = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}", reportItems.IDItemColumn.ColumnName, relationDetails.relation.idDictTablePrimary));
            if (primaryReportItems.Length == 0)
            {
                throw new Exception("No primary table found while deleting relation.");
            }

            var secondaryReportItems = (dsViewReport.ViewReportItemRow[])reportItems.Select(string.Format("{0}={1}", reportItems.IDItemColumn.ColumnName, relationDetails.relation.idDictTableSecondary));
            if (secondaryReportItems.Length == 0)
            {
                throw new Exception("No secondary table found while deleting relation.");
            }


            foreach (var primaryReportItem in primaryReportItems)
            {
                foreach (var secondaryReportItem in secondaryReportItems)
                {
                    //report columns are needed to delete report relations
                    var primaryColumns = this.reportColumns.GetColumns(primaryReportItem.Description, string.Format("{0}='{1}'", this.reportColumns.dtAllColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationDetails.dictColumnDescPrimary)));
                    var secondaryColumns = this.reportColumns.GetColumns(secondaryReportItem.Description, string.Format("{0}='{1}'", this.reportColumns.dtAllColumns.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationDetails.dictColumnDescSecondary)));

                    if (primaryColumns.Length != 1)
                    {
                        throw new Exception(string.Format("Column of dictionary description '{0}' not found in report table described '{1}'. Count: {2}.", relationDetails.dictColumnDescPrimary, primaryReportItem.Description, primaryColumns.Length));
                    }

                    if (secondaryColumns.Length != 1)
                    {
                        throw new Exception(string.Format("Column of dictionary description '{0}' not found in report table described '{1}'. Count: {2}.", relationDetails.dictColumnDescSecondary, secondaryReportItem.Description, secondaryColumns.Length));
                    }

                    //delete relation in both directions
                    var primaryTableDesc = primaryReportItem.Description;
                    var secondaryTableDesc = secondaryReportItem.Description;
                    var primaryColumnDesc = primaryColumns[0].Description;
                    var secondaryColumnDesc = secondaryColumns[0].Description;
                    // Removed in both directions, because a report relation may have been stored
                    // with either table as primary.
                    DeleteReportRelation(primaryTableDesc, secondaryTableDesc, primaryColumnDesc, secondaryColumnDesc, relationProposerSummary);
                    DeleteReportRelation(secondaryTableDesc, primaryTableDesc, secondaryColumnDesc, primaryColumnDesc, relationProposerSummary);
                }
            }
        }

        private void DeleteReportRelation(string primaryTableDesc, string secondaryTableDesc, string primaryColumnDesc, string secondaryColumnDesc, RelationProposerSummary relationProposerSummary)
        {
            var reportRelations = RelationManager.GetRelations();
            // Every row matching all four descriptions is removed, so duplicates go too. Each
            // removal is logged in the summary.
            var relationRows = ((dsViewReport.ViewReportRelationRow[])reportRelations.Select(string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'", 
                reportRelations.ARTtablePrimaryDescColumn, Common.EscapeValueForSqlQuotes(primaryTableDesc),
                reportRelations.ARTcolumnPrimaryDescColumn, Common.EscapeValueForSqlQuotes(primaryColumnDesc),
                reportRelations.ARTtableSecondaryDescColumn, Common.EscapeValueForSqlQuotes(secondaryTableDesc),
                reportRelations.ARTcolumnSecondaryDescColumn, Common.EscapeValueForSqlQuotes(secondaryColumnDesc)
                )));

            EOperator relOperator;
            ERelationType relationType;
            foreach (var relationRow in relationRows)
            {
                //remember relationship description
                relOperator = (EOperator)relationRow.Operator;
                relationType = (ERelationType)relationRow.RelationType;

                //remove
                reportRelations.RemoveViewReportRelationRow(relationRow);
                relationProposerSummary.DeletedRelation(primaryTableDesc, secondaryTableDesc, primaryColumnDesc, secondaryColumnDesc, relOperator, relationType);
            }
        }

        private void CreateReportTable(Table table, RelationProposerSummary relationProposerSummary)
        {
            int idDictTable = table.idDictTable;

            var dictTableSchema = table.dictTableSchema;
            var dictTableName = table.dictTableName;
            var dictTableDesc = table.dictTableDesc;
            CreateReportTable(idDictTable, dictTableSchema, dictTableName, dictTableDesc, relationProposerSummary);
        }

        /// <summary>
        /// Adds the dictionary table to the report only when no non-view item with the same id
        /// exists. Existing tables are not touched and not counted.
        /// </summary>
        private void CreateReportTable(int idDictTable, string dictTableSchema, string dictTableName, string dictTableDesc, RelationProposerSummary relationProposerSummary)
        {
            var reportItems = CReportItemManager.GetReportItems();

            bool exists = reportItems.Select(string.Format("{0}=0 AND {1}={2}", reportItems.IsViewColumn.ColumnName, reportItems.IDItemColumn.ColumnName, idDictTable)).Length > 0;
            if (!exists)
            {
                //table will be added to the report
                var reportItemRow = CReportItemManager.AddNewReportItem(reportItems, false, idDictTable, dictTableDesc, null, dictTableName);
                // The steps below run in order after the new row is added: descriptions, then
                // columns, then computed fields.
                reportItemRow.TableSchema = dictTableSchema;

                //create description
                DesignerManager.SetReportTablesDescriptions(reportItems);

                //proccess columns, dataset auto add columns for all report tables
                CReportColumnsManager.GetReportItemColumns(reportItemRow);

                //add computed fields (not inserted to database tables)
                ComputedFieldManager.OnReportItemsAdded();

                //updates statistics of added entities
                relationProposerSummary.AddedTable(dictTableSchema, dictTableDesc);
            }
        }
    }
}
