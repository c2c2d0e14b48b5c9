/*
 * Loads the relations of a dictionary, each with its column details, and caches the list per
 * dictionary name. Readers first look in the buffer without a lock; on a miss they take
 * viewDictRelationsMutex, look again, and only then query the database, so concurrent misses lead
 * to one load. AddDictRelations writes new relations inside a transaction while holding this mutex
 * and the one in CManagerReportRelations, then drops the cached entries of both classes for that
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using eXPorter2Utils;
using System.Threading;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewDictTableAdapters = eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2Common;

namespace eXPorter2DataAccess
{
    public class CManagerDictRelations
    {
        #region View Relations
        /// <summary>
        /// Public so that other code can hold it across a clear; it serialises loads for every
        /// dictionary name, not just one.
        /// </summary>
        public static Mutex viewDictRelationsMutex = new Mutex();

        public static List<CRelation> GetViewDictRelations(string dictName, bool supportsDictSchema)
        {

            List<CRelation> rv = CAdminBuffer.ViewDictRelations.GetFromBuffer(dictName);
            if (rv == null)
            {
                viewDictRelationsMutex.WaitOne();
                try
                {
                    // Looked up again because another thread may have filled the entry while this
                    // one waited for the mutex.
                    rv = CAdminBuffer.ViewDictRelations.GetFromBuffer(dictName);
                    if (rv == null)
                    {
                        // An empty list is not null, so it is cached too and later calls skip the
                        // database.
                        rv = FetchViewDictRelations(dictName, supportsDictSchema);
                        CAdminBuffer.ViewDictRelations.AddToBuffer(rv, dictName);
                    }
                }
                finally
                {
                    viewDictRelationsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static List<CRelation> FetchViewDictRelations(string dictName, bool supportsDictSchema)
        {
            dsViewDict.ViewDictRelationsDataTable tblRelations;
            using (var adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictRelationsTableAdapter>())
            {
                tblRelations = adapter.GetDataByDictName(dictName);
            }

            List<eXPorter2Utils.CRelation> rv = new List<eXPorter2Utils.CRelation>(tblRelations.Count);
            // Runs one details query per relation, so n relations cost n + 1 queries. The stored
            // integers are cast directly to ERelationType and EOperator.
            foreach (dsViewDict.ViewDictRelationsRow rowRelation in tblRelations.Rows)
            {
                eXPorter2Utils.CRelation relation = new eXPorter2Utils.CRelation(
                    (ERelationType)rowRelation.RelationType,
                    rowRelation.TableSchemaPrimary,
                    rowRelation.TableNamePrimary,
                    rowRelation.TableDescriptionPrimary,
                    rowRelation.TableSchemaSecondary,
                    rowRelation.TableNameSecondary,
                    rowRelation.TableDescriptionSecondary,
                    supportsDictSchema);

                dsViewDict.ViewDictRelationDetailsDataTable tblDetails;
                using (var adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictRelationDetailsTableAdapter>())
                {
                    tblDetails = adapter.GetDataByIDDictRelation(rowRelation.IDDictRelation);
                }

                List<eXPorter2Utils.CRelationDetails> relationDetails = new List<eXPorter2Utils.CRelationDetails>(tblDetails.Count);
                foreach (dsViewDict.ViewDictRelationDetailsRow rowDetails in tblDetails.Rows)
                {
                    var relationDetail = new eXPorter2Utils.CRelationDetails(
                        (EOperator)rowDetails.Operator,
                        rowDetails.ColumnNamePrimary,
                        rowDetails.ColumnDescriptionPrimary,
                        rowDetails.ColumnNameSecondary,
                        rowDetails.ColumnDescriptionSecondary);
                    relationDetails.Add(relationDetail);
                }

                relation.RelationDetails = relationDetails;
                rv.Add(relation);
            }

            return rv;
        }

        /// <summary>
        /// Pass false only when the caller already holds viewDictRelationsMutex, as
        /// AddDictRelations does.
        /// </summary>
        public static void ClearViewDictRelationsBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                viewDictRelationsMutex.WaitOne();
            }

            CAdminBuffer.ViewDictRelations.Clear(new string[] { dictName });

            if (useMutex)
            {
                viewDictRelationsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns null on success or an error message on failure; it does not throw. An empty list
        /// inserts nothing, clears the buffers, commits and returns null.
        /// </summary>
        public static string AddDictRelations(string dictName, List<dsViewReport.ViewReportRelationRow> drRelations)
        {
            viewDictRelationsMutex.WaitOne();
            // Both mutexes are always taken in the same order, this class's one first.
            CManagerReportRelations.viewDictRelationsMutex.WaitOne();
            using (TransactionReference transaction = new TransactionReference())
            {
                try
                {
                    // 1. For each relation in the report, fetch or create an IDDictRelation.
                    List<int> idDictRelations = new List<int>(drRelations.Count);
                    using (var adapterDictRelations = AdapterManager.Create<ds1TableAdapters.DictRelationTableAdapter>())
                    {
                        foreach (dsViewReport.ViewReportRelationRow rowRelation in drRelations)
                        {
                            // Returning from inside try still runs the finally block, so both
                            // mutexes are released, and the transaction is left without a commit.
                            if (rowRelation.IsViewPrimary || rowRelation.IsViewSecondary)
                            {
                                return "Views are not allowed here.";
                            }

                            var tblDictRelations = adapterDictRelations.GetDataByIDs(rowRelation.IDItemPrimary, rowRelation.IDItemSecondary);
                            // An existing relation for the same pair of item IDs is reused;
                            // otherwise one is inserted and its new ID is read back.
                            if (tblDictRelations.Count > 0)
                            {
                                idDictRelations.Add(tblDictRelations[0].IDDictRelation);
                            }
                            else
                            {
                                var idDictRelation = adapterDictRelations.ScalarInsertByIDs(rowRelation.IDItemPrimary, rowRelation.IDItemSecondary, rowRelation.RelationType);
                                idDictRelations.Add(int.Parse(idDictRelation.ToString()));
                            }
                        }
                    }

                    // 2. For each relation-detail, insert the detail into database
                    using (var adapterRelationDetails = AdapterManager.Create<ds1TableAdapters.DictRelationDetailsTableAdapter>())
                    {
                        // idDictRelations got one entry per row in step 1, in the same order, so
                        // index i pairs each row with its relation ID.
                        for (int i = 0; i < drRelations.Count; i++)
                        {
                            dsViewReport.ViewReportRelationRow rowRelation = drRelations[i];

                            if (rowRelation.IsViewPrimary || rowRelation.IsViewSecondary)
                            {
                                throw new Exception("Views are not allowed here as well.");
                            }

                            adapterRelationDetails.InsertQueryByColDesc(
                                idDictRelations[i],
                                rowRelation.PrimaryColumnName,
                                rowRelation.IDItemPrimary,
                                rowRelation.SecondaryColumnName,
                                rowRelation.IDItemSecondary,
                                rowRelation.Operator);
                        }
                    }

                    // Cleared while both mutexes are still held, so a reader that misses waits for
                    // the mutex until after commit or rollback and does not reload a half-written
                    // state.
                    ClearViewDictRelationsBuffer(false, dictName);
                    CManagerReportRelations.ClearViewDictRelationsBuffer(false, dictName);

                    transaction.CommitIfOwner();
                    return null;
                }
                catch (Exception ex)
                {
                    // The exception's message is returned to the caller in place of being
                    // rethrown.
                    transaction.RollbackIfOwner();
                    return ex.Message;
                }
                finally
                {
                    viewDictRelationsMutex.ReleaseMutex();
                    CManagerReportRelations.viewDictRelationsMutex.ReleaseMutex();
                }
            }
        }
        #endregion
    }
}
