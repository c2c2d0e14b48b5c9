/*
 * Saves report definitions built in the designer as Views and EPs, and updates, reassigns and
 * deletes them. The public create, update and delete entry points open a TransactionReference,
 * take the matching buffer mutexes, write through typed table adapters, clear the cached buffers
 * that read those rows, and release the mutexes in finally. CreateReport and UpdateReport share
 * one pipeline: tables and columns are written first so their new IDs fill description-keyed maps,
 * which computed-field formulas, relations and criteria then use to resolve IDs. Update paths
 * return a ReportUpdateResult naming dependent objects instead of saving when a change would break
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using System.Data.SqlClient;
using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic.sql;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataSets.dsViewReportTableAdapters;
using eXPorter2Logic.exportImport;
using eXPorter2Logic.variables;
using eXPorter2DataSets.dsDependencyTableAdapters;
using System.Data;
using eXPorter2DataSets.dsViewLPTableAdapters;
using System.IO;
using eXPorter2Worker.reportExport;
using eXPorter2Logic.reportExport;
using eXPorter2DataSets.dsDrilldownTableAdapters;
using eXPorter2Logic.report;
using System.Web;
using eXPorter2Logic.lp;
using LPVariable = eXPorter2Logic.lp.LPVariable;
using eXPorter2DataRepo.models;
using System.Web.SessionState;
using eXPorter2DataRepo;

namespace eXPorter2Logic
{
    /// <summary>
    /// A static class with no mutable state of its own beyond the readonly messages; it reads
    /// designer state from DesignerParamsManager, DesignerManager and the column, relation and
    /// criteria managers, and keeps last results in the HTTP session properties at the end.
    /// </summary>
    public class ReportOperations
    {
        #region Keys

        /// <summary>
        /// Fixed user-facing messages. SaveView returns the View variants when building the report
        /// XML fails, and CheckGroupingAndValueColumnExistance throws the two drilldown messages.
        /// </summary>
        public static readonly string errNoColumnsExport = "Select some columns before exporting data.";
        public static readonly string errNoColumnsEP = "Select some columns before saving the EP.";
        public static readonly string errNoColumnsView = "Select some columns before saving the View.";
        /// <summary>
        /// Used when the designer still holds tables that have no relation joining them to the rest
        /// of the report.
        /// </summary>
        public static readonly string errUnjoinedTablesExport = "There are still unjoined tables. Correct this before exporting data.";
        public static readonly string errUnjoinedTablesEP = "There are still unjoined tables. Correct this before saving the EP.";
        public static readonly string errUnjoinedTablesView = "There are still unjoined tables. Correct this before saving the View.";
        /// <summary>
        /// Fallback message when XML building fails for a reason other than missing columns or
        /// unjoined tables.
        /// </summary>
        public static readonly string errSqlGenError = "There was an error generating SQL.";

        /// <summary>
        /// Thrown when an EP marked usable in drilldowns has no selected, non-excluded column with
        /// GroupFunction 0, or none with another non-null group function; see ExistColumnsInGroupBy
        /// and ExistColumnsInGroupingFun.
        /// </summary>
        public static readonly string errDrilldownNoGroupByColumns = "Cannot save the EP, because the EP is allowed to be used in Drilldowns but no columns are selected for grouping.";
        public static readonly string errDrilldownNoValueColumns = "Cannot save the EP, because the EP is allowed to be used in Drilldowns but no columns are selected to have aggregate functions.";

        #endregion

        #region Resources Text Accessor Functions

        /// <summary>
        /// Looks up localized text under the "ReportOperations" resource class; DeleteView and
        /// DeleteEP use it for their refusal messages when the requesting user is not the owner.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("ReportOperations", key);
        }

        #endregion

        #region Export UI (View Creation)

        #region Create View

        /// <summary>
        /// Unpacks a ReportCreationData bundle, keeping its original creator, creation date,
        /// modifier and modification date, and forwards to the private CreateView; the new report
        /// ID comes back through idReport.
        /// </summary>
        public static MyError CreateView(ReportCreationData reportCreationData, string owner, string newViewName,
            ViewExportOptions viewExportOptions, out int? idReport)
        {
            return CreateView(reportCreationData.newDictName, owner, reportCreationData.creatorName, reportCreationData.dateCreated,
                reportCreationData.modificatorName, reportCreationData.dateModified, newViewName, reportCreationData.queryText,
                reportCreationData.queryTextForUseInUserQuery, reportCreationData.dtReportItems, reportCreationData.reportColumns,
                reportCreationData.dtRelations, reportCreationData.criterias, reportCreationData.distinct, viewExportOptions, out idReport);
        }

        /// <summary>
        /// Overload for a brand-new View: it stamps DateTime.Now as the creation date, leaves the
        /// modifier name and date null, and discards the new report ID.
        /// </summary>
        public static MyError CreateView(string dictName, string owner, string creatorName, string viewName,
            string queryText, string queryTextForUseInUserQuery, dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias, bool distinct,
            ViewExportOptions viewExportOptions)
        {
            // Receives the out value required by the private overload; it is not used afterwards.
            int? idReport;
            return CreateView(dictName, owner, creatorName, DateTime.Now, null, null, viewName, queryText, queryTextForUseInUserQuery,
                dtTablesViews, reportColumns, dtRelations, criterias, distinct, viewExportOptions, out idReport);
        }

        /// <summary>
        /// Creates the Report rows and then the View row that names them, all inside one
        /// transaction. Any exception, including the duplicate-name check that runs after the
        /// report rows are written, rolls back the work and comes back as a MyError with idReport
        /// set to null; success returns null.
        /// </summary>
        private static MyError CreateView(string dictName, string owner, string creatorName, DateTime dateCreated,
            string modificatorName, DateTime? dateModified, string viewName, string queryText, string queryTextForUseInUserQuery,
            dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns, dsViewReport.ViewReportRelationDataTable dtRelations,
            List<ReportCriteria<IField>> criterias, bool distinct, ViewExportOptions viewExportOptions, out int? idReport)
        {
            // One TransactionReference spans every database write in the try block, so the catch
            // can undo the report rows as well as the View row.
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    #region Mutexes

                    // Taking the View buffer mutexes first keeps code that takes the same mutexes
                    // out of the cached View lists while rows change; the same set is released in
                    // finally whether the save succeeds or fails.
                    UseMutexesForViewDeletion(true);

                    #endregion

                    // Handle variables copying
                    string queryForUseInDrilldown = null, userQuery = null;
                    // A View has no drilldown text and no user query, so those two locals stay
                    // null and only queryText and queryTextForUseInUserQuery can be rewritten with
                    // the copied variable IDs.
                    HandleCopyingVariables(criterias, reportColumns, owner, ref queryText, ref queryTextForUseInUserQuery,
                        ref queryForUseInDrilldown, ref userQuery);

                    // CreateReport writes the report row, its tables, columns, computed fields,
                    // relations and criteria and returns the new IDReport; null is passed as the
                    // drilldown query text because Views do not have one.
                    idReport = CreateReport(dictName, owner, queryText, queryTextForUseInUserQuery, null, creatorName,
                        dateCreated, modificatorName, dateModified, dtTablesViews, reportColumns, dtRelations, criterias, distinct, 
                        viewExportOptions.trimCaseSettings);

                    using (ViewTableAdapter adapter = AdapterManager.Create<ViewTableAdapter>())
                    {
                        // View names are unique only within a dictionary. Throwing here lands in
                        // the catch, which rolls back the report rows written just above.
                        if (adapter.GetDataByViewName(viewName, dictName).Count > 0)
                        {
                            throw new Exception("There already exists a View of the specifed name in the given dictionary.");
                        }
                        // allowModify is stored with the View; SaveView later refuses saves by
                        // anyone other than the owner when it is false.
                        adapter.InsertQuery(idReport.Value, viewName, viewExportOptions.allowModify);
                    }

                    // useMutexes is false because this method already holds those mutexes for the
                    // whole operation; clearing after the insert keeps cached View lists from
                    // missing the new View.
                    ClearBuffersAfterViewDeletion(dictName, viewName, idReport, false);

                    // The commit happens after the buffers are cleared but before the mutexes are
                    // released in finally, so code waiting on those mutexes cannot refill a buffer
                    // before the new rows are committed.
                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    // Rolling back removes the report rows too, so a failed View save does not
                    // leave a report without a View.
                    tr.RollbackIfOwner();
                    idReport = null;
                    return new MyError(err);
                }
                finally
                {
                    #region Mutexes

                    UseMutexesForViewDeletion(false);

                    #endregion
                }
            }

            return null;
        }

        // If the View or EP is moving to another owner, than all references to variables (runtime or predefined)
        //  must be copied to that user and updated in this new View or EP.
        private static List<CVarImportResult> HandleCopyingVariables(List<ReportCriteria<IField>> criterias,
            CReportColumns reportColumns, string newReportOwner, ref string queryText, ref string queryForUseInUserQuery,
            ref string queryForUseInDrilldown, ref string userQuery)
        {
            // If variables must be copied over, copy them over & update the queries in place

            if (DesignerParamsManager.reportOwner != newReportOwner && DesignerManager.IDReport.HasValue)
            {
                // Copy the variables over to the new owner
                List<CVarImportResult> results = VariableImport.CopyVariablesFromReport(newReportOwner);

                // Each CVarImportResult pairs a source variable's id and name with the id and name
                // of its copy for the new owner, plus a predefined flag. A null or empty list
                // leaves every criterion, query and formula untouched.
                if (results != null && results.Count > 0)
                {
                    foreach (CVarImportResult result in results)
                    {
                        // Update the criterias
                        if (criterias != null && criterias.Count > 0)
                        {
                            // A criterion is remapped only when both its variable id and its
                            // predefined/runtime kind match the result; the criterion objects are
                            // changed in place, so the caller's list carries the new ids into the
                            // save.
                            foreach (ReportCriteria<IField> criteria in criterias)
                            {
                                ReportCriteriaVariable<IField> criteriaVariable = criteria as ReportCriteriaVariable<IField>;
                                if (criteriaVariable != null)
                                {
                                    ReportCriteriaSingleVariable<IField> criteriaSingleVariable =
                                        criteriaVariable as ReportCriteriaSingleVariable<IField>;
                                    if (criteriaSingleVariable != null)
                                    {
                                        // A single-variable criterion has one id and one kind to
                                        // compare.
                                        if (criteriaSingleVariable.IsPredefined() == result.predefined &&
                                            criteriaSingleVariable.idVariable == result.idVarSrc)
                                        {
                                            criteriaSingleVariable.idVariable = result.idVarDest;
                                        }
                                    }
                                    else
                                    {
                                        ReportCriteriaRangeVariable<IField> criteriaRangeVariable =
                                            criteriaVariable as ReportCriteriaRangeVariable<IField>;
                                        if (criteriaRangeVariable != null)
                                        {
                                            // The two ends of a range are checked independently
                                            // because each has its own variable type. Example: min
                                            // runtime 5, max predefined 5 and a runtime result
                                            // 5→12 give min 12 and leave max at 5.
                                            bool isMinPredefined = criteriaRangeVariable.variableTypeMin == EVariableType.PREDEFINED;
                                            if (isMinPredefined == result.predefined &&
                                                criteriaRangeVariable.idVariableMin == result.idVarSrc)
                                            {
                                                criteriaRangeVariable.idVariableMin = result.idVarDest;
                                            }

                                            bool isMaxPredefined = criteriaRangeVariable.variableTypeMax == EVariableType.PREDEFINED;
                                            if (isMaxPredefined == result.predefined &&
                                                criteriaRangeVariable.idVariableMax == result.idVarSrc)
                                            {
                                                criteriaRangeVariable.idVariableMax = result.idVarDest;
                                            }
                                        }
                                        else
                                        {
                                            // List criteria are the last kind handled here; any
                                            // other ReportCriteriaVariable subtype keeps its ids.
                                            ReportCriteriaListVariable<IField> criteriaListVariable =
                                                criteriaVariable as ReportCriteriaListVariable<IField>;
                                            if (criteriaListVariable != null && criteriaListVariable.IsPredefined() == result.predefined &&
                                                criteriaListVariable.idVariable == result.idVarSrc)
                                            {
                                                criteriaListVariable.idVariable = result.idVarDest;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Update the original query text
                        queryText = new CQueryVariableIdSwitcher(queryText, result).Work();
                        // Each stored version of the query text is passed through
                        // CQueryVariableIdSwitcher with the same result so they stay consistent
                        // with the criteria; null texts, as for a View's drilldown query and user
                        // query, are skipped.
                        if (queryForUseInUserQuery != null)
                        {
                            queryForUseInUserQuery = new CQueryVariableIdSwitcher(queryForUseInUserQuery, result).Work();
                        }
                        if (queryForUseInDrilldown != null)
                        {
                            queryForUseInDrilldown = new CQueryVariableIdSwitcher(queryForUseInDrilldown, result).Work();
                        }
                        if (userQuery != null)
                        {
                            userQuery = new CQueryVariableIdSwitcher(userQuery, result).Work();
                        }

                        // Update computed fields formulas:
                        dsViewReport.ViewReportItemColumnRow[] cfColumns = reportColumns.GetColumns(SqlComputedField.computedFieldReportItemName, null);
                        // Computed-field formulas refer to variables by name inside their column
                        // items, not by id, so they need a separate pass over every computed-field
                        // column of the report.
                        if (cfColumns.Length > 0)
                        {
                            foreach (dsViewReport.ViewReportItemColumnRow drColumn in cfColumns)
                            {
                                // The formula object is fetched by the computed field's internal
                                // Name, and its items are edited in place.
                                CFormula formula = CFormulaManager.GetFormula(drColumn.Name);

                                bool formulaModified = false;
                                if (formula.formulaList != null)
                                {
                                    foreach (IFormulaItem formulaItem in formula.formulaList)
                                    {
                                        CFormulaItem_Column formulaColumn = formulaItem as CFormulaItem_Column;
                                        if (formulaColumn != null)
                                        {
                                            string varName;
                                            EVariableType? varType;
                                            bool dictLevel;
                                            // Only column items whose full column ID parses as a
                                            // variable reference are candidates; dictionary-level
                                            // references are left as they are.
                                            if (CFormulaItem_Column.ParseFullColumnIDAsVariable(formulaColumn.fullColumnID,
                                                    out varName, out varType, out dictLevel))
                                            {
                                                bool isVarTypePredefined = varType.Value == EVariableType.PREDEFINED;
                                                // Names are compared case-insensitively, and Replace
                                                // writes the destination name in upper case over
                                                // every exact occurrence of the parsed name.
                                                // Example: parsed name "myVar", nameVarSrc "MYVAR",
                                                // nameVarDest "myVar2" turns "myVar" into "MYVAR2"
                                                // in the ID.
                                                if (isVarTypePredefined == result.predefined && dictLevel == false &&
                                                    varName.ToLower() == result.nameVarSrc.ToLower())
                                                {
                                                    formulaColumn.fullColumnID = formulaColumn.fullColumnID.Replace(varName,
                                                        result.nameVarDest.ToUpper());
                                                    formulaModified = true;
                                                }
                                            }
                                        }
                                    }
                                }

                                // ClearBuffer runs only when at least one item changed, so
                                // formulas without matching references keep their buffered state.
                                if (formulaModified)
                                {
                                    /// Update buffered formula
                                    //
                                    formula.ClearBuffer();
                                }
                            }
                        }
                    }

                    // UpdateEPForTheNewOwner uses the returned results to remap the runtime
                    // variable sequence and LP variable rows; CreateView and CreateEP ignore them.
                    return results;
                }
            }

            // Reached when the owner does not change or no report is open in the designer; callers
            // treat null as no remapping.
            return null;
        }

        #endregion

        #region Common Creation Logic

        // Also used for EPs

        private static int CreateReport(string dictName, string owner, string queryText, string queryTextForUseInUserQuery,
            string queryTextForDrilldown, string creatorName, DateTime dateCreated, string modificatorName, DateTime? dateModified, 
            dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias, bool distinct,
            TrimCaseSettings trimCaseSettings)
        {
            // Writes a complete report definition and returns its new IDReport. Order matters:
            // tables and columns are inserted first because the maps built there (table
            // description to IDReportTable, IDReportTable to column description to IDReportColumn,
            // computed-field Name to IDComputedField) are how the formula, relation and criteria
            // steps translate designer descriptions into database IDs.
            int idReport;
            using (ReportTableAdapter adapter = AdapterManager.Create<ReportTableAdapter>())
            {
                // The report row stores the query texts, the audit fields, the distinct flag and
                // the four trim/case settings.
                object result = adapter.ScalarInsertQuery(dictName, queryText, queryTextForUseInUserQuery, queryTextForDrilldown,
                    creatorName, dateCreated, modificatorName, dateModified, distinct, trimCaseSettings.replaceNullColumns,
                    trimCaseSettings.trimColumns, trimCaseSettings.criteriasCI, trimCaseSettings.trimCriterias);
                // The scalar insert returns the new identity as an object; parsing its string form
                // yields an int whatever numeric type the provider returned.
                idReport = int.Parse(result.ToString());
            }

            // Save it all in db

            Dictionary<string, int> dictIdReportTables = new Dictionary<string, int>();
            // Column IDs are keyed by description within each table; two columns with the same
            // description in one table would leave only the last ID in the map.
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns = new Dictionary<int, Dictionary<string, int>>();
            Dictionary<string, int> dictComputedFieldIDs = new Dictionary<string, int>();
            using (ReportTableTableAdapter reportTableAdapter = AdapterManager.Create<ReportTableTableAdapter>())
            using (ReportColumnTableAdapter columnAdapter = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                // tableSequence stores each item's position in dtTablesViews, 0 for the first, so
                // the saved order mirrors the designer's order.
                int tableSequence = 0;
                foreach (dsViewReport.ViewReportItemRow drTableView in dtTablesViews)
                {
                    // ViewItem, DictITem (not computed field items)
                    int idReportTable = CreateReportItem(idReport, drTableView, tableSequence, reportTableAdapter);
                    // Table descriptions are the keys that relations and criteria use to name
                    // tables, so each description maps to exactly one saved table; a repeated
                    // description keeps only the last ID.
                    dictIdReportTables[drTableView.Description] = idReportTable;
                    // The per-table column map is created before its columns are inserted so
                    // CreateReportColumns can add to it.
                    dictAllIDReportColumns[idReportTable] = new Dictionary<string, int>();
                    dsViewReport.ViewReportItemColumnRow[] drColumns = reportColumns.GetColumns(drTableView.Description, null);
                    // Only this item's columns are passed, selected by the item's description.
                    CreateReportColumns(drColumns, drTableView, idReport, idReportTable, dictAllIDReportColumns, dictComputedFieldIDs, columnAdapter);
                    tableSequence++;
                }

                // Computed fields
                dsViewReport.ViewReportItemColumnRow[] cfColumns = reportColumns.GetColumns(SqlComputedField.computedFieldReportItemName, null);
                // All computed-field columns go into one extra report table, created only when at
                // least one exists; it is registered under computedFieldReportItemName so criteria
                // on computed fields resolve like those on any other table.
                if (cfColumns.Length > 0)
                {
                    object result = reportTableAdapter.ScalarInsertForComputedFields(idReport);
                    int idReportTableForCF = int.Parse(result.ToString());
                    dictIdReportTables[SqlComputedField.computedFieldReportItemName] = idReportTableForCF;
                    dictAllIDReportColumns[idReportTableForCF] = new Dictionary<string, int>();
                    // A null table row sends CreateReportColumn down its computed-field branch,
                    // which inserts the ComputedField row first and records its ID in
                    // dictComputedFieldIDs; the formulas are saved next, once every column ID is
                    // known.
                    CreateReportColumns(cfColumns, null, idReport, idReportTableForCF, dictAllIDReportColumns, dictComputedFieldIDs, columnAdapter);

                    /// Save CF formulas
                    //
                    SaveComputedFieldFormulas(cfColumns, dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs, owner);
                }
            }

            // Relations
            CreateReportRelations(dtRelations, dictIdReportTables, dictAllIDReportColumns);

            // Criteria
            CreateReportCriterias(criterias, dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs);

            // The caller stores this ID in the View or EP row that names the report.
            return idReport;
        }

        /// <summary>
        /// For each computed field, rebuilds its link rows and stored formula. The four link tables
        /// (referenced computed fields, report columns, predefined and runtime variables) are
        /// emptied for that field and refilled from GetXmlIdFormula, which receives the ID maps
        /// built while saving columns; the XML formula it returns then replaces the stored one. It
        /// runs after all columns are saved because those maps are filled by that step.
        /// </summary>
        private static void SaveComputedFieldFormulas(dsViewReport.ViewReportItemColumnRow[] drCFColumns,
            Dictionary<string, int> dictIdReportTables, Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns,
            Dictionary<string, int> dictComputedFieldIDs, string newOwner)
        {
            // All five adapters stay open across the loop instead of being created per computed
            // field.
            using (ComputedFieldTableAdapter t1 = AdapterManager.Create<ComputedFieldTableAdapter>())
            using (ComputedFieldComputedFieldTableAdapter t2 = AdapterManager.Create<ComputedFieldComputedFieldTableAdapter>())
            using (ComputedFieldReportColumnTableAdapter t3 = AdapterManager.Create<ComputedFieldReportColumnTableAdapter>())
            using (ComputedFieldVarPredefinedTableAdapter t4 = AdapterManager.Create<ComputedFieldVarPredefinedTableAdapter>())
            using (ComputedFieldVarRuntimeTableAdapter t5 = AdapterManager.Create<ComputedFieldVarRuntimeTableAdapter>())
            {
                foreach (dsViewReport.ViewReportItemColumnRow drCFColumn in drCFColumns)
                {
                    // Delete any referenced CFs:
                    int idComputedField = dictComputedFieldIDs[drCFColumn.Name];
                    // Emptying the link rows first makes the method usable for updates as well as
                    // creation: links from an earlier version of the formula do not survive.
                    t2.DeleteByIDComputedField(idComputedField);
                    t3.DeleteByIDComputedField(idComputedField);
                    t4.DeleteByIDComputedField(idComputedField);
                    t5.DeleteByIDComputedField(idComputedField);

                    // Create XML:
                    CXmlIdFormula xmlIdFormula = CFormulaManager.GetFormula(drCFColumn.Name).GetXmlIdFormula(
                        dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs, newOwner);

                    // Insert lists:
                    foreach (var idRefedComputedField in xmlIdFormula.idComputedFieldList)
                    {
                        // Each referenced ID becomes one link row; a formula referencing two
                        // report columns gives two rows in the column link table.
                        t2.InsertQuery(idComputedField, idRefedComputedField);
                    }
                    foreach (var idReportColumn in xmlIdFormula.idReportColumnList)
                    {
                        t3.InsertQuery(idComputedField, idReportColumn);
                    }
                    foreach (var idVarPredefined in xmlIdFormula.idVarPredefinedList)
                    {
                        t4.InsertQuery(idComputedField, idVarPredefined);
                    }
                    foreach (var idVarRuntime in xmlIdFormula.idVarRuntimeList)
                    {
                        t5.InsertQuery(idComputedField, idVarRuntime);
                    }

                    // Update the formula, with new IDs:
                    t1.UpdateFormula(xmlIdFormula.xmlIdFormula, idComputedField);
                }
            }
        }

        #region Create/Update relations and criterias

        /// <summary>
        /// Saves joins between report tables. Rows with the same primary/secondary table pair share
        /// one ReportRelation, numbered in first-seen order, and each row adds one column-to-column
        /// detail under it. Example: rows A→B on x, A→B on y and A→C on z create relation 0 holding
        /// details x and y, and relation 1 holding z.
        /// </summary>
        private static void CreateReportRelations(dsViewReport.ViewReportRelationDataTable dtRelations,
            Dictionary<string, int> dictIdReportTables, Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns)
        {
            using (ReportRelationTableAdapter reportRelationsAdapter = AdapterManager.Create<ReportRelationTableAdapter>())
            using (ReportRelationDetailsTableAdapter reportRelationDetailsAdapter = AdapterManager.Create<ReportRelationDetailsTableAdapter>())
            {
                // Relations from/to same tables will get a RIdentical = 0 (not null). Which means that when multiple such relations, the user
                //  must deal with the different RelationNumbers (in the Relation dialog).

                var mapPairToIDReportRelation = new Dictionary<string, int>();
                int runningRelationNumber = 0;
                foreach (dsViewReport.ViewReportRelationRow dr in dtRelations)
                {
                    // The key is directional: A→B and B→A give different keys and so different
                    // relations.
                    string key = string.Format("{0} :: {1}", dr.ARTtablePrimaryDesc, dr.ARTtableSecondaryDesc);
                    // A relation naming a table that was not saved in this report throws, which
                    // aborts the whole save through the caller's catch and rollback.
                    if (dictIdReportTables.ContainsKey(dr.ARTtablePrimaryDesc) &&
                        dictIdReportTables.ContainsKey(dr.ARTtableSecondaryDesc))
                    {
                        int idReportTablePrimary = dictIdReportTables[dr.ARTtablePrimaryDesc];
                        int idReportTableSecondary = dictIdReportTables[dr.ARTtableSecondaryDesc];

                        int idReportRelation;
                        if (mapPairToIDReportRelation.ContainsKey(key))
                        {
                            // A repeated pair reuses the relation created for its first row.
                            idReportRelation = mapPairToIDReportRelation[key];
                        }
                        else
                        {
                            // Save ReportRelation
                            object result = reportRelationsAdapter.ScalarInsertQuery(idReportTablePrimary, idReportTableSecondary,
                                dr.RelationType, runningRelationNumber);
                            idReportRelation = int.Parse(result.ToString());
                            mapPairToIDReportRelation[key] = idReportRelation;

                            // The number advances only for new pairs, so distinct pairs get
                            // consecutive numbers from 0.
                            ++runningRelationNumber;
                        }

                        // Both tables must have a column map, or the save throws with the
                        // unknown-columns message.
                        if (dictAllIDReportColumns.ContainsKey(idReportTablePrimary) && dictAllIDReportColumns.ContainsKey(idReportTableSecondary))
                        {
                            // Always the primary first
                            var dictIdReportColumnsPrimary = dictAllIDReportColumns[idReportTablePrimary];
                            var dictIdReportColumnsSecondary = dictAllIDReportColumns[idReportTableSecondary];

                            // When either column description is missing from its map, this row
                            // adds no detail and the loop continues.
                            if (dictIdReportColumnsPrimary.ContainsKey(dr.ARTcolumnPrimaryDesc) &&
                                dictIdReportColumnsSecondary.ContainsKey(dr.ARTcolumnSecondaryDesc))
                            {
                                int idReportColumnPrimary = dictIdReportColumnsPrimary[dr.ARTcolumnPrimaryDesc];
                                int idReportColumnSecondary = dictIdReportColumnsSecondary[dr.ARTcolumnSecondaryDesc];

                                // Save it
                                reportRelationDetailsAdapter.InsertQuery(idReportRelation, idReportColumnPrimary, 
                                    idReportColumnSecondary, dr.Operator);
                            }
                        }
                        else
                        {
                            throw new Exception("While saving view found a relation with unknown columns");
                        }
                    }
                    else
                    {
                        throw new Exception("While saving view found a relation with unknown tables");
                    }
                }
            }
        }

        /// <summary>
        /// Stores each criterion as one ReportCriteria row in list order. The criterion's own field
        /// must resolve to a saved column or the save throws; every other reference (computed
        /// field, variables, EP column, compared field, literal values) is filled only for the
        /// matching criterion subtype and stays null otherwise.
        /// </summary>
        private static void CreateReportCriterias(List<ReportCriteria<IField>> criterias, Dictionary<string, int> dictIdReportTables, 
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns, Dictionary<string, int> dictComputedFieldIDs)
        {
            using (ReportCriteriaTableAdapter adapter = AdapterManager.Create<ReportCriteriaTableAdapter>())
            {
                // criteriaSequence stores the list position, 0 for the first criterion, so the
                // saved order matches the designer's order.
                int criteriaSequence = 0;
                foreach (ReportCriteria<IField> criteria in criterias)
                {
                    // Field
                    int? idReportColumn = GetReportColumnID(criteria.field, dictIdReportTables, dictAllIDReportColumns);
                    // A criterion on a column not saved in this report aborts the whole save.
                    if (idReportColumn == null)
                    {
                        throw new Exception("While saving Report : tried to add criteria to a non-existing column.");
                    }

                    // CF desc
                    int? idComputedField = null;
                    {
                        ReportCriteriaCF<IField> reportCriteriaCF = criteria as ReportCriteriaCF<IField>;
                        if (reportCriteriaCF != null)
                        {
                            // The computed field is looked up by description in
                            // CReportColumnsManager's current columns, and its Name must then be a
                            // key of dictComputedFieldIDs, which was filled while saving this
                            // report's columns.
                            dsViewReport.ViewReportItemColumnRow drColumn = CReportColumnsManager.reportColumns.GetComputedFieldByDesc(reportCriteriaCF.cfDesc);
                            idComputedField = dictComputedFieldIDs[drColumn.Name];
                        }
                    }

                    // Variables
                    int? idRuntimeVariable = null;
                    int? idPredefinedVariable = null;
                    {
                        // Single
                        ReportCriteriaSingleVariable<IField> reportCriteriaSingleVariable = criteria as ReportCriteriaSingleVariable<IField>;
                        // List
                        ReportCriteriaListVariable<IField> reportCriteriaListVariable = criteria as ReportCriteriaListVariable<IField>;
                        if (reportCriteriaSingleVariable != null || reportCriteriaListVariable != null)
                        {
                            // Single and list criteria hold one variable each. The id is stored
                            // only when ManagerVariables still returns that variable, so a
                            // variable that no longer exists is saved as no reference rather than
                            // as an id.
                            int idVariable = reportCriteriaSingleVariable != null
                                ? reportCriteriaSingleVariable.idVariable
                                : reportCriteriaListVariable.idVariable;
                            var varType = reportCriteriaSingleVariable != null
                                ? reportCriteriaSingleVariable.variableType
                                : reportCriteriaListVariable.variableType;

                            // Any type other than RUNTIME is treated as predefined.
                            if (varType == EVariableType.RUNTIME)
                            {
                                CVariableRuntime runVar = ManagerVariables.GetRuntimeVar(idVariable);
                                if (runVar != null)
                                {
                                    idRuntimeVariable = idVariable;
                                }
                            }
                            else
                            {
                                CVariablePredefined preVar = ManagerVariables.GetPredefinedVar(idVariable);
                                if (preVar != null)
                                {
                                    idPredefinedVariable = idVariable;
                                }
                            }
                        }
                    }

                    // Range
                    int? idRuntimeVariableMin = null;
                    int? idRuntimeVariableMax = null;
                    int? idPredefinedVariableMin = null;
                    int? idPredefinedVariableMax = null;
                    {
                        ReportCriteriaRangeVariable<IField> reportCriteriaRangeVariable = criteria as ReportCriteriaRangeVariable<IField>;
                        if (reportCriteriaRangeVariable != null)
                        {
                            // Range ends are resolved like single variables, each with its own
                            // type and existence check.
                            if (reportCriteriaRangeVariable.variableTypeMin == EVariableType.RUNTIME)
                            {
                                CVariableRuntime runVarMin = ManagerVariables.GetRuntimeVar(reportCriteriaRangeVariable.idVariableMin);
                                if (runVarMin != null)
                                {
                                    idRuntimeVariableMin = reportCriteriaRangeVariable.idVariableMin;
                                }
                            }
                            else
                            {
                                CVariablePredefined preVarMin = ManagerVariables.GetPredefinedVar(reportCriteriaRangeVariable.idVariableMin);
                                if (preVarMin != null)
                                {
                                    idPredefinedVariableMin = reportCriteriaRangeVariable.idVariableMin;
                                }
                            }

                            // The max end is resolved independently of the min end, so one end can
                            // be runtime and the other predefined.
                            if (reportCriteriaRangeVariable.variableTypeMax == EVariableType.RUNTIME)
                            {
                                CVariableRuntime runVarMax = ManagerVariables.GetRuntimeVar(reportCriteriaRangeVariable.idVariableMax);
                                if (runVarMax != null)
                                {
                                    idRuntimeVariableMax = reportCriteriaRangeVariable.idVariableMax;
                                }
                            }
                            else
                            {
                                CVariablePredefined preVarMax = ManagerVariables.GetPredefinedVar(reportCriteriaRangeVariable.idVariableMax);
                                if (preVarMax != null)
                                {
                                    idPredefinedVariableMax = reportCriteriaRangeVariable.idVariableMax;
                                }
                            }
                        }
                    }

                    // EP
                    int? idReportColumnEP = null;
                    {
                        ReportCriteriaEP<IField> reportCriteriaEP = criteria as ReportCriteriaEP<IField>;
                        if (reportCriteriaEP != null)
                        {
                            using (ReportColumnTableAdapter adapterCol = AdapterManager.Create<ReportColumnTableAdapter>())
                            {
                                // The EP criterion points to a column of another saved EP, found
                                // by dictionary, EP name and column description; taking element
                                // [0] expects the lookup to return a row and throws when it is
                                // empty, aborting the save.
                                ds1.ReportColumnRow drColumn = adapterCol.GetDataByEPColumn(reportCriteriaEP.dictName, reportCriteriaEP.epName,
                                    reportCriteriaEP.columnDesc)[0];
                                idReportColumnEP = drColumn.IDReportColumn;
                            }
                        }
                    }

                    // ReportCriteriaField
                    int? idReportColumnCompareTo = null;
                    {
                        ReportCriteriaField<IField> reportCriteriaField = criteria as ReportCriteriaField<IField>;
                        if (reportCriteriaField != null)
                        {
                            // A field-to-field comparison resolves its second field through the
                            // same maps; unlike the main field, an unresolved one is stored as
                            // null rather than throwing.
                            idReportColumnCompareTo = GetReportColumnID(reportCriteriaField.compareToField, dictIdReportTables,
                                dictAllIDReportColumns);
                        }
                    }

                    // List values
                    string valueList = GetValueList(criteria);

                    // Range values
                    string valueMin = null, valueMax = null;
                    // Each value helper returns null unless the criterion is of its subtype, so a
                    // row carries literal values only for its own kind.
                    string value = GetValueSingle(criteria);
                    GetValueRange(criteria, out valueMin, out valueMax);

                    // Save it
                    adapter.InsertQuery(idReportColumn.Value, criteria.continuation == EContinuation.AND, criteria.bracketLevel,
                        criteria.andOrLevel, (short)criteria.criteriaType, idComputedField, idReportColumnEP, idRuntimeVariableMin,
                        idRuntimeVariableMax, idPredefinedVariableMin, idPredefinedVariableMax, idRuntimeVariable, idPredefinedVariable,
                        idReportColumnCompareTo, valueList, valueMin, valueMax, value, criteriaSequence);

                    // The continuation is stored as a bool that is true only for
                    // EContinuation.AND; the bracket and AND/OR levels are stored as given.
                    ++criteriaSequence;
                }
            }
        }

        #endregion

        // Also used by updates

        private static int CreateReportItem(int idReport, dsViewReport.ViewReportItemRow drTableView, int tableSequence, ReportTableTableAdapter tableAdapter)
        {
            // Inserts one ReportTable row for a source item, using the dictionary-item or View
            // insert that matches IsView, and returns the new IDReportTable. Creation calls it for
            // every item; updates call it only for items that have no IDReportTable yet.
            object result;
            if (drTableView.IsView == false)
            {
                result = tableAdapter.ScalarInsertDictItem(idReport, drTableView.IDItem, tableSequence);
            }
            else
            {
                result = tableAdapter.ScalarInsertView(idReport, drTableView.IDItem, tableSequence);
            }
            // The scalar insert returns the identity as an object, parsed through its string form.
            int idReportTable = int.Parse(result.ToString());
            return idReportTable;
        }

        /// <summary>
        /// Requires a drilldown-usable EP to have at least one selected, non-excluded column with
        /// GroupFunction 0 and one with another non-null group function. It throws instead of
        /// returning, so callers' catch blocks turn the message into the save error.
        /// </summary>
        private static void CheckGroupingAndValueColumnExistance(CReportColumns reportColumns)
        {
            if (ExistColumnsInGroupBy(reportColumns) == false)
            {
                throw new Exception(errDrilldownNoGroupByColumns);
            }

            if (ExistColumnsInGroupingFun(reportColumns) == false)
            {
                throw new Exception(errDrilldownNoValueColumns);
            }
        }

        /// <summary>
        /// Gets a report's by 'idReport' saved columns, and identifies from them those that are used by KPIs.
        /// 
        /// Then it checks if:
        /// -- All such columns are selected=1.
        /// -- All such columns have Exclude=0.
        /// </summary>
        /// <returns></returns>
        private static ReportUpdateResult CheckReportKpiDependency(CReportColumns reportColumns, int idReport)
        {
            // KPI rows for this report reference a value column and optionally a date column; both
            // lists are merged and checked the same way, so a column used by two KPIs is checked
            // and listed twice.
            RepoBasic repo = new RepoBasic();
            List<KpiOnEP> listKpiOnEP = repo.db.KpiOnEPs.Where(koe => koe.IDReport == idReport).ToList();
            List<int> idReportColumnList = listKpiOnEP.Select(koe => koe.IDReportColumn).ToList();
            List<int> idReportColumnDateList = listKpiOnEP.Where(koe => koe.IDReportColumnDate.HasValue)
                .Select(koe => koe.IDReportColumnDate.Value).ToList();

            idReportColumnList.AddRange(idReportColumnDateList);

            List<string> notExistingColumnNames = new List<string>();
            List<string> notIncludedColumnNames = new List<string>();
            foreach (int idReportColumn in idReportColumnList)
            {
                // DataTable.Select filters the designer's current columns by IDReportColumn; an
                // empty result means the user removed a column that a KPI uses.
                var drColumns = (dsViewReport.ViewReportItemColumnRow[])reportColumns.dtAllColumns.Select(
                    string.Format("{0}={1}", reportColumns.dtAllColumns.IDReportColumnColumn.ColumnName, idReportColumn));
                if (drColumns.Length == 0)
                {
                    // The description is read from the database because the designer no longer has
                    // the row; when the database lacks it too, a placeholder showing the id is
                    // listed.
                    ReportColumn reportColumn = repo.db.ReportColumns.Where(c => c.IDReportColumn == idReportColumn).SingleOrDefault();
                    if (reportColumn != null)
                    {
                        notExistingColumnNames.Add(reportColumn.Description);
                    }
                    else
                    {
                        notExistingColumnNames.Add(string.Format("[column of id={0}]", idReportColumn));
                    }
                    continue;
                }

                var drColumn = drColumns[0];
                // A column that is still present fails when it is unselected or marked Exclude.
                if ( !(drColumn.IsSelected) || drColumn.Exclude )
                {
                    notIncludedColumnNames.Add(drColumn.Description);
                }
            }

            // Report Error:
            if (notExistingColumnNames.Any() || notIncludedColumnNames.Any())
            {
                // The message lists missing columns first and then excluded ones, each name quoted
                // on its own line.
                StringBuilder sb = new StringBuilder();
                if (notExistingColumnNames.Any())
                {
                    sb.AppendLine("The following columns must exist in the EP, because are used by KPIs:");
                    foreach (string colName in notExistingColumnNames)
                    {
                        sb.AppendLine(string.Format("\"{0}\"", colName));
                    }
                    sb.AppendLine();
                }

                if (notIncludedColumnNames.Any())
                {
                    sb.AppendLine("The following columns must be included in the EP, because are used by KPIs:");
                    foreach (string colName in notIncludedColumnNames)
                    {
                        sb.AppendLine(string.Format("\"{0}\"", colName));
                    }
                    sb.AppendLine();
                }

                // Failure is signalled by throwing the assembled message; on success the method
                // returns null, so UpdateReport's null check only continues.
                throw new Exception(sb.ToString());
            }


            return null;
        }

        /// <summary>
        /// For a drilldown-usable EP, checks that each column existing drilldowns use for grouping
        /// is selected, not excluded and has GroupFunction 0, and that each value column is
        /// selected, not excluded and has a non-null GroupFunction other than 0; all failures go
        /// into one thrown message. For an EP no longer usable in drilldowns, existing drilldowns
        /// are returned as a MustAllowDrilldowns dependency.
        /// </summary>
        private static ReportUpdateResult CheckReportDrilldownDependency(bool usableInDrilldown, CReportColumns reportColumns,
            int idReport)
        {
            if (usableInDrilldown)
            {
                using (DepDrilldownReportColumnTableAdapter adapterDrilldownCol = AdapterManager.Create<DepDrilldownReportColumnTableAdapter>())
                {
                    dsDrilldown.DepDrilldownReportColumnDataTable dtGroupCols =
                        adapterDrilldownCol.GetGroupColumnsByIdReport(idReport);
                    dsDrilldown.DepDrilldownReportColumnDataTable dtValueCols =
                        adapterDrilldownCol.GetValueColumnsByIdReport(idReport);
                    // When no drilldown uses this EP's columns the per-column checks are skipped,
                    // but the general grouping and value column check after this block still runs
                    // for every drilldown-usable EP.
                    if (dtGroupCols.Count > 0 || dtValueCols.Count > 0)
                    {
                        Dictionary<dsDrilldown.DepDrilldownReportColumnRow, List<dsDrilldown.DepDrilldownReportColumnRow>> mapGroupCols =
                            new Dictionary<dsDrilldown.DepDrilldownReportColumnRow, List<dsDrilldown.DepDrilldownReportColumnRow>>();
                        foreach (var drilldownCol in dtGroupCols)
                        {
                            // One DataTable.Select expression per drilldown column, with the
                            // table's own column names substituted: for column 42 it requires id
                            // 42, selected 1, exclude 0 and a group function that is not null and
                            // equals 0. No match means the drilldown's requirement is broken.
                            var rows =
                                (dsViewReport.ViewReportItemColumnRow[])
                                reportColumns.dtAllColumns.Select(
                                    string.Format("{0}={1} AND {2}=1 AND {3}=0 AND {4} IS NOT NULL AND {4}={5}",
                                        reportColumns.dtAllColumns.IDReportColumnColumn.ColumnName, drilldownCol.IDReportColumn,
                                        reportColumns.dtAllColumns.IsSelectedColumn.ColumnName,
                                        reportColumns.dtAllColumns.ExcludeColumn.ColumnName,
                                        reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName, 0));
                            if (rows.Length == 0)
                            {
                                // Failures are grouped per report column: the first failing
                                // drilldown row for a column becomes the key, and later rows for
                                // that column are appended only when their IDDrilldown is not yet
                                // listed, so each drilldown appears once per column.
                                var existingCols = mapGroupCols.Keys;
                                var keyCol =
                                    existingCols.Where(c => c.IDReportColumn == drilldownCol.IDReportColumn).SingleOrDefault();
                                if (keyCol != null)
                                {
                                    var lst = mapGroupCols[keyCol];
                                    var existingDrills = lst.Where(d => d.IDDrilldown == drilldownCol.IDDrilldown);
                                    if (existingDrills.Count() == 0)
                                    {
                                        lst.Add(drilldownCol);
                                    }
                                }
                                else
                                {
                                    mapGroupCols[drilldownCol] =
                                        new List<dsDrilldown.DepDrilldownReportColumnRow>()
                                        {
                                            drilldownCol
                                        };
                                }
                            }
                        }

                        Dictionary<dsDrilldown.DepDrilldownReportColumnRow, List<dsDrilldown.DepDrilldownReportColumnRow>> mapValueCols =
                            new Dictionary<dsDrilldown.DepDrilldownReportColumnRow, List<dsDrilldown.DepDrilldownReportColumnRow>>();
                        foreach (var drilldownCol in dtValueCols)
                        {
                            // Value columns must instead carry a non-null group function different
                            // from 0.
                            var rows =
                                (dsViewReport.ViewReportItemColumnRow[])
                                reportColumns.dtAllColumns.Select(
                                    string.Format("{0}={1} AND {2}=1 AND {3}=0 AND {4} IS NOT NULL AND {4}<>{5}",
                                        reportColumns.dtAllColumns.IDReportColumnColumn.ColumnName, drilldownCol.IDReportColumn,
                                        reportColumns.dtAllColumns.IsSelectedColumn.ColumnName,
                                        reportColumns.dtAllColumns.ExcludeColumn.ColumnName,
                                        reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName, 0));
                            if (rows.Length == 0)
                            {
                                var existingCols = mapValueCols.Keys;
                                var keyCol =
                                    existingCols.Where(c => c.IDReportColumn == drilldownCol.IDReportColumn).SingleOrDefault();
                                if (keyCol != null)
                                {
                                    var lst = mapValueCols[keyCol];
                                    var existingDrills = lst.Where(d => d.IDDrilldown == drilldownCol.IDDrilldown);
                                    if (existingDrills.Count() == 0)
                                    {
                                        lst.Add(drilldownCol);
                                    }
                                }
                                else
                                {
                                    mapValueCols[drilldownCol] =
                                        new List<dsDrilldown.DepDrilldownReportColumnRow>()
                                        {
                                            drilldownCol
                                        };
                                }
                            }
                        }

                        // Group and value failures share one message, group failures first, each
                        // block ending with a blank line, and the message ends with where to find
                        // the EP's drilldowns.
                        if (mapGroupCols.Count > 0 || mapValueCols.Count > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            if (mapGroupCols.Count > 0)
                            {
                                sb.AppendLine(
                                    "The following columns must have the \"Group by\" function, because they are being used by Drilldowns:");
                                foreach (var col in mapGroupCols)
                                {
                                    var columnDesc = col.Key.ColumnDescription;
                                    sb.Append(string.Format("Column description: \"{0}\", Drilldown names: ", columnDesc));
                                    string sep = ", ";
                                    foreach (var drilldown in col.Value)
                                    {
                                        sb.Append("\"" + drilldown.Name + "\"");
                                        sb.Append(sep);
                                    }
                                    // Removes the separator after the last name; for drilldowns D1
                                    // and D2 the line ends with the quoted names joined by a comma
                                    // and a space, then a semicolon.
                                    sb.Remove(sb.Length - sep.Length, sep.Length);
                                    sb.AppendLine(";");
                                }
                                sb.AppendLine();
                            }
                            if (mapValueCols.Count > 0)
                            {
                                sb.AppendLine(
                                    "The following columns must have an aggregate function defined, because they are being used by Drilldowns:");
                                foreach (var col in mapValueCols)
                                {
                                    var columnDesc = col.Key.ColumnDescription;
                                    sb.Append(string.Format("Column description: \"{0}\", Drilldown names: ", columnDesc));
                                    string sep = ", ";
                                    foreach (var drilldown in col.Value)
                                    {
                                        sb.Append("\"" + drilldown.Name + "\"");
                                        sb.Append(sep);
                                    }
                                    sb.Remove(sb.Length - sep.Length, sep.Length);
                                    sb.AppendLine(";");
                                }
                                sb.AppendLine();
                            }
                            sb.AppendLine(
                                        "To delete Drilldowns, go to the Properties of this EP and use the \"View all Drilldowns where this EP is used\" hyperlink.");

                            throw new Exception(sb.ToString());
                        }
                    }
                }

                // Extra group by and value columns check:
                CheckGroupingAndValueColumnExistance(reportColumns);
            }
            else
            {
                // Turning off drilldown use does not delete drilldowns here; their presence is
                // returned as a dependency so the save stops and the user sees them.
                using (DrilldownTableAdapter adapter = AdapterManager.Create<DrilldownTableAdapter>())
                {
                    dsDrilldown.DrilldownDataTable dtDrilldown = adapter.GetDataByIdReport(idReport);
                    if (dtDrilldown.Count > 0)
                    {
                        ReportUpdateItem_MustAllowDrilldowns itemDrilldowns = new ReportUpdateItem_MustAllowDrilldowns(dtDrilldown);
                        ReportUpdateResult retUpdateResult = new ReportUpdateResult();
                        retUpdateResult.AddDependency(itemDrilldowns);
                        return retUpdateResult;
                    }
                }
            }

            return null;
        }

        // Also used for EPs
        private static ReportUpdateResult UpdateReport(int idReport, string dictName, string queryText, string queryTextForUseInUserQuery,
            string queryTextForDrilldown, string modificatorName, dsViewReport.ViewReportItemDataTable dtTablesViews,
            CReportColumns reportColumns, dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias,
            bool distinct, TrimCaseSettings trimCaseSettings, string newReportOwner, bool isEP, bool usableInDrilldown)
        {
            // Rewrites an existing report in place, reusing the IDs of tables and columns that
            // already have them so rows referencing those IDs keep pointing at the same items. A
            // non-null ReportUpdateResult stops the update where it arises and is handed back to
            // the caller; null means everything was saved.
            ReportUpdateResult result = null;

            // EP-only checks run before anything is written: drilldown requirements first, then
            // KPI columns.
            if (isEP)
            {
                result = CheckReportDrilldownDependency(usableInDrilldown, reportColumns, idReport);
                if (result != null)
                {
                    return result;
                }


                result = CheckReportKpiDependency(reportColumns, idReport);
                if (result != null)
                {
                    return result;
                }
            }

            // Which objects use this View is read before the update and used at the end to clear
            // the column buffers of dependent Views; EPs skip it.
            dsDependency.DEP_View_ReportDataTable dtViewUsage = isEP ? null : GetViewUsage(idReport);

            // Update ReportTable
            using (ReportTableAdapter adapter = AdapterManager.Create<ReportTableAdapter>())
            {
                // The report row's query texts, modifier, distinct flag and trim/case settings are
                // overwritten; creator and creation date are not passed and so keep their values.
                adapter.UpdateQuery(queryText, queryTextForUseInUserQuery, queryTextForDrilldown, modificatorName, distinct,
                    trimCaseSettings.replaceNullColumns, trimCaseSettings.trimColumns, trimCaseSettings.criteriasCI,
                    trimCaseSettings.trimCriterias, idReport);
            }

            // Update ReportColumn
            DeleteReportCriterias(idReport);

            // Criteria (just deleted) and relations (deleted next) are re-created at the end from
            // the fresh ID maps, after the table and column set has settled.
            Dictionary<string, int> dictIdReportTables = new Dictionary<string, int>();
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns = new Dictionary<int, Dictionary<string, int>>();
            Dictionary<string, int> dictComputedFieldIDs = new Dictionary<string, int>();
            using (ReportTableTableAdapter reportTableAdapter = AdapterManager.Create<ReportTableTableAdapter>())
            using (ReportColumnTableAdapter columnAdapter = AdapterManager.Create<ReportColumnTableAdapter>())
            {
                // Existing report tables are read before relations are deleted because relations
                // are removed per table.
                var drReportTables = reportTableAdapter.GetDataByIDReport(idReport);
                DeleteReportRelations(idReport, drReportTables);

                #region Tables & Columns

                List<int> idReportTableList = new List<int>();

                int tableSequence = 0;
                foreach (dsViewReport.ViewReportItemRow drTableView in dtTablesViews)
                {
                    int idReportTable;
                    // Items new in the designer have no IDReportTable and are inserted; existing
                    // ones keep their ID and only get their sequence updated.
                    if (drTableView.IsIDReportTableNull())
                    {
                        idReportTable = CreateReportItem(idReport, drTableView, tableSequence, reportTableAdapter);
                    }
                    else
                    {
                        idReportTable = drTableView.IDReportTable;
                        reportTableAdapter.UpdateQuery(tableSequence, idReportTable);
                    }

                    // Not yet present, update below:
                    dictIdReportTables[drTableView.Description] = idReportTable;
                    // The maps are rebuilt from scratch on every save and hold reused and new IDs
                    // alike.
                    dictAllIDReportColumns[idReportTable] = new Dictionary<string, int>();
                    dsViewReport.ViewReportItemColumnRow[] drColumns = reportColumns.GetColumns(drTableView.Description, null);
                    // Column updates can report dependency conflicts, such as a type change that
                    // dependent reports rely on; returning here leaves the rest of the update
                    // unapplied.
                    result = UpdateReportColumns(drColumns, drTableView, idReport, idReportTable, dictAllIDReportColumns, dictComputedFieldIDs, columnAdapter, isEP);
                    if (result != null)
                    {
                        return result;
                    }

                    // Tables visited here form the keep list that RemoveReportItems uses to delete
                    // everything else.
                    idReportTableList.Add(idReportTable);
                    ++tableSequence;
                }

                // Computed fields
                dsViewReport.ViewReportItemColumnRow[] cfColumns = reportColumns.GetColumns(SqlComputedField.computedFieldReportItemName, null);
                if (cfColumns.Length > 0)
                {
                    int idReportTableForCF;

                    // The existing computed-field table is reused when there is one, otherwise one
                    // is created; when several exist only the first is used.
                    var drCFTables = reportTableAdapter.GetComputedFieldReportTable(idReport);
                    if (drCFTables.Count > 0)
                    {
                        idReportTableForCF = drCFTables[0].IDReportTable;
                    }
                    else
                    {
                        object scalar = reportTableAdapter.ScalarInsertForComputedFields(idReport);
                        idReportTableForCF = int.Parse(scalar.ToString());
                    }

                    dictIdReportTables[SqlComputedField.computedFieldReportItemName] = idReportTableForCF;
                    dictAllIDReportColumns[idReportTableForCF] = new Dictionary<string, int>();
                    result = UpdateReportColumns(cfColumns, null, idReport, idReportTableForCF, dictAllIDReportColumns, dictComputedFieldIDs, columnAdapter, isEP);
                    if (result != null)
                    {
                        return result;
                    }

                    // The computed-field table joins the keep list so it survives
                    // RemoveReportItems.
                    idReportTableList.Add(idReportTableForCF);

                    /// Save CF formulas
                    //
                    SaveComputedFieldFormulas(cfColumns, dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs, newReportOwner);
                }

                // Every report table not visited above, meaning items removed in the designer, is
                // deleted with its columns unless other objects still depend on those columns.
                result = RemoveReportItems(idReport, idReportTableList, isEP);
                if (result != null)
                {
                    return result;
                }

                // Make sure all columns are still selected
                if (isEP)
                {
                    // After the save, columns that are now unselected but still used by other
                    // objects are returned as dependencies.
                    result = CheckEPUnselectedColumns(idReport);
                    if (result != null)
                    {
                        return result;
                    }
                }
                else
                {
                    result = CheckViewUnselectedColumns(idReport);
                    if (result != null)
                    {
                        return result;
                    }

                    /// View columns can be added to reports in some circumstances (keep this function carefully corresponding to the
                    ///     check on CReportColumns.AcceptGroupByFunctionTransform)
                    //
                    AddNewOutputtedColumnsToDependentReportTables(idReport);
                }
                #endregion
            }

            // Update relations and criterias
            CreateReportRelations(dtRelations, dictIdReportTables, dictAllIDReportColumns);
            // Criteria are created after relations, both from the maps built above;
            // dictComputedFieldIDs holds both existing and new computed fields at this point.
            CreateReportCriterias(criterias, dictIdReportTables, dictAllIDReportColumns, dictComputedFieldIDs);

            /// Some view output columns may have changed
            //
            if (!isEP && dtViewUsage.Count > 0)
            {
                foreach (var drUsage in dtViewUsage)
                {
                    // Only usage rows that name a View and no EP have their column buffer cleared
                    // individually; the dictionary-table column buffer is cleared once after the
                    // loop.
                    if (drUsage.IsEPNameNull() && !drUsage.IsViewNameNull())
                    {
                        // View - eliminate
                        var viewName = drUsage.ViewName;
                        CManagerReportItemColumns.ClearViewViewColumnsBuffer(true, viewName, dictName);
                    }
                }
                CManagerReportItemColumns.ClearViewDictTableColumnsBuffer(true);
            }

            return null;
        }

        /// <summary>
        /// Adds every column the adapter reports as new output of this View to every report table
        /// built on it, so each dependent report sees them. With 2 new columns and 3 dependent
        /// tables it issues 6 inserts; each passes int.MaxValue as its sequence argument, and a
        /// missing description is passed as null.
        /// </summary>
        private static void AddNewOutputtedColumnsToDependentReportTables(int idReport)
        {
            using (DEP_ReportTablesToAddColumnsToTableAdapter adapterGetTables = AdapterManager.Create<DEP_ReportTablesToAddColumnsToTableAdapter>())
            {
                dsDependency.DEP_ReportTablesToAddColumnsToDataTable dtTables = adapterGetTables.GetDataByIDReport(idReport);
                // Nothing is inserted unless this report has both dependent tables and new
                // columns.
                if (dtTables.Count > 0)
                {
                    using (DEP_ReportColumnsToAddTableAdapter adapterGetCols = AdapterManager.Create<DEP_ReportColumnsToAddTableAdapter>())
                    {
                        dsDependency.DEP_ReportColumnsToAddDataTable dtCols = adapterGetCols.GetDataByIDReport(idReport);

                        if (dtCols.Count > 0)
                        {
                            // Add all new columns to all dependent report tables
                            using (ReportColumnTableAdapter adapterInsertCol = AdapterManager.Create<ReportColumnTableAdapter>())
                            {
                                foreach (var dtCol in dtCols)
                                {
                                    foreach (var dtTable in dtTables)
                                    {
                                        string colDesc = (!dtCol.IsDescriptionNull() ? dtCol.Description : null);

                                        adapterInsertCol.InsertWhenUpdatingLowerReport(dtTable.IDReportTable, dtCol.IDReportColumn,
                                            colDesc, int.MaxValue, dtCol.ColumnType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one dependency per row the adapter finds for unselected EP columns that are
        /// still used elsewhere, or null when there are none; it only reports and changes no data.
        /// </summary>
        public static ReportUpdateResult CheckEPUnselectedColumns(int epIDReport)
        {
            ReportUpdateResult reportUpdateResult = null;

            using (DEP_ReportColumn_ReportTableAdapter adapter = AdapterManager.Create<DEP_ReportColumn_ReportTableAdapter>())
            {
                dsDependency.DEP_ReportColumn_ReportDataTable dtDTR = adapter.GetDataForUnselectedColumnsInEP(epIDReport);
                if (dtDTR.Count > 0)
                {
                    reportUpdateResult = new ReportUpdateResult();
                    foreach (dsDependency.DEP_ReportColumn_ReportRow drDTR in dtDTR)
                    {
                        reportUpdateResult.AddDependency(drDTR, null);
                    }
                }
            }

            // The trailing checks amount to returning reportUpdateResult, which stays null when no
            // row was found.
            if (reportUpdateResult != null)
            {
                return reportUpdateResult;
            }

            return null;
        }

        /// <summary>
        /// Same dependency check for a View's unselected columns; when nothing depends on them, it
        /// goes on to delete the unselected View columns from the reports that use this View.
        /// </summary>
        public static ReportUpdateResult CheckViewUnselectedColumns(int viewIDReport)
        {
            ReportUpdateResult reportUpdateResult = null;

            using (DEP_ReportColumn_ReportTableAdapter adapter = AdapterManager.Create<DEP_ReportColumn_ReportTableAdapter>())
            {
                dsDependency.DEP_ReportColumn_ReportDataTable dtDTR = adapter.GetDataForUnselectedColumnsInView(viewIDReport);
                if (dtDTR.Count > 0)
                {
                    reportUpdateResult = new ReportUpdateResult();
                    foreach (dsDependency.DEP_ReportColumn_ReportRow drDTR in dtDTR)
                    {
                        reportUpdateResult.AddDependency(drDTR, null);
                    }
                }
            }

            if (reportUpdateResult != null)
            {
                return reportUpdateResult;
            }

            // We will never get here because we do not allow unselected columns to be added/removed after being included in a SELECT already.
            //  Nonetheless do the deleting below:
            using (DEP_NonQueryTableAdapter nonQueryAdapter = AdapterManager.Create<DEP_NonQueryTableAdapter>())
            {
                nonQueryAdapter.DeleteUnselectedViewColumnsFromReports(viewIDReport);
            }

            return null;
        }

        /// <summary>
        /// Handles a saved column whose type changes. If any dependent report uses the column, the
        /// dependencies are returned tagged with the old type and nothing is changed; otherwise the
        /// new type is written to the dependent report columns.
        /// </summary>
        private static ReportUpdateResult OnChangedColumnType(dsViewReport.ViewReportItemColumnRow drColumn, EColumnType oldColumnType, 
            EColumnType newColumnType, bool isEP)
        {
            // Dependent views
            ReportUpdateResult result = GetColumnDependencies(new List<int>() { drColumn.IDReportColumn }, oldColumnType, isEP);
            if (result != null)
            {
                return result;
            }

            // Update dependent report columns
            using (DEP_NonQueryTableAdapter nonQueryAdapter = AdapterManager.Create<DEP_NonQueryTableAdapter>())
            {
                // The type is stored as a byte, like every EColumnType value written in this
                // class.
                nonQueryAdapter.UpdateColumnTypesOfDependentReportColumns((byte)newColumnType, drColumn.IDReportColumn);
            }

            return null;
        }

        /// <summary>
        /// Deletes report tables not in the keep list together with their columns, the computed
        /// fields attached to those columns and unselected columns elsewhere that point to them.
        /// The column deletes run as one batch; when the batch fails, the affected columns are
        /// listed and their dependencies returned, or the original exception is rethrown when none
        /// are found. An empty keep list deletes nothing.
        /// </summary>
        private static ReportUpdateResult RemoveReportItems(int idReport, List<int> idReportTableList_NOTToRemove, bool isEP)
        {
            if (idReportTableList_NOTToRemove.Count > 0)
            {
                using (TransactionReference tr = new TransactionReference())
                {
                    using (ReportTableTableAdapter adapter = AdapterManager.Create<ReportTableTableAdapter>())
                    {
                        #region Strings for querying

                        // Subquery listing every column of this report's tables that are not in
                        // the keep list; it is reused in each delete statement and again in the
                        // catch.
                        string strIDReportColumnListToCheck = string.Format(
                            "SELECT ReportColumn.IDReportColumn FROM ReportColumn INNER JOIN ReportTable ON ReportColumn.IDReportTable = ReportTable.IDReportTable WHERE (ReportTable.IDReport = {0}) AND (ReportTable.IDReportTable NOT IN {1})",
                            idReport, Utils.ListToStringForSql(idReportTableList_NOTToRemove));

                        // The batch deletes, in order, unselected columns that reference these
                        // columns through IDViewReportColumn, the computed fields attached to
                        // these columns, and the columns themselves.
                        string strList = "DELETE FROM ReportColumn WHERE IDViewReportColumn IN (" + strIDReportColumnListToCheck + ") AND IsSelected = 0; " +
                                            "DELETE FROM ComputedField WHERE (IDComputedField IN (SELECT ComputedField.IDComputedField FROM ComputedField INNER JOIN " +
                                                                                                    "ReportColumn ON ComputedField.IDComputedField = ReportColumn.IDComputedField WHERE (ReportColumn.IDReportColumn IN (" + strIDReportColumnListToCheck + ")))); " +
                                            "DELETE FROM ReportColumn WHERE IDReportColumn IN (" + strIDReportColumnListToCheck + ")";

                        #endregion

                        try
                        {
                            tr.ExecuteNonQuery(strList, adapter);
                        }
                        catch (Exception err)  // Could not execute the statement as a unit
                        {
                            // The same subquery that chose the columns to delete now lists them
                            // for the dependency lookup.
                            DataTable dtChk = tr.ExecuteQuery(strIDReportColumnListToCheck, adapter);

                            List<int> idReportColumnList = new List<int>(dtChk.Rows.Count);
                            foreach (DataRow chkDr in dtChk.Rows)
                            {
                                idReportColumnList.Add(int.Parse(chkDr[0].ToString()));
                            }

                            // Dependent views
                            ReportUpdateResult result = GetColumnDependencies(idReportColumnList, null, isEP);
                            if (result != null)
                            {
                                return result;
                            }

                            // Rethrown when no dependency explains the failure, so the caller's
                            // catch rolls back.
                            throw err;
                        }

                        // Report tables go last, once their columns have been deleted.
                        strList = string.Format("DELETE FROM ReportTable WHERE (IDReport = '{0}' AND IDReportTable NOT IN {1})",
                            idReport, Utils.ListToStringForSql(idReportTableList_NOTToRemove));
                        tr.ExecuteNonQuery(strList, adapter);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Collects, for each column ID, the report rows that depend on it, using the EP or View
        /// lookup as isEP selects, and tags each with columnType, which is null when the column is
        /// being removed. Returns null when nothing depends on any of them, so callers treat any
        /// non-null result as a reason to stop.
        /// </summary>
        public static ReportUpdateResult GetColumnDependencies(List<int> idColumnList, EColumnType? columnType,
            bool isEP)
        {
            ReportUpdateResult result = new ReportUpdateResult();

            bool added = false;
            using (DEP_ReportColumn_ReportTableAdapter adater = AdapterManager.Create<DEP_ReportColumn_ReportTableAdapter>())
            {
                foreach (int idColumn in idColumnList)
                {
                    dsDependency.DEP_ReportColumn_ReportDataTable dtDTR;
                    if (isEP)
                    {
                        dtDTR = adater.GetDataByEPIdReportColumn(idColumn);
                    }
                    else
                    {
                        dtDTR = adater.GetDataByViewIdReportColumn(idColumn);
                    }

                    foreach (dsDependency.DEP_ReportColumn_ReportRow drDTR in dtDTR)
                    {
                        result.AddDependency(drDTR, columnType);
                        added = true;
                    }
                }
            }

            if (added)
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Inserts one ReportColumn and returns its new ID. A dictionary column links by IDColumn
        /// and a View column by IDViewReportColumn; a null drTableView means a computed field, for
        /// which a ComputedField row is inserted first and its ID recorded under the field's Name
        /// before the column that links to it.
        /// </summary>
        private static int CreateReportColumn(dsViewReport.ViewReportItemColumnRow drColumn, dsViewReport.ViewReportItemRow drTableView,
            int idReport, int idReportTable, int? groupByOrder, byte? groupFunction, int? sortNum,
            bool? sortDirection, int? subtotal, int columnSequence, Dictionary<string, int> dictComputedFieldIDs,
            ReportColumnTableAdapter columnAdapter)
        {
            object result;
            if (drTableView != null)
            {
                if (drTableView.IsView == false)
                {
                    result = columnAdapter.ScalarInsertDictReportColumn(idReportTable, drColumn.IDColumn, drColumn.Description,
                        groupByOrder, groupFunction, sortNum, sortDirection, columnSequence,
                        drColumn.OutputSequence, subtotal,
                        drColumn.Exclude, drColumn.IsSelected, drColumn.ColumnType);
                }
                else
                {
                    result = columnAdapter.ScalarInsertViewReportColumn(idReportTable, drColumn.IDViewReportColumn,
                        drColumn.Description, groupByOrder, groupFunction, sortNum, sortDirection, columnSequence,
                        drColumn.OutputSequence, subtotal,
                        drColumn.Exclude, drColumn.IsSelected, drColumn.ColumnType);
                }
            }
            else
            {
                int idComputedField;
                using (ComputedFieldTableAdapter adapter = AdapterManager.Create<ComputedFieldTableAdapter>())
                {
                    // The ComputedField row stores the field's Name, description, type and its
                    // null-replacement and forced data type settings.
                    result = adapter.ScalarInsertQuery(idReport, drColumn.Name, drColumn.Description, drColumn.ColumnType, drColumn.ReplaceNull, drColumn.ForceDataType);
                    idComputedField = int.Parse(result.ToString());

                    dictComputedFieldIDs[drColumn.Name] = idComputedField;
                }

                result = columnAdapter.ScalarInsertComputedFieldReportColumn(idReportTable, idComputedField, drColumn.Description,
                    groupByOrder, groupFunction, sortNum, sortDirection, columnSequence,
                    drColumn.OutputSequence, subtotal,
                    drColumn.Exclude, drColumn.IsSelected, drColumn.ColumnType);
            }
            int idReportColumn = int.Parse(result.ToString());
            return idReportColumn;
        }

        /// <summary>
        /// Inserts the given columns in array order with columnSequence 0, 1, 2 and records each
        /// new ID under its description in the table's map.
        /// </summary>
        private static void CreateReportColumns(dsViewReport.ViewReportItemColumnRow[] drColumns, dsViewReport.ViewReportItemRow drTableView, int idReport, int idReportTable,
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns, Dictionary<string, int> dictComputedFieldIDs, ReportColumnTableAdapter columnAdapter)
        {
            // Create all ReportColumns
            int columnSequence = 0;
            foreach (dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                // Each typed column is read only after its Is…Null check, since reading a null
                // typed DataRow column throws; null values pass on as nulls.
                int? groupByOrder = (drColumn.IsGroupByOrderNull() == false ? drColumn.GroupByOrder : (int?)null);
                byte? groupFunction = (drColumn.IsGroupFunctionNull() == false ? drColumn.GroupFunction : (byte?)null);
                int? sortNum = (drColumn.IsSortNumNull() == false ? drColumn.SortNum : (int?)null);
                bool? sortDirection = (drColumn.IsSortDirectionNull() == false ? drColumn.SortDirection : (bool?)null);
                int? subtotal = (drColumn.IsSubtotalFunctionNull() == false ? drColumn.SubtotalFunction : (int?)null);

                int idReportColumn = CreateReportColumn(drColumn, drTableView, idReport, idReportTable,
                    groupByOrder, groupFunction, sortNum, sortDirection,
                    subtotal, columnSequence, dictComputedFieldIDs, columnAdapter);

                dictAllIDReportColumns[idReportTable][drColumn.Description] = idReportColumn;
                ++columnSequence;
            }
        }

        /// <summary>
        /// Resolves a criterion field to a saved IDReportColumn through its table description and
        /// then its column description; returns null when either is unknown.
        /// </summary>
        private static int? GetReportColumnID(IField field, Dictionary<string, int> dictIdReportTables,
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns)
        {
            if (dictIdReportTables.ContainsKey(field.reportItemDesc))
            {
                int idReportTable = dictIdReportTables[field.reportItemDesc];

                if (dictAllIDReportColumns.ContainsKey(idReportTable))
                {
                    Dictionary<string, int> dictIdReportColumns = dictAllIDReportColumns[idReportTable];

                    if (dictIdReportColumns.ContainsKey(field.columnDesc))
                    {
                        return dictIdReportColumns[field.columnDesc];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Updates or inserts the columns of one report table. For the computed-field table
        /// (drTableView null), computed fields no longer in the designer are removed first.
        /// Existing columns keep their ID and are updated; a type change, or a move to or from
        /// GROUP BY that implies one, is checked against dependents through OnChangedColumnType and
        /// may end the update with a dependency result.
        /// </summary>
        private static ReportUpdateResult UpdateReportColumns(dsViewReport.ViewReportItemColumnRow[] drColumns, dsViewReport.ViewReportItemRow drTableView, int idReport, int idReportTable,
            Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns, Dictionary<string, int> dictComputedFieldIDs, ReportColumnTableAdapter columnAdapter,
            bool isEP)
        {
            if (drTableView == null)   // CF table, remove any CFs before updating
            {
                List<int> idReportColumnList = new List<int>();
                List<int> idCFList = new List<int>();

                foreach (dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
                {
                    if (drColumn.IsIDReportColumnNull() == false)
                    {
                        idReportColumnList.Add(drColumn.IDReportColumn);
                        // For computed-field columns IDColumn holds the IDComputedField, as the
                        // update branch below also uses it, so this list names the computed fields
                        // to keep.
                        idCFList.Add(drColumn.IDColumn);
                    }
                }

                // A dependency found while removing computed fields stops the update before any
                // remaining column is touched.
                ReportUpdateResult result = RemoveCFColumns(idReportTable, idReport, idReportColumnList, idCFList, isEP);
                if (result != null)
                {
                    return result;
                }
            }

            int columnSequence = 0;
            foreach (dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                int? groupByOrder = (drColumn.IsGroupByOrderNull() == false ? drColumn.GroupByOrder : (int?)null);
                byte? groupFunction = (drColumn.IsGroupFunctionNull() == false ? drColumn.GroupFunction : (byte?)null);
                int? sortNum = (drColumn.IsSortNumNull() == false ? drColumn.SortNum : (int?)null);
                bool? sortDirection = (drColumn.IsSortDirectionNull() == false ? drColumn.SortDirection : (bool?)null);
                int? subtotal = (drColumn.IsSubtotalFunctionNull() == false ? drColumn.SubtotalFunction : (int?)null);

                int idReportColumn;

                // A row with an IDReportColumn was saved before and is updated; one without is new
                // and is inserted.
                if (drColumn.IsIDReportColumnNull() == false)
                {
                    idReportColumn = drColumn.IDReportColumn;

                    // Check columns type dependencies if changed
                    ds1.ReportColumnRow drRepColumn = columnAdapter.GetDataByIDReportColumn(idReportColumn)[0];
                    // The stored row gives the type and group function from before this save, to
                    // compare with the designer's new values.
                    EColumnType oldColumnType = (EColumnType)drRepColumn.ColumnType;
                    EColumnFunction? possibleGroupFunctionBefore = drRepColumn.IsGroupFunctionNull() ? (EColumnFunction?)null : ((EColumnFunction)drRepColumn.GroupFunction);
                    EColumnType? newTypeToApply = null;
                    // True when the group function was added, removed or changed. Examples: stored
                    // aggregate and new GROUP_BY on a FACT column set newTypeToApply to DIMENSION;
                    // stored GROUP_BY and new aggregate on a DIMENSION column set FACT; a change
                    // between two aggregates sets nothing.
                    if (possibleGroupFunctionBefore != null && groupFunction == null || possibleGroupFunctionBefore == null && groupFunction != null || possibleGroupFunctionBefore != null && groupFunction != null && (byte)possibleGroupFunctionBefore.Value != groupFunction.Value)
                    {
                        /// Check if we need an automatic column type change:
                        //  (keep this block very carefully corresponding to what CReportColumns.AcceptGroupByFunctionTransform does!)
                        //
                        if (groupFunction != null && groupFunction.Value == (byte)EColumnFunction.GROUP_BY)
                        {
                            // From an aggregate funct to GROUP BY
                            if (drColumn.ColumnType != (byte)EColumnType.DIMENSION)
                            {
                                // Switch to DIMENSION!
                                newTypeToApply = EColumnType.DIMENSION;
                            }
                        }
                        else
                        {
                            if (possibleGroupFunctionBefore != null && possibleGroupFunctionBefore.Value == EColumnFunction.GROUP_BY)
                            {
                                // From GROUP BY to an aggregate function
                                if (drColumn.ColumnType != (byte)EColumnType.FACT)
                                {
                                    // Switch to FACT
                                    newTypeToApply = EColumnType.FACT;
                                }
                            }
                        }
                    }

                    // The update writes the designer's ColumnType; newTypeToApply is not written
                    // here and only drives the dependency check below.
                    columnAdapter.UpdateQuery(drColumn.Description, groupByOrder, groupFunction, sortNum, sortDirection,
                        columnSequence, drColumn.OutputSequence, subtotal, drColumn.Exclude,
                        drColumn.IsSelected, drColumn.ColumnType, idReportColumn);

                    // A type change made by the user is checked first, comparing the stored type
                    // with the new one.
                    if ((byte)oldColumnType != drColumn.ColumnType)
                    {
                        // The user changed the type of this report column to a different one! re-checking dependency again then
                        ReportUpdateResult result = OnChangedColumnType(drColumn, oldColumnType, (EColumnType)drColumn.ColumnType, isEP);
                        if (result != null)
                        {
                            return result;
                        }
                    }

                    // Runs after the explicit check, so both can run in one save; the first to
                    // find dependencies returns.
                    if (newTypeToApply != null)
                    {
                        // The columns has a GroupFunface but should have a GroupBy function for the entered type!
                        ReportUpdateResult result = OnChangedColumnType(drColumn, (EColumnType)drColumn.ColumnType, newTypeToApply.Value, isEP);
                        if (result != null)
                        {
                            return result;
                        }
                    }

                    // For computed fields the ComputedField row is updated as well, and its ID is
                    // recorded so formula saving and criteria can find it by Name.
                    if (drColumn.IsComputedField)
                    {
                        int idComputedField = drColumn.IDColumn;
                        using (ComputedFieldTableAdapter digitCFTableAdapter = AdapterManager.Create<ComputedFieldTableAdapter>())
                        {
                            digitCFTableAdapter.UpdateQuery(drColumn.Description, drColumn.ColumnType, drColumn.ReplaceNull, drColumn.ForceDataType, idComputedField);

                            dictComputedFieldIDs[drColumn.Name] = idComputedField;
                        }
                    }
                }
                else
                {
                    idReportColumn = CreateReportColumn(drColumn, drTableView, idReport, idReportTable,
                        groupByOrder, groupFunction, sortNum, sortDirection, subtotal,
                        columnSequence, dictComputedFieldIDs, columnAdapter);
                }

                // Both branches register the ID under the column's description for the relation
                // and criteria lookups that follow.
                dictAllIDReportColumns[idReportTable][drColumn.Description] = idReportColumn;
                ++columnSequence;
            }

            return null;
        }

        /// <summary>
        /// Deletes the columns of the report's computed-field table that are not in the keep list,
        /// unselected columns elsewhere that point to them, and then the report's ComputedField
        /// rows not in the keep list. When the delete batch fails, the dependencies on those
        /// columns are returned instead. Nothing is deleted when no column lies outside the keep
        /// list.
        /// </summary>
        private static ReportUpdateResult RemoveCFColumns(int idReportTable, int idReport, List<int> idReportColumnList_NOTToRemove,
            List<int> idCFList_NOTToRemove, bool isEP)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                using (ReportColumnTableAdapter columnAdapter = AdapterManager.Create<ReportColumnTableAdapter>())
                {
                    string strQuery = string.Format("SELECT IDReportColumn FROM ReportColumn WHERE (IDReportTable = {0}{1})",
                        idReportTable, Utils.ListToStringForSql(" AND IDReportColumn NOT IN {0}", idReportColumnList_NOTToRemove));

                    DataTable dtRemainingCF = tr.ExecuteQuery(strQuery, columnAdapter);

                    // When no column lies outside the keep list, the ComputedField rows are not
                    // touched either.
                    if (dtRemainingCF.Rows.Count > 0)
                    {
                        List<int> idReportColumnList = new List<int>(dtRemainingCF.Rows.Count);
                        foreach (DataRow drRemainingCF in dtRemainingCF.Rows)
                        {
                            idReportColumnList.Add(int.Parse(drRemainingCF[0].ToString()));
                        }

                        // The first statement deletes unselected columns that reference the
                        // removed ones through IDViewReportColumn, the second the removed columns
                        // of this table.
                        string strList = string.Format("DELETE FROM ReportColumn WHERE {1}IsSelected = 0; " +
                                                        "DELETE FROM ReportColumn WHERE (IDReportTable = {0}{2})",
                            idReportTable, Utils.ListToStringForSql("IDViewReportColumn IN {0} AND ", idReportColumnList),
                            Utils.ListToStringForSql(" AND IDReportColumn IN {0}", idReportColumnList));
                        try
                        {
                            tr.ExecuteNonQuery(strList, columnAdapter);
                        }
                        catch // Could not execute the statement as a unit
                        {
                            // Dependent views
                            ReportUpdateResult result = GetColumnDependencies(idReportColumnList, null, isEP);
                            // Returns whatever GetColumnDependencies finds; when that is null the
                            // update carries on without these deletions.
                            return result;
                        }

                        // ComputedField rows are matched by report and kept by IDComputedField,
                        // separately from the column list.
                        strList = string.Format("DELETE FROM ComputedField WHERE IDReport = {0}{1}", idReport,
                            Utils.ListToStringForSql("AND IDComputedField NOT IN {0}", idCFList_NOTToRemove));
                        tr.ExecuteNonQuery(strList, columnAdapter);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each value helper returns the ToString() text of its subtype's value or values, and null
        /// for any other criterion.
        /// </summary>
        private static string GetValueList(ReportCriteria<IField> criteria)
        {
            var reportCriteriaList = criteria as ReportCriteriaList<IField>;
            if (reportCriteriaList != null)
            {
                return reportCriteriaList.valueList.ToString();
            }

            return null;
        }

        private static string GetValueSingle(ReportCriteria<IField> criteria)
        {
            var reportCriteriaSingle = criteria as ReportCriteriaSingleValue<IField>;
            if (reportCriteriaSingle != null)
            {
                return reportCriteriaSingle.value.ToString();
            }

            return null;
        }

        /// <summary>
        /// Both out values are set on every path, null unless the criterion is a range.
        /// </summary>
        private static void GetValueRange(ReportCriteria<IField> criteria, out string valueMin, out string valueMax)
        {
            var reportCriteriaRange = criteria as ReportCriteriaRange<IField>;
            if (reportCriteriaRange != null)
            {
                valueMin = reportCriteriaRange.valueMin.ToString();
                valueMax = reportCriteriaRange.valueMax.ToString();
                return;
            }

            valueMin = null;
            valueMax = null;
        }

        #endregion

        #endregion

        #region Export UI (View update)

        #region Delete View

        /// <summary>
        /// Deletes a View and its report after checking that the requesting user is the report's
        /// creator, compared case-insensitively. A View name not found in the dictionary deletes
        /// nothing, still clears the buffers and returns null. Errors come back as a MyError.
        /// </summary>
        public static MyError DeleteView(string dictName, string viewName, string userRequestingAction)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    #region Mutexes

                    UseMutexesForViewDeletion(true);

                    #endregion

                    // Delete from the Report if it is a View:
                    int? idReport = null;
                    using (ViewTableAdapter adapterView = AdapterManager.Create<ViewTableAdapter>())
                    using (ReportTableAdapter adapterReport = AdapterManager.Create<ReportTableAdapter>())
                    {
                        // The View row supplies the report ID used for the owner check and the
                        // report delete.
                        ds1.ViewDataTable dtView = adapterView.GetDataByViewName(viewName, dictName);
                        if (dtView.Count > 0)
                        {
                            ds1.ViewRow drView = dtView[0];
                            idReport = drView.IDReport;
                            string curUser = userRequestingAction;

                            // Must check the author of the View before allowing to delete it
                            //
                            ds1.ReportDataTable dtReport = adapterReport.GetDataByIDReport(idReport.Value);
                            if (dtReport.Count > 0)
                            {
                                string creatorName = dtReport[0].CreatorName.ToString();
                                if (creatorName.ToLower() != curUser.ToLower())
                                {
                                    // The refusal returns from inside try; finally still releases
                                    // the mutexes.
                                    return new MyError(GetResourceText("NotViewOwner"));
                                }
                            }

                            adapterView.DeleteQuery(viewName, dictName);
                        }
                    }

                    if (idReport != null)
                    {
                        // The report and all its rows are deleted after the View row that named
                        // it.
                        DeleteReport(idReport.Value);
                    }

                    // Passes false because this method already holds the mutexes.
                    ClearBuffersAfterViewDeletion(dictName, viewName, idReport, false);

                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    tr.RollbackIfOwner();
                    return new MyError(err);
                }
                finally
                {
                    #region Mutexes

                    UseMutexesForViewDeletion(false);

                    #endregion
                }
            }

            return null;
        }

        /// <summary>
        /// Clears the cached View list, the distinct-flag and item buffers for the dictionary, the
        /// item and column buffers for this View name and, when the report ID is known, its
        /// criteria and options buffers. CreateView calls it too, so a new View appears in cached
        /// lists.
        /// </summary>
        public static void ClearBuffersAfterViewDeletion(string dictName, string viewName, int? idReport, bool useMutexes)
        {
            CManagerReport.ClearViewListBuffer(useMutexes);
            CManagerReport.ClearViewUseDistinctBuffer(useMutexes, dictName);

            CManagerReportItems.ClearViewReportItemsBuffer(useMutexes, dictName);
            CManagerReportItems.ClearViewViewItemsBuffer(useMutexes, viewName, dictName);

            CManagerReportItemColumns.ClearViewViewColumnsBuffer(useMutexes, viewName, dictName);

            if (idReport != null)
            {
                CManagerReportCriterias.ClearCriteriasBuffer(useMutexes, idReport.Value);
                // The View options buffer is cleared with false whatever useMutexes says.
                CExportReportManager.ClearViewOptionsBuffer(false, idReport.Value);
            }
        }

        /// <summary>
        /// Acquires or releases the six View buffer mutexes in one fixed order; UpdateView takes
        /// the same six in the same order, which keeps two threads from each holding a mutex the
        /// other waits for.
        /// </summary>
        private static void UseMutexesForViewDeletion(bool acquire)
        {
            Mutex[] mutexList = new Mutex[] {
                    CManagerReport.viewViewListMutex, CManagerReport.viewUseDistinctMutex, 
                    CManagerReportItems.viewReportItemsMutex, CManagerReportItems.viewViewItemsMutex, 
                    CManagerReportItemColumns.viewViewColumnsMutex, CManagerReportCriterias.reportCriteriasMutex
                };
            foreach (Mutex m in mutexList)
            {
                if (acquire)
                {
                    // WaitOne blocks until the mutex is free; each acquired mutex is released once
                    // by the matching call with acquire false.
                    m.WaitOne();
                }
                else
                {
                    m.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Lists the objects that use a View, by View and dictionary name or, in the next overload,
        /// by the View's report ID; UpdateReport uses the ID form.
        /// </summary>
        public static dsDependency.DEP_View_ReportDataTable GetViewUsage(string viewName, string dictName)
        {
            using (DEP_View_ReportTableAdapter adapter = AdapterManager.Create<DEP_View_ReportTableAdapter>())
            {
                return adapter.GetDataByViewName(viewName, dictName);
            }
        }

        public static dsDependency.DEP_View_ReportDataTable GetViewUsage(int idReport)
        {
            using (DEP_View_ReportTableAdapter adapter = AdapterManager.Create<DEP_View_ReportTableAdapter>())
            {
                return adapter.GetDataByIDReport(idReport);
            }
        }

        /// <summary>
        /// Dependency lookups for an EP; each runs one adapter query and touches no buffer.
        /// </summary>
        public static dsDependency.DEP_EP_LPDataTable GetLPsUsingEP(string epName, string dictName)
        {
            using (DEP_EP_LPTableAdapter adapter = AdapterManager.Create<DEP_EP_LPTableAdapter>())
            {
                return adapter.GetNonSysDataByEPName(epName, dictName);
            }
        }

        public static dsDependency.DEP_EP_ReportDataTable GetReportsUsingEP(string epName, string dictName)
        {
            using (DEP_EP_ReportTableAdapter adater = AdapterManager.Create<DEP_EP_ReportTableAdapter>())
            {
                return adater.GetDataByEP(epName, dictName);
            }
        }

        /// <summary>
        /// Removes every row belonging to a report. Rows that reference the report's tables and
        /// columns (computed-field links, criteria, relations) go first, then the columns of each
        /// report table and of the computed-field table, the report tables, and finally the
        /// computed fields, LP lines and the report row.
        /// </summary>
        private static void DeleteReport(int idReport)
        {
            #region Delete rows from child tables

            using (ComputedFieldComputedFieldTableAdapter adapter1 = AdapterManager.Create<ComputedFieldComputedFieldTableAdapter>())
            using (ComputedFieldReportColumnTableAdapter adapter2 = AdapterManager.Create<ComputedFieldReportColumnTableAdapter>())
            using (ComputedFieldVarPredefinedTableAdapter adapter3 = AdapterManager.Create<ComputedFieldVarPredefinedTableAdapter>())
            using (ComputedFieldVarRuntimeTableAdapter adapter4 = AdapterManager.Create<ComputedFieldVarRuntimeTableAdapter>())
            {
                // Computed fields
                adapter1.DeleteByIDReport(idReport);
                adapter2.DeleteByIDReport(idReport);
                adapter3.DeleteByIDReport(idReport);
                adapter4.DeleteByIDReport(idReport);
            }

            using (ReportTableTableAdapter reportTableAdapter = AdapterManager.Create<ReportTableTableAdapter>())
            {
                // Criteria are deleted by report ID, relations per report table from the rows read
                // next.
                DeleteReportCriterias(idReport);
                ds1.ReportTableDataTable dtReportTable = reportTableAdapter.GetDataByIDReport(idReport);
                DeleteReportRelations(idReport, dtReportTable);

                using (ReportColumnTableAdapter columnAdapter = AdapterManager.Create<ReportColumnTableAdapter>())
                {
                    foreach (ds1.ReportTableRow drTable in dtReportTable)
                    {
                        columnAdapter.DeleteByIDReportTable(drTable.IDReportTable);
                    }

                    // Computed fields
                    int? idReportTableForCF = CManagerReport.GetComputedFieldReportTableID(idReport);
                    if (idReportTableForCF != null)
                    {
                        columnAdapter.DeleteByIDReportTable(idReportTableForCF.Value);
                    }
                }

                // The report tables go only after all their columns.
                reportTableAdapter.DeleteByIDReport(idReport);
            }
            #endregion

            using (ComputedFieldTableAdapter digitCFTableAdapter = AdapterManager.Create<ComputedFieldTableAdapter>())
            using (LPLineTableAdapter digitLPLineTableAdapter = AdapterManager.Create<LPLineTableAdapter>())
            using (ReportTableAdapter digitReportTableAdapter = AdapterManager.Create<ReportTableAdapter>())
            {
                digitCFTableAdapter.DeleteByIDReport(idReport);
                digitLPLineTableAdapter.DeleteByIDReport(idReport);
                digitReportTableAdapter.DeleteQuery(idReport);
            }
        }

        private static void DeleteReportCriterias(int idReport)
        {
            using (ReportCriteriaTableAdapter adapter = AdapterManager.Create<ReportCriteriaTableAdapter>())
            {
                adapter.DeleteByIDReport(idReport);
            }
        }

        /// <summary>
        /// Deletes relations per report table through the cascading delete query, using the table
        /// rows read by the caller.
        /// </summary>
        private static void DeleteReportRelations(int idReport, ds1.ReportTableDataTable dtReportTable)
        {
            using (ReportRelationTableAdapter adapter = AdapterManager.Create<ReportRelationTableAdapter>())
            {
                foreach (ds1.ReportTableRow dr in dtReportTable)
                {
                    adapter.DeleteCascadeByIDReportTable(dr.IDReportTable);
                }
            }
        }

        #endregion

        #region Update View

        /// <summary>
        /// Saves the designer's state over an existing View found by its old name, then renames it
        /// and stores allowModify. A dependency result from UpdateReport is returned unchanged;
        /// exceptions roll back and come back as a ReportUpdateResult carrying the message. An
        /// unknown old name saves nothing and returns null.
        /// </summary>
        public static ReportUpdateResult UpdateView(string dictName, string userName, string newViewName, string oldViewName,
            string queryText, string queryTextForUseInUserQuery, string queryTextForDrilldown, 
            dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias, bool distinct,
            ViewExportOptions viewExportOptions)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    #region Mutexes

                    // The same six mutexes in the same order as UseMutexesForViewDeletion; finally
                    // releases them all.
                    CManagerReport.viewViewListMutex.WaitOne();
                    CManagerReport.viewUseDistinctMutex.WaitOne();
                    CManagerReportItems.viewReportItemsMutex.WaitOne();
                    CManagerReportItems.viewViewItemsMutex.WaitOne();
                    CManagerReportItemColumns.viewViewColumnsMutex.WaitOne();
                    CManagerReportCriterias.reportCriteriasMutex.WaitOne();

                    #endregion

                    int? idReport = null;
                    using (ViewTableAdapter adapter = AdapterManager.Create<ViewTableAdapter>())
                    {
                        ds1.ViewDataTable dtView = adapter.GetDataByViewName(oldViewName, dictName);
                        if (dtView.Count > 0)
                        {
                            idReport = dtView[0].IDReport;
                            // The report owner passed is DesignerParamsManager.reportOwner, so
                            // computed-field formulas are saved for the current owner.
                            ReportUpdateResult result = UpdateReport(idReport.Value, dictName, queryText, queryTextForUseInUserQuery, 
                                queryTextForDrilldown, userName,
                                dtTablesViews, reportColumns, dtRelations, criterias, distinct, viewExportOptions.trimCaseSettings, 
                                DesignerParamsManager.reportOwner, false, false);

                            if (result != null)
                            {
                                return result;
                            }

                            // The rename runs only after the report update succeeded; a dependency
                            // result returns before it.
                            adapter.UpdateRenameView(newViewName, viewExportOptions.allowModify, oldViewName, dictName);
                        }
                    }

                    #region Mutexes

                    // Buffers are cleared under the old View name, the key under which they were
                    // filled.
                    CManagerReport.ClearViewListBuffer(false);
                    CManagerReport.ClearViewUseDistinctBuffer(false, dictName);

                    CManagerReportItems.ClearViewReportItemsBuffer(false, dictName);
                    CManagerReportItems.ClearViewViewItemsBuffer(false, oldViewName, dictName);

                    CManagerReportItemColumns.ClearViewViewColumnsBuffer(false, oldViewName, dictName);

                    if (idReport != null)
                    {
                        CManagerReportCriterias.ClearCriteriasBuffer(false, idReport.Value);
                        CExportReportManager.ClearViewOptionsBuffer(false, idReport.Value);
                    }

                    #endregion

                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    tr.RollbackIfOwner();
                    // Only the message is kept here; UpdateEP passes the whole exception instead.
                    return new ReportUpdateResult(err.Message);
                }
                finally
                {
                    #region Mutexes

                    CManagerReport.viewViewListMutex.ReleaseMutex();
                    CManagerReport.viewUseDistinctMutex.ReleaseMutex();
                    CManagerReportItems.viewReportItemsMutex.ReleaseMutex();
                    CManagerReportItems.viewViewItemsMutex.ReleaseMutex();
                    CManagerReportItemColumns.viewViewColumnsMutex.ReleaseMutex();
                    CManagerReportCriterias.reportCriteriasMutex.ReleaseMutex();

                    #endregion
                }
            }

            return null;
        }

        #endregion

        #endregion

        #region Export UI (EP Creation)

        #region Create EP

        /// <summary>
        /// Removes the stored export settings of each format for the report; formats without a row
        /// are unaffected. Paired with CreateExportOptions to replace the settings as a whole.
        /// </summary>
        public static void DeleteExportOptions(int idReport)
        {
            // Excel
            using (EPExcelTableAdapter adapter = AdapterManager.Create<EPExcelTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // Access
            using (EPAccessTableAdapter adapter = AdapterManager.Create<EPAccessTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // XML
            using (EPXMLTableAdapter adapter = AdapterManager.Create<EPXMLTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // HTML
            using (EPHTMLTableAdapter adapter = AdapterManager.Create<EPHTMLTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // Text
            using (EPTextTableAdapter adapter = AdapterManager.Create<EPTextTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // CSV
            using (EPCSVTableAdapter adapter = AdapterManager.Create<EPCSVTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }

            // SQL Server
            using (EPSQLServerTableAdapter adapter = AdapterManager.Create<EPSQLServerTableAdapter>())
            {
                adapter.DeleteQuery(idReport);
            }
        }

        /// <summary>
        /// Inserts one settings row for each format whose options object is not null; an EP with
        /// only CSV options gets only a CSV row. Enum settings are stored as bytes.
        /// </summary>
        public static void CreateExportOptions(int idReport, EPExportOptions epExportOptions)
        {
            if (epExportOptions.excelOptions != null)
            {
                // Excel
                using (EPExcelTableAdapter adapter = AdapterManager.Create<EPExcelTableAdapter>())
                {
                    // The spreadsheet row stores folder, workbook, sheet, start cell, replace mode
                    // and the formatting, header, macro, record count and file-name formula
                    // settings.
                    adapter.InsertQuery(idReport, epExportOptions.excelOptions.destFolder, epExportOptions.excelOptions.workbookName,
                        epExportOptions.excelOptions.sheetName, epExportOptions.excelOptions.row, epExportOptions.excelOptions.column,
                        (byte)epExportOptions.excelOptions.replace, epExportOptions.excelOptions.useStyles,
                        epExportOptions.excelOptions.clearFormatting, epExportOptions.excelOptions.noDataUpdating,
                        epExportOptions.excelOptions.suppressHeaders, epExportOptions.excelOptions.allowMacros,
                        epExportOptions.excelOptions.numOfRecords, epExportOptions.excelOptions.outputFileCopyFormula);
                }
            }

            if (epExportOptions.accessOptions != null)
            {
                // Access
                using (EPAccessTableAdapter adapter = AdapterManager.Create<EPAccessTableAdapter>())
                {
                    adapter.InsertQuery(idReport, epExportOptions.accessOptions.destFolder,
                        epExportOptions.accessOptions.databaseName, epExportOptions.accessOptions.tableName,
                        (byte)epExportOptions.accessOptions.replace, epExportOptions.accessOptions.use2007FileFormat);
                }
            }

            if (epExportOptions.xmlOptions != null)
            {
                // XML
                using (EPXMLTableAdapter adapter = AdapterManager.Create<EPXMLTableAdapter>())
                {
                    adapter.InsertQuery(idReport, epExportOptions.xmlOptions.destFolder,
                        epExportOptions.xmlOptions.fileName, epExportOptions.xmlOptions.outputFileCopyFormula);
                }
            }

            if (epExportOptions.htmlOptions != null)
            {
                // HTML
                using (EPHTMLTableAdapter adapter = AdapterManager.Create<EPHTMLTableAdapter>())
                {
                    adapter.InsertQuery(idReport, epExportOptions.htmlOptions.destFolder,
                        epExportOptions.htmlOptions.fileName);
                }
            }

            if (epExportOptions.textOptions != null)
            {
                // Text
                using (EPTextTableAdapter adapter = AdapterManager.Create<EPTextTableAdapter>())
                {
                    adapter.InsertQuery(idReport, epExportOptions.textOptions.destFolder,
                        epExportOptions.textOptions.fileName, epExportOptions.textOptions.colDelimiter,
                        epExportOptions.textOptions.rowDelimiter, epExportOptions.textOptions.fileExt,
                        epExportOptions.textOptions.outputFileCopyFormula);
                }
            }

            if (epExportOptions.csvOptions != null)
            {
                // CSV
                using (EPCSVTableAdapter adapter = AdapterManager.Create<EPCSVTableAdapter>())
                {
                    adapter.InsertQuery(idReport, epExportOptions.csvOptions.destFolder,
                        epExportOptions.csvOptions.fileName, epExportOptions.csvOptions.includeHeaders,
                        epExportOptions.csvOptions.outputFileCopyFormula, epExportOptions.csvOptions.colDelimiter);
                }
            }

            if (epExportOptions.sqlServerOptions != null)
            {
                // SQL Server
                using (EPSQLServerTableAdapter adapter = AdapterManager.Create<EPSQLServerTableAdapter>())
                {
                    // The password goes through CryptUtil.Encrypt before it is stored; the other
                    // connection fields are stored as given.
                    adapter.InsertQuery(idReport, epExportOptions.sqlServerOptions.ntAuth,
                        epExportOptions.sqlServerOptions.username,
                        CryptUtil.Encrypt(epExportOptions.sqlServerOptions.password),
                        epExportOptions.sqlServerOptions.server, epExportOptions.sqlServerOptions.databaseName,
                        epExportOptions.sqlServerOptions.tableName, (byte)epExportOptions.sqlServerOptions.replace);
                }
            }
        }

        /// <summary>
        /// Unpacks a ReportCreationData bundle, keeping creator and modifier fields and the runtime
        /// variable sequence, and forwards to the private CreateEP.
        /// </summary>
        public static MyError CreateEP(ReportCreationData reportCreationData, string owner, string newEPName,
            string userQuery, EPExportOptions epExportOptions, out int? idReport)
        {
            return CreateEP(reportCreationData.newDictName, owner, reportCreationData.creatorName, reportCreationData.dateCreated,
                reportCreationData.modificatorName, reportCreationData.dateModified, newEPName, reportCreationData.queryText,
                reportCreationData.queryTextForUseInUserQuery, reportCreationData.queryTextForDrilldown,
                reportCreationData.dtReportItems, reportCreationData.reportColumns,
                reportCreationData.dtRelations, reportCreationData.criterias, reportCreationData.runVarSequence,
                reportCreationData.distinct, reportCreationData.trimCaseSettings, userQuery, epExportOptions, out idReport);
        }

        /// <summary>
        /// Overload for a new EP: the creation date is now, the modifier fields are null and the
        /// new ID is discarded.
        /// </summary>
        public static MyError CreateEP(string dictName, string owner, string creatorName, string epName,
            string queryText, string queryTextForUseInUserQuery, string queryTextForDrilldown, 
            dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias, List<int> runVarSequence,
            bool distinct, TrimCaseSettings trimCaseSettings, string userQuery, EPExportOptions epExportOptions)
        {
            int? idReport;
            return CreateEP(dictName, owner, creatorName, DateTime.Now, null, null, epName, queryText, queryTextForUseInUserQuery,
                queryTextForDrilldown, dtTablesViews, reportColumns, dtRelations, criterias, runVarSequence, distinct,
                trimCaseSettings, userQuery, epExportOptions, out idReport);
        }

        /// <summary>
        /// Creates an EP in one transaction: checks drilldown requirements, copies variables to the
        /// owner when needed, writes the report, then the EP row, the owner's ownership row, export
        /// options and the runtime variable order. Errors roll back and return a MyError.
        /// </summary>
        private static MyError CreateEP(string dictName, string owner, string creatorName, DateTime dateCreated,
            string modificatorName, DateTime? dateModified, string epName, string queryText, string queryTextForUseInUserQuery,
            string queryTextForDrilldown, dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias,
            List<int> runVarSequence, bool distinct, TrimCaseSettings trimCaseSettings, string userQuery,
            EPExportOptions epExportOptions, out int? idReport)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                idReport = null;
                try
                {
                    #region Mutexes

                    // Takes the EP buffer mutexes for the whole creation; finally releases them.
                    UserMutexesForEPDeletion(true);

                    #endregion

                    // The check runs before any write, so an invalid drilldown EP fails without
                    // touching the database.
                    if (epExportOptions.usableInDrilldown)
                    {
                        CheckGroupingAndValueColumnExistance(reportColumns);
                    }

                    // Handle variables copying
                    HandleCopyingVariables(criterias, reportColumns, owner, ref queryText, ref queryTextForUseInUserQuery,
                        ref queryTextForDrilldown, ref userQuery);

                    // The drilldown query text is stored with the report, unlike for Views.
                    idReport = CreateReport(dictName, owner, queryText, queryTextForUseInUserQuery, queryTextForDrilldown, creatorName, 
                        dateCreated, modificatorName, dateModified, dtTablesViews, reportColumns, dtRelations, criterias, distinct, 
                        trimCaseSettings);

                    using (EPTableAdapter adapter = AdapterManager.Create<EPTableAdapter>())
                    {
                        // EP names are unique per dictionary; when the name is taken, the catch
                        // rolls back the report written above.
                        if (adapter.GetDataByEPName(epName, dictName).Count > 0)
                        {
                            throw new Exception("There already exists an EP of the specifed name in the given dictionary.");
                        }
                        // The EP row takes its type, description, modify permission, date format,
                        // drilldown, visibility and demo flags and the time period, stored as int,
                        // from epExportOptions, plus the user query.
                        adapter.InsertQuery(idReport.Value, epName, epExportOptions.epType, userQuery, epExportOptions.description,
                            epExportOptions.allowModify, epExportOptions.dateTimeFormat, epExportOptions.usableInDrilldown,
                            epExportOptions.isHiddenFromMediumUsers, epExportOptions.isDemo, 
                            (int)epExportOptions.simpleTimePeriod);
                    }

                    // This new EP will initially belong to its owner, then we can give ownership rights
                    using (OwnershipEPTableAdapter adapter = AdapterManager.Create<OwnershipEPTableAdapter>())
                    {
                        // The creating owner gets the first ownership row; DeleteEP later requires
                        // such a row for the requesting user.
                        adapter.InsertQuery(idReport.Value, owner);
                    }

                    CreateExportOptions(idReport.Value, epExportOptions);

                    if (runVarSequence != null && runVarSequence.Count > 0)
                    {
                        using (VariableSequenceTableAdapter adapter = AdapterManager.Create<VariableSequenceTableAdapter>())
                        {
                            // Variables are stored with positions 0, 1, 2 in list order; for [8,
                            // 3], 8 is stored at 0 and 3 at 1.
                            int id = 0;
                            foreach (var idVar in runVarSequence)
                            {
                                adapter.InsertQuery(idReport.Value, idVar, id++);
                            }
                        }
                    }

                    // Passes false because this method already holds the mutexes; clearing makes
                    // the new EP appear in cached lists.
                    ClearBuffersAfterEPDeletion(dictName, epName, idReport, false);

                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    tr.RollbackIfOwner();
                    return new MyError(err);
                }
                finally
                {
                    #region Mutexes

                    UserMutexesForEPDeletion(false);

                    #endregion
                }
            }

            return null;
        }

        /// <summary>
        /// This function will almost entirely clear all reports buffering. This is heavy on execution, in an effort to make code more safe.
        /// Because of Dependency Analysis functionality, that depends on the entire dictionary being up-to-date in buffering, we cannot 
        ///     afford not to make this heavy-load attempt.
        /// </summary>
        public static void ClearBuffersAfterEPDeletion(string dictName, string epName, int? idReport, bool useMutexes)
        {
            // Clear the entire buffering of the reports logic while we wait for an elegant solution:
            CManagerReport.ClearEPListBuffer(useMutexes, dictName);
            // The per-user EP list buffer is cleared without a dictionary argument; the buffers
            // below pass useMutexes or a fixed flag, as each call shows.
            CManagerReport.ClearEPListBuffer_byUser(useMutexes);
            CManagerReportItems.ClearViewEPItemsBuffer(useMutexes, epName, dictName);
            CManagerReport.ClearEPDetailsBuffer(false, dictName);
            if (idReport != null)
            {
                CManagerReport.ClearEPUserQuery(useMutexes, idReport.Value);
                CManagerReportCriterias.ClearCriteriasBuffer(false, idReport.Value);       // We cannot pass epName because deletes may execute before epName changes in SQL table, causing discontinuation in database buffering.
                CExportReportManager.ClearEPOptionsBuffer(false, idReport.Value);        // Idem as above
            }

            CManagerReport.ClearGroupEPsBuffer(useMutexes);
            CManagerReport.ClearViewEPsViaGroupBuffer(useMutexes);

            // Unlike most calls above, the EP types buffer is cleared with true whatever
            // useMutexes is; its mutex is not among those UserMutexesForEPDeletion takes.
            CManagerEPTypes.ClearEPTypesBuffer(true);
        }

        /// <summary>
        /// Acquires or releases the nine EP buffer mutexes in list order, around EP creation and
        /// deletion.
        /// </summary>
        private static void UserMutexesForEPDeletion(bool acquire)
        {
            Mutex[] mutexList = new Mutex[] {
                    CManagerReport.viewEPListMutex, CManagerReport.viewEPListMutex_byUser, CManagerReport.epDetailsMutex, CManagerReportItems.viewEPItemsMutex, 
                    CManagerReportCriterias.reportCriteriasMutex, CExportReportManager.epExportOptionsMutex,
                    CManagerReport.groupEPsMutex, CManagerReport.viewEPsViaGroupMutex, CManagerReport.epUserQueryMutex
                };
            foreach (Mutex m in mutexList)
            {
                if (acquire)
                {
                    m.WaitOne();
                }
                else
                {
                    m.ReleaseMutex();
                }
            }
        }

        private static void SaveLPVariablesValuesToScheduledInst(List<LPVariable> lpVariables, int idReport)
        {
            dsViewLP.SchedulesUsingEPDataTable dtSchedules;
            using (SchedulesUsingEPTableAdapter adapter = AdapterManager.Create<SchedulesUsingEPTableAdapter>())
            {
                dtSchedules = adapter.GetDataByIDReport(idReport);
            }

            if (dtSchedules.Count > 0)
            {
                Dictionary<int, List<int>> mapIDDefToIDLPLines = new Dictionary<int, List<int>>();
                foreach (dsViewLP.SchedulesUsingEPRow dr in dtSchedules.Rows)
                {
                    List<int> lstRet;
                    if (mapIDDefToIDLPLines.ContainsKey(dr.IDSchedule))
                    {
                        lstRet = mapIDDefToIDLPLines[dr.IDSchedule];    // has the elem already, at least in the list
                    }
                    else
                    {
                        lstRet = new List<int>(); // not in the list yet
                        mapIDDefToIDLPLines[dr.IDSchedule] = lstRet;
                    }
                    // A line listed twice for the same schedule is kept once, so the definition
                    // inserts below are not repeated for it.
                    if (lstRet.Contains(dr.IDLPLine) == false)
                    {
                        lstRet.Add(dr.IDLPLine);
                    }
                }

                using (ScheduleInstLPVariableTableAdapter adapterInsertInst = AdapterManager.Create<ScheduleInstLPVariableTableAdapter>())
                {
                    using (ScheduleDefLPVarTableAdapter adapterInsertDef = AdapterManager.Create<ScheduleDefLPVarTableAdapter>())
                    {
                        foreach (LPVariable lpVariable in lpVariables)
                        {
                            // The value is serialized once per variable and reused for every
                            // target row.
                            string xmlValue = lpVariable.SaveValueToXml();
                            foreach (var kvp in mapIDDefToIDLPLines)
                            {
                                int idScheduleDef = kvp.Key;
                                var lstLP = mapIDDefToIDLPLines[kvp.Key];
                                foreach (int idLP in lstLP)
                                {
                                    // Update the stored value in persistance, for future LPs with this same variable
                                    //
                                    adapterInsertDef.InsertQuery(idScheduleDef, idLP, lpVariable.idRuntimeVariable, xmlValue, null, null);
                                }
                            }

                            // For already registered LP schedule instances we also call insert, to update any jobs linked to previous
                            //  LP Instances, already running.
                            //
                            foreach (dsViewLP.SchedulesUsingEPRow drSch in dtSchedules)
                            {
                                // Instance rows are not grouped, so each row of dtSchedules gets
                                // its own insert.
                                adapterInsertInst.InsertQuery(drSch.IDScheduleInst, drSch.IDLPLine, lpVariable.idRuntimeVariable,
                                    xmlValue, null, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when at least one column is selected, not excluded and has GroupFunction 0; a null
        /// column set gives false. Used to require a grouping column in drilldown-usable EPs.
        /// </summary>
        public static bool ExistColumnsInGroupBy(CReportColumns reportColumns)
        {
            if (reportColumns != null)
            {
                var rows =
                    (dsViewReport.ViewReportItemColumnRow[])
                    reportColumns.dtAllColumns.Select(
                        string.Format("{0}=1 AND {1}=0 AND {2}={3}", reportColumns.dtAllColumns.IsSelectedColumn.ColumnName,
                            reportColumns.dtAllColumns.ExcludeColumn.ColumnName,
                            reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName, 0));
                if (rows.Length > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when at least one selected, non-excluded column has a non-null GroupFunction other
        /// than 0; a null column set gives false.
        /// </summary>
        public static bool ExistColumnsInGroupingFun(CReportColumns reportColumns)
        {
            if (reportColumns != null)
            {
                var rows =
                    (dsViewReport.ViewReportItemColumnRow[])
                    reportColumns.dtAllColumns.Select(
                        string.Format(
                            "{0}=1 AND {1}=0 AND {2} IS NOT NULL AND {2}<>{3}",
                            reportColumns.dtAllColumns.IsSelectedColumn.ColumnName,
                            reportColumns.dtAllColumns.ExcludeColumn.ColumnName,
                            reportColumns.dtAllColumns.GroupFunctionColumn.ColumnName, 0));
                if (rows.Length > 0)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Update EP

        /// <summary>
        /// Saves the designer's state over an existing EP found by its old name. Demo EPs are
        /// refused. After UpdateReport succeeds, a full save rewrites the EP row and export options
        /// and drops drilldown or KPI tables when that use is turned off; basicSave only changes
        /// name and user query. The runtime variable sequence is replaced, LP variable values are
        /// pushed to schedules, and buffers are cleared under the old name.
        /// </summary>
        public static ReportUpdateResult UpdateEP(string dictName, string modificatorName, string newEPName, string oldEPName,
            string queryText, string queryTextForUseInUserQuery, string queryTextForDrilldown,
            dsViewReport.ViewReportItemDataTable dtTablesViews, CReportColumns reportColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias,
            List<int> runVarSequence, bool distinct, TrimCaseSettings trimCaseSettings, string userQuery,
            EPExportOptions epExportOptions, List<LPVariable> lpVariables, string newReportOwner, bool basicSave)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    #region Mutexes

                    // The nine EP mutexes are taken one by one here; finally releases the same
                    // nine.
                    CManagerReport.viewEPListMutex.WaitOne();
                    CManagerReport.viewEPListMutex_byUser.WaitOne();
                    CManagerReport.epDetailsMutex.WaitOne();
                    CManagerReportItems.viewEPItemsMutex.WaitOne();

                    CManagerReportCriterias.reportCriteriasMutex.WaitOne();

                    CExportReportManager.epExportOptionsMutex.WaitOne();

                    CManagerReport.epUserQueryMutex.WaitOne();
                    CManagerReport.groupEPsMutex.WaitOne();
                    CManagerReport.viewEPsViaGroupMutex.WaitOne();

                    #endregion

                    int? idReport = null;
                    using (EPTableAdapter adapter = AdapterManager.Create<EPTableAdapter>())
                    {
                        ds1.EPDataTable dtEP = adapter.GetDataByEPName(oldEPName, dictName);
                        if (dtEP.Rows.Count > 0)
                        {
                            // Demo EPs are read-only; DeleteEP refuses them the same way.
                            if (dtEP[0].IsDemo)
                            {
                                throw new Exception("You cannot edit demo EPs.");
                            }

                            idReport = dtEP[0].IDReport;
                            // isEP true turns on the drilldown and KPI checks; newReportOwner is
                            // used when saving computed-field formulas.
                            ReportUpdateResult result = UpdateReport(idReport.Value, dictName, queryText, queryTextForUseInUserQuery,
                                queryTextForDrilldown, modificatorName,
                                dtTablesViews, reportColumns, dtRelations, criterias, distinct, trimCaseSettings, 
                                newReportOwner, true, epExportOptions.usableInDrilldown);

                            if (result != null)
                            {
                                return result;
                            }

                            // A full save rewrites the EP row and replaces all export options;
                            // basicSave only renames the EP and stores the user query.
                            if (!basicSave)
                            {
                                // Update EP table
                                adapter.UpdateQuery(newEPName, epExportOptions.epType, userQuery, epExportOptions.description,
                                    epExportOptions.allowModify, epExportOptions.dateTimeFormat, epExportOptions.usableInDrilldown,
                                    epExportOptions.isHiddenFromMediumUsers,
                                    (int)epExportOptions.simpleTimePeriod, 
                                    oldEPName, dictName);

                                // Update export options
                                DeleteExportOptions(idReport.Value);
                                CreateExportOptions(idReport.Value, epExportOptions);

                                // Drop errors are swallowed, so a missing table or an unreachable
                                // drilldown database leaves the EP save in place.
                                if (!epExportOptions.usableInDrilldown)
                                {
                                    // Delete any drilldown table originated from this EP now being changed to NOT drilldown-able
                                    try
                                    {
                                        DeleteDrilldownTable(idReport.Value);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // NONE as time period means the EP no longer feeds KPIs, so its
                                // KPI table is dropped the same best-effort way.
                                if (epExportOptions.simpleTimePeriod == ESimpleTimePeriod.NONE)
                                {
                                    // Delete any KPIs table originated from this EP now being changed to NOT a KPI
                                    try
                                    {
                                        DeleteKpiTable(idReport.Value);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else
                            {
                                // Update only EP name and Query
                                adapter.UpdateQuery_Simple(newEPName, userQuery, oldEPName, dictName);
                            }
                        }
                    }

                    // Update VariableSequence
                    using (VariableSequenceTableAdapter adapter = AdapterManager.Create<VariableSequenceTableAdapter>())
                    {
                        // Delete any rows that may exist for this EPs as we are updating 'em.
                        adapter.DeleteQuery(idReport.Value);

                        // Save new Variable Sequence
                        if (runVarSequence != null && runVarSequence.Count > 0)
                        {
                            // The sequence is replaced as a whole: old rows were deleted just
                            // above and the new list is written with positions from 0.
                            int id = 0;
                            foreach (var idVar in runVarSequence)
                            {
                                adapter.InsertQuery(idReport.Value, idVar, id++);
                            }
                        }
                    }

                    // Save LP Variables values to established IScheduleInstLPVariable and IScheduleDefLPVar
                    if (lpVariables != null)
                    {
                        // lpVariables is null when no values need pushing, as in
                        // UpdateEPForTheNewOwner.
                        SaveLPVariablesValuesToScheduledInst(lpVariables, idReport.Value);
                    }

                    #region Mutexes

                    CManagerReport.ClearEPListBuffer(false, dictName);
                    CManagerReport.ClearEPListBuffer_byUser(false);
                    CManagerReport.ClearEPDetailsBuffer(false, dictName);
                    CManagerReportItems.ClearViewEPItemsBuffer(false, oldEPName, dictName);

                    CManagerReport.ClearGroupEPsBuffer(false);
                    CManagerReport.ClearViewEPsViaGroupBuffer(false);

                    // The variable sequence buffer is keyed by dictionary and old EP name.
                    ManagerVariables.ClearBuffersVariableSequence(false, dictName, oldEPName);
                    if (idReport != null)
                    {
                        CManagerReportCriterias.ClearCriteriasBuffer(false, idReport.Value);
                        CExportReportManager.ClearEPOptionsBuffer(false, idReport.Value);
                        CManagerReport.ClearEPUserQuery(false, idReport.Value);
                    }

                    #endregion

                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    tr.RollbackIfOwner();
                    // After rollback the whole exception is wrapped in a ReportUpdateResult for
                    // the caller.
                    return new ReportUpdateResult(err);
                }
                finally
                {
                    #region Mutexes

                    CManagerReport.viewEPListMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.epDetailsMutex.ReleaseMutex();
                    CManagerReportItems.viewEPItemsMutex.ReleaseMutex();

                    CManagerReportCriterias.reportCriteriasMutex.ReleaseMutex();

                    CExportReportManager.epExportOptionsMutex.ReleaseMutex();

                    CManagerReport.epUserQueryMutex.ReleaseMutex();
                    CManagerReport.groupEPsMutex.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();

                    #endregion
                }
            }

            return null;
        }

        /// <summary>
        /// Drops the report's drilldown table if it exists. The connection targets the configured
        /// server and database through GetConnString when settings.useAppDb is set, otherwise the
        /// settings' own connection string. The statement first checks sysobjects for a user table
        /// of that name, so it does nothing when none exists; the name is escaped for use inside
        /// brackets. CommandTimeout 3600 allows up to one hour.
        /// </summary>
        private static void DeleteDrilldownTable(int idReport)
        {
            DrillDBSettings settings = DrilldownSettingsManager.GetSettings();

            string tblName = DrilldownSettingsManager.DrilldownTable(idReport);

            string connString;
            if (settings.useAppDb)
            {
                connString = SqlServerExportWriter.GetConnString(settings.server, settings.database, true, null, null);
            }
            else
            {
                connString = settings.GetConnString();
            }

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand())
                {
                    string queryString = string.Format("if exists (select id from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and type = 'U') {1}drop table [dbo].[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tblName), Environment.NewLine);
                    command.CommandTimeout = 3600;
                    command.CommandText = queryString;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same steps as DeleteDrilldownTable, for the table named by KpiEPTable.
        /// </summary>
        private static void DeleteKpiTable(int idReport)
        {
            DrillDBSettings settings = DrilldownSettingsManager.GetSettings();

            string tblName = DrilldownSettingsManager.KpiEPTable(idReport);

            string connString;
            if (settings.useAppDb)
            {
                connString = SqlServerExportWriter.GetConnString(settings.server, settings.database, true, null, null);
            }
            else
            {
                connString = settings.GetConnString();
            }

            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand())
                {
                    string queryString = string.Format("if exists (select id from dbo.sysobjects where id = object_id(N'[dbo].[{0}]') and type = 'U') {1}drop table [dbo].[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tblName), Environment.NewLine);
                    command.CommandTimeout = 3600;
                    command.CommandText = queryString;
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Delete EP

        /// <summary>
        /// Deletes an EP after refusing demo EPs and checking that the requesting user has an
        /// ownership row for it. The EP and ownership rows go first, then export options and the
        /// report; the drilldown and KPI tables are dropped with errors ignored. An EP name not
        /// found deletes nothing and returns null.
        /// </summary>
        public static MyError DeleteEP(string dictName, string epName, string userRequestingAction)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    #region Mutexes

                    UserMutexesForEPDeletion(true);

                    #endregion

                    // Find EP db information
                    int? idReport = null;
                    using (EPTableAdapter adapter = AdapterManager.Create<EPTableAdapter>())
                    using (OwnershipEPTableAdapter adapterOwnership = AdapterManager.Create<OwnershipEPTableAdapter>())
                    {
                        ds1.EPDataTable dtEP = adapter.GetDataByEPName(epName, dictName);
                        if (dtEP.Count > 0)
                        {
                            if (dtEP[0].IsDemo)
                            {
                                throw new Exception("You cannot delete demo EPs.");
                            }

                            idReport = dtEP[0].IDReport;

                            // Must check the EP owner before allowing the delete
                            ds2.OwnershipEPDataTable dtOwnership = adapterOwnership.GetDataByDetails(userRequestingAction, idReport.Value);
                            // An empty ownership lookup means the user does not own the EP; the
                            // refusal returns from inside try and finally still releases the
                            // mutexes.
                            if (dtOwnership.Count == 0)
                            {
                                return new MyError(GetResourceText("NotEpOwner"));
                            }

                            // All ownership rows for the EP are removed, not only the requesting
                            // user's.
                            adapter.DeleteQuery(epName, dictName);

                            // Delete ownership references to this EP :
                            adapterOwnership.DeleteByEPIDReport(idReport.Value);
                        }
                    }

                    if (idReport != null)
                    {
                        // Delete export options
                        DeleteExportOptions(idReport.Value);
                        // Delete EP
                        DeleteReport(idReport.Value);

                        // Delete drilldown table in drilldown db, if existing
                        try
                        {
                            DeleteDrilldownTable(idReport.Value);
                        }
                        catch
                        {
                        }

                        // Delete kpi table in drilldown db, if existing
                        try
                        {
                            DeleteKpiTable(idReport.Value);
                        }
                        catch
                        {
                        }
                    }

                    // Passes false because this method already holds the EP mutexes.
                    ClearBuffersAfterEPDeletion(dictName, epName, idReport, false);

                    tr.CommitIfOwner();
                }
                catch (Exception err)
                {
                    tr.RollbackIfOwner();
                    return new MyError(err);
                }
                finally
                {
                    #region Mutexes

                    UserMutexesForEPDeletion(false);

                    #endregion
                }
            }

            return null;
        }

        #endregion

        #endregion

        #region Eliminate from report criterias Cols/Vars/CFs

        /// <summary>
        /// After performing deletions in the UI, we can stumble upon Report Criterias using something we have deleted. This is a bad thing. Because of this, when deleting any Columns/Variables or CFs
        /// we scan all Reports checking their criterias for usage of these entities. When those entities are identified in Report Criterias (which we cannot prohibit because criteria defs are buffered
        /// and we cannot check all the time for the existance of all Columns/Variables or CFs being used in criterias in all Reports, it is extremely inefficient) we replace the
        /// entire Report Criteria xml tag, with 1=1 (which is always true). This way we guarantee nothing less each time the user tries to access the Report on the UI, since this removal always
        /// happens before.
        /// </summary>
        /// <param name="idReport"></param>
        /// <param name="idVariable"></param>
        /// <param name="predefined"></param>
        public static void RemoveReportCriteria(int idReport, int idVariable, bool predefined)
        {
            using (ReportQueryTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ReportQueryTableAdapter>())
            {
                dsViewReport.ReportQueryDataTable dtReportQuery = adapter.GetDataByIDReport(idReport);
                if (dtReportQuery.Count > 0)
                {
                    dsViewReport.ReportQueryRow drReportQuery = dtReportQuery[0];
                    // The main query must exist for anything to be rewritten; the user-query and
                    // drilldown versions are rewritten only when stored.
                    if (!drReportQuery.IsQueryNull())
                    {
                        string result1 = drReportQuery.Query;
                        string result2 = (drReportQuery.IsQueryForUseInUserQueryNull() ? null : drReportQuery.QueryForUseInUserQuery);
                        string result3 = (drReportQuery.IsQueryForDrilldownNull() ? null : drReportQuery.QueryForDrilldown);
                        result1 = ActualRemoveReportCriteria(result1, idVariable, predefined);
                        if (result2 != null)
                        {
                            result2 = ActualRemoveReportCriteria(result2, idVariable, predefined);
                        }
                        if (result3 != null)
                        {
                            result3 = ActualRemoveReportCriteria(result3, idVariable, predefined);
                        }

                        using (ReportTableAdapter adapter2 = AdapterManager.Create<ReportTableAdapter>())
                        {
                            // The current user is stored as the report's modifier; the criteria
                            // buffer is then cleared with true, taking its mutex.
                            adapter2.UpdateQueryOnly(result1, result2, result3, Current.user.UserName, idReport);
                        }
                    }

                    // Clear buffering of this Report Criterias
                    CManagerReportCriterias.ClearCriteriasBuffer(true, idReport);
                }
            }
        }

        /// <summary>
        /// Parses the query XML and, in each criteria element holding a PredefinedVariable or
        /// RuntimeVariable descendant, as predefined selects, whose id attribute equals idVariable,
        /// replaces the element's content with the text 1=1. The id is compared as text, so
        /// idVariable 4 matches id="4" only. RemoveAll also drops the element's attributes. Returns
        /// the serialized document.
        /// </summary>
        private static string ActualRemoveReportCriteria(string xmlQuery, int idVariable, bool predefined)
        {
            XmlDocument result = new XmlDocument();
            // LoadXml throws on malformed text, which the caller does not catch.
            result.LoadXml(xmlQuery);
            foreach (XmlNode xmlNode in result.GetElementsByTagName("criteria"))
            {
                // The .// path finds matching variable elements at any depth inside the criteria
                // element.
                XmlNodeList xmlNodeList = predefined ? xmlNode.SelectNodes(".//PredefinedVariable") : xmlNode.SelectNodes(".//RuntimeVariable");
                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    // There are variables of the specified type, do we have a reference to idVariable too?
                    bool removeElement = false;
                    foreach (XmlNode predefinedNode in xmlNodeList)
                    {
                        XmlAttribute attr = predefinedNode.Attributes["id"];
                        if (attr != null && attr.Value == idVariable.ToString())
                        {
                            // Yes, we must remove the entire criteria in this pass
                            removeElement = true;
                            break;
                        }
                    }

                    // Do remove
                    if (removeElement)
                    {
                        xmlNode.RemoveAll();
                        xmlNode.InnerText = "1=1";
                    }
                }
            }

            return result.OuterXml;
        }

        #endregion

        #region Edit Ownership

        /// <summary>
        /// Moves an EP to another owner by reopening it in the designer and saving it again.
        /// Opening sets the designer's shared state (database access, dictionary, open EP); then
        /// export folders are adjusted, the XML is rebuilt, variables are copied with queries and
        /// criteria remapped, and UpdateEP saves everything. Returns UpdateEP's printed result when
        /// it reports a problem, otherwise null; an idReport not in the EP list does nothing.
        /// </summary>
        public static string UpdateEPForTheNewOwner(int idReport, string newOwner)
        {
            dsViewReport.ViewEPListDataTable dtEPList = CManagerReport.GetWholeEPList();
            // The whole EP list is filtered by IDReport; only the first match is used.
            var drEPs = (dsViewReport.ViewEPListRow[])dtEPList.Select(string.Format("{0}={1}", dtEPList.IDReportColumn.ColumnName,
                idReport));
            if (drEPs.Length > 0)
            {
                var drEP = drEPs[0];

                ds1.ReportRow drReport;
                using (ReportTableAdapter adapter = AdapterManager.Create<ReportTableAdapter>())
                {
                    drReport = adapter.GetDataByIDReport(idReport)[0];
                }

                ds1.DictionaryRow drDict = CManagerDicts.GetDictionary(drEP.DictName);
                // The current database access object is taken from the dictionary's driver before
                // the EP is opened and its SQL rebuilt.
                Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(drDict.DriverName).anyDB;

                DesignerParamsManager.dictName = drEP.DictName;
                DesignerManager.ActualOpenEP(drEP.EPName, drEP.DictName);

                // Export paths are rewritten and stored before the XML is built; UpdateEP later
                // replaces the options again with the same values.
                EPExportOptions epExportOptions = UpdateEPExportPaths(drEP, newOwner);

                SqlSubstConf substConf = SqlSubstConf.CreateForSaving();
                bool usableInDrilldown = epExportOptions.usableInDrilldown;
                ReportXmlResult reportXmlResult = DesignerManager.BuildReportXml(substConf, epExportOptions, usableInDrilldown);

                // A null XML means the builder refused; its result code picks the exception
                // message.
                if (reportXmlResult.reportXml == null)
                {
                    if (reportXmlResult.reportXmlBuilderResult.result == ReportXmlBuilderResult.EResult.noColumns)
                    {
                        throw new Exception("No columns while generating EP SQL.");
                    }
                    if (reportXmlResult.reportXmlBuilderResult.result == ReportXmlBuilderResult.EResult.unjoinedTables)
                    {
                        throw new Exception("Unjoined tables while generating EP SQL.");
                    }
                    throw new Exception("Unknown error while generating EP SQL.");
                }

                string queryText = reportXmlResult.reportXml.xmlDoc.OuterXml;
                string queryTextForUserQuery = reportXmlResult.reportXmlForUseInUserQuery_outerXml;
                string queryForDrilldown = reportXmlResult.reportXmlForDrilldown_outerXml;
                // The user query is read from the buffer so its variable IDs can be remapped too.
                string userQuery = CManagerReport.GetEPUserQuery(idReport);
                List<CVarImportResult> results = HandleCopyingVariables(ReportCriteriaManager.Criterias, CReportColumnsManager.reportColumns, 
                    newOwner, ref queryText, ref queryTextForUserQuery, ref queryForDrilldown, ref userQuery);

                // The stored modifier name is kept, not the user performing the move.
                string modificatorName = (!drReport.IsModificatorNameNull() ? drReport.ModificatorName : null);
                // When no export options exist, the trim/case settings fall back to these four
                // fixed flags.
                TrimCaseSettings trimCaseSettings = (epExportOptions != null ?
                    epExportOptions.trimCaseSettings : new TrimCaseSettings(false, false, true, true));
                // The saved runtime variable sequence is kept, each variable by the id of its copy for the new owner.
                List<int> runVarSequence = ManagerVariables.GetVariableSequence(drEP.DictName, drEP.EPName);
                // Example: sequence [5, 7] with a runtime result 5→12 becomes [12, 7]; IDs without
                // a runtime result keep their value.
                if (runVarSequence != null && results != null)
                    runVarSequence = runVarSequence.Select(id => results.Where(r => !r.predefined && r.idVarSrc == id).Select(r => r.idVarDest).DefaultIfEmpty(id).First()).ToList();
                // The EP keeps its name, null lpVariables skips the schedule update, and basicSave
                // false rewrites the EP row and options.
                ReportUpdateResult updateResult = UpdateEP(DesignerParamsManager.dictName, modificatorName, drEP.EPName, drEP.EPName, 
                    queryText, queryTextForUserQuery, queryForDrilldown,
                    CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, runVarSequence, DesignerManager.Distinct, trimCaseSettings, userQuery, epExportOptions, 
                    null, newOwner, false);
                if (updateResult != null)
                {
                    return updateResult.Print();
                }

                if (results != null)
                {
                    // Also provide new LP vars with corresponding IDs since we also export these when exporting a Report (EP).
                    using (LPVariableTableAdapter adapter1 = AdapterManager.Create<LPVariableTableAdapter>())
                    using (ScheduleInstLPVariableTableAdapter adapter2 = AdapterManager.Create<ScheduleInstLPVariableTableAdapter>())
                    using (ScheduleDefLPVarTableAdapter adapter3 = AdapterManager.Create<ScheduleDefLPVarTableAdapter>())
                    {
                        foreach (var migratedVar in results)
                        {
                            // Only runtimes:
                            if (migratedVar.predefined == false)
                            {
                                // Only runtime variables are remapped in the LP variable and
                                // schedule rows, restricted to this report.
                                adapter1.UpdateIDRunVarOnEPOwnerChange(migratedVar.idVarDest, migratedVar.idVarSrc, idReport);
                                adapter2.UpdateIDRunVarOnEPOwnerChange(migratedVar.idVarDest, migratedVar.idVarSrc, idReport);
                                adapter3.UpdateIDRunVarOnEPOwnerChange(migratedVar.idVarDest, migratedVar.idVarSrc, idReport);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the EP's export options through GetEPOptions(...).Copy(), passes each file-based
        /// destination folder through GetRelFilePathAtAnotherUser with the new owner, replaces the
        /// stored options and clears the options buffer. The database export target has no folder
        /// and keeps its settings. Returns the adjusted options for UpdateEP to save.
        /// </summary>
        private static EPExportOptions UpdateEPExportPaths(dsViewReport.ViewEPListRow drEP, string newOwner)
        {
            int idReport = drEP.IDReport;
            EPExportOptions epExportOptions = CExportReportManager.GetEPOptions(idReport, drEP.EPName, drEP.DictName).Copy();

            if (epExportOptions != null)
            {
                // Make paths relative to this user before persisting
                if (epExportOptions.accessOptions != null)
                {
                    epExportOptions.accessOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.accessOptions.destFolder, newOwner);
                }
                if (epExportOptions.csvOptions != null)
                {
                    epExportOptions.csvOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.csvOptions.destFolder, newOwner);
                }
                if (epExportOptions.excelOptions != null)
                {
                    epExportOptions.excelOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.excelOptions.destFolder, newOwner);
                }
                if (epExportOptions.htmlOptions != null)
                {
                    epExportOptions.htmlOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.htmlOptions.destFolder, newOwner);
                }
                if (epExportOptions.textOptions != null)
                {
                    epExportOptions.textOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.textOptions.destFolder, newOwner);
                }
                if (epExportOptions.xmlOptions != null)
                {
                    epExportOptions.xmlOptions.destFolder = FolderUtils.GetRelFilePathAtAnotherUser(epExportOptions.xmlOptions.destFolder, newOwner);
                }

                // Options are replaced as a whole: all formats are deleted, then the non-null ones
                // inserted.
                DeleteExportOptions(idReport);
                CreateExportOptions(idReport, epExportOptions);

                CExportReportManager.ClearEPOptionsBuffer(false, idReport);
            }
            return epExportOptions;
        }

        #endregion

        #region Update View - UI

        /// <summary>
        /// Saves the designer's current View. Users other than the owner, compared exactly, may
        /// only save when allowModify is set. On successful XML building UpdateView runs, and any
        /// dependency result is wrapped with the refresh flag; when building fails, the builder's
        /// result picks one of the View error messages.
        /// </summary>
        public static SaveResult SaveView(string newViewName, string oldViewName, ViewExportOptions viewExportOptions)
        {
            if (Current.user.UserName != DesignerParamsManager.reportOwner && DesignerParamsManager.allowModify == false)
            {
                return new SaveResult("This View is allowed to be modified by owner only.");
            }

            SqlSubstConf substConf = SqlSubstConf.CreateForSaving();
            // Views are built without drilldown support, hence false.
            ReportXmlResult reportXmlResult = DesignerManager.BuildReportXml(substConf, viewExportOptions, false);

            if (reportXmlResult.reportXml != null)
            {
                ReportUpdateResult updateResult = UpdateView(DesignerParamsManager.dictName, Current.user.UserName, newViewName, 
                    oldViewName, reportXmlResult.reportXml.xmlDoc.OuterXml, reportXmlResult.reportXmlForUseInUserQuery_outerXml, 
                    reportXmlResult.reportXmlForDrilldown_outerXml,
                    CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, DesignerManager.Distinct, viewExportOptions);

                // A null result means the View was saved.
                if (updateResult == null)
                {
                    return new SaveResult();
                }
                else
                {
                    return new SaveResult(updateResult, reportXmlResult.refreshNeeded);
                }
            }
            else
            {
                switch (reportXmlResult.reportXmlBuilderResult.result)
                {
                    case ReportXmlBuilderResult.EResult.noColumns:
                        return new SaveResult(errNoColumnsView, reportXmlResult.refreshNeeded);
                    case ReportXmlBuilderResult.EResult.unjoinedTables:
                        return new SaveResult(errUnjoinedTablesView, reportXmlResult.refreshNeeded);
                    default:
                        return new SaveResult(errSqlGenError, reportXmlResult.refreshNeeded);
                }
            }
        }

        /// <summary>
        /// Saves with the designer's current report name as the old name and stores a returned
        /// dependency result in the session for the UI; results without one leave the session value
        /// unchanged.
        /// </summary>
        public static SaveResult SaveViewAndStoreResult(string newViewName, string oldViewName, ViewExportOptions viewExportOptions)
        {
            SaveResult sr = SaveView(newViewName, DesignerParamsManager.reportName, viewExportOptions);
            if (sr != null && sr.reportUpdateResult != null)
            {
                LastViewUpdateResult = sr.reportUpdateResult;
            }

            return sr;
        }

        #endregion

        #region Session variables

        /// <summary>
        /// Session-backed slots for passing results between requests. Each getter returns null when
        /// the slot is empty or holds another type, and both accessors need a current HTTP context
        /// with a session.
        /// </summary>
        public static ReportUpdateResult LastEPUpdateResult
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.EP_LastEPUpdateResult] as ReportUpdateResult;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.EP_LastEPUpdateResult] = value;
            }
        }

        /// <summary>
        /// Holds a list of LP variables under its own session key; it is read and written only
        /// through this property.
        /// </summary>
        public static List<LPVariable> LastLPVariablesNeedingValues
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.EP_LastLPVariablesNeedingValues] as List<LPVariable>;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.EP_LastLPVariablesNeedingValues] = value;
            }
        }

        /// <summary>
        /// Holds a list of names under its own session key, with the same null rules as the other
        /// slots.
        /// </summary>
        public static List<string> LastLPNames
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.EP_LastLPNames] as List<string>;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.EP_LastLPNames] = value;
            }
        }

        /// <summary>
        /// Written by SaveViewAndStoreResult when a View save returns dependencies.
        /// </summary>
        public static ReportUpdateResult LastViewUpdateResult
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.EP_LastViewUpdateResult] as ReportUpdateResult;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.EP_LastViewUpdateResult] = value;
            }
        }

        #endregion
    }
}
