using System;
using System.Data;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// Scope over the shared transaction. The first reference in a context begins it and owns it;
    /// references created while it exists only join, and their commit, rollback and dispose do
    /// nothing.
    /// </summary>
    public class TransactionReference : IDisposable
    {
        #region Fields
        private bool startedTransaction;
        #endregion Fields

        #region Constructors
        public TransactionReference()
        {
            //check if transaction has been initialized
            if (TransactionManager.GetCurrentTransactionHolder() == null)
            {
                startedTransaction = true;
                TransactionManager.BeginTransaction();
            }
            else
            {
                startedTransaction = false;
            }
        }
        #endregion Constructors

        #region Public methods
        /// <summary>
        /// Commits the currently active transaction if started by this transaction reference.
        /// </summary>
        public void CommitIfOwner()
        {
            if (startedTransaction)
            {
                TransactionManager.GetCurrentTransactionHolder().Commit();
                // Disposing right after the commit clears the context slot, so a later reference
                // can begin a new transaction.
                Dispose();
            }
        }

        /// <summary>
        /// Rolls back the currently active transaction if started by this transaction reference.
        /// </summary>
        public void RollbackIfOwner()
        {
            if (startedTransaction)
            {
                TransactionManager.GetCurrentTransactionHolder().Rollback();
                Dispose();
            }
        }
        /// <summary>
        /// Disposes the currently transaction if this transaction reference was the one starting the transaction.
        /// </summary>
        public void Dispose()
        {
            if (startedTransaction)
            {
                startedTransaction = false;
                TransactionHolder holder = TransactionManager.GetCurrentTransactionHolder();
                if (holder != null)
                {
                    holder.Dispose();
                    holder = null;
                    TransactionManager.OnTransactionDisposed();
                }
            }
        }

        public void ExecuteNonQuery(String sql, Object adapter)
        {
            // Needs a live transaction: once the owner has committed, rolled back or disposed, the
            // holder is null and this call throws.
            TransactionManager.GetCurrentTransactionHolder().ExecuteNonQuery(sql, adapter);
        }

        public DataTable ExecuteQuery(String sql, Object adapter)
        {
            return TransactionManager.GetCurrentTransactionHolder().ExecuteQuery(sql, adapter);
        }
        #endregion Public methods
    }
}
