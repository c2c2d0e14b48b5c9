/*
 * Formats identifiers and small SQL fragments for the AS400 driver, wrapping each schema, table,
 * alias and column name in double quotes after Escape doubles any quote inside it. The
 * trim-and-case overload wraps the quoted column in UPPER, LTRIM(RTRIM(...)) or both.
 */
using System;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class AS400SQL: IAnySQL
	{
		public override string SqlFullColumn(string tableAlias, string columnName, CTrimCase trimCase)
		{
			string sqlColumn = null;

			// A null trimCase, or one with both flags false, leaves sqlColumn null and falls
			// through to the plain form. With both flags set, alias t and column NAME give
			// UPPER(LTRIM(RTRIM("t"."NAME"))).
			if (trimCase != null)
			{
				if (trimCase.caseInsensitive && !trimCase.trim)
				{
					sqlColumn = string.Format("UPPER(\"{0}\".\"{1}\")", Escape(tableAlias), Escape(columnName));
				}
				else if (!trimCase.caseInsensitive && trimCase.trim)
				{
					sqlColumn = string.Format("LTRIM(RTRIM(\"{0}\".\"{1}\"))", Escape(tableAlias), Escape(columnName));
				}
				else if (trimCase.caseInsensitive && trimCase.trim)
				{
					sqlColumn = string.Format("UPPER(LTRIM(RTRIM(\"{0}\".\"{1}\")))", Escape(tableAlias), Escape(columnName));
				}
			}
			if (sqlColumn == null)
			{
				sqlColumn = string.Format("\"{0}\".\"{1}\"", Escape(tableAlias), Escape(columnName));
			}

			return sqlColumn;
		}

		public override string SqlFullColumn(string tableAlias, string columnName)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(tableAlias), Escape(columnName));
		}

		public override string SqlColumnDescWithAs(string columnDesc)
		{
			return string.Format("AS \"{0}\"", Escape(columnDesc));
		}

		public override string SqlColumnName(string columnName)
		{
			return string.Format("\"{0}\"", Escape(columnName));
		}

		public override string SqlColumnDesc(string columnDesc)
		{
			return string.Format("\"{0}\"", Escape(columnDesc));
		}

		public override string SqlViewAlias(string viewAlias)
		{
			return string.Format("\"{0}\"", Escape(viewAlias));
		}

		public override string SqlFromTable(string schema, string tableName, string tableAlias)
		{
			// The alias follows the table after a space, without AS, as in "LIB"."ORDERS" "o".
			return string.Format("\"{0}\".\"{1}\" \"{2}\"", Escape(schema), Escape(tableName), Escape(tableAlias));
		}

		public override string SqlColumn(string tableDesc, string columnDesc)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(tableDesc), Escape(columnDesc));
		}

		public override string SqlTable(string schema, string tableName)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(schema), Escape(tableName));
		}

		public override string SqlNull(string fieldString, bool isNull)
		{
			// fieldString is inserted as given, unescaped. isNull true gives "x IS NULL", and
			// false gives "x IS NOT NULL".
			return string.Format("{0} IS{1} NULL", fieldString, isNull?string.Empty:" NOT");
		}

		private string Escape(string value)
		{
			// Doubling makes a quote literal inside a quoted identifier: a"b becomes a""b.
			return value.Replace("\"", "\"\"");
		}
	}
}
