/*
 * Captures a recordset's column metadata once, at construction, into parallel arrays indexed by
 * column position, then answers type queries from those arrays. The ADO type of each field is
 * translated on demand into a .NET type, an OleDbType or a SqlDbType. Zero-scale decimal kinds are
 * first recast as 64-bit integers, which changes what all three translations return. The
 * provider's original type and scale stay available in the two public arrays.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using ADODB;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class AS400QuerySchema: AnyQuerySchema
	{
		string[] columnNames;
		bool[] allowDBNull;
		DataTypeEnum[] dataTypes;
		int[] columnSizes;
		/// <summary>
		/// Original ADO type codes and numeric scales, kept unchanged even where dataTypes was
		/// recast.
		/// </summary>
		public int[] orgDataTypes;
		public byte[] orgNumericScale;

		public AS400QuerySchema(Recordset rs)
		{
			columnNames = new string[rs.Fields.Count];
			allowDBNull = new bool[rs.Fields.Count];
			dataTypes = new DataTypeEnum[rs.Fields.Count];
			columnSizes = new int[rs.Fields.Count];
			orgDataTypes = new int[rs.Fields.Count];
			orgNumericScale = new byte[rs.Fields.Count];
			for (int i = 0; i < rs.Fields.Count; ++i) 
			{
				ADODB.Field f = rs.Fields[i];
				columnNames[i] = f.Name;
				// Every column is reported as nullable; the field's own attributes are not
				// consulted.
				allowDBNull[i] = true;
				dataTypes[i] = (DataTypeEnum)f.Type;
				columnSizes[i] = f.DefinedSize;
				orgDataTypes[i] = (int)f.Type;
				orgNumericScale[i] = f.NumericScale;

				// For example, a DECIMAL(9,0) field has scale 0 and type adDecimal, so dataTypes
				// becomes adBigInt and the column reads as Int64, OleDbType.BigInt and
				// SqlDbType.BigInt. With scale 2 it keeps adDecimal.
				if (f.NumericScale == 0)
				{
					if (f.Type == DataTypeEnum.adDecimal 
						|| f.Type == DataTypeEnum.adNumeric 
						|| f.Type == DataTypeEnum.adVarNumeric)
					{
						dataTypes[i] = DataTypeEnum.adBigInt;
					}
				}
			}
		}

		public override string GetColumnName(int index)
		{
			return columnNames[index];
		}

		public override bool GetAllowDBNull(int index)
		{
			return allowDBNull[index];
		}

		public override Type GetColumnType(int index)
		{
			// Only the listed types get a specific .NET type. Every other ADO type, including
			// character, binary and timestamp kinds, reads as String. adNumeric with a nonzero
			// scale maps to Double, while adDecimal with a nonzero scale is not listed and so
			// reads as String. adCurrency reads as Decimal.
			switch (dataTypes[index])
			{
				case DataTypeEnum.adBoolean: return Type.GetType("System.Boolean");
				case DataTypeEnum.adUnsignedTinyInt: return Type.GetType("System.Byte");
				case DataTypeEnum.adDate: return Type.GetType("System.DateTime");
				case DataTypeEnum.adCurrency: return Type.GetType("System.Decimal");
				case DataTypeEnum.adDouble:
				case DataTypeEnum.adNumeric:
					return Type.GetType("System.Double");
				case DataTypeEnum.adSmallInt: return Type.GetType("System.Int16");
				case DataTypeEnum.adInteger: return Type.GetType("System.Int32");
				case DataTypeEnum.adBigInt: return Type.GetType("System.Int64");
				case DataTypeEnum.adTinyInt: return Type.GetType("System.SByte");
				case DataTypeEnum.adSingle: return Type.GetType("System.Single");
				case DataTypeEnum.adUnsignedSmallInt: return Type.GetType("System.UInt16");
				case DataTypeEnum.adUnsignedInt: return Type.GetType("System.UInt32");
				case DataTypeEnum.adUnsignedBigInt: return Type.GetType("System.UInt64");
				default: return Type.GetType("System.String");
			}
		}

		public override OleDbType GetOleDbType(int index)
		{
			// Each listed ADO type maps to the OleDbType of the matching name, and anything else
			// falls back to Binary. A recast zero-scale decimal therefore reports BigInt here, not
			// Decimal or Numeric.
			switch (dataTypes[index])
			{
				case DataTypeEnum.adBigInt: return OleDbType.BigInt;
				case DataTypeEnum.adBinary: return OleDbType.Binary;
				case DataTypeEnum.adBoolean: return OleDbType.Boolean;
				case DataTypeEnum.adBSTR: return OleDbType.BSTR;
				case DataTypeEnum.adCurrency: return OleDbType.Currency;
				case DataTypeEnum.adDate: return OleDbType.Date;
				case DataTypeEnum.adDBDate: return OleDbType.DBDate;
				case DataTypeEnum.adDBTime: return OleDbType.DBTime;
				case DataTypeEnum.adDBTimeStamp: return OleDbType.DBTimeStamp;
				case DataTypeEnum.adDecimal: return OleDbType.Decimal;
				case DataTypeEnum.adDouble: return OleDbType.Double;
				case DataTypeEnum.adEmpty: return OleDbType.Empty;
				case DataTypeEnum.adError: return OleDbType.Error;
				case DataTypeEnum.adFileTime: return OleDbType.Filetime;
				case DataTypeEnum.adGUID: return OleDbType.Guid;
				case DataTypeEnum.adIDispatch: return OleDbType.IDispatch;
				case DataTypeEnum.adInteger: return OleDbType.Integer;
				case DataTypeEnum.adIUnknown: return OleDbType.IUnknown;
				case DataTypeEnum.adLongVarBinary: return OleDbType.LongVarBinary;
				case DataTypeEnum.adLongVarChar: return OleDbType.LongVarChar;
				case DataTypeEnum.adLongVarWChar: return OleDbType.LongVarWChar;
				case DataTypeEnum.adNumeric: return OleDbType.Numeric;
				case DataTypeEnum.adPropVariant: return OleDbType.PropVariant;
				case DataTypeEnum.adSingle: return OleDbType.Single;
				case DataTypeEnum.adSmallInt: return OleDbType.SmallInt;
				case DataTypeEnum.adTinyInt: return OleDbType.TinyInt;
				case DataTypeEnum.adUnsignedBigInt: return OleDbType.UnsignedBigInt;
				case DataTypeEnum.adUnsignedInt: return OleDbType.UnsignedInt;
				case DataTypeEnum.adUnsignedSmallInt: return OleDbType.UnsignedSmallInt;
				case DataTypeEnum.adUnsignedTinyInt: return OleDbType.UnsignedTinyInt;
				case DataTypeEnum.adVarBinary: return OleDbType.VarBinary;
				case DataTypeEnum.adVarChar: return OleDbType.VarChar;
				case DataTypeEnum.adVariant: return OleDbType.Variant;
				case DataTypeEnum.adVarNumeric: return OleDbType.VarNumeric;
				case DataTypeEnum.adVarWChar: return OleDbType.VarWChar;
				case DataTypeEnum.adWChar: return OleDbType.WChar;
				case DataTypeEnum.adChar: return OleDbType.Char;
				default: return OleDbType.Binary;
			}
 		}

		public override System.Data.SqlDbType GetSqlDbType(int index)
		{
			// Unsigned ADO types map to the signed SqlDbType of the same width, and adCurrency
			// maps to Decimal. adDouble, adSingle, adNumeric and adVarNumeric all map to Float,
			// and unlisted types fall back to Binary.
			switch (dataTypes[index])
			{
				case DataTypeEnum.adBigInt: return SqlDbType.BigInt;
				case DataTypeEnum.adUnsignedBigInt: return SqlDbType.BigInt;
				case DataTypeEnum.adBinary: return SqlDbType.Binary;
				case DataTypeEnum.adBoolean: return SqlDbType.Bit;
				case DataTypeEnum.adChar: return SqlDbType.Char;
				case DataTypeEnum.adCurrency: return SqlDbType.Decimal;
				case DataTypeEnum.adDBDate: return SqlDbType.DateTime;
				case DataTypeEnum.adDBTime: return SqlDbType.Time;
				// SqlDbType.Timestamp is SQL Server's row-version binary type, not a date and
				// time, so DateTime is used.
				case DataTypeEnum.adDBTimeStamp: return SqlDbType.DateTime;
				case DataTypeEnum.adDate: return SqlDbType.DateTime;
				case DataTypeEnum.adDecimal: return SqlDbType.Decimal;
				case DataTypeEnum.adDouble: return SqlDbType.Float;
				case DataTypeEnum.adNumeric: return SqlDbType.Float;
				case DataTypeEnum.adSingle: return SqlDbType.Float;
				case DataTypeEnum.adVarNumeric: return SqlDbType.Float;
				case DataTypeEnum.adInteger: return SqlDbType.Int;
				case DataTypeEnum.adUnsignedInt: return SqlDbType.Int;
				case DataTypeEnum.adLongVarBinary: return SqlDbType.VarBinary;
				case DataTypeEnum.adVarBinary: return SqlDbType.VarBinary;
				case DataTypeEnum.adLongVarChar: return SqlDbType.VarChar;
				case DataTypeEnum.adVarChar: return SqlDbType.VarChar;
				case DataTypeEnum.adLongVarWChar: return SqlDbType.NVarChar;
				case DataTypeEnum.adVarWChar: return SqlDbType.NVarChar;
				case DataTypeEnum.adWChar: return SqlDbType.NChar;
				case DataTypeEnum.adPropVariant: return SqlDbType.Variant;
				case DataTypeEnum.adVariant: return SqlDbType.Variant;
				case DataTypeEnum.adSmallInt: return SqlDbType.SmallInt;
				case DataTypeEnum.adUnsignedSmallInt: return SqlDbType.SmallInt;
				case DataTypeEnum.adTinyInt: return SqlDbType.TinyInt;
				case DataTypeEnum.adUnsignedTinyInt: return SqlDbType.TinyInt;
				default: return SqlDbType.Binary;
			}
		}

		public override int GetColumnSize(int index)
		{
			// This is the field's DefinedSize as read when the schema was built.
			return columnSizes[index];
		}

		public override int Count
		{
			get
			{
				// The column count; every index passed to the getters must be below it.
				return columnNames.Length;
			}
		}
	}
}
