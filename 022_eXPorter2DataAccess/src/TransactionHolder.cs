using System;
using System.Data;
using System.Data.SqlClient;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// Wraps the one SqlTransaction shared by all adapters in a context; TransactionManager keeps
    /// it in the context items.
    /// </summary>
    internal class TransactionHolder : IDisposable
    {
        #region Fields
        private SqlTransaction transaction;
        #endregion Fields

        #region Constructors
        public TransactionHolder(SqlTransaction transaction)
        {
            this.transaction = transaction;
        }
        #endregion Constructors

        #region Public methods
        /// <summary>
        /// Sets the transaction of the specified adapter to the transaction held by the transaction holder.
        /// </summary>
        public void SetAdapterTransaction(Object adapter)
        {
            // Passed by ref, so the helper may replace the held transaction and later calls then
            // use the new one.
            TableAdapterHelper.SetAdapterTransaction(adapter, ref transaction);
        }
        /// <summary>
        /// Commits the transaction held by the transaction holder.
        /// </summary>
        public void Commit()
        {
            transaction.Commit();
        }
        /// <summary>
        /// Rollback the transaction held by the transaction holder.
        /// </summary>
        public void Rollback()
        {
            transaction.Rollback();
        }
        /// <summary>
        /// Disposes the transaction held by the transaction holder.
        /// </summary>
        public void Dispose()
        {
            // Disposes the transaction only; the holder stays in the context until
            // TransactionManager.OnTransactionDisposed clears it.
            transaction.Dispose();
        }

        public void ExecuteNonQuery(String sql, Object adapter)
        {
            TableAdapterHelper.ExecuteNonQuery(sql, adapter, ref transaction);
        }

        public DataTable ExecuteQuery(String sql, Object adapter)
        {
            return TableAdapterHelper.ExecuteQuery(sql, adapter, ref transaction);
        }
        #endregion Public methods
    }
}
