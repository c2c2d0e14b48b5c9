/*
 * Builds double-quoted SQL identifiers, table references and null tests. Every name goes through
 * Escape, which doubles embedded double quotes, so my"col becomes "my""col"; a null name makes
 * Replace throw.
 */
using System;
using eXPorter2Common;

namespace eXPorter2Driver
{
	public class ProgressSQL : eXPorter2DataSources.IAnySQL
	{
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
			// Produces "schema"."table" "alias", with a space before the alias and no AS keyword.
			return string.Format(
				"\"{0}\".\"{1}\" \"{2}\"",
				Escape(schema),
				Escape(tableName),
				Escape(tableAlias));
		}

		public override string SqlTable(string schema, string tableName)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(schema), Escape(tableName));
		}

		private string Escape(string value)
		{
			return value.Replace("\"", "\"\"");
		}


		/// <summary>
		/// Applies the same wrapping as ProgressDB.PutInForceTrimCase to a quoted alias.column. A
		/// null trimCase, or both flags false, leaves the plain reference, while both flags give
		/// UPPER(LTRIM(RTRIM("t"."c"))).
		/// </summary>
		public override string SqlFullColumn(string tableAlias, string columnName, CTrimCase trimCase)
		{
			string sql = null;
			if (trimCase != null)
			{
				if (trimCase.caseInsensitive && !trimCase.trim)
				{
					sql = string.Format("UPPER(\"{0}\".\"{1}\")", Escape(tableAlias), Escape(columnName));
				}
				else if (!trimCase.caseInsensitive && trimCase.trim)
				{
					sql = string.Format("LTRIM(RTRIM(\"{0}\".\"{1}\"))", Escape(tableAlias), Escape(columnName));
				}
				else if (trimCase.caseInsensitive && trimCase.trim)
				{
					sql = string.Format("UPPER(LTRIM(RTRIM(\"{0}\".\"{1}\")))", Escape(tableAlias), Escape(columnName));
				}
			}
			if (sql == null)
			{
				sql = string.Format("\"{0}\".\"{1}\"", Escape(tableAlias), Escape(columnName));
			}
			return sql;
		}

		public override string SqlFullColumn(string tableAlias, string columnName)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(tableAlias), Escape(columnName));
		}

		public override string SqlColumn(string tableDesc, string columnDesc)
		{
			return string.Format("\"{0}\".\"{1}\"", Escape(tableDesc), Escape(columnDesc));
		}

		/// <summary>
		/// fieldString is inserted as given, without escaping. isNull true yields x IS NULL, and
		/// false yields x IS NOT NULL.
		/// </summary>
		public override string SqlNull(string fieldString, bool isNull)
		{
			return string.Format("{0} IS{1} NULL", fieldString, isNull ? string.Empty : " NOT");
		}
	}
}
