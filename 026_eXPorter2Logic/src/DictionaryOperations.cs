/*
 * Creates, updates, deletes and trims data dictionaries. A dictionary is a named set of tables or
 * views, their columns, filter criteria and relations, stored through typed table adapters. Each
 * public create, update or delete first locks the mutexes that guard the CManager caches. It then
 * writes inside a TransactionReference, clears the cached copies of the touched data, and commits;
 * on an exception it rolls back and returns the error instead of throwing. Updating checks the
 * incoming wizard data against the stored rows and, where reports or variables still use a column
 * that would change or disappear, returns those dependencies rather than removing it. The cleaning
 * helpers work only on in-memory wizard tables, leaving just the columns that something depends on
 * selected.
 */
using System;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSources;
using System.Transactions;
using System.Collections.Generic;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.dsDependencyTableAdapters;
using eXPorter2Logic.variables;

namespace eXPorter2Logic
{
    /// <summary>
    /// All members are static and the class keeps no state of its own; callers are kept apart only
    /// by the external mutexes and the database transaction.
    /// </summary>
    public class DictionaryOperations
    {
        /// <summary>
        /// Looks the key up in the global resource set named "DictionaryOperations";
        /// DeleteDictionary uses it to build the message it returns to a non-owner.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("DictionaryOperations", key);
        }

        /// <summary>
        /// This method should be called only when the dictionary is created by the wizard.
        /// </summary>
        public static MyError CreateDictionary(string dictName, string creatorName, string dsnName, string dsnUsername, string cryptedDsnPassword, string driverName, eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dtTablesViews, Dictionary<string, eXPorter2DataSets.dsViewDict.SysColumnsDataTable> dictColumns, eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dtCriterias, List<CRelation> listRelations, eXPorter2DataSets.dsViewDict.ViewCFsDataTable dtViewDictCFs, string owner)
        {
            // Wizard entry point: sets the creation date to the local DateTime.Now, leaves the
            // modifier name and date null and isDemo false, then returns the full overload's
            // MyError unchanged, which is null on success.
            return DictionaryOperations.CreateDictionary(dictName, creatorName, DateTime.Now, null, null, dsnName, dsnUsername, cryptedDsnPassword, driverName, dtTablesViews, dictColumns, dtCriterias, listRelations, dtViewDictCFs, owner, false);
        }

        /// <param name="isDemo">A demo dictionary to be created?</param>
        public static MyError CreateDictionary(string dictName, string creatorName, DateTime dateCreated, string modificatorName, DateTime? dateModified, string dsnName, string dsnUsername, string cryptedDsnPassword, string driverName, eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dtTablesViews, Dictionary<string, eXPorter2DataSets.dsViewDict.SysColumnsDataTable> dictColumns, eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dtCriterias, List<CRelation> listRelations, eXPorter2DataSets.dsViewDict.ViewCFsDataTable dtViewDictCFs, string owner, bool isDemo)
        {
            // The mutexes are acquired before the try block, so the finally at the end releases
            // exactly this set after all writes and cache clearing have finished.
            UseMutexesForDictDeletion(true);

            try
            {
                using (TransactionReference transReference = new TransactionReference())
                {
                    // Every database write is inside this try, so a failure at any step rolls back
                    // all rows written so far and comes back as a MyError rather than propagating.
                    try
                    {
                        // The dictionary row is written first and the ownership row second,
                        // because the table, column, criteria and relation rows written below all
                        // refer to dictName.
                        DictionaryOperations.CreateDictionary(dictName, dsnName, creatorName, dateCreated, modificatorName, dateModified, driverName, dsnUsername, cryptedDsnPassword, isDemo);
                        DictionaryOperations.CreateOwnership(dictName, owner);

                        string seqExpr = dtTablesViews.ARTsequenceColumn.ColumnName;
                        // Only rows with ARTchecked = 1 are stored, sorted by ARTsequence. The
                        // stored sequence is renumbered from zero in that order, so ARTsequence
                        // values 5, 9 and 12 are stored as 0, 1 and 2.
                        eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] tabRows = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(
                            string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName), seqExpr);
                        int tableSequence = 0;
                        foreach (eXPorter2DataSets.dsViewDict.SysTablesViewsRow tabRow in tabRows)
                        {
                            // create a table in the dictionary
                            int idTable = DictionaryOperations.CreateTable(dictName, tabRow.owner, tabRow.name, tabRow.ARTdescription, tabRow.isView, tableSequence);

                            // get the columns for this table
                            if (dictColumns.ContainsKey(tabRow.ARTname))
                            {
                                // A checked table that has no entry in dictColumns is still
                                // stored, just with no columns; entries are looked up by ARTname,
                                // not by schema and name.
                                eXPorter2DataSets.dsViewDict.SysColumnsDataTable colTable = dictColumns[tabRow.ARTname];

                                // get all the columns for this table in the correct sequence order
                                string seqField = colTable.ARTsequenceColumn.ColumnName;
                                // The empty filter returns every row, not only selected ones,
                                // sorted by ARTsequence. Every column is stored with its selected
                                // flag and is renumbered 0, 1, 2 in this order.
                                eXPorter2DataSets.dsViewDict.SysColumnsRow[] rows = (eXPorter2DataSets.dsViewDict.SysColumnsRow[])colTable.Select(string.Empty, seqField);
                                int columnSequence = 0;
                                foreach (eXPorter2DataSets.dsViewDict.SysColumnsRow row in rows)
                                {
                                    EDictCFOperation? cfOperation = null;
                                    double? cfValue = null;

                                    // The CF settings are optional: when dtViewDictCFs is null or
                                    // has no row for this schema, table and column, the column is
                                    // stored with a null operation and value. Values pass through
                                    // Common.EscapeValueForSqlQuotes before going into the
                                    // single-quoted Select filter, so a name containing an
                                    // apostrophe does not break the expression.
                                    if (dtViewDictCFs != null)
                                    {
                                        eXPorter2DataSets.dsViewDict.ViewCFsRow[] rowsCF = (eXPorter2DataSets.dsViewDict.ViewCFsRow[])dtViewDictCFs.Select(
                                            string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'", dtViewDictCFs.TableSchemaColumn.ColumnName, 
                                                Common.EscapeValueForSqlQuotes(tabRow.owner),
                                                dtViewDictCFs.TableNameColumn.ColumnName, 
                                                Common.EscapeValueForSqlQuotes(tabRow.name), 
                                                dtViewDictCFs.ColumnNameColumn.ColumnName, 
                                                Common.EscapeValueForSqlQuotes(row.name)));

                                        if (rowsCF.Length > 0)
                                        {
                                            // If several CF rows match the same column, only the
                                            // first one is used.
                                            cfOperation = (EDictCFOperation)rowsCF[0].CFOperation;
                                            cfValue = rowsCF[0].CFValue;
                                        }
                                    }

                                    // A typed DataSet row throws when a DBNull cell is read
                                    // through its property, so the Is…Null check has to come
                                    // before reading length.
                                    int? length = (row.IslengthNull()) ? null : (int?)row.length;
                                    
                                    DictionaryOperations.CreateColumn(dictName, idTable, row.name, row.type, row.ARTdescription, 
                                        length, row.selected, columnSequence, cfOperation, cfValue);
                                    columnSequence++;
                                }
                            }

                            tableSequence++;
                        }

                        int criteriaSequence = 0;
                        // Criteria are stored in the row order of dtCriterias without sorting,
                        // with sequence numbers counted from zero. Each nullable field is checked
                        // first for the same DBNull reason as the column length.
                        foreach (eXPorter2DataSets.dsViewDict.ViewCriteriasRow row in dtCriterias.Rows)
                        {
                            bool? andOr = row.IsAndOrNull() ? null : (bool?)row.AndOr;
                            string valueSingle = row.IsValueSingleNull() ? null : row.ValueSingle;
                            string valueMin = row.IsValueMinNull() ? null : row.ValueMin;
                            string valueMax = row.IsValueMaxNull() ? null : row.ValueMax;
                            string valueList = row.IsValueListNull() ? null : row.ValueList;

                            DictionaryOperations.CreateCriteria(dictName, row.TableSchema, row.TableName, row.ColumnName, andOr, row.CriteriaType,
                                valueSingle, valueMin, valueMax, valueList, row.ApplyToAllTables, criteriaSequence);
                            criteriaSequence++;
                        }

                        int relationSequence = 0;
                        // A relation is written only when both of its tables are found in
                        // dtTablesViews by owner and name, both have column tables in dictColumns,
                        // and DictUtils.IsRelationValid accepts it. Any other relation is skipped
                        // without an error.
                        foreach (CRelation rel in listRelations)
                        {
                            eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] primaryRows = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(
                                string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(rel.PrimaryTableSchema),
                                dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(rel.PrimaryTableName)));

                            eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] secondaryRows = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(
                                string.Format("{0}='{1}' AND {2}='{3}'", dtTablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(rel.SecondaryTableSchema),
                                dtTablesViews.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(rel.SecondaryTableName)));

                            if (primaryRows.Length > 0 && secondaryRows.Length > 0)
                            {
                                eXPorter2DataSets.dsViewDict.SysTablesViewsRow primaryRow = primaryRows[0];
                                eXPorter2DataSets.dsViewDict.SysTablesViewsRow secondaryRow = secondaryRows[0];

                                if (dictColumns.ContainsKey(primaryRow.ARTname) && dictColumns.ContainsKey(secondaryRow.ARTname))
                                {
                                    eXPorter2DataSets.dsViewDict.SysColumnsDataTable primaryColumns = dictColumns[primaryRow.ARTname];
                                    eXPorter2DataSets.dsViewDict.SysColumnsDataTable secondaryColumns = dictColumns[secondaryRow.ARTname];

                                    if (DictUtils.IsRelationValid(rel, dtTablesViews, primaryColumns, secondaryColumns))
                                    {

                                        int idRelation = DictionaryOperations.CreateRelation(dictName, rel.PrimaryTableSchema,
                                            rel.PrimaryTableName, rel.SecondaryTableSchema, rel.SecondaryTableName, (short)rel.RelationType,
                                            relationSequence);

                                        foreach (CRelationDetails details in rel.RelationDetails)
                                        {
                                            // Each detail is checked on its own. A relation whose
                                            // details all fail is still written, just without
                                            // detail rows.
                                            if (DictUtils.IsRelationDetailsValid(details, primaryColumns, secondaryColumns))
                                            {

                                                DictionaryOperations.CreateRelationDetails(idRelation, dictName, rel.PrimaryTableSchema,
                                                    rel.PrimaryTableName, details.PrimaryColumnName, rel.SecondaryTableSchema, rel.SecondaryTableName,
                                                    details.SecondaryColumnName, (short)details.RelOperator);
                                            }
                                        }

                                        // The sequence advances only for relations actually
                                        // written, so the stored numbers stay contiguous: if the
                                        // second of three relations is skipped, the other two get
                                        // 0 and 1.
                                        relationSequence++;
                                    }
                                }
                            }
                        }
                        // Caches are cleared before the commit while all the mutexes are still
                        // held. The method already holds them, so false is passed for useMutexes;
                        // the null table list clears the dict-table column cache for every table.
                        ClearBuffersAfterDictDeletion(dictName, false, null);
                        transReference.CommitIfOwner();
                        // Null is the success value of MyError for this method.
                        return null;
                    }
                    catch (Exception ex)
                    {
                        // The error is returned rather than rethrown; the outer finally still
                        // releases the mutexes.
                        transReference.RollbackIfOwner();
                        return new MyError(ex);
                    }
                }
            }
            finally
            {
                // Runs after the TransactionReference has been disposed and on every return path,
                // including the error return.
                UseMutexesForDictDeletion(false);
            }
        }

        /// <summary>
        /// Drops every cached view tied to dictName. It also drops the caches that list all
        /// dictionaries (by user, by group, owned names and so on), which are not keyed by name and
        /// may include it. useMutexes is forwarded to most calls, but the report-column and
        /// report-relation calls at the end always pass true.
        /// </summary>
        public static void ClearBuffersAfterDictDeletion(string dictName, bool useMutexes, List<int> idDictTableList)
        {
            CManagerDictColumns.ClearViewCriteriasBuffer(useMutexes, dictName);
            CManagerDictColumns.ClearViewCFsBuffer(useMutexes, dictName);

            // Per-table column caches are found by walking the cached table list. This has to
            // happen before ClearDictTablesBuffer below removes that list. If nothing is cached
            // for the dictionary, the step is skipped.
            ds1.DictTableDataTable dt = CManagerDictTables.GetTablesOnlyFromBuffer(dictName);
            if (dt != null)
            {
                foreach (ds1.DictTableRow row in dt.Rows)
                {
                    CManagerDictColumns.ClearDictColumnsBuffer(useMutexes, dictName, row.TableSchema, row.TableName);
                }
            }

            CManagerDictColumns.ClearDictColumnBuffer(useMutexes, dictName);
            CManagerDictRelations.ClearViewDictRelationsBuffer(useMutexes, dictName);
            CManagerDictTables.ClearDictTablesBuffer(useMutexes, dictName);

            CManagerDicts.ClearViewDictBuffer(useMutexes);
            CManagerDicts.ClearDictsBuffer(useMutexes);
            CManagerDicts.ClearViewDictByUserBuffer(useMutexes);
            CManagerDicts.ClearViewDictByUserNameOnlyBuffer(useMutexes);
            CManagerDicts.ClearViewDictByGroupBuffer(useMutexes);
            CManagerDicts.ClearViewDictsViaGroupBuffer(useMutexes);
            CManagerDicts.ClearUserOwnedDictNamesBuffer(useMutexes);
            CManagerDicts.ClearGroupDictsBuffer(useMutexes);

            CManagerReportItems.ClearViewEPItemsBuffer(useMutexes);
            CManagerReportItems.ClearViewReportItemsBuffer(useMutexes, dictName);

            // A null list clears the dict-table column cache for every table. A list clears only
            // those IDs, which lets DeleteDictionary pass the IDs it read before the table rows
            // were deleted.
            if (idDictTableList == null)
                CManagerReportItemColumns.ClearViewDictTableColumnsBuffer(true);
            else
            {
                foreach (int i in idDictTableList)
                {
                    CManagerReportItemColumns.ClearViewDictTableColumnsBuffer(true, i);
                }
            }

            CManagerReportItems.ClearViewReportItemsBuffer(true, dictName);
            CManagerReportRelations.ClearViewDictRelationsBuffer(true, dictName);
        }

        /// <summary>
        /// Update clears everything deletion does, plus the view-items cache and the run-time
        /// variable caches, matching the two extra mutexes taken by UseMutexesForDictUpdate.
        /// </summary>
        public static void ClearBuffersAfterDictUpdate(string dictName, bool useMutexes, List<int> idDictTableList)
        {
            ClearBuffersAfterDictDeletion(dictName, useMutexes, idDictTableList);
            CManagerReportItems.ClearViewViewItemsBuffer(useMutexes);
            ManagerVariables.ClearBuffersRunVar(useMutexes);
        }

        /// <summary>
        /// With acquire true, blocks on each mutex in array order; with false, releases them in the
        /// same order. ReleaseMutex throws when the calling thread does not own the mutex, so each
        /// release call must run on the thread that made the matching acquire call.
        /// </summary>
        private static void UseMutexesForDictDeletion(bool acquire)
        {
            System.Threading.Mutex[] mutexes =
            {
                CManagerDicts.viewDictsMutex,
                CManagerDicts.dictsMutex,
                CManagerDicts.viewDictsByUserMutex,
                CManagerDicts.viewDictsByUserNameOnlyMutex,
                CManagerDicts.viewDictsByGroupMutex,
                CManagerDicts.viewDictsViaGroupMutex,
                CManagerDicts.userOwnedDictNamesMutex,
                CManagerDicts.groupDictMutex,

                CManagerDictColumns.viewCriteriasMutex,
                CManagerDictColumns.dictColumnsMutex,
                CManagerDictColumns.dictColumnMutex,
                CManagerDictRelations.viewDictRelationsMutex,
                CManagerDictTables.dictTablesMutex,

                CManagerReportItems.viewEPItemsMutex,
                CManagerReportItems.viewReportItemsMutex,
                CManagerReportItems.viewViewItemsMutex,
                CManagerDictColumns.viewCFsMutex
            };

            foreach (System.Threading.Mutex mutex in mutexes)
            {
                if (acquire)
                    mutex.WaitOne();
                else
                    mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// viewViewItemsMutex is in both arrays, so it is waited on twice. A .NET Mutex can be
        /// re-entered by the thread that owns it, and the release pass also runs twice, so the
        /// ownership count stays balanced. runVarMutex is taken only here.
        /// </summary>
        private static void UseMutexesForDictUpdate(bool acquire)
        {
            UseMutexesForDictDeletion(acquire);

            System.Threading.Mutex[] mutexes =
            {
                CManagerReportItems.viewViewItemsMutex,
                ManagerVariables.runVarMutex
            };

            foreach (System.Threading.Mutex mutex in mutexes)
            {
                if (acquire)
                    mutex.WaitOne();
                else
                    mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Inserts the dictionary row. Note the parameter order: DSN comes before the creator name
        /// and the driver before the credentials, unlike the public overloads.
        /// </summary>
        private static void CreateDictionary(string dictName, string DSN, string creatorName, DateTime dateCreated, string modificatorName, DateTime? dateModified, string driverName, string username, string password, bool isDemo)
        {
            using (DictionaryTableAdapter ad = AdapterManager.Create<DictionaryTableAdapter>())
            {
                ad.InsertQuery(dictName, DSN, creatorName, dateCreated, modificatorName, dateModified, driverName, username, password, isDemo);
            }
        }

        /// <summary>
        /// Records the owner user name for the dictionary; DeleteDictionary reads this table to
        /// decide whether the current user may delete it.
        /// </summary>
        private static void CreateOwnership(string dictName, string userName)
        {
            using (eXPorter2DataSets.ds2TableAdapters.OwnershipDictTableAdapter ad = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.OwnershipDictTableAdapter>())
            {
                ad.InsertQuery(dictName, userName);
            }
        }

        /// <summary>
        /// ScalarInsertQuery returns the new IDDictTable. It is converted through ToString and
        /// int.Parse rather than a cast, so the boxed numeric type does not need to be Int32. A
        /// null scalar would throw here, and the caller's catch rolls back.
        /// </summary>
        private static int CreateTable(string dictName, string schema, string tableName, string tableDesc, bool isView, int sequence)
        {
            using (DictTableTableAdapter ad = AdapterManager.Create<DictTableTableAdapter>())
            {
                object newDictTableID = ad.ScalarInsertQuery(dictName, schema, tableName, tableDesc, isView, sequence);
                int idDictTable = int.Parse(newDictTableID.ToString());
                return idDictTable;
            }
        }

        /// <summary>
        /// Returns the new IDDictColumn in the same way as CreateTable; the CF operation is stored
        /// as a byte, or null when none was given.
        /// </summary>
        private static int CreateColumn(string dictName, int idDictTable, string columnName, int dataType, string columnDesc, int? maxLength, bool selected, int sequence,
            EDictCFOperation? cfOperation, double? cfValue)
        {
            using (DictColumnTableAdapter ad = AdapterManager.Create<DictColumnTableAdapter>())
            {
                object newDictColumnID = ad.ScalarInsertQuery(idDictTable, columnName, dataType, columnDesc, maxLength, selected, sequence,
                    (cfOperation == null) ? null : (byte?)cfOperation, cfValue);
                int idDictColumn = int.Parse(newDictColumnID.ToString());
                return idDictColumn;
            }
        }

        /// <summary>
        /// Inserts one criteria row; the adapter takes columnName first, then dictName, unlike this
        /// method's own order.
        /// </summary>
        private static void CreateCriteria(string dictName, string tableSchema, string tableName, string columnName, bool? andOr, short operation,
            string valueSingle, string valueMin, string valueMax, string valueList, bool applyToAllTables, int sequence)
        {
            using (DictCriteriaTableAdapter ad = AdapterManager.Create<DictCriteriaTableAdapter>())
            {
                ad.InsertQuery(columnName, dictName, tableSchema, tableName, andOr, operation, valueSingle, valueMin, valueMax, valueList, applyToAllTables, sequence);
            }
        }

        /// <summary>
        /// Returns the new relation ID, which CreateRelationDetails stores on each detail row.
        /// </summary>
        private static int CreateRelation(string dictName, string primarySchema, string primaryTableName, string secondarySchema,
            string secondaryTableName, short relationType, int sequence)
        {
            using (DictRelationTableAdapter ad = AdapterManager.Create<DictRelationTableAdapter>())
            {
                object newID = ad.ScalarInsertQuery(dictName, primarySchema, primaryTableName, secondarySchema, secondaryTableName, relationType, sequence);
                int newIDint = int.Parse(newID.ToString());
                return newIDint;
            }
        }

        /// <summary>
        /// Detail rows repeat the dictionary, schema and table names of their relation along with
        /// the relation ID.
        /// </summary>
        private static void CreateRelationDetails(int idDictRelation, string dictName, string primarySchema, string primaryTableName, string primaryColumnName,
            string secondarySchema, string secondaryTableName, string secondaryColumnName,
            short operation)
        {
            using (DictRelationDetailsTableAdapter ad = AdapterManager.Create<DictRelationDetailsTableAdapter>())
            {
                ad.InsertQuery(idDictRelation, dictName, primarySchema, primaryTableName, primaryColumnName,
                    secondarySchema, secondaryTableName, secondaryColumnName,
                    operation);
            }
        }

        /// <returns>Message in case of error or if the user does not own the dictionary. Null in case of success.</returns>
        public static string DeleteDictionary(string dictName)
        {
            // Returns null on success, or else a message: either the not-owner text or the text of
            // the exception that made the transaction roll back.
            UseMutexesForDictDeletion(true);

            try
            {
                using (TransactionReference transReference = new TransactionReference())
                {
                    try
                    {
                        using (eXPorter2DataSets.ds2TableAdapters.OwnershipDictTableAdapter ad = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.OwnershipDictTableAdapter>())
                        {
                            // Ownership is checked before any delete. A user with no ownership row
                            // who is not the system admin named by Constants.IsSysAdmin gets the
                            // resource message; nothing has been written yet, so the early return
                            // leaves the database unchanged.
                            eXPorter2DataSets.ds2.OwnershipDictDataTable dt = ad.GetDataByDetails(Current.user.UserName, dictName);
                            if (dt.Count == 0 && !Constants.IsSysAdmin(Current.user.UserName))
                                return GetResourceText("NotOwnerMsg");
                        }

                        // Deletion goes from children to parents: relations, then columns, then
                        // tables, user default entries and finally the dictionary row.
                        DeleteRelations(dictName);

                        using (DictColumnTableAdapter ad2 = AdapterManager.Create<DictColumnTableAdapter>())
                        {
                            ad2.DeleteCascadeByDictName(Common.EscapeValueForSqlQuotes(dictName));
                        }

                        // Table IDs are collected before the table rows are deleted, because
                        // ClearBuffersAfterDictDeletion needs them afterwards to clear per-table
                        // column caches and by then they can no longer be read.
                        List<int> idDictTableList = new List<int>();

                        using (DictTableTableAdapter ad3 = AdapterManager.Create<DictTableTableAdapter>())
                        {
                            eXPorter2DataSets.ds1.DictTableDataTable dtTables = ad3.GetDataByDictionary(Common.EscapeValueForSqlQuotes(dictName));

                            // remember id's
                            foreach (eXPorter2DataSets.ds1.DictTableRow row in dtTables)
                            {
                                idDictTableList.Add(row.IDDictTable);
                            }

                            ad3.DeleteByDictName(Common.EscapeValueForSqlQuotes(dictName));
                        }

                        using (UserDefDictTableAdapter ad = AdapterManager.Create<UserDefDictTableAdapter>())
                        {
                            // Removes the user default-dictionary entries that point at this
                            // dictionary.
                            ad.RemoveDefDict(dictName);
                        }

                        using (DictionaryTableAdapter ad4 = AdapterManager.Create<DictionaryTableAdapter>())
                        {
                            eXPorter2DataSets.ds1.DictionaryDataTable dtDict = ad4.GetDataByDictName(dictName);
                            // The demo check runs after the child rows are already deleted. The
                            // thrown exception lands in the catch below, which rolls back those
                            // deletions and returns "You cannot delete demo dictionaries." as the
                            // message.
                            if (dtDict.Rows.Count > 0 && dtDict[0].IsDemo)
                                throw new Exception("You cannot delete demo dictionaries.");

                            ad4.DeleteQuery(Common.EscapeValueForSqlQuotes(dictName));
                        }
                        ClearBuffersAfterDictDeletion(dictName, false, idDictTableList);
                        transReference.CommitIfOwner();
                    }
                    catch (Exception ex)
                    {
                        transReference.RollbackIfOwner();
                        // The exception does not propagate; only its message reaches the caller.
                        return ex.Message;
                    }
                }
            }
            finally
            {
                UseMutexesForDictDeletion(false);
            }

            return null;
        }

        /// <returns>Null if it can be deleted</returns>
        public static DictDependencies CanDeleteDict(string dictName)
        {
            // Reads report dependencies, then variable dependencies, and creates the result only
            // when one of the queries returns rows, so null means nothing depends on the
            // dictionary. For example, two report rows and no variable rows give an object holding
            // two dependencies. It only reads and takes no mutexes.
            DictDependencies deps = null;

            using (DEP_Dict_ReportTableAdapter ad = AdapterManager.Create<DEP_Dict_ReportTableAdapter>())
            {
                dsDependency.DEP_Dict_ReportDataTable dtRep = ad.GetDataByDictName(dictName);
                if (dtRep.Count > 0)
                {
                    deps = new DictDependencies(dictName);

                    foreach (dsDependency.DEP_Dict_ReportRow row in dtRep)
                    {
                        deps.AddDependency(row);
                    }
                }
            }

            using (DEP_Dict_VariableTableAdapter ad = AdapterManager.Create<DEP_Dict_VariableTableAdapter>())
            {
                dsDependency.DEP_Dict_VariableDataTable dtVar = ad.GetDataByDictName(dictName);
                if (dtVar.Count > 0)
                {
                    if (deps == null)
                        deps = new DictDependencies(dictName);

                    foreach (dsDependency.DEP_Dict_VariableRow row in dtVar)
                    {
                        deps.AddDependency(row);
                    }
                }
            }

            return deps;
        }



        /// <summary>
        /// Deletes every criteria row of the dictionary; UpdateDictionary calls it before writing
        /// the new criteria.
        /// </summary>
        private static void DeleteCriterias(string dictName)
        {
            using (DictCriteriaTableAdapter ad = AdapterManager.Create<DictCriteriaTableAdapter>())
            {
                ad.DeleteByDictName(Common.EscapeValueForSqlQuotes(dictName));
            }
        }

        /// <summary>
        /// Deletes the dictionary's relations through the adapter's DeleteCascadeByDictName query,
        /// before they are rewritten or before the columns are deleted.
        /// </summary>
        private static void DeleteRelations(string dictName)
        {
            using (DictRelationTableAdapter ad = AdapterManager.Create<DictRelationTableAdapter>())
            {
                ad.DeleteCascadeByDictName(Common.EscapeValueForSqlQuotes(dictName));
            }
        }

        /// <returns>The result of the update; it holds the dependencies (update items) if the dictionary cannot be updated</returns>
        public static DictUpdateResult UpdateDictionary(string orgDictName, string newDictName, string modificatorName, 
            string dsnName, string dsnUsername, string cryptedDsnPassword, string driverName,
            eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dtTablesViews, Dictionary<string, eXPorter2DataSets.dsViewDict.SysColumnsDataTable> dictColumns, 
            eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dtCriterias, List<CRelation> listRelations, 
            eXPorter2DataSets.dsViewDict.ViewCFsDataTable dtViewDictCFs)
        {
            // Uses the wider update set of mutexes, because the update also clears the view-item
            // and run-variable caches.
            UseMutexesForDictUpdate(true);
            
            try
            {
                using (TransactionReference transReference = new TransactionReference())
                {
                    DictUpdateResult updateResult = null;

                    try
                    {
                        // derive the reports (and their EPs) based on this dictionary
                        dsDependency.DEP_Dict_ReportDataTable dtReports;
                        // Dependent reports are read under the original name before any rename;
                        // they are used near the end to clear cached view columns.
                        using (DEP_Dict_ReportTableAdapter ad = AdapterManager.Create<DEP_Dict_ReportTableAdapter>())
                        {
                            dtReports = ad.GetDataByDictName(orgDictName);
                        }

                        bool isDemoDict = false;
                        eXPorter2DataSources.AnyDB oldAnyDB = null;
                        using (DictionaryTableAdapter ad4 = AdapterManager.Create<DictionaryTableAdapter>())
                        {
                            eXPorter2DataSets.ds1.DictionaryDataTable dtDict = ad4.GetDataByDictName(orgDictName);
                            if (dtDict.Rows.Count > 0 && dtDict[0].IsDemo)
                                isDemoDict = true;

                            // The dictionary row is read a second time. Indexing [0] throws when
                            // no row exists for orgDictName, and the catch turns that into a
                            // DictUpdateResult carrying the message.
                            ds1.DictionaryRow dictRow = ad4.GetDataByDictName(orgDictName)[0];
                            string oldDriverName = dictRow.DriverName;

                            // Connection settings are updated for demo and non-demo dictionaries
                            // alike; for a demo dictionary they are the only change.
                            ad4.UpdateQuery(dsnName, modificatorName, driverName, dsnUsername, cryptedDsnPassword, orgDictName);

                            // When the driver changes, the old driver's AnyDB is kept, so stored
                            // data type codes can be mapped with the mapping they were written
                            // under. If no driver is registered under the old name it stays null,
                            // and UpdateColumn falls back to Current.anyDB.
                            if (oldDriverName != driverName)
                            {
                                eXPorter2Worker.Driver driver = eXPorter2Worker.DriverManager.Instance.GetDriverByName(oldDriverName);
                                if (driver != null)
                                {
                                    oldAnyDB = driver.anyDB;
                                }
                            }
                        }

                        List<int> idDictTableList_NOTToRemove = null;

                        // Demo dictionaries skip every change to tables, columns, criteria,
                        // relations and the name; idDictTableList_NOTToRemove then stays null.
                        if (!isDemoDict)
                        {

                            idDictTableList_NOTToRemove = new List<int>();

                            string seqExpr = dtTablesViews.ARTsequenceColumn.ColumnName;
                            // Same selection as at creation: checked rows only, ordered by
                            // ARTsequence, renumbered from zero.
                            eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] tabRows = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])dtTablesViews.Select(
                                string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName), seqExpr);
                            int tableSequence = 0;
                            foreach (eXPorter2DataSets.dsViewDict.SysTablesViewsRow tabRow in tabRows)
                            {

                                // Returns the existing IDDictTable for this schema and table, or
                                // creates the row when none exists.
                                int idDictTable = UpdateTable(orgDictName, tabRow.owner, tabRow.name, tabRow.ARTdescription, tabRow.isView, tableSequence);

                                // get the columns for this table
                                if (dictColumns.ContainsKey(tabRow.ARTname))
                                {
                                    // Collects the IDs of the columns kept, so RemoveColumns can
                                    // delete the rest of this table's columns.
                                    List<int> idDictColumnList_NOTToRemove = new List<int>();

                                    eXPorter2DataSets.dsViewDict.SysColumnsDataTable colTable = dictColumns[tabRow.ARTname];

                                    // get all the columns for this table in the correct sequence order
                                    string seqField = colTable.ARTsequenceColumn.ColumnName;
                                    eXPorter2DataSets.dsViewDict.SysColumnsRow[] rows = (eXPorter2DataSets.dsViewDict.SysColumnsRow[])colTable.Select(string.Empty, seqField);

                                    int columnSequence = 0;

                                    // A fresh result is made for each table, so dependencies found
                                    // on type changes cover only the current table. It is returned
                                    // after all of that table's columns have been processed; later
                                    // tables are left unprocessed and no commit is made.
                                    updateResult = new DictUpdateResult();

                                    foreach (eXPorter2DataSets.dsViewDict.SysColumnsRow row in rows)
                                    {
                                        EDictCFOperation? cfOperation = null;
                                        double? cfValue = null;

                                        if (dtViewDictCFs != null)
                                        {
                                            eXPorter2DataSets.dsViewDict.ViewCFsRow[] rowsCF = (eXPorter2DataSets.dsViewDict.ViewCFsRow[])dtViewDictCFs.Select(
                                                string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'", dtViewDictCFs.TableSchemaColumn.ColumnName,
                                                    Common.EscapeValueForSqlQuotes(tabRow.owner),
                                                    dtViewDictCFs.TableNameColumn.ColumnName,
                                                    Common.EscapeValueForSqlQuotes(tabRow.name),
                                                    dtViewDictCFs.ColumnNameColumn.ColumnName,
                                                    Common.EscapeValueForSqlQuotes(row.name)));
                                            if (rowsCF.Length > 0)
                                            {
                                                cfOperation = (EDictCFOperation)rowsCF[0].CFOperation;
                                                cfValue = rowsCF[0].CFValue;
                                            }
                                        }

                                        int? length = row.IslengthNull() ? null : (int?)row.length;
                                        
                                        // A column whose type changes incompatibly and is still
                                        // used adds its dependencies to updateResult instead of
                                        // throwing.
                                        int idDictColumn = UpdateColumn(orgDictName, idDictTable, row.name, row.type, row.ARTdescription, 
                                            length, row.selected, columnSequence, updateResult, cfOperation, cfValue, oldAnyDB);
                                        
                                        idDictColumnList_NOTToRemove.Add(idDictColumn);
                                        columnSequence++;
                                    }

                                    if (updateResult.HasDependencies())
                                    {
                                        return updateResult;
                                    }

                                    updateResult = null;
                                    // RemoveColumns returns null when the leftover columns were
                                    // deleted, or the dependencies that blocked the delete.
                                    updateResult = RemoveColumns(idDictTable, idDictColumnList_NOTToRemove);
                                    if (updateResult != null)
                                        return updateResult;
                                }

                                // The table is kept even when dictColumns has no entry for it, so
                                // UnselectTables does not delete it.
                                idDictTableList_NOTToRemove.Add(idDictTable);

                                tableSequence++;
                            }

                            // From here each step returns its non-null result at once, skipping
                            // the steps after it: removing tables, checking unselected columns,
                            // then adding new columns to report tables.
                            updateResult = UnselectTables(orgDictName, idDictTableList_NOTToRemove);
                            if (updateResult != null)
                                return updateResult;

                            updateResult = CheckUnselectedColumns(orgDictName);
                            if (updateResult != null)
                                return updateResult;

                            AddNewSelectedColumnsToDependentReportTables(orgDictName);

                            // Criteria are replaced as a whole: all are deleted and then rewritten
                            // from dtCriterias with sequences counted from zero.
                            DeleteCriterias(orgDictName);

                            int criteriaSequence = 0;
                            foreach (eXPorter2DataSets.dsViewDict.ViewCriteriasRow row in dtCriterias.Rows)
                            {
                                bool? andOr = row.IsAndOrNull() ? null : (bool?)row.AndOr;
                                string valueSingle = row.IsValueSingleNull() ? null : row.ValueSingle;
                                string valueMin = row.IsValueMinNull() ? null : row.ValueMin;
                                string valueMax = row.IsValueMaxNull() ? null : row.ValueMax;
                                string valueList = row.IsValueListNull() ? null : row.ValueList;

                                DictionaryOperations.CreateCriteria(orgDictName, row.TableSchema, row.TableName, row.ColumnName, andOr, row.CriteriaType,
                                    valueSingle,valueMin,valueMax,valueList, row.ApplyToAllTables, criteriaSequence);
                                criteriaSequence++;
                            }

                            // Relations are likewise deleted and rewritten. Every relation in
                            // listRelations, and every one of its details, is written in list
                            // order.
                            DeleteRelations(orgDictName);
                            int relationSequence = 0;
                            foreach (CRelation rel in listRelations)
                            {
                                int idRelation = CreateRelation(orgDictName, rel.PrimaryTableSchema,
                                    rel.PrimaryTableName, rel.SecondaryTableSchema, rel.SecondaryTableName, (short)rel.RelationType,
                                    relationSequence);
                                
                                foreach (CRelationDetails details in rel.RelationDetails)
                                {
                                    CreateRelationDetails(idRelation, orgDictName, rel.PrimaryTableSchema,
                                        rel.PrimaryTableName, details.PrimaryColumnName, rel.SecondaryTableSchema, rel.SecondaryTableName,
                                            details.SecondaryColumnName, (short)details.RelOperator);
                                }

                                relationSequence++;
                            }

                            // The rename comes last, after all rows have been written under the
                            // old name; the cache clearing below still uses orgDictName.
                            if (orgDictName != newDictName)
                            {
                                using (DictionaryTableAdapter ad = AdapterManager.Create<DictionaryTableAdapter>())
                                {
                                    ad.RenameDict(newDictName, orgDictName);
                                }
                            }

                            if (dtReports.Count > 0)
                            {
                                foreach (dsDependency.DEP_Dict_ReportRow report in dtReports)
                                {
                                    // Only report rows with a view name and no EP name have a
                                    // cached view-column list to clear.
                                    if (report.IsEPNameNull() && !report.IsViewNameNull())
                                    {
                                        string viewName = report.ViewName;
                                        CManagerReportItemColumns.ClearViewViewColumnsBuffer(true, viewName, orgDictName);
                                    }
                                }

                                // Any dependent report also causes the dict-table column cache to
                                // be cleared for all tables.
                                CManagerReportItemColumns.ClearViewDictTableColumnsBuffer(true);
                            }

                            CManagerDictColumns.ClearViewCriteriasBuffer(false, orgDictName);
                            CManagerDictColumns.ClearViewCFsBuffer(false, orgDictName);

                            ds1.DictTableDataTable dt = CManagerDictTables.GetTablesOnlyFromBuffer(orgDictName);
                            if (dt != null)
                            {
                                foreach (ds1.DictTableRow row in dt.Rows)
                                {
                                    CManagerDictColumns.ClearDictColumnsBuffer(false, orgDictName, row.TableSchema, row.TableName);
                                }
                            }

                        }

                        // Passes the IDs of the tables kept; for a demo dictionary the list is
                        // null, so the column caches of all tables are cleared.
                        ClearBuffersAfterDictUpdate(orgDictName, false, idDictTableList_NOTToRemove);

                        transReference.CommitIfOwner();

                        // A demo dictionary gets its own result, because only its connection
                        // settings were changed.
                        if (isDemoDict)
                            return DictUpdateResult.CreateForDemoDictDSNChanged();
                        else
                            return DictUpdateResult.CreateForSuccess();
                    }
                    catch (Exception ex)
                    {
                        transReference.RollbackIfOwner();
                        // The exception message is returned inside a DictUpdateResult instead of
                        // being thrown.
                        return new DictUpdateResult(ex.Message);
                    }
                }

            }
            finally
            {
                // Releases the same update set acquired at the start, on every return path.
                UseMutexesForDictUpdate(false);
            }

        }

        /// <summary>
        /// Not all columns are necessarily within the dependent report tables, because the user might have chosen "Only selected columns" or "Only columns not already present in the report table".
        /// Therefore, only the columns that are dependent and don't already exist in the dependent tables should be added.
        /// </summary>
        private static void AddNewSelectedColumnsToDependentReportTables(string dictName)
        {
            // Each row returned pairs a report table with a dictionary table whose new selected
            // columns must be added to it.
            using (DEP_ReportTablesToAddDictColumnsToTableAdapter ad = AdapterManager.Create<DEP_ReportTablesToAddDictColumnsToTableAdapter>())
            {
                eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable dtDepRepTabs = ad.GetDataByDictName(dictName);
                if (dtDepRepTabs.Count > 0)
                {
                    using (DEP_DictColumnsToAddTableAdapter adDepDictColsToAdd = AdapterManager.Create<DEP_DictColumnsToAddTableAdapter>())
                    {
                        using (ReportColumnTableAdapter adRC = AdapterManager.Create<ReportColumnTableAdapter>())
                        {
                            // Columns to add are queried once per IDDictTable and cached; three
                            // report tables built on dictionary table 7 trigger one query, not
                            // three.
                            Dictionary<int, eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable> dictColsToAdd = new Dictionary<int, eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable>();

                            foreach (eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToRow repRow in dtDepRepTabs)
                            {
                                eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable dtDepDictColsToAdd;
                                if (dictColsToAdd.ContainsKey(repRow.IDDictTable))
                                    dtDepDictColsToAdd = dictColsToAdd[repRow.IDDictTable];
                                else
                                {
                                    dtDepDictColsToAdd = adDepDictColsToAdd.GetDataByIDDictTable(repRow.IDDictTable);
                                    dictColsToAdd[repRow.IDDictTable] = dtDepDictColsToAdd;
                                }

                                if (dtDepDictColsToAdd.Count > 0)
                                {
                                    foreach (eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddRow dictColRow in dtDepDictColsToAdd)
                                    {
                                        int? maxLength = (dictColRow.IsMaxLengthNull()) ? null :
                                            (int?)dictColRow.MaxLength;
                                        // The report column type comes from the current database
                                        // mapping of the stored data type and length.
                                        EColumnType columnType = Current.anyDB.GetColumnType(dictColRow.DataType, maxLength);

                                        // Each added report column takes the dictionary column's
                                        // description and its mapped type, with int.MaxValue
                                        // passed as the fourth argument.
                                        adRC.InsertWhenUpdatingDict(repRow.IDReportTable, dictColRow.IDDictColumn,
                                            dictColRow.Description, int.MaxValue, (byte)columnType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ScalarUpdateQuery changes only the description and sequence. A null result means no row
        /// matched this schema and table in dictName, so the table is created, and only then is
        /// isView used.
        /// </summary>
        private static int UpdateTable(string dictName, string schema, string tableName, string tableDesc, bool isView, int sequence)
        {
            using (DictTableTableAdapter ad = AdapterManager.Create<DictTableTableAdapter>())
            {
                object result = ad.ScalarUpdateQuery(tableDesc, sequence, dictName, schema, tableName);
                if (result == null)
                {
                    return CreateTable(dictName, schema, tableName, tableDesc, isView, sequence);
                }
                else
                {
                    int idDictTable = int.Parse(result.ToString());
                    return idDictTable;
                }

            }
        }

        private static int UpdateColumn(string dictName, int idDictTable, string columnName, int dataType, string columnDesc, 
            int? maxLength, bool selected, int sequence, DictUpdateResult dictUpdateResult,
            EDictCFOperation? cfOperation, double? cfValue, eXPorter2DataSources.AnyDB oldAnyDb)
        {
            using (DictColumnTableAdapter ad = AdapterManager.Create<DictColumnTableAdapter>())
            {
                // The existing column is found by table ID and column name. A name with no match
                // is created as a new column.
                eXPorter2DataSets.ds1.DictColumnDataTable dt = ad.GetDataByTableAndColumnName(idDictTable, columnName);
                if (dt.Count > 0)
                {
                    // check if the user tried to change the type from one incompatible to another
                    if (dt[0].DataType != dataType)
                    {
                        // Types are compared by EColumnType category, not by raw code: two
                        // different codes that map to the same category skip the dependency check.
                        // The old category uses oldAnyDb when the driver changed.
                        int? maxLengthOld = dt[0].IsMaxLengthNull() ? null : (int?)dt[0].MaxLength;
                        EColumnType columnTypeOld = oldAnyDb != null ? oldAnyDb.GetColumnType(dt[0].DataType, maxLengthOld) : Current.anyDB.GetColumnType(dt[0].DataType, maxLengthOld);
                        EColumnType columnTypeNew = Current.anyDB.GetColumnType(dataType, maxLength);

                        if (columnTypeOld != columnTypeNew)
                        {

                            // Report dependencies and variable dependencies are both collected, so
                            // the caller sees every user of the column at once.
                            bool dependencyAlreadyAdded = false;

                            using (DEP_DictColumn_ReportTableAdapter ad5 = AdapterManager.Create<DEP_DictColumn_ReportTableAdapter>())
                            {
                                dsDependency.DEP_DictColumn_ReportDataTable dt2 = ad5.GetDataByIdDictColumn(dt[0].IDDictColumn);
                                if (dt2.Count > 0)
                                {
                                    dictUpdateResult.AddDependency(dt2);
                                    dependencyAlreadyAdded = true;
                                }
                            }

                            using (DEP_DictColumn_VariableTableAdapter ad5 = AdapterManager.Create<DEP_DictColumn_VariableTableAdapter>())
                            {
                                dsDependency.DEP_DictColumn_VariableDataTable dt2 = ad5.GetDataByIdDictColumn(dt[0].IDDictColumn);
                                if (dt2.Count > 0)
                                {
                                    dictUpdateResult.AddDependency(dt2);
                                    dependencyAlreadyAdded = true;
                                }
                            }

                            // When nothing depends on the column, existing report columns are
                            // switched to the new type category straight away.
                            if (!dependencyAlreadyAdded)
                            {
                                using (ReportColumnTableAdapter ad6 = AdapterManager.Create<ReportColumnTableAdapter>())
                                {
                                    ad6.ScalarUpdateDataType((byte)columnTypeNew, dt[0].IDDictColumn);
                                }
                            }
                        }
                    }

                    // update the column
                    ad.UpdateQuery(dataType, columnDesc, maxLength, selected, sequence, (cfOperation == null) ? null : (short?)cfOperation, cfValue, 
                        idDictTable, columnName);
                    // The column row is updated even when dependencies were recorded; in that case
                    // the caller returns the result without committing. The CF operation is
                    // written as a short here.
                    return dt[0].IDDictColumn;
                }
                else
                {
                    return CreateColumn(dictName, idDictTable, columnName, dataType, columnDesc, maxLength, selected, sequence,
                        cfOperation, cfValue);
                }

            }
        }
        

        private static DictUpdateResult UnselectTables(string dictName, List<int> idDictTableList_NOTToRemove)
        {
            // An empty keep list deletes nothing and returns null.
            if (idDictTableList_NOTToRemove.Count > 0)
            {
                using (TransactionReference transReference = new TransactionReference())
                {
                    using (DictTableTableAdapter ad5 = eXPorter2DataAccess.AdapterManager.Create<DictTableTableAdapter>())
                    {
                        // The subquery selects the columns of this dictionary's tables that are
                        // not in the keep list. ListToStringForSql supplies the list used by NOT
                        // IN, and the subquery is embedded in both delete statements.
                        string columnsRequiredSql =
                            string.Format(
                                "SELECT IDDictColumn " +
                                "FROM DictColumn " +
                                "INNER JOIN DictTable ON DictColumn.IDDictTable = DictTable.IDDictTable " +
                                "WHERE (DictTable.DictName = '{0}') AND (DictColumn.IDDictTable NOT IN {1})", Common.EscapeValueForSqlQuotes(dictName),
                                Utils.ListToStringForSql(idDictTableList_NOTToRemove));

                        // delete the reportcolumns with zero dependencies first
                        string sql =
                            "DELETE FROM ReportColumn " +
                            "WHERE IDDictColumn IN ( " + columnsRequiredSql + ") AND IsSelected = 0; " +
                            "DELETE FROM DictColumn " +
                            "WHERE IDDictColumn IN ( " + columnsRequiredSql + ")";

                        // Report columns with IsSelected = 0 are deleted before the dictionary
                        // columns. Any failure is treated as a dependency that blocks the delete,
                        // and the dependencies are then looked up.
                        try
                        {
                            transReference.ExecuteNonQuery(sql, ad5);
                        }
                        catch
                        {
                            // This means there are some tables with dependencies to be removed. Find out the dependencies.

                            System.Data.DataTable dt = transReference.ExecuteQuery(columnsRequiredSql, ad5);
                            List<int> idColumnList = new List<int>(dt.Rows.Count);
                            foreach (System.Data.DataRow row in dt.Rows)
                            {
                                idColumnList.Add(int.Parse(row[0].ToString()));
                            }

                            DictUpdateResult res = GetColumnDependencies_Unselect(idColumnList);
                            // When the failure is not explained by any dependency, the original
                            // exception is rethrown with its stack intact, so the outer catch
                            // rolls back.
                            if (res == null)
                                throw;

                            return res;
                        }

                        sql =
                            string.Format(
                                "DELETE FROM DictTable " +
                                "WHERE (DictName = '{0}' AND IDDictTable NOT IN {1})", Common.EscapeValueForSqlQuotes(dictName),
                                Utils.ListToStringForSql(idDictTableList_NOTToRemove));
                        // Tables are deleted only after their columns have been removed by the
                        // statement above.
                        transReference.ExecuteNonQuery(sql, ad5);
                    }
                }
            }

            return null;
        }

        private static DictUpdateResult RemoveColumns(int idDictTable, List<int> idDictColumnList_NOTToRemove)
        {


            // Selects the IDs to remove first, so the delete runs only when there is at least one
            // leftover column in this table.
            using (TransactionReference transReference = new TransactionReference())
            {
                using (eXPorter2DataSets.ds1TableAdapters.DictColumnTableAdapter ad5 = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.DictColumnTableAdapter>())
                {
                    string columnsNOTOfRequestedDictTableSql =
                            string.Format(
                                "SELECT IDDictColumn " +
                                "FROM DictColumn " +
                                "WHERE (IDDictTable = {0} AND IDDictColumn NOT IN {1})",
                                        idDictTable, Utils.ListToStringForSql(idDictColumnList_NOTToRemove));

                    System.Data.DataTable dt = transReference.ExecuteQuery(columnsNOTOfRequestedDictTableSql, ad5);

                    if (dt.Rows.Count > 0)
                    {
                        List<int> idColumnList = new List<int>(dt.Rows.Count);
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            idColumnList.Add(int.Parse(row[0].ToString()));
                        }

                        // delete the reportcolumns with zero dependencies first
                        string sql =
                            string.Format(
                            "DELETE FROM ReportColumn " + // with zero dependencies
                            "WHERE IDDictColumn IN {1} " +
                            "AND IsSelected = 0; " +
                            "DELETE FROM DictColumn " +
                            "WHERE (IDDictTable = {0} AND IDDictColumn IN {1})",
                        idDictTable, Utils.ListToStringForSql(idColumnList));

                        try
                        {
                            // Same order as UnselectTables: unselected report columns first, then
                            // the dictionary columns, with a failure mapped to dependencies.
                            transReference.ExecuteNonQuery(sql, ad5);
                        }
                        catch
                        {
                                // This means there are some columns with dependencies to be removed. Find out the dependencies.
                            DictUpdateResult res = GetColumnDependencies_Unselect(idColumnList);
                            if (res == null)
                                throw;

                            return res;
                        }

                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looks for reports and variables that still use columns now marked unselected; it returns
        /// them and leaves everything else as it is.
        /// </summary>
        public static DictUpdateResult CheckUnselectedColumns(string dictName)
        {
            DictUpdateResult res = null;

            using (DEP_DictColumn_ReportTableAdapter ad = AdapterManager.Create<DEP_DictColumn_ReportTableAdapter>())
            {
                eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable dt = ad.GetDataForUnselectedColumnsInDictionary(dictName);
                if (dt.Count > 0)
                {
                    res = new DictUpdateResult();

                    foreach (eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportRow row in dt)
                    {
                        res.AddDependency(row);
                    }
                }
            }

            using (DEP_DictColumn_VariableTableAdapter ad = AdapterManager.Create<DEP_DictColumn_VariableTableAdapter>())
            {
                eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable dt = ad.GetDataForUnselectedColumnsInDictionary(dictName);
                if (dt.Count > 0)
                {
                    if (res == null)
                        res = new DictUpdateResult();

                    foreach (eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableRow row in dt)
                    {
                        res.AddDependency(row);
                    }
                }
            }

            // zero dependencies are handled automatically
            if (res != null)
                return res;

            // Only when nothing depends on them are the unselected columns removed from reports.
            using (DEP_NonQueryTableAdapter ad = AdapterManager.Create<DEP_NonQueryTableAdapter>())
            {
                ad.DeleteUnselectedDictColumnsFromReports(dictName);
            }

            return null;
        }

        /// <summary>
        /// Gets the report and variable dependencies of the dictionary columns that are no longer selected.
        /// </summary>
        /// <returns>Null if there are no dependencies.</returns>
        public static DictUpdateResult GetColumnDependencies_Unselect(List<int> idColumnList)
        {
            // The result is created up front but returned only if at least one dependency row was
            // added, so an empty list or columns nobody uses give null. For example, a column used
            // by one report and one variable adds two dependencies.
            DictUpdateResult res = new DictUpdateResult();

            bool somethingAdded = false;

            using (DEP_DictColumn_ReportTableAdapter ad = AdapterManager.Create<DEP_DictColumn_ReportTableAdapter>())
            {
                using (DEP_DictColumn_VariableTableAdapter ad2 = AdapterManager.Create<DEP_DictColumn_VariableTableAdapter>())
                {
                    foreach (int idColumn in idColumnList)
                    {
                        dsDependency.DEP_DictColumn_ReportDataTable dt = ad.GetDataByIdDictColumn(idColumn);
                        foreach (dsDependency.DEP_DictColumn_ReportRow row in dt)
                        {
                            res.AddDependency(row);
                            somethingAdded = true;
                        }

                        dsDependency.DEP_DictColumn_VariableDataTable dt2 = ad2.GetDataByIdDictColumn(idColumn);
                        foreach (dsDependency.DEP_DictColumn_VariableRow row in dt2)
                        {
                            res.AddDependency(row);
                            somethingAdded = true;
                        }
                    }
                }
            }

            if (!somethingAdded)
                return null;

            return res;
        }


        /// <summary>
        /// Sets selected again on each column named by an update item. Only the column name is
        /// used; the owner and table name are ignored, because dtColumns already belongs to a
        /// single table.
        /// </summary>
        private static void SelectColumnsWithinTable(List<DictUpdateItem> updateItems, eXPorter2DataSets.dsViewDict.SysColumnsDataTable dtColumns)
        {
            foreach (DictUpdateItem item in updateItems)
            {
                string tableOwnerDummy, tableNameDummy, columnName;
                item.GetColumnDetails(out tableOwnerDummy, out tableNameDummy, out columnName);

                eXPorter2DataSets.dsViewDict.SysColumnsRow[] rows = (eXPorter2DataSets.dsViewDict.SysColumnsRow[])dtColumns.Select(
                    string.Format("{0}='{1}'", dtColumns.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(columnName)));

                // Exactly one match is required; zero or duplicate names throw with the count
                // found, for example "Found 0 occurances of column 'X'."
                if (rows.Length == 1)
                {
                    rows[0].selected = true;
                }
                else throw new Exception(string.Format("Found {0} occurances of column '{1}'.", rows.Length, columnName));
            }
        }

        /// <summary>
        /// Works only on the in-memory wizard tables and never writes to the database. A table that
        /// was cleaned is unchecked, and a table whose columns are still used stays checked.
        /// </summary>
        public static void CleanDict(string dictName, eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dtTablesViews,
            eXPorter2DataSets.DictColumnsContainer dictColumnsContainer)
        {
            foreach (eXPorter2DataSets.dsViewDict.SysTablesViewsRow row in dtTablesViews)
            {
                string tableOwner = row.owner;
                string tableName = row.name;
                eXPorter2DataSets.dsViewDict.SysColumnsDataTable dtColumns = dictColumnsContainer.Get(tableOwner, tableName);
                bool cleaned = CleanTable(dictName, tableOwner, tableName, dtColumns);
                row.ARTchecked = !cleaned;
            }
        }

        /// <summary>
        /// Cleans the columns that the table has.  The concept is that we don't want columns that are not already selected within reports.
        /// </summary>
        /// <returns>TRUE if the table was cleaned. FALSE if the table is not allowed to be cleaned.</returns>
        public static bool CleanTable(string dictName, string schema, string tableName, eXPorter2DataSets.dsViewDict.SysColumnsDataTable dtColumns)
        {
            // Reads the dictionary's stored columns for this table through the cache manager.
            eXPorter2DataSets.ds1.DictColumnDataTable dt = CManagerDictColumns.GetColumns(dictName, schema, tableName);
            // A null result means the table is not in the dictionary; it counts as cleaned, and
            // dtColumns is left untouched.
            if (dt != null)
            {
                List<int> idDictColumns_ToUnselect = new List<int>(dt.Count);
                foreach (eXPorter2DataSets.ds1.DictColumnRow dictRow in dt)
                {
                    idDictColumns_ToUnselect.Add(dictRow.IDDictColumn);
                }

                // All columns are unselected first and those with dependencies are selected again,
                // so only columns still used by reports or variables end up selected.
                foreach (eXPorter2DataSets.dsViewDict.SysColumnsRow row in dtColumns)
                {
                    row.selected = false;
                }

                DictUpdateResult res = GetColumnDependencies_Unselect(idDictColumns_ToUnselect);
                if (res != null)
                {
                    List<DictUpdateItem> updateItems = res.GetUpdateItems();
                    SelectColumnsWithinTable(updateItems, dtColumns);

                    return false;
                }

                return true;
            }

            // Returning true here lets CleanDict uncheck tables the dictionary never contained.
            return true;
        }
    }
}
