/*
 * Lets several table adapter objects share one SqlTransaction by reading and writing their
 * non-public Connection and CommandCollection properties through reflection. The caller keeps the
 * transaction in a variable passed by ref. The first SetAdapterTransaction begins a transaction on
 * the adapter's connection, and later calls move other adapters' commands onto it. Commit and
 * Rollback end the transaction and clear the variable. ExecuteNonQuery and ExecuteQuery run ad hoc
 * SQL on an adapter's connection and begin a transaction into the same variable when it is null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace eXPorter2Utils
{
    public class TableAdapterHelper
    {
        /// <summary>
        /// With a null variable a new transaction is begun and stored. Otherwise the adapter is
        /// attached to the existing one, so every adapter passed with the same variable ends up in
        /// one transaction.
        /// </summary>
        public static void SetAdapterTransaction(object adapter, ref SqlTransaction transaction)
        {
            if (transaction == null)
                transaction = BeginTransaction(adapter);
            else
                SetTransaction(adapter, transaction);
        }

        /// <summary>
        /// Null is a no-op. Clearing the variable lets a later SetAdapterTransaction begin a fresh
        /// transaction.
        /// </summary>
        public static void Commit(ref SqlTransaction transaction)
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
        }

        public static void Rollback(ref SqlTransaction transaction)
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
        }

        #region invokes
        public static SqlTransaction BeginTransaction(object tableAdapter)
        {
            // ReadUncommitted is the default here, so reads inside the transaction can see other
            // sessions' uncommitted changes.
            return BeginTransaction(tableAdapter, IsolationLevel.ReadUncommitted);
        }

        public static SqlTransaction BeginTransaction(object tableAdapter, IsolationLevel isolationLevel)
        {
            SqlConnection connection = GetConnection(tableAdapter);
            // Only a Closed connection is opened here, whereas the Execute methods below also open
            // a Broken one.
            if (connection.State == ConnectionState.Closed)
                connection.Open();

            SqlTransaction transaction = connection.BeginTransaction(isolationLevel);
            SetTransaction(tableAdapter, transaction);
            return transaction;
        }

        public static SqlConnection GetConnection(object tableAdapter)
        {
            Type adapterType = tableAdapter.GetType();
            // Looks up a non-public instance property named "Connection". If the adapter type has
            // none, info is null and GetValue throws NullReferenceException.
            PropertyInfo info = adapterType.GetProperty("Connection", BindingFlags.Instance | BindingFlags.NonPublic);

            SqlConnection connection = (SqlConnection)info.GetValue(tableAdapter, null);
            return connection;
        }

        public static void SetConnection(object tableAdapter, SqlConnection connection)
        {
            Type adapterType = tableAdapter.GetType();
            PropertyInfo info = adapterType.GetProperty("Connection", BindingFlags.Instance | BindingFlags.NonPublic);

            info.SetValue(tableAdapter, connection, null);
        }

        public static void SetTransaction(object tableAdapter, SqlTransaction transaction)
        {
            Type adapterType = tableAdapter.GetType();
            PropertyInfo commandProperty = adapterType.GetProperty("CommandCollection", BindingFlags.Instance | BindingFlags.NonPublic);

            SqlCommand[] commands = (SqlCommand[])commandProperty.GetValue(tableAdapter, null);
            // Each command in the adapter's collection gets the transaction, because a SqlCommand
            // on a connection with an active transaction must carry that transaction to execute.
            foreach (SqlCommand command in commands)
                command.Transaction = transaction;

            // The adapter is also pointed at the transaction's connection, so its commands run on
            // the connection the transaction was begun on.
            SetConnection(tableAdapter, transaction.Connection);
        }
        #endregion

        /// <summary>
        /// When a transaction is begun here it is handed back through the ref variable and must be
        /// committed or rolled back by the caller. The adapter's own commands are not attached to
        /// it.
        /// </summary>
        public static void ExecuteNonQuery(string sql, object adapter, ref SqlTransaction transaction)
        {
            SqlConnection conn = GetConnection(adapter);
            if (conn.State == ConnectionState.Closed || conn.State == ConnectionState.Broken)
                conn.Open();
            if (transaction == null)
                transaction = conn.BeginTransaction(IsolationLevel.ReadUncommitted);

            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Transaction = transaction;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the query inside the same transaction rule as ExecuteNonQuery and loads every
        /// returned row into a new DataTable in memory.
        /// </summary>
        public static DataTable ExecuteQuery(string sql, object adapter, ref SqlTransaction transaction)
        {
            SqlConnection conn = GetConnection(adapter);
            if (conn.State == ConnectionState.Closed || conn.State == ConnectionState.Broken)
                conn.Open();
            if (transaction == null)
                transaction = conn.BeginTransaction(IsolationLevel.ReadUncommitted);

            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Transaction = transaction;

            SqlDataReader dataReader = cmd.ExecuteReader();
            DataTable dataTable = new DataTable();
            dataTable.Load(dataReader);
            return dataTable;
        }
    }
}
