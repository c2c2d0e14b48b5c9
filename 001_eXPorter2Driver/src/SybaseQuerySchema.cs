/*
 * Exposes per-column metadata from a reader's schema DataTable, which holds one row per result
 * column, addressed by index. Simple getters cast single schema fields. GetSqlDbType combines the
 * .NET data type with the OLE DB provider type to pick a SqlDbType. Count reports the number of
 * rows, or zero when no table was given.
 */
using System;
using eXPorter2DataSources;
using System.Data;
using System.Data.OleDb;

namespace eXPorter2Driver
{
	public class SybaseQuerySchema : AnyQuerySchema {
		public DataTable dtSchema;

		public SybaseQuerySchema(DataTable dtSchema)
		{
			this.dtSchema = dtSchema;
		}

		public override string GetColumnName (int index) {
			return dtSchema.Rows[index]["ColumnName"].ToString();
		}
		public override bool GetAllowDBNull (int index) {
			return (bool)dtSchema.Rows[index]["AllowDBNull"];
		}
		public override Type GetColumnType (int index) {
			return (Type)dtSchema.Rows[index]["DataType"];
		}
		public override OleDbType GetOleDbType (int index) {
			// Passes the whole schema row to the inherited GetOleDbTypeFromOleDbQuerySchema rather
			// than a single field.
			return this.GetOleDbTypeFromOleDbQuerySchema(dtSchema.Rows[index]);
		}
		public override int GetColumnSize (int index) {
			return (int)dtSchema.Rows[index]["ColumnSize"];
		}
		public override SqlDbType GetSqlDbType (int index) {
		  DataRow schemaRow = dtSchema.Rows[index];
		  Type netDataType = (System.Type)schemaRow["DataType"];
		  // Precision and scale are parsed from their text form, so a boxed integer of any width
		  // is accepted.
		  int numericPrecision = int.Parse(schemaRow["NumericPrecision"].ToString());
		  int numericScale = int.Parse(schemaRow["NumericScale"].ToString());
		  int providerType = (int)schemaRow["ProviderType"];
		  bool isLong = (bool)schemaRow["IsLong"];
		  bool allowDBNull = (bool)schemaRow["AllowDBNull"];
		  bool isReadOnly = (bool)schemaRow["IsReadOnly"];
		  bool isRowVersion = (bool)schemaRow["IsRowVersion"];

		  // The .NET type picks the branch, ProviderType refines the choice within it, and the
		  // first match wins. For example, a String column with ProviderType WChar gives NChar,
		  // and a String with an unlisted provider type falls back to VarChar.
		  if (netDataType == typeof(System.Int16)){ return SqlDbType.SmallInt; }
		  else if (netDataType == typeof(System.Int64)){ return SqlDbType.BigInt; }
		  else if (netDataType == typeof(System.Byte[])){
		    if (providerType == (int)OleDbType.LongVarBinary) {return SqlDbType.Image;}
		    else {return SqlDbType.VarBinary;}
		  }
		  else if (netDataType == typeof(System.Boolean)){ return SqlDbType.Bit; }
		  else if (netDataType == typeof(System.String)){
		    if (providerType == (int)OleDbType.Char) {return SqlDbType.Char;}
		    else if (providerType == (int)OleDbType.LongVarChar) {return SqlDbType.Text;}
		    else if (providerType == (int)OleDbType.WChar) {return SqlDbType.NChar;}
		    else if (providerType == (int)OleDbType.VarWChar) {return SqlDbType.NVarChar;}
		    else if (providerType == (int)OleDbType.LongVarWChar) {return SqlDbType.NText;}
		    else {return SqlDbType.VarChar;}
		  }
		  else if (netDataType == typeof(System.DateTime)){
		    if (providerType == (int)OleDbType.DBDate) {return SqlDbType.Date;}
		    else {return SqlDbType.DateTime;}
		  }
		  else if (netDataType == typeof(System.Decimal)){
		    // Currency covers both money sizes, told apart by precision: 19 gives Money, and any
		    // other value gives SmallMoney.
		    if (providerType == (int)OleDbType.Currency) {
		      if (numericPrecision == 19) {return SqlDbType.Money;}
		      else {return SqlDbType.SmallMoney;}
		    }
		    else if (providerType == (int)OleDbType.UnsignedBigInt){ return SqlDbType.BigInt; }
		    else { return SqlDbType.Decimal; }
		  }
		  else if (netDataType == typeof(System.Double)){ return SqlDbType.Float; }
		  else if (netDataType == typeof(System.Int32)){
		    // An unsigned 16-bit provider type arrives as Int32 but is still reported as SmallInt.
		    if (providerType == (int)OleDbType.UnsignedSmallInt) {return SqlDbType.SmallInt;}
		    else {return SqlDbType.Int;}
		  }
		  else if (netDataType == typeof(System.Single)){ return SqlDbType.Real; }
		  else if (netDataType == typeof(System.Byte)){ return SqlDbType.TinyInt; }
		  else if (netDataType == typeof(System.TimeSpan)){ return SqlDbType.Variant; }
		  else { throw new Exception("Not a supported Data Type."); }
		}

		public override int Count { 
			get {
				// A null schema table counts as zero columns, so callers can loop on Count without
				// checking for null.
				if (dtSchema == null) {
					return 0;
				} else {
					return dtSchema.Rows.Count; 
				}
			}
		}
	}
}
