/*
 * Adapts an ADO.NET IDataReader to IAnyDataReader, forwarding each call unchanged. The one
 * exception is GetSchemaTable, which wraps the schema DataTable in a FoxProQuerySchema so column
 * metadata goes through that class's type mappings.
 */
using System.Data;
using System.Data.OleDb;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class FoxProDataReader : IAnyDataReader
    {
        private IDataReader reader;

        public FoxProDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        public AnyQuerySchema GetSchemaTable()
        {
            return new FoxProQuerySchema(reader.GetSchemaTable());
        }

        public bool Read()
        {
            return (reader.Read());
        }

        public int FieldCount
        {
            get { return (reader.FieldCount); }
        }

        public object GetValue(int index)
        {
            return (reader.GetValue(index));
        }

        public int GetValues(object[] objArr)
        {
            return (reader.GetValues(objArr));
        }

        public bool IsDBNull(int index)
        {
            return (reader.IsDBNull(index));
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
