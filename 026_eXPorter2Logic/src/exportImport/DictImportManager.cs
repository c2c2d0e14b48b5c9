/*
 * Imports dictionary definitions from an XML export into the repository, checking each
 * dictionary's tables, columns, criteria and relations against a database (or a provider that does
 * not query one) before creating or updating it. LoadImportSettings turns the XML into
 * DictImportItem entries. ImportDictionaries picks the provider, opens one transaction reference
 * and calls ActualImport, which imports users and then runs ImportDictionary for each selected
 * item. ImportDictionary validates tables, then columns, then feeds AddCriteria and AddRelation
 * with a shared tables/views table and a per-table column map, and finally hands everything to
 * DictionaryOperations. A missing table or column either fails the item or is only recorded,
 * depending on allowPartialDictImport and on whether the report import settings use it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eXPorter2Common;
using System.Data;
using System.Xml;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2DataSets;
using static eXPorter2DataSets.dsViewDict;
using static eXPorter2DataSets.ds1;
using static eXPorter2DataSets.DictUtils;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Stateless import logic: every member is static, and the per-import state travels through
    /// parameters such as the tables/views table, the column map and the CDictImportResult.
    /// </summary>
    public class DictImportManager :ImportManager
    {
		/// <summary>
		/// Holds one entry, the computed-field report item name in lower case, so anything compared
		/// against it must be lower-cased too.
		/// </summary>
		public static readonly string[] keywords = {SqlComputedField.computedFieldReportItemName.ToLower()};
		
		/// <summary>
		/// Looks up a localized message under the "DictImportManager" resource group; the texts
		/// used here are format strings filled with table schema, table name and column name (plus
		/// a count for AddingColumnError).
		/// </summary>
		private static string GetResourceText(string key)
		{
			return ResourceHelper.GetGlobalResourceString("DictImportManager", key);
		}
		
		/// <summary>
		/// Loads the XML named by the settings through the base class and parses it; returns null
		/// when no document could be loaded, so callers must handle a null result.
		/// </summary>
		public static DictImportSettings LoadImportSettings(ImportSettings importSettings)
        {
            XmlDocument xmlDoc = ImportManager.LoadXmlDoc(importSettings);
            if (xmlDoc != null)
            {
                return DictImportManager.LoadImportSettings(xmlDoc);
            }
            return null;
        }

        /// <summary>
        /// Each eXPorter/Dictionaries/Dictionary node under the document root becomes one
        /// XDIDict_Import wrapped in a DictImportItem, in document order; a document without such
        /// nodes yields settings with an empty item list.
        /// </summary>
        public static DictImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            XmlNodeList dictNodes = xmlDoc.SelectNodes("eXPorter/Dictionaries/Dictionary");

            // Capacity is the node count because exactly one item is added per node.
            List<DictImportItem> listItems = new List<DictImportItem>(dictNodes.Count);

            foreach (XmlNode dictNode in dictNodes)
            {
                XDIDict_Import xdiDict = new XDIDict_Import(dictNode);
                listItems.Add(new DictImportItem(xdiDict));
            }


            return new DictImportSettings(listItems);
        }

        /// <summary>
        /// Returns the database's tables and views and, when dictToUpdate is given, marks those
        /// already in that dictionary. Any exception is returned through error with a null table,
        /// so callers must check error before using the result.
        /// </summary>
        public static SysTablesViewsDataTable GetTablesViews(string dsnName, string username, string password, AnyDB anyDB, string dictToUpdate, out MyError error)
        {
            SysTablesViewsDataTable dtTablesViews;
            SysTablesViewsDataTable dtTablesViews2;
            try
            {
                dtTablesViews = CManagerSys.GetTablesViews(dsnName, username, password, anyDB);
                // Marks are written on a copy, leaving the table returned by CManagerSys
                // untouched.
                dtTablesViews2 = (SysTablesViewsDataTable)dtTablesViews.Copy();
                if (dictToUpdate != null)
                {
                    DictTableDataTable tables = CManagerDictTables.GetTables(dictToUpdate);
                    foreach (SysTablesViewsRow rowTableView in dtTablesViews2.Rows)
                    {
                        // A dictionary table matches on both name and owner; values are escaped
                        // because they are embedded in a DataTable.Select filter literal, where a
                        // quote in a name would otherwise break the expression.
                        DictTableRow[] rows = (DictTableRow[])tables.Select(string.Format("{0}='{1}' AND {2}='{3}'", tables.TableNameColumn.ColumnName,
                            Common.EscapeValueForSqlQuotes(rowTableView.name), tables.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowTableView.owner)));
                        // A row is checked when at least one dictionary table matches; description
                        // and sequence come from the first match only.
                        rowTableView.ARTchecked = rows.Length > 0;
                        if (rows.Length > 0)
                        {
                            rowTableView.ARTdescription = rows[0].Description;
                            rowTableView.ARTsequence = rows[0].Sequence;
                        }
                    }
                }
                error = null;
            }
            catch (Exception e)
            {
                // The exception is kept inside MyError, so callers get no throw from this method.
                error = new MyError(e);
                dtTablesViews2 = null;
            }

            return dtTablesViews2;
        }

        /// <summary>
        /// Returns the columns of one table. With selectColumns every column starts selected; with
        /// dictToUpdate the dictionary's stored selection then overrides it, and columns absent
        /// from the dictionary are deselected. Example: columns A, B, C and a dictionary holding A
        /// selected and B unselected end as A=true, B=false, C=false even when selectColumns is
        /// true. Unlike GetTablesViews, exceptions are not caught here.
        /// </summary>
        public static SysColumnsDataTable GetColumns(string dsnName, string username, string password, string tableSchema,
            string tableName, string dictToUpdate, AnyDB anyDB, bool selectColumns)
        {
            SysColumnsDataTable dtColumns = CManagerSys.GetColumns(dsnName, username, password, tableSchema, tableName, anyDB);
            //selec all columns by default
            if (selectColumns)
            {
                foreach (SysColumnsRow rowColumn in dtColumns.Rows)
                {
                    rowColumn.selected = true;
                }
            }

            if (dictToUpdate != null)
            {
                DictColumnDataTable columns = CManagerDictColumns.GetColumns(dictToUpdate, tableSchema, tableName);
                // When the dictionary returns no column table, the preselection from selectColumns
                // is kept as it is.
                if (columns != null)
                {
                    foreach (SysColumnsRow rowView in dtColumns.Rows)
                    {
                        DictColumnRow[] rows = (DictColumnRow[])columns.Select(string.Format("{0}='{1}'", columns.NameColumn.ColumnName,
                            Common.EscapeValueForSqlQuotes(rowView.name)));
                        if (rows.Length > 0)
                        {
                            rowView.selected = rows[0].Selected;
                            rowView.ARTdescription = rows[0].Description;
                            rowView.ARTsequence = rows[0].Sequence;
                        }
                        else
                        {
                            rowView.selected = false;
                        }
                    }
                }
            }

            // The caller receives a copy, not the table filled above.
            SysColumnsDataTable dtColumns2 = (SysColumnsDataTable)dtColumns.Copy();
            return dtColumns2;
        }

        /// <summary>
        /// Copies the stored criteria of a dictionary and passes each row through
        /// SetArtCriteriaColumns, the same step AddCriteria applies to imported rows, so existing
        /// and new rows are prepared alike before they are merged.
        /// </summary>
        public static ViewCriteriasDataTable GetCriterias(string dictName)
        {
            ViewCriteriasDataTable dtCriterias = (ViewCriteriasDataTable)CManagerDictColumns.GetViewDictColumnCriterias(dictName).Copy();
            foreach (ViewCriteriasRow rowVCriterias in dtCriterias)
            {
                SetArtCriteriaColumns(rowVCriterias);
            }
            return dtCriterias;
        }

        /// <summary>
        /// Adds one imported criterion to dtCriterias, or in update mode refreshes a matching one.
        /// Returns null both on success and when the criterion is skipped because its table or
        /// column is missing but not required; returns a MyError otherwise, including for every
        /// exception thrown inside.
        /// </summary>
        private static MyError AddCriteria(ViewCriteriasDataTable dtCriterias, XDIDictTable_Import xdiDictTable,
            XDIDictColumn_Import xdiDictColumn, XDIDictCriteria_Import xdiDictCriteria, bool isUpdate,
            Dictionary<string, SysColumnsDataTable> dictColumns, SysTablesViewsDataTable dtTablesViews, EPImportSettings epImportSettings,
            string dictName, CDictImportResult dictImportResult, bool allowPartialDictImport)
        {
            try
            {
                string tableSchema = xdiDictTable.tableSchema;
                string tableName = xdiDictTable.tableName;
                // The table must resolve to exactly one row of the tables/views list by owner and
                // name.
                SysTablesViewsRow[] arrayTablesViews = (SysTablesViewsRow[])dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(tableSchema), dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableName)));
                bool found = true;
                // Whether a missing or duplicated table is fatal: by default yes,
                // allowPartialDictImport turns it off, and report settings, when present, override
                // both by asking whether any imported report uses the table under its original
                // schema and name. Example: no report settings and partial import off gives an
                // error; report settings whose reports do not use the table give a recorded
                // missing table.
                if (arrayTablesViews.Length != 1)
                {
                    bool check = true;
                    if (allowPartialDictImport)
                        check = false;
                    if (epImportSettings != null)
                        check = epImportSettings.UsesDictTable(dictName, xdiDictTable.tableSchemaOrg, xdiDictTable.tableNameOrg);
                    if (check)
                    {
                        if (arrayTablesViews.Length == 0)
                        {
                            // Zero matches and several matches produce different messages; both
                            // stop this criterion with an error.
                            return new MyError(string.Format("Table [{0}].[{1}] not found in the database.", tableSchema, tableName));
                        }
                        return new MyError(string.Format("There exists more than one table [{0}].[{1}] in the database.", tableSchema, tableName));
                    }
                    // The table is recorded as missing in the item's result and the criterion is
                    // skipped, letting the import continue.
                    dictImportResult.AddMissingTable(xdiDictTable.tableSchema, xdiDictTable.tableName);
                    found = false;
                }
                if (!found)
                {
                    return null;
                }

                SysTablesViewsRow rowTablesViews = arrayTablesViews[0];
                // The map holds the columns of every checked table, which includes each imported
                // table found during table validation, so a table that passed the lookup above has
                // its columns loaded.
                SysColumnsDataTable dtColumns = dictColumns[rowTablesViews.ARTname];
                SysColumnsRow[] arrayColumns = (SysColumnsRow[])dtColumns.Select(string.Format("{0}='{1}'", dtColumns.nameColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(xdiDictColumn.name)));
                // Same required-or-recorded rule as for tables, but the required case throws; the
                // catch below turns it into a MyError, so the effect matches returning one.
                if (arrayColumns.Length == 0)
                {
                    bool check = true;
                    if (allowPartialDictImport)
                        check = false;
                    if (epImportSettings != null)
                        check = epImportSettings.UsesDictColumn(dictName, xdiDictTable.tableSchemaOrg, xdiDictTable.tableNameOrg, xdiDictColumn.name);
                    if (check)
                    {
                        throw new Exception(string.Format("Dictionary column [{0}].[{1}].[{2}] not found in the database.",
                            xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name));
                    }
                    dictImportResult.AddMissingColumn(xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name);
                    found = false;
                }
                if (!found)
                {
                    return null;
                }
                // The row is created from the table's schema but only added at the end, and only
                // when no existing criterion was refreshed.
                ViewCriteriasRow rowCriteria = dtCriterias.NewViewCriteriasRow();
                

                //set fields;
                if (xdiDictCriteria.andOr != null)
                {
                    // An explicit AndOr from the XML wins; otherwise "and" is set only when rows
                    // already exist, so the first criterion of an empty table keeps AndOr unset.
                    // Example: empty table, no andOr → unset; one existing row, no andOr → true.
                    rowCriteria.AndOr = xdiDictCriteria.andOr.Value;
                }
                else if (dtCriterias.Count > 0)
                {
                    rowCriteria.AndOr = true;//default "and"
                }
                rowCriteria.TableName=xdiDictTable.tableName;
                rowCriteria.TableSchema = xdiDictTable.tableSchema;
                rowCriteria.ColumnName=xdiDictColumn.name;
                rowCriteria.ApplyToAllTables = xdiDictCriteria.applyToAllTables;
                rowCriteria.ColumnDescription=xdiDictColumn.description;
                // The criteria type enum is stored as a short.
                rowCriteria.CriteriaType=(short)xdiDictCriteria.criteriaType;
                rowCriteria.TableDescription=xdiDictTable.description;

                //ValueMax | ValueMin | ValueList | ValueSingle
                if (xdiDictCriteria.criteriaType == ECriteriaType.INTERVAL)
                {
                    // An interval criterion needs a range value; any other value kind is rejected
                    // with a localized error naming schema, table and column.
                    XDIDictCriteriaValueRange_Import xdiValueRange = xdiDictCriteria.criteriaValue as XDIDictCriteriaValueRange_Import;
                    if (xdiValueRange != null)
                    {
                        rowCriteria.ValueMax = xdiValueRange.valueMax;
                        rowCriteria.ValueMin = xdiValueRange.valueMin;
                    }
                    else
                    {
                        throw new Exception(string.Format(GetResourceText("NotValidRangeCriteria"),
                        xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name));
                    }
                }
                else if (xdiDictCriteria.criteriaType == ECriteriaType.LIST ||
                    xdiDictCriteria.criteriaType == ECriteriaType.LIST_PROMPT)
                {
                    // Both list kinds, with and without prompt, carry a value list.
                    XDIDictCriteriaValueList_Import xdiValueList = xdiDictCriteria.criteriaValue as XDIDictCriteriaValueList_Import;
                    if (xdiValueList != null)
                    {
                        // The list is stored as serialized XML text; the update lookup below
                        // compares this exact text, so two lists only match when they serialize
                        // identically.
                        rowCriteria.ValueList = eXPorter2Utils.XmlManager.ValuesToXml(xdiValueList.valueList).OuterXml;
                    }
                    else
                    {
                        throw new Exception(string.Format(GetResourceText("NotValidListCriteria"),
                        xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name));
                    }
                }
                else
                {
                    // Every type other than interval and the two list kinds is treated as a single
                    // value.
                    XDIDictCriteriaValueSingle_Import xdiSingleValue = xdiDictCriteria.criteriaValue as XDIDictCriteriaValueSingle_Import;
                    if (xdiSingleValue != null)
                    {
                        rowCriteria.ValueSingle = xdiSingleValue.value;
                    }
                    else
                    {
                        throw new Exception(string.Format(GetResourceText("NotValidSingleCriteria"),
                            xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name));
                    }
                }

                // Runs after all fields and values are set, matching what GetCriterias does to
                // existing rows.
                SetArtCriteriaColumns(rowCriteria);

                bool isNew = true;
                if (isUpdate)
                {
                    //Validate whether it exists, just in case it has to be updated
                    string query = string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}={7}",
                        dtCriterias.TableNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.TableName),
                        dtCriterias.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.TableSchema),
                        dtCriterias.ColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.ColumnName),
                        dtCriterias.CriteriaTypeColumn.ColumnName, rowCriteria.CriteriaType);
                    if (xdiDictCriteria.criteriaType == ECriteriaType.INTERVAL)
                    {
                        query = query + string.Format(" AND {0}='{1}' AND {2}='{3}'",
                            dtCriterias.ValueMinColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.ValueMin),
                            dtCriterias.ValueMaxColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.ValueMax));
                    }
                    else if (xdiDictCriteria.criteriaType == ECriteriaType.LIST 
                          || xdiDictCriteria.criteriaType == ECriteriaType.LIST_PROMPT)
                    {
                        query = query + string.Format(" AND {0}='{1}'",
                            dtCriterias.ValueListColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.ValueList));
                    }
                    else
                    {
                        query = query + string.Format(" AND {0}='{1}'",
                            dtCriterias.ValueSingleColumn.ColumnName, Common.EscapeValueForSqlQuotes(rowCriteria.ValueSingle));
                    }
                    ViewCriteriasRow[] arrayRows = (ViewCriteriasRow[])dtCriterias.Select(query);
                    // Only a single exact match is refreshed, and only its ApplyToAllTables flag;
                    // zero or several matches fall through and the imported criterion is appended
                    // as a new row.
                    if (arrayRows.Length == 1)//update info
                    {
                        arrayRows[0].ApplyToAllTables = rowCriteria.ApplyToAllTables;
                        isNew = false;
                    }
                }

                if (isNew)
                {
                    // Sequence is the row count before the add, so the new row's number follows
                    // the current count: a table with 3 rows gives the new row sequence 3.
                    rowCriteria.Sequence = dtCriterias.Count;
                    dtCriterias.Rows.Add(rowCriteria);
                }

            }
            catch (Exception e)
            {
                return new MyError(e);
            }
            return null;
        }

        /// <summary>
        /// Merges one imported relation into listRelations. An existing relation for the same table
        /// pair, compared case-insensitively in either direction, is reused; otherwise both tables
        /// are validated and a new relation is added. Joins not already present are then appended.
        /// Returns null on success or skip and a MyError on failure.
        /// </summary>
        private static MyError AddRelation(List<CRelation> listRelations, XDIDictRelation_Import xdiDictRelation, SysTablesViewsDataTable dtTablesViews,
            Dictionary<string, SysColumnsDataTable> dictColumns, AnyDB anyDB, string dictName, EPImportSettings epImportSettings,
            CDictImportResult dictImportResult, bool allowPartialDictImport)
        {
            try
            {
                CRelation crelation = null;
                bool isInverted = false;
                foreach (CRelation crel in listRelations)
                {
                    // Same direction: the existing relation's primary and secondary tables match
                    // the imported ones.
                    if (crel.PrimaryTableSchema.ToLower() == xdiDictRelation.primaryTableSchema.ToLower()
                        && crel.PrimaryTableName.ToLower() == xdiDictRelation.primaryTableName.ToLower()
                        && crel.SecondaryTableSchema.ToLower() == xdiDictRelation.secondaryTableSchema.ToLower()
                        && crel.SecondaryTableName.ToLower() == xdiDictRelation.secondaryTableName.ToLower())
                    {
                        crelation = crel;
                        break;
                    }
                    // Opposite direction: the existing relation has the imported secondary as its
                    // primary, e.g. existing Orders→Customers against imported Customers→Orders;
                    // isInverted makes the join matching and creation below swap sides.
                    if (crel.PrimaryTableSchema.ToLower() == xdiDictRelation.secondaryTableSchema.ToLower()
                        && crel.PrimaryTableName.ToLower() == xdiDictRelation.secondaryTableName.ToLower()
                        && crel.SecondaryTableSchema.ToLower() == xdiDictRelation.primaryTableSchema.ToLower()
                        && crel.SecondaryTableName.ToLower() == xdiDictRelation.primaryTableName.ToLower())
                    {
                        crelation = crel;
                        isInverted = true;
                        break;
                    }
                }

                // Tables are only validated when a new relation must be built; an existing
                // relation's tables are not looked up again here.
                bool tableCheck = true;
                if (crelation == null)
                {
                    //Table Primary
                    SysTablesViewsRow[] arrayTablesViewsPrimary = (SysTablesViewsRow[])dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(xdiDictRelation.primaryTableSchema), dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.primaryTableName)));
                    //Table Secondary
                    SysTablesViewsRow[] arrayTablesViewsSecondary = (SysTablesViewsRow[])dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(xdiDictRelation.secondaryTableSchema), dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.secondaryTableName)));
                    // Same required-or-recorded rule as in AddCriteria, checked for the primary
                    // table first; a required failure returns at once, while an allowed miss is
                    // recorded and the secondary table is still checked.
                    if (arrayTablesViewsPrimary.Length != 1)
                    {
                        bool check = true;
                        if (allowPartialDictImport)
                            check = false;
                        if(epImportSettings != null)
                            check = epImportSettings.UsesDictTable(dictName, xdiDictRelation.primaryTableSchemaOrg, xdiDictRelation.primaryTableNameOrg);
                        if (check)
                        {
                            if (arrayTablesViewsPrimary.Length == 0)
                            {
                                return new MyError(string.Format("Dictionary table [{0}].[{1}] not found in the database.", xdiDictRelation.primaryTableSchema, xdiDictRelation.primaryTableName));
                            }
                            return new MyError(string.Format("There are more than one Dictionary tables [{0}].[{1}] in the database.",
                                xdiDictRelation.primaryTableSchema, xdiDictRelation.primaryTableName));
                        }
                        else
                        {
                            dictImportResult.AddMissingTable(xdiDictRelation.primaryTableSchema, xdiDictRelation.primaryTableName);
                            tableCheck = false;
                        }
                    }
                    // The secondary table follows the same rule, so when both are missing but
                    // allowed, both get recorded.
                    if (arrayTablesViewsSecondary.Length != 1)
                    {
                        bool check = true;
                        if (allowPartialDictImport)
                            check = false;
                        if (epImportSettings != null)
                            check = epImportSettings.UsesDictTable(dictName, xdiDictRelation.secondaryTableSchemaOrg, xdiDictRelation.secondaryTableNameOrg);
                        if (check)
                        {
                            if (arrayTablesViewsSecondary.Length == 0)
                            {
                                return new MyError(string.Format("Dictionary table [{0}].[{1}] not found in the database.", xdiDictRelation.secondaryTableSchema, xdiDictRelation.secondaryTableName));
                            }
                            return new MyError(string.Format("There are more than one Dictionary tables [{0}].[{1}] in the database.",
                                xdiDictRelation.secondaryTableSchema, xdiDictRelation.secondaryTableName));
                        }
                        else
                        {
                            dictImportResult.AddMissingTable(xdiDictRelation.secondaryTableSchema, xdiDictRelation.secondaryTableName);
                            tableCheck = false;
                        }
                    }

                    //if no table found with allow partial dict import
                    if (!tableCheck)
                    {
                        // A relation with any missing table is skipped completely, joins included,
                        // without an error.
                        return null;
                    }

                    // Descriptions come from ARTdescription, which table validation set from the
                    // imported XML for each found table.
                    string tablePrimaryDescription = arrayTablesViewsPrimary[0].ARTdescription;
                    string tableSecondaryDescription = arrayTablesViewsSecondary[0].ARTdescription;

                    // The new relation goes into the shared list, so later imported relations for
                    // the same pair merge into it instead of creating a duplicate.
                    crelation = new CRelation(xdiDictRelation.relationType, xdiDictRelation.primaryTableSchema, xdiDictRelation.primaryTableName, tablePrimaryDescription,
                        xdiDictRelation.secondaryTableSchema, xdiDictRelation.secondaryTableName, tableSecondaryDescription, anyDB.supportsDictSchema);
                    listRelations.Add(crelation);
                }

                // Each imported join is added unless the relation already holds an equal column
                // pair.
                foreach (XDIDictRelationJoin_Import xdiDictRelationJoin in xdiDictRelation.xdiDictRelationJoins)
                {
                    CRelationDetails crelationDetails = null;
                    foreach (CRelationDetails cdet in crelation.RelationDetails)
                    {
                        // For an inverted relation the stored primary column is compared with the
                        // imported secondary column and vice versa.
                        if (!isInverted)
                        {
                            if (cdet.PrimaryColumnName.ToLower() == xdiDictRelationJoin.primaryColumnName.ToLower()
                            && cdet.SecondaryColumnName.ToLower() == xdiDictRelationJoin.secondaryColumnName.ToLower())
                            {
                                crelationDetails = cdet;
                                break;
                            }
                        }
                        else
                        {
                            if (cdet.PrimaryColumnName.ToLower() == xdiDictRelationJoin.secondaryColumnName.ToLower()
                            && cdet.SecondaryColumnName.ToLower() == xdiDictRelationJoin.primaryColumnName.ToLower())
                            {
                                crelationDetails = cdet;
                                break;
                            }
                        }

                    }

                    if (crelationDetails == null)
                    {
                        // Indexing [0] needs each table to have a row; when an existing relation
                        // names a table absent from the list, the exception is caught below and
                        // returned as a MyError.
                        SysTablesViewsRow rowTablesViewsPrimary = ((SysTablesViewsRow[])
                            dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                            dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.primaryTableSchema),
                            dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.primaryTableName))))[0];
                        SysTablesViewsRow rowTablesViewsSecondary = ((SysTablesViewsRow[])
                            dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                            dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.secondaryTableSchema),
                            dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictRelation.secondaryTableName))))[0];


                        // Both arrays stay null when either table's columns were never loaded;
                        // null is then treated the same as a column not found.
                        SysColumnsRow[] arrayColumnsPrimary = null;
                        SysColumnsRow[] arrayColumnsSecondary = null;
                        if (dictColumns.ContainsKey(rowTablesViewsPrimary.ARTname) && dictColumns.ContainsKey(rowTablesViewsSecondary.ARTname))
                        {
                            SysColumnsDataTable dtColumnsPrimary = dictColumns[rowTablesViewsPrimary.ARTname];
                            SysColumnsDataTable dtColumnsSecondary = dictColumns[rowTablesViewsSecondary.ARTname];

                            arrayColumnsPrimary = (SysColumnsRow[])dtColumnsPrimary.Select(string.Format("{0}='{1}'", dtColumnsPrimary.nameColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(xdiDictRelationJoin.primaryColumnName)));
                            arrayColumnsSecondary = (SysColumnsRow[])dtColumnsSecondary.Select(string.Format("{0}='{1}'", dtColumnsSecondary.nameColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(xdiDictRelationJoin.secondaryColumnName)));
                        }

                        bool columnsCheck = true;
                        // Same required-or-recorded rule for the join's primary column; a required
                        // miss throws and ends up as a MyError from the catch.
                        if (arrayColumnsPrimary == null || arrayColumnsPrimary.Length == 0)
                        {
                            bool check = true;
                            if (allowPartialDictImport)
                                check = false;
                            if (epImportSettings != null)
                                check = epImportSettings.UsesDictColumn(dictName, xdiDictRelation.primaryTableSchemaOrg, xdiDictRelation.primaryTableNameOrg, xdiDictRelationJoin.primaryColumnName);
                            if (check)
                            {
                                throw new Exception(string.Format("Dictionary column [{0}].[{1}].[{2}] not found in the database.", xdiDictRelation.primaryTableSchema,
                                xdiDictRelation.primaryTableName, xdiDictRelationJoin.primaryColumnName));
                            }
                            else
                            {
                                dictImportResult.AddMissingColumn(xdiDictRelation.primaryTableSchema, xdiDictRelation.primaryTableName, xdiDictRelationJoin.primaryColumnName);
                                columnsCheck = false;
                            }
                        }
                        // The secondary column is checked even after an allowed primary miss, so
                        // both missing columns can be recorded.
                        if (arrayColumnsSecondary == null || arrayColumnsSecondary.Length == 0)
                        {
                            bool check = true;
                            if (allowPartialDictImport)
                                check = false;
                            if (epImportSettings != null)
                                check = epImportSettings.UsesDictColumn(dictName, xdiDictRelation.secondaryTableSchemaOrg, xdiDictRelation.secondaryTableNameOrg, xdiDictRelationJoin.secondaryColumnName);

                            if (check)
                            {
                                throw new Exception(string.Format("Dictionary column [{0}].[{1}].[{2}] not found in the database.", xdiDictRelation.secondaryTableSchema,
                                    xdiDictRelation.secondaryTableName, xdiDictRelationJoin.secondaryColumnName));
                            }
                            else
                            {
                                dictImportResult.AddMissingColumn(xdiDictRelation.secondaryTableSchema, xdiDictRelation.secondaryTableName, xdiDictRelationJoin.secondaryColumnName);
                                columnsCheck = false;
                            }
                        }

                        // A join is added only when both columns exist; a skipped join leaves the
                        // other joins of the same relation unaffected.
                        if (columnsCheck)
                        {
                            //there are at least one row.
                            SysColumnsRow rowPrimary = arrayColumnsPrimary[0];
                            SysColumnsRow rowSecondary = arrayColumnsSecondary[0];

                            if (!isInverted)
                            { 
                            // Same direction: columns and descriptions are stored as imported.
                            crelationDetails = new CRelationDetails(xdiDictRelationJoin.relOperator,
                                xdiDictRelationJoin.primaryColumnName, rowPrimary.ARTdescription, xdiDictRelationJoin.secondaryColumnName, rowSecondary.ARTdescription);
                            }
                            else
                            {
                                // Inverted: columns and descriptions are swapped to fit the
                                // existing relation's primary side, and the operator goes through
                                // RevertOperator so the join keeps its meaning after the sides
                                // change.
                                crelationDetails = new CRelationDetails(
                                    CRelationDetails.RevertOperator(xdiDictRelationJoin.relOperator),
                                    xdiDictRelationJoin.secondaryColumnName, rowSecondary.ARTdescription, xdiDictRelationJoin.primaryColumnName, rowPrimary.ARTdescription);
                            }
                            crelation.RelationDetails.Add(crelationDetails);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return new MyError(e);
            }
            return null;
        }

        /// <summary>
        /// Runs the whole import for all selected items inside the caller's transaction: users
        /// first, then each dictionary in turn. Returns false when the user import fails or any
        /// dictionary ends with an error; a failing dictionary does not stop the loop, so every
        /// item gets a result and a log entry.
        /// </summary>
        private static bool ActualImport(DictImportSettings dictImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings,
            ImportProgress importProgress, EPImportSettings epImportSettings, ISysTabColProvider sysTabColProvider, bool importDemoItemsAsNormal,
            bool allowPartialDictImport)
        {
            // The logger is bracketed by start and end calls around the dictionary loop.
            LogImport logImport = new LogImport();
            logImport.OnStartImportDicts();

            // Success starts from the user import's result; later it can only be set to false,
            // never back to true.
            bool success = true;
            //import users
            success = UserImportManager.ImportUsers(userImportSettings, importProgress);
            //import dictionaries.
            foreach (DictImportItem item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all))
            {
                try
                {
                    //this condition is necessary because there may be a dictionary that should be imported
                    //but no selected reports inside it, and thus no need to modify the dictionary
                    bool doUpdate = true;
                    // When updating an existing dictionary during a report import, the dictionary
                    // is left untouched if no selected report from it has an action other than
                    // Skip; reports are matched by the dictionary name from the XML.
                    if (item.updateExistingDict.Value && epImportSettings != null)
                    {
                        var reports = epImportSettings.GetSelectedItems(null);
                        var rprt = reports.Where(epItem => epItem.xepReport.dictName == item.xdiDictImport.dictName && epItem.action != EReportItemImportAction.Skip).ToList();
                        if (rprt.Count == 0)
                            doUpdate = false;
                    }
                    if (doUpdate)
                    {
                        item.dictImportResult = DictImportManager.ImportDictionary(dictImportSettings, userImportSettings, userMapSettings, item,
                            epImportSettings, sysTabColProvider, importDemoItemsAsNormal, allowPartialDictImport);
                    }
                    else
                    {
                        // A skipped dictionary gets an empty result, which carries no error and so
                        // does not affect success.
                        item.dictImportResult = new CDictImportResult();
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from ImportDictionary, including the collected validation
                    // messages it throws, become the item's error instead of ending the loop.
                    item.dictImportResult = new CDictImportResult(e);
                }
                // Without report settings the import is a standalone dictionary import, which the
                // log records.
                bool isImportStandalone = (epImportSettings == null);
                logImport.OnDictImport(item, isImportStandalone);

                //notify progress
                importProgress.StepFinished(item);
                //check failure flag
                if (item.dictImportResult.error != null)
                {
                    success = false;
                }
            }

            logImport.OnEndImportDicts();

            return success;
        }

        /// <summary>
        /// Imports one dictionary in stages, each running only while the result has no error:
        /// provider and table list, table validation, column validation with CF collection,
        /// criteria, relations, and then create or update plus access rights. Some validation
        /// failures are thrown as one aggregated message, others end up in the result's error.
        /// </summary>
        private static CDictImportResult ImportDictionary(DictImportSettings dictImportSettings, UserImportSettings userImportSettings,
            UserMapSettings userMapSettings, DictImportItem dictImportItem, EPImportSettings epImportSettings, ISysTabColProvider sysTabColProvider,
            bool importDemoItemsAsNormal, bool allowPartialDictImport)
        {
            // Report imports always allow partial dictionaries; whether a missing item is fatal
            // then depends only on UsesDictTable/UsesDictColumn.
            if (epImportSettings != null)
            {
                allowPartialDictImport = true;
            }
            // Runs before anything reads the import's table names, so every lookup below sees its
            // result.
            dictImportItem.xdiDictImport.PropagateDictSchemaTableMapping();
            //Import dictionary
            CDictImportResult dictImportResult = new CDictImportResult();
            var anyDB = sysTabColProvider.GetAnyDB(dictImportItem, out dictImportResult.error);

            if (dictImportResult.error == null)
            {
                // A name is given only when updating: it marks existing dictionary contents and
                // loads the existing criteria and relations; null means a new dictionary starting
                // empty.
                string dictName = dictImportItem.updateExistingDict.Value ? dictImportItem.newDictName : null;

                SysTablesViewsDataTable dtTablesViews = sysTabColProvider.GetTablesViews(dictImportItem, anyDB, dictName, out dictImportResult.error);
                if (dictImportResult.error == null)
                {
                    //1.- Check if all the Views and Tables exists (also to rename to Art names).
                    StringBuilder sb = new StringBuilder();
                    // Step 1: each imported table must match exactly one table/view. Found ones
                    // take the imported description and become checked; required misses and all
                    // duplicates are collected as messages, allowed misses are recorded as
                    // missing.
                    foreach (XDIDictTable_Import xdiDictTable in dictImportItem.xdiDictImport.xdiDictTables)
                    {
                        SysTablesViewsRow[] arrayTablesViews = (SysTablesViewsRow[])dtTablesViews.Select(string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName,
                            Common.EscapeValueForSqlQuotes(xdiDictTable.tableSchema), dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(xdiDictTable.tableName)));
                        if (arrayTablesViews.Length != 1)
                        {
                            if (arrayTablesViews.Length == 0)
                            {
                                bool check = true;
                                if (allowPartialDictImport)
                                    check = false;
                                if (epImportSettings != null)
                                    check = epImportSettings.UsesDictTable(dictImportItem.xdiDictImport.dictName,
                                        xdiDictTable.tableSchemaOrg, xdiDictTable.tableNameOrg);
                                if (check)
                                {
                                    sb.AppendLine(string.Format("Table: {0}.{1} was not found in the DSN {2}.",
                                        xdiDictTable.tableSchema, xdiDictTable.tableName, dictImportItem.NewDSNName));
                                }
                                else
                                {
                                    dictImportResult.AddMissingTable(xdiDictTable.tableSchema, xdiDictTable.tableName);
                                }
                            }
                            else
                            {
                                // Several matches are always an error, whatever the partial-import
                                // settings.
                                sb.AppendLine(string.Format("Error adding table: {0}.{1}, occurrances: {2}.",
                                    xdiDictTable.tableSchema, xdiDictTable.tableName, arrayTablesViews.Length));
                            }
                        }
                        else
                        {
                            arrayTablesViews[0].ARTdescription = xdiDictTable.description;
                            arrayTablesViews[0].ARTchecked = true;
                        }
                    }
                    if (sb.Length > 0)
                    {
                        // All table problems are thrown together as one exception, which
                        // ActualImport turns into the item's error.
                        throw new Exception(sb.ToString());
                    }
                    // The validation result becomes the item's error; the remaining stages run
                    // only while it stays null.
                    dictImportResult.error = ValidateTablesNoRename(dtTablesViews, anyDB.supportsDictSchema);

                    //continue only if there are no error
                    if (dictImportResult.error == null)
                    {

                        //Get all the columns info from checked tables (recovered above) only, it saves time
                        SysTablesViewsRow[] selRows = (SysTablesViewsRow[])dtTablesViews.Select(string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName));
                        //It is required to store the columns in a dictionary to be accessed later.
                        Dictionary<string, SysColumnsDataTable> dictColumns = new Dictionary<string, SysColumnsDataTable>();
                        // Collects one row for each selected column that carries both a CF
                        // operation and a CF value.
                        ViewCFsDataTable dtCFs = new ViewCFsDataTable();

                        sb = new StringBuilder();
                        //this is to validate if columns exists, and wich tables have no active columns
                        foreach (SysTablesViewsRow rowTablesViews in selRows)
                        {
                            // Columns are loaded once per ARTname and start unselected, apart from
                            // what an existing dictionary's stored selection sets.
                            if (!dictColumns.ContainsKey(rowTablesViews.ARTname))
                                dictColumns[rowTablesViews.ARTname] = sysTabColProvider.GetColumns(dictImportItem, rowTablesViews.owner, rowTablesViews.name, dictName, anyDB, false);
                            SysColumnsDataTable dtColumns = dictColumns[rowTablesViews.ARTname];
                            //validate columns on the dt
                            foreach (XDIDictTable_Import xdiDictTable in dictImportItem.xdiDictImport.xdiDictTables)
                            {
                                // Finds the imported table for this row case-insensitively; the
                                // break after its columns stops at the first match.
                                if (xdiDictTable.tableSchema.ToLower() == rowTablesViews.owner.ToLower() &&
                                    xdiDictTable.tableName.ToLower() == rowTablesViews.name.ToLower())
                                {
                                    //columns
                                    foreach (XDIDictColumn_Import xdiDictColumn in xdiDictTable.xdiDictColumns)
                                    {
                                        SysColumnsRow[] arrayColumns;
                                        arrayColumns = (SysColumnsRow[])dtColumns.Select(string.Format("{0}='{1}'", dtColumns.nameColumn.ColumnName,
                                            Common.EscapeValueForSqlQuotes(xdiDictColumn.name)));
                                        // A column must match exactly once; otherwise it is either
                                        // a collected message or a recorded missing column, under
                                        // the same rule as tables.
                                        if (arrayColumns.Length != 1)
                                        {
                                            bool check = true;
                                            if (allowPartialDictImport)
                                                check = false;
                                            if (epImportSettings != null)
                                                check = epImportSettings.UsesDictColumn(dictImportItem.xdiDictImport.dictName,
                                                    xdiDictTable.tableSchemaOrg, xdiDictTable.tableNameOrg, xdiDictColumn.name);

                                            if (check)
                                            {
                                                sb.AppendLine(string.Format(GetResourceText("AddingColumnError"),
                                                    xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name, arrayColumns.Length));
                                            }
                                            else
                                            {
                                                dictImportResult.AddMissingColumn(xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name);
                                            }
                                        }
                                        else
                                        {
                                            var rowColumn = arrayColumns[0];
                                            // Only columns selected in the XML are changed;
                                            // unselected ones keep the selection GetColumns gave
                                            // them.
                                            if (xdiDictColumn.selected)
                                            {
                                                // When the XML carries a data type, the provider's
                                                // type for the column must equal the type the
                                                // database mapping derives from that data type and
                                                // max length.
                                                if (xdiDictColumn.dataType != null)
                                                {
                                                    EColumnType colType = sysTabColProvider.GetColumnType(anyDB, rowColumn, xdiDictColumn);
                                                    EColumnType colTypeDict = anyDB.GetColumnType(xdiDictColumn.dataType.Value, xdiDictColumn.maxLength);

                                                    if (colType != colTypeDict)
                                                    {
                                                        bool check = true;
                                                        if (allowPartialDictImport)
                                                            check = false;
                                                        if (epImportSettings != null)
                                                            check = epImportSettings.UsesDictColumn(dictImportItem.xdiDictImport.dictName,
                                                                xdiDictTable.tableSchemaOrg, xdiDictTable.tableNameOrg, xdiDictColumn.name);

                                                        if (check)
                                                        {
                                                            sb.AppendLine(string.Format(GetResourceText("ColumnTypeNoMatch"),
                                                                xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name));
                                                            // A required type mismatch is collected and the
                                                            // column is skipped, so it is not selected.
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            // An allowed type mismatch is recorded as missing,
                                                            // yet the column still falls through below and gets
                                                            // selected and described.
                                                            dictImportResult.AddMissingColumn(xdiDictTable.tableSchema, xdiDictTable.tableName, xdiDictColumn.name);
                                                        }
                                                    }
                                                }

                                                rowColumn.selected = true;
                                                rowColumn.ARTdescription = xdiDictColumn.description;
                                                //cfs
                                                if (xdiDictColumn.cfOperation != null && xdiDictColumn.cfValue != null)
                                                {
                                                    ViewCFsRow viewCFRow = dtCFs.NewViewCFsRow();
                                                    // The CF operation is stored as a byte.
                                                    viewCFRow.CFOperation = (byte)xdiDictColumn.cfOperation;
                                                    viewCFRow.CFValue = xdiDictColumn.cfValue.Value;
                                                    viewCFRow.TableSchema = xdiDictTable.tableSchema;
                                                    viewCFRow.TableName = xdiDictTable.tableName;
                                                    viewCFRow.ColumnName = xdiDictColumn.name;
                                                    viewCFRow.ColumnDescription = xdiDictColumn.description;
                                                    viewCFRow.TableDescription = xdiDictTable.description;
                                                    dtCFs.AddViewCFsRow(viewCFRow);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                            //validate the column selection, if there are no columns checked, then the whole table should be disabled.
                            string columnSelectionFilter = string.Format("{0}=1", dtColumns.selectedColumn.ColumnName);
                            SysColumnsRow[] arrayColumnSelection = (SysColumnsRow[])dtColumns.Select(columnSelectionFilter);
                            if (arrayColumnSelection.Length > 0)
                            {
                                // The first table's error is kept; later tables do not overwrite
                                // it before the check below.
                                MyError columnsError = ValidateColumns(dtColumns, rowTablesViews.name);
                                if (dictImportResult.error == null)
                                    dictImportResult.error = columnsError;
                            }
                            else
                            {
                                rowTablesViews.ARTchecked = false;
                            }
                        }
                        // All column messages from all tables are thrown together as one
                        // exception.
                        if (sb.Length > 0)
                        {
                            throw new Exception(sb.ToString());
                        }
                        if (dictImportResult.error == null)
                        {
                            //2.- Get the criterias from the Dictionary
                            ViewCriteriasDataTable dtCriterias = dictName != null ? GetCriterias(dictName) : new ViewCriteriasDataTable();

                            //2 and 3.- validate and add criterias and relations at the same time
                            //2.- add criterias
                            foreach (XDIDictTable_Import xdiDictTable in dictImportItem.xdiDictImport.xdiDictTables)
                            {
                                // The error checks at each level stop adding criteria after the
                                // first error; the remaining iterations do nothing.
                                if (dictImportResult.error == null)
                                {
                                    //columns
                                    foreach (XDIDictColumn_Import xdiDictColumn in xdiDictTable.xdiDictColumns)
                                    {
                                        if (dictImportResult.error == null)
                                        {
                                            //criterias
                                            foreach (XDIDictCriteria_Import xdiDictCriteria in xdiDictColumn.xdiDictCriterias)
                                            {
                                                if (dictImportResult.error == null)
                                                {
                                                    dictImportResult.error = AddCriteria(dtCriterias, xdiDictTable, xdiDictColumn, xdiDictCriteria,
                                                        dictImportItem.updateExistingDict.Value, dictColumns, dtTablesViews, epImportSettings,
                                                        dictImportItem.xdiDictImport.dictName, dictImportResult, allowPartialDictImport);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            //3.- add relations
                            if (dictImportResult.error == null)
                            {
                                //rels
                                List<CRelation> listCRelations = dictName != null ? CManagerDictRelations.GetViewDictRelations(dictName, anyDB.supportsDictSchema) : new List<CRelation>();
                                foreach (XDIDictRelation_Import xdiDictRelation in dictImportItem.xdiDictImport.xdiDictRelations)
                                {
                                    if (dictImportResult.error == null)
                                    {
                                        dictImportResult.error = AddRelation(listCRelations, xdiDictRelation, dtTablesViews,
                                        dictColumns, anyDB, dictImportItem.xdiDictImport.dictName, epImportSettings, dictImportResult,
                                        allowPartialDictImport);
                                    }
                                }

                                if (dictImportResult.error == null)
                                {


                                    // A new dictionary is created; an existing one is updated
                                    // under the same name.
                                    if (!dictImportItem.updateExistingDict.Value)
                                    {
                                        //Create the dictionary
                                        string ownerName = dictImportItem.GetNewOwner(userMapSettings);
                                        DateTime creationDate = DateTime.Now;
                                        DateTime? modificationDate = null;
                                        // Creation uses the current time, no modification date and
                                        // no criteria text.
                                        string critText = null; //used as a parameter, temparily unused
                                        // The password is encrypted with CryptUtil before being
                                        // handed over; the demo flag is set only for demo
                                        // dictionaries when demo items are not imported as normal
                                        // ones.
                                        dictImportResult.error = DictionaryOperations.CreateDictionary(dictImportItem.newDictName,
                                            dictImportItem.xdiDictImport.creatorName, creationDate, critText, modificationDate, dictImportItem.newDSNName,
                                            dictImportItem.credentials.username, CryptUtil.Encrypt(dictImportItem.credentials.password), dictImportItem.xdiDictImport.driverName,
                                            dtTablesViews, dictColumns, dtCriterias, listCRelations, dtCFs, ownerName,
                                            (dictImportItem.xdiDictImport.isDemo && (!importDemoItemsAsNormal)));
                                    }
                                    else
                                    {
                                        //Update the dictionary
                                        DictUpdateResult dictUpdateResult =
                                                DictionaryOperations.UpdateDictionary(
                                                                dictImportItem.newDictName, dictImportItem.newDictName,
                                                                dictImportItem.xdiDictImport.modificatorName, dictImportItem.newDSNName, dictImportItem.credentials.username,
                                                                CryptUtil.Encrypt(dictImportItem.credentials.password), dictImportItem.xdiDictImport.driverName,
                                                                dtTablesViews, dictColumns, dtCriterias, listCRelations, dtCFs
                                                         );

                                        // Update failures come back as a result object and are
                                        // converted into the item's error from its printed
                                        // message.
                                        if (!dictUpdateResult.success)
                                        {
                                            dictImportResult.error = new MyError(dictUpdateResult.PrintErrorMsg());
                                        }
                                    }
                                    if (dictImportResult.error == null)
                                    {
                                        // Access rights are added only after a successful create
                                        // or update.
                                        UserRightsImport.AddAccessRights(dictImportItem, userImportSettings, userMapSettings);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Missing tables and columns recorded along the way stay in the result even when the
            // import succeeded.
            return dictImportResult;
        }

        //import all dictionaries
        public static bool ImportDictionaries(DictImportSettings dictImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings,
            ImportProgress importProgress, bool checkWithDB, bool importDemoItemsAsNormal, bool allowPartialDictImport)
        {
            return ImportDictionaries(dictImportSettings, userImportSettings, userMapSettings, importProgress, (EPImportSettings)null, checkWithDB, importDemoItemsAsNormal,
                allowPartialDictImport);
        }

        public static bool ImportDictionaries(DictImportSettings dictImportSettings, UserImportSettings userImportSettings, UserMapSettings userMapSettings,
            ImportProgress importProgress, EPImportSettings epImportSettings, bool checkWithDB, bool importDemoItemsAsNormal, bool allowPartialDictImport)
        {
            ISysTabColProvider sysTabColProvider;
            // checkWithDB picks the provider that reads the database; otherwise a provider that
            // does not is used for tables, columns and types.
            if (checkWithDB)
            {
                sysTabColProvider = new DBSysTabColProvider();
            }
            else
            {
                sysTabColProvider = new DummySysTabColProvider();
            }

            bool success = true;
            // All dictionaries share one transaction reference: the run commits only when every
            // item succeeded, and any failure rolls back all of them.
            using (TransactionReference transactionRef = new TransactionReference())
            {
                success = ActualImport(dictImportSettings, userImportSettings, userMapSettings, importProgress,
                    epImportSettings, sysTabColProvider, importDemoItemsAsNormal, allowPartialDictImport);
                if (!success)
                {
                    //clear buffers for all imported dictionaries
                    ClearBuffers(dictImportSettings);
                }
                if (success)
                {
                    transactionRef.CommitIfOwner();
                }
                else
                {
                    transactionRef.RollbackIfOwner();
                }
                return success;
            }
        }

        /// <summary>
        /// Public entry for clearing the buffers of all selected dictionaries.
        /// </summary>
        public static void ClearBuffers(DictImportSettings dictImportSettings)
        {
            ClearDictBuffers(dictImportSettings);
        }

        private static void ClearDictBuffers(DictImportSettings dictImportSettings)
        {
            // Goes by the new dictionary name of each selected item, since that is the name it was
            // created or updated under.
            foreach (DictImportItem item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all))
            {
                string dictName = item.newDictName;
                DictionaryOperations.ClearBuffersAfterDictDeletion(dictName, true, null);
            }
        }

    }
}
