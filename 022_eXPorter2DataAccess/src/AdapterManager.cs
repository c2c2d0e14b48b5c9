/*
 * Creates a table adapter of type T with its parameterless constructor and, when the current
 * context already holds a transaction, hands the adapter to that holder so it joins it.
 */
using System.Data.SqlClient;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    public class AdapterManager
    {
        public static T Create<T>()
               where T : class, new()
        {
            T adapter = new T();
            TransactionHolder holder = TransactionManager.GetCurrentTransactionHolder();
            if (holder != null)
            {
                holder.SetAdapterTransaction(adapter);
            }
            return adapter;
        }
    }
}
