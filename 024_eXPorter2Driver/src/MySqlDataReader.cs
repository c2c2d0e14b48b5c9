/*
 * Wraps an IDataReader as an IAnyDataReader and forwards each call unchanged; only GetSchemaTable
 * adds work, wrapping the reader's schema DataTable in MySqlQuerySchema.
 */
using eXPorter2DataSources;
using System.Data;

namespace eXPorter2Driver
{
    public class MySqlDataReader : IAnyDataReader
    {
        private IDataReader reader;

        public MySqlDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        #region IAnyDataReader Members

        public AnyQuerySchema GetSchemaTable()
        {
            return new MySqlQuerySchema(reader.GetSchemaTable());
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public object GetValue(int index)
        {
            return reader.GetValue(index);
        }

        public int GetValues(object[] objArr)
        {
            // Fills objArr with the current row's values and returns how many were copied, which
            // is at most the smaller of the array length and FieldCount.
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

        #endregion
    }
}
