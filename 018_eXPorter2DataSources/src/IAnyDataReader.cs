/*
 * Row access by column index after Read, with GetSchemaTable giving the column layout as an
 * AnyQuerySchema.
 */
using System.Data.Odbc;
using System.Data.OleDb;

namespace eXPorter2DataSources
{
    public interface IAnyDataReader
    {
        AnyQuerySchema GetSchemaTable();
        bool Read();
        int FieldCount{get;}
        object GetValue(int index);
        int GetValues(object[] abjArr);
        bool IsDBNull(int index);
        void Close();
    }
}
