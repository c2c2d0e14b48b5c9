/*
 * Adapts an ADO.NET data reader to the IAnyDataReader interface by forwarding each row, value and
 * null check straight to the wrapped reader. The only translation is the schema, which is handed
 * to AS400DsnQuerySchema.
 */
namespace eXPorter2Driver
{
    public class AS400DsnDataReader : eXPorter2DataSources.IAnyDataReader
    {
        System.Data.IDataReader reader = null;

        /// <summary>
        /// Every member dereferences this reader without a check, so it must not be null.
        /// </summary>
        public AS400DsnDataReader(System.Data.IDataReader reader)
        {
            this.reader = reader;
        }

        #region "IAnyDataReader"
        public eXPorter2DataSources.AnyQuerySchema GetSchemaTable()
        {
            // A new schema wrapper is built on each call.
            return new AS400DsnQuerySchema(this.reader.GetSchemaTable());
        }
        public bool Read()
        {
            return this.reader.Read();
        }
        #endregion

        #region "IDataReader"
        public int FieldCount
        {
            get
            {
                return this.reader.FieldCount;
            }
        }
        public object GetValue(int index)
        {
            return this.reader.GetValue(index);
        }
        /// <summary>
        /// Fills objArr from index zero and returns how many values were copied.
        /// </summary>
        public int GetValues(object[] objArr)
        {
            return this.reader.GetValues(objArr);
        }
        public bool IsDBNull(int index)
        {
            return this.reader.IsDBNull(index);
        }
        #endregion

        #region "IDisposable"
        public void Close()
        {
            this.reader.Close();
        }
        #endregion
    }
}
