/*
 * Supplies the driver-side pieces for one data source: a registry reader that takes a file path
 * from the "DBQ" value, a column-metadata wrapper over a schema DataTable, and a SQL text builder.
 * AccessQuerySchema treats each row of its DataTable as one column and answers every per-column
 * question by reading named fields of that row by index. AccessSQL passes every identifier through
 * EscapeValueForSqlBrackets and wraps it in square brackets, using UCASE, LTRIM and RTRIM for
 * case-insensitive or trimmed comparisons. filepath is the only state set by a call, and only a
 * successful Read sets it.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlTypes;
using System.Data.OleDb;
using Microsoft.Win32;

namespace eXPorter2Driver
{
	public class AccessRegistryODBC :  eXPorter2Common.IRegistryODBC
	{
		/// <summary>
		/// Written only when Read succeeds, so after a failed Read it keeps whatever value it held
		/// before.
		/// </summary>
		public string filepath;
		/// <summary>
		/// Reads the data from a registry key corresponding to the driver.
		/// </summary>
		/// <param name="regkey">The registry key to get the data from.</param>
		/// <returns>True if the method was able to read the data from registry, otherwise false.</returns>
		public bool Read(Microsoft.Win32.RegistryKey regkey)
		{
			Object o;
			
			// Succeeds only for a present, non-empty string value; a missing value, a non-string
			// value or "" makes Read return false.
			if ((o = regkey.GetValue("DBQ")) != null && o is string && (o as string).Length != 0)
			{
				filepath = o as string;
			}
			else
			{
				return false;
			}
			return true;
		}
	}

	public class AccessQuerySchema : eXPorter2DataSources.AnyQuerySchema
	{
		/// <summary>
		/// Each row describes one column and the index passed to every getter is a row index;
		/// fields are read by name and cast directly, so a missing field or a DBNull value throws.
		/// </summary>
		public DataTable dtSchema;
		public AccessQuerySchema(DataTable dtSchema)
		{
			this.dtSchema = dtSchema;
		}
		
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
			return this.GetOleDbTypeFromOleDbQuerySchema(dtSchema.Rows[index]);
		}

		public override int GetColumnSize(int index)
		{
			// A DBNull ColumnSize makes this unboxing cast throw.
			int colSize = (int)dtSchema.Rows[index]["ColumnSize"];
			if ((int)dtSchema.Rows[index]["ProviderType"] == 203) // is memo
			{
				// Example: a memo reporting 2147483647 returns 256, while a memo reporting 100
				// keeps 100.
				return Math.Min(colSize, 256); //memo reporting ColumnSize = 2147483647
			}
			return colSize;
		}

		public override SqlDbType GetSqlDbType(int index)
		{
			// Selects first on the managed DataType and, for byte[], String and Decimal, then on
			// the ProviderType code; any combination not listed reaches the exception at the end.
			DataRow row = dtSchema.Rows[index];

			Type providerType = (Type)row["DataType"];
			// A DBNull field gives an empty string here, which makes Int32.Parse throw a
			// FormatException.
			Int32 numericPrecision = Int32.Parse(row["NumericPrecision"].ToString());
			Int32 numericScale = Int32.Parse(row["NumericScale"].ToString()); // Not used
			
			// The branches below select on the OLE DB ProviderType code.
			Int32 providerTypeCode = (Int32)row["ProviderType"];
			bool isLong = (bool)row["IsLong"]; // Not Used
			bool allowDBNull = (bool)row["AllowDBNull"]; // Not Used
			bool isReadOnly = (bool)row["IsReadOnly"]; // Not Used
			// Only the code 128 branch for byte[] reads this flag.
			bool isRowVersion = (bool)row["IsRowVersion"];
			
			if (providerType == typeof(Int16))
			{
				return System.Data.SqlDbType.SmallInt;
			}
			else if (providerType == typeof(Int64))
			{
				return System.Data.SqlDbType.BigInt;
			}
			else if (providerType == typeof(byte[]))
			{
				// A byte[] column with a code other than 128, 204 or 205 falls through to the
				// exception.
				if (providerTypeCode == 128)
				{
					if (isRowVersion)
						return System.Data.SqlDbType.Timestamp;
					else
						return System.Data.SqlDbType.Binary;
				}
				else if (providerTypeCode == 204)
				{
					return System.Data.SqlDbType.VarBinary;
				}
				else if (providerTypeCode == 205)
				{
					return System.Data.SqlDbType.Image;
				}
			}
			else if (providerType == typeof(Boolean))
			{
				return System.Data.SqlDbType.Bit;
			}
			else if (providerType == typeof(String)) 
			{ 
				// Only codes 129, 130 and 200 to 203 are mapped; any other string code falls
				// through to the exception.
				if (providerTypeCode == 129) { return System.Data.SqlDbType.Char; }
				else if (providerTypeCode == 130) { return System.Data.SqlDbType.NChar; }
				else if (providerTypeCode == 203) { return System.Data.SqlDbType.NText; }
				else if (providerTypeCode == 202) { return System.Data.SqlDbType.NVarChar; }
				else if (providerTypeCode == 201) { return System.Data.SqlDbType.Text; }
				else if (providerTypeCode == 200) { return System.Data.SqlDbType.VarChar; }
			}
			else if (providerType == typeof(DateTime)) 
			{ 
				return System.Data.SqlDbType.DateTime; 
			}
			else if (providerType == typeof(Decimal)) 
			{ 
				// Example: code 6 with precision 19 gives Money, code 6 with precision 10 gives
				// SmallMoney, and any other code gives Decimal.
				if(providerTypeCode == 6)
				{
					if (numericPrecision == 19)
						return System.Data.SqlDbType.Money;
					else
						return System.Data.SqlDbType.SmallMoney;
				}
				else
					return System.Data.SqlDbType.Decimal; 
			}
			else if (providerType == typeof(Double)) 
			{ 
				return System.Data.SqlDbType.Float; 
			}
			else if (providerType == typeof(Int32)) 
			{ 
				return System.Data.SqlDbType.Int; 
			}
			else if (providerType == typeof(float)) 
			{ 
				return System.Data.SqlDbType.Real; 
			}
			else if (providerType == typeof(object)) 
			{ 
				return System.Data.SqlDbType.Variant; 
			}
			else if (providerType == typeof(byte)) 
			{ 
				return System.Data.SqlDbType.TinyInt; 
			}
			else if (providerType == typeof(Guid)) 
			{ 
				return System.Data.SqlDbType.UniqueIdentifier; 
			}

			throw new Exception("Not a supported Data Type.");
		}


		public override int Count
		{
			get
			{
				// A null schema counts as zero columns, though the per-column getters would still
				// throw on it.
				return this.dtSchema == null ? 0 : this.dtSchema.Rows.Count;
			}
		}
	}

	public class AccessSQL : eXPorter2DataSources.IAnySQL
	{
		public override string SqlColumnDescWithAs(string columnDesc)
		{
			return string.Format("AS [{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(columnDesc));
		}
		
		public override string SqlColumnName(string columnName)
		{
			return string.Format("[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
		}
		
		public override string SqlColumnDesc(string columnDesc)
		{
			return string.Format("[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(columnDesc));
		}
		
		
		public override string SqlViewAlias(string viewAlias)
		{
			return string.Format("[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(viewAlias));
		}
		
		public override string SqlFromTable(string schema, string tableName, string tableAlias)
		{
			// schema is ignored and no AS is written; tableName "Orders" with alias "o" yields
			// "[Orders] [o]".
			return string.Format("[{0}] [{1}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableName), eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias));
		}
		
		public override string SqlTable(string schema, string tableName)
		{
			// schema is ignored, so only the bracketed table name is emitted.
			return string.Format("[{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableName));
		}

		public override string SqlColumn(string tableDesc, string columnDesc)
		{
			return string.Format("[{0}].[{1}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableDesc), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnDesc));
		}
		
		public override string SqlFullColumn(string tableAlias, string columnName, eXPorter2Common.CTrimCase trimCase)
		{
			string fullColumn = null;
			// A null trimCase, or one with both flags false, matches no branch and leaves
			// fullColumn null for the fallback below.
			if (trimCase != null)
			{
				if (trimCase.caseInsensitive && !trimCase.trim)
				{
					fullColumn = string.Format("UCASE([{0}].[{1}])", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
				}
				else if (!trimCase.caseInsensitive && trimCase.trim)
				{
					fullColumn = string.Format("LTRIM(RTRIM([{0}].[{1}]))", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
				}
				else if (trimCase.caseInsensitive && trimCase.trim)
				{
					// Example: alias "t", column "c" with both flags set yields
					// "UCASE(LTRIM(RTRIM([t].[c])))".
					fullColumn = string.Format("UCASE(LTRIM(RTRIM([{0}].[{1}])))", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
				}
			}
			// Reached when trimCase is null or neither flag is set, producing the same text as the
			// two-argument overload.
			if (fullColumn == null)
			{
				fullColumn = string.Format("[{0}].[{1}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
			}

			return fullColumn;
		}

		public override string SqlFullColumn(string tableAlias, string columnName)
		{
			return string.Format("[{0}].[{1}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableAlias), eXPorter2Common.Common.EscapeValueForSqlBrackets(columnName));
		}

		public override string SqlNull(string fieldString, bool isNull)
		{
			// fieldString is inserted as given, with no escaping or brackets; isNull false with
			// "[t].[c]" yields "[t].[c] IS NOT NULL".
			return string.Format("{0} IS{1} NULL", fieldString, isNull? string.Empty : " NOT");
		}
		
	}

	
}
