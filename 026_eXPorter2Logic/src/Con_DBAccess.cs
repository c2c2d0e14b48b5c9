/*
 * Provides two interchangeable ways to run a SQL string as a non-query: one passes it to a
 * TransactionReference together with a DictTable adapter, the other reuses a single SqlCommand by
 * replacing its text.
 */
using System;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
    class ExecuteScriptWithTransactionRef
    {
        private TransactionReference transactionRef;
        private eXPorter2DataSets.ds1TableAdapters.DictTableTableAdapter adapter;
        public ExecuteScriptWithTransactionRef(TransactionReference transactionRef, eXPorter2DataSets.ds1TableAdapters.DictTableTableAdapter adapter)
        {
            this.transactionRef = transactionRef;
            this.adapter = adapter;
        }
        public void ExecuteNonQuery(String sql)
        {
            transactionRef.ExecuteNonQuery(sql, adapter);
        }
    }
    class ExecuteScriptWithCmd
    {
        private System.Data.SqlClient.SqlCommand cmd;
        public ExecuteScriptWithCmd(System.Data.SqlClient.SqlCommand cmd)
        {
            this.cmd = cmd;
        }
        public void ExecuteNonQuery(String sql)
        {
            // Each call overwrites CommandText, so the connection and transaction already set on
            // cmd are reused for every script run through it.
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }
    }
}
