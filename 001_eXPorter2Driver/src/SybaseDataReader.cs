/*
 * Adapts an IDataReader to IAnyDataReader by forwarding each call to the wrapped reader. The only
 * added step is that GetSchemaTable wraps the provider's schema DataTable in SybaseQuerySchema,
 * which reads column metadata by row index.
 */
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class SybaseDataReader : IAnyDataReader
	{
		private System.Data.IDataReader reader;

		public SybaseDataReader(System.Data.IDataReader reader){
			this.reader = reader;
		}

		#region IAnyDataReader Members

		public AnyQuerySchema GetSchemaTable(){
			return new SybaseQuerySchema(reader.GetSchemaTable());
		}

		public bool Read(){
			return reader.Read();
		}

		public int FieldCount{
			get {return reader.FieldCount;}
		}

		public object GetValue(int index){
			return reader.GetValue(index);
		}

		public int GetValues(object[] objArr){
			return reader.GetValues(objArr);
		}

		public bool IsDBNull(int index){
			return reader.IsDBNull(index);
		}
		public void Close(){
			reader.Close();
		}

		#endregion
	}
}
