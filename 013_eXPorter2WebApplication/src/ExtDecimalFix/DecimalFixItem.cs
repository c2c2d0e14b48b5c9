namespace eXPorter2WebApplication.ExtDecimalFix
{
	public class DecimalFixItem {
		public string schema;
		public string tableName;
		public string columnName;
		/// <summary>
		/// Null means no division factor has been set for this column.
		/// </summary>
		public double? divisionFactor = null;

		public DecimalFixItem(string schema, string tableName, string columnName) {
			this.schema = schema;
			this.tableName = tableName;
			this.columnName = columnName;
		}//chiude ctor
	}//chiude la classe

}//chiude il namespace
