/*
 * Adapts an IDataReader to the IAnyDataReader interface by forwarding each call unchanged, except
 * that GetSchemaTable wraps the result.
 */
using System.Data;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class ProgressDataReader : IAnyDataReader
    {
        IDataReader reader;

        public ProgressDataReader(IDataReader reader)
        {
            this.reader = reader;
        }
        public AnyQuerySchema GetSchemaTable()
        {
            // The raw schema table is wrapped in ProgressQuerySchema so callers read column
            // metadata through the AnyQuerySchema type.
            return new ProgressQuerySchema(reader.GetSchemaTable());
        }
        public bool Read()
        {
            return reader.Read();
        }
        public int FieldCount
        {
            get
            {
                return reader.FieldCount;
            }
        }
        public object GetValue(int index)
        {
            return reader.GetValue(index);
        }
        public int GetValues(object[] objArr)
        {
            return reader.GetValues(objArr);
        }
        public bool IsDBNull(int index)
        {
            return reader.IsDBNull(index);
        }
        public void Close()
        {
            reader.Close();
        }
    }
}
