/*
 * Keeps at most one open SQL transaction per context, stored in the context container's Items
 * under CKeys.TransactionHolder. BeginTransaction starts one and throws if one already exists.
 * GetCurrentTransactionHolder lets AdapterManager and TransactionReference join that transaction.
 * OnTransactionDisposed clears the slot so that a later BeginTransaction can start a new one.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    internal class TransactionManager
    {
        #region Properties
        private static TransactionHolder transactionHolder
        {
            get
            {
                // Returns null when there is no context container, no entry, or an entry that is
                // not a TransactionHolder. After OnTransactionDisposed stores null, the key
                // remains, but the as cast yields null.
                if (Containers.ContextContainer != null &&
                    Containers.ContextContainer.Items.Contains(CKeys.TransactionHolder))
                {
                        TransactionHolder holder =
                            Containers.ContextContainer.Items[CKeys.TransactionHolder] as TransactionHolder;
                    return holder;
                }
                return null;
            }
            set
            {
                Containers.ContextContainer.Items[CKeys.TransactionHolder] = value;
            }
        }
        #endregion Properties

        #region Public methods
        public static void BeginTransaction()
        {
            //checking if transaction holder is null
            if (transactionHolder != null)
            {
                throw new Exception("A transaction already exists.");
            }
            eXPorter2DataSets.ds1TableAdapters.DictionaryTableAdapter adap =
                new eXPorter2DataSets.ds1TableAdapters.DictionaryTableAdapter();
            System.Data.SqlClient.SqlTransaction transaction = eXPorter2Utils.TableAdapterHelper.BeginTransaction(adap);
            transactionHolder = new TransactionHolder(transaction);
        }
        public static TransactionHolder GetCurrentTransactionHolder()
        {
            return transactionHolder;
        }

        public static void OnTransactionDisposed()
        {
            transactionHolder = null;
        }
        #endregion Public methods
    }
}
