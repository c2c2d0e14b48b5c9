/*
 * Answers per-column metadata questions from a schema DataTable in which each row describes one
 * result column, chosen by row index. Name, nullability, .NET type and size are read directly from
 * named fields. GetOleDbType and GetSqlDbType derive a provider type from the .NET DataType,
 * refined by NumericPrecision and ProviderType. Count is zero when no table was given, while the
 * other members need a table and an index from 0 to Count - 1.
 */
using System;
using System.Data;
using System.Data.OleDb;
using eXPorter2DataSources;
using eXPorter2Common;

namespace eXPorter2Driver
{
	public class ProgressQuerySchema : AnyQuerySchema
	{
		public System.Data.DataTable dtSchema;

		public ProgressQuerySchema(DataTable dtSchema)
		{
			this.dtSchema = dtSchema;
		}

		/// <summary>
		/// ColumnName is returned as text through ToString.
		/// </summary>
		public override string GetColumnName(int index)
		{
			return dtSchema.Rows[index]["ColumnName"].ToString();
		}

		public override bool GetAllowDBNull(int index)
		{
			return (bool)dtSchema.Rows[index]["AllowDBNull"];
		}

		public override Type GetColumnType(int index)
		{
			return (Type)dtSchema.Rows[index]["DataType"];
		}

		public override OleDbType GetOleDbType(int index)
		{
			var row = dtSchema.Rows[index];
			var dataType = (System.Type)row["DataType"];
			// NumericPrecision and NumericScale are parsed from their string form, and the other
			// fields are cast directly. Every one of these fields must therefore hold a value for
			// the row; a DBNull makes the parse or cast throw before any type is chosen.
			var numericPrecision = int.Parse(row["NumericPrecision"].ToString());
			var numericScale = int.Parse(row["NumericScale"].ToString());
			var providerType = (int)row["ProviderType"];
			var isLong = (bool)row["IsLong"];
			var allowDBNull = (bool)row["AllowDBNull"];
			var isReadOnly = (bool)row["IsReadOnly"];
			var isRowVersion = (bool)row["IsRowVersion"];

			// Branches on DataType first. Precision 3 on short selects TinyInt, and ProviderType
			// 21 on byte[] selects VarBinary. For strings, ProviderType 4 picks Char, 11 picks
			// WChar, 12 or 13 pick VarWChar, and anything else gets VarChar. Decimal with
			// precision 14 maps to Currency. A .NET type outside the listed ones throws.
			if (dataType == typeof(short))
			{
				if (numericPrecision == 3)
					return System.Data.OleDb.OleDbType.TinyInt;
				else
					return System.Data.OleDb.OleDbType.SmallInt;
			}
			else if (dataType == typeof(long))
			{
				return System.Data.OleDb.OleDbType.BigInt;
			}
			else if (dataType == typeof(byte[]))
			{
				if (providerType == 21)
					return System.Data.OleDb.OleDbType.VarBinary;
				else
					return System.Data.OleDb.OleDbType.Binary;
			}
			else if (dataType == typeof(bool))
			{
				return System.Data.OleDb.OleDbType.Boolean;
			}
			else if (dataType == typeof(string))
			{
				if (providerType == 4)
					return System.Data.OleDb.OleDbType.Char;
				else if (providerType == 11)
					return System.Data.OleDb.OleDbType.WChar;
				else if (providerType == 12 || providerType == 13)
					return System.Data.OleDb.OleDbType.VarWChar;
				else
					return System.Data.OleDb.OleDbType.VarChar;
			}
			else if (dataType == typeof(DateTime))
			{
				return System.Data.OleDb.OleDbType.Date;
			}
			else if (dataType == typeof(decimal))
			{
				if (numericPrecision == 14)
					return System.Data.OleDb.OleDbType.Currency;
				else
					return System.Data.OleDb.OleDbType.Decimal;
			}
			else if (dataType == typeof(double))
			{
				return System.Data.OleDb.OleDbType.Double;
			}
			else if (dataType == typeof(int))
			{
				return System.Data.OleDb.OleDbType.Integer;
			}
			else if (dataType == typeof(float))
			{
				return System.Data.OleDb.OleDbType.Single;
			}
			else if (dataType == typeof(TimeSpan))
			{
				return System.Data.OleDb.OleDbType.DBTime;
			}
			else
			{
				throw new Exception("Not a supported Data Type.");
			}
		}

		public override int GetColumnSize(int index)
		{
			// ColumnSize is unboxed straight to int, so a DBNull or a value boxed as another
			// numeric type throws.
			return (int)dtSchema.Rows[index]["ColumnSize"];
		}

		public override SqlDbType GetSqlDbType(int index)
		{
			var row = dtSchema.Rows[index];
			var dataType = (System.Type)row["DataType"];
			var numericPrecision = int.Parse(row["NumericPrecision"].ToString());
			var numericScale = int.Parse(row["NumericScale"].ToString());
			var providerType = (int)row["ProviderType"];
			var isLong = (bool)row["IsLong"];
			var allowDBNull = (bool)row["AllowDBNull"];
			var isReadOnly = (bool)row["IsReadOnly"];
			var isRowVersion = (bool)row["IsRowVersion"];

			// Follows the same rules as GetOleDbType with SqlDbType counterparts such as Bit,
			// NChar, NVarChar, Money, Float and Real. It also maps object to Variant, byte to
			// TinyInt and Guid to UniqueIdentifier; other types throw.
			if (dataType == typeof(short))
			{
				if (numericPrecision == 3)
					return System.Data.SqlDbType.TinyInt;
				else
					return System.Data.SqlDbType.SmallInt;
			}
			else if (dataType == typeof(long))
			{
				return System.Data.SqlDbType.BigInt;
			}
			else if (dataType == typeof(byte[]))
			{
				if (providerType == 21)
					return System.Data.SqlDbType.VarBinary;
				else
					return System.Data.SqlDbType.Binary;
			}
			else if (dataType == typeof(bool))
			{
				return System.Data.SqlDbType.Bit;
			}
			else if (dataType == typeof(string))
			{
				if (providerType == 4)
					return System.Data.SqlDbType.Char;
				else if (providerType == 12 || providerType == 13)
					return System.Data.SqlDbType.NVarChar;
				else if (providerType == 11)
					return System.Data.SqlDbType.NChar;
				else
					return System.Data.SqlDbType.VarChar;
			}
			else if (dataType == typeof(DateTime))
			{
				return System.Data.SqlDbType.DateTime;
			}
			else if (dataType == typeof(decimal))
			{
				if (numericPrecision == 14)
					return System.Data.SqlDbType.Money;
				else
					return System.Data.SqlDbType.Decimal;
			}
			else if (dataType == typeof(double))
			{
				return System.Data.SqlDbType.Float;
			}
			else if (dataType == typeof(int))
			{
				return System.Data.SqlDbType.Int;
			}
			else if (dataType == typeof(float))
			{
				return System.Data.SqlDbType.Real;
			}
			else if (dataType == typeof(TimeSpan))
			{
				return System.Data.SqlDbType.Time;
			}
			else if (dataType == typeof(object))
			{
				return System.Data.SqlDbType.Variant;
			}
			else if (dataType == typeof(byte))
			{
				return System.Data.SqlDbType.TinyInt;
			}
			else if (dataType == typeof(Guid))
			{
				return System.Data.SqlDbType.UniqueIdentifier;
			}
			else
			{
				throw new Exception("Not a supported Data Type.");
			}
		}

		public override int Count
		{
			get { return dtSchema == null ? 0 : dtSchema.Rows.Count; }
		}
	}
}
