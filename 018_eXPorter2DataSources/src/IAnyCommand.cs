/*
 * Contract for one SQL command: set CommandText, then run it as a scalar or reader.
 */
using System;

namespace eXPorter2DataSources
{
    public interface IAnyCommand : IDisposable
    {
        object ExecuteScalar();
        IAnyDataReader ExecuteReader();
        string CommandText { get;set;}
        void Cancel();
        int CommandTimeout { get; set;}
    }
}
