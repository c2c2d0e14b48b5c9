/*
 * Builds Sybase SQL fragments. Every identifier passes through Common.EscapeValueForSqlBrackets
 * and is then wrapped in square brackets, and each part of a dotted name is bracketed on its own.
 * For example, SqlFromTable("dbo", "orders", "o") gives "[dbo].[orders] [o]".
 */
using eXPorter2Common;

namespace eXPorter2Driver {
	public class SybaseSQL : eXPorter2DataSources.IAnySQL {

		/// <summary>
		/// Produces the alias clause, for example AS [Total Amount] for a heading that contains a
		/// space.
		/// </summary>
		public override string SqlColumnDescWithAs (string columnDesc) {
			return string.Format("AS [{0}]",
				Common.EscapeValueForSqlBrackets(columnDesc));
		}

		public override string SqlColumnName (string columnName) {
			return string.Format("[{0}]",
				Common.EscapeValueForSqlBrackets(columnName));
		}

		public override string SqlColumnDesc (string columnDesc) {
			return string.Format("[{0}]",
				Common.EscapeValueForSqlBrackets(columnDesc));
		}

		public override string SqlViewAlias (string viewAlias) {
			return string.Format("[{0}]",
				Common.EscapeValueForSqlBrackets(viewAlias));
		}

		public override string SqlColumn (string tableDesc, string columnDesc) {
			return string.Format("[{0}].[{1}]",
				Common.EscapeValueForSqlBrackets(tableDesc),
				Common.EscapeValueForSqlBrackets(columnDesc));
		}

		public override string SqlFromTable (string schema, string tableName, string tableAlias) {
			return string.Format("[{0}].[{1}] [{2}]",
				Common.EscapeValueForSqlBrackets(schema),
				Common.EscapeValueForSqlBrackets(tableName),
				Common.EscapeValueForSqlBrackets(tableAlias));
		}

		public override string SqlTable (string schema, string tableName) {
			return string.Format("[{0}].[{1}]",
				Common.EscapeValueForSqlBrackets(schema),
				Common.EscapeValueForSqlBrackets(tableName));
		}

		/// <summary>
		/// Only a non-null trimCase with trim set wraps the column. Otherwise rtnValue stays null
		/// and the plain form is used. For example, alias t, column name and trim on give
		/// LTRIM(RTRIM([t].[name])).
		/// </summary>
		public override string SqlFullColumn (string tableAlias, string columnName, CTrimCase trimCase) {
			string rtnValue = null;
			if (trimCase != null && trimCase.trim) {
				rtnValue = string.Format("LTRIM(RTRIM([{0}].[{1}]))",
					Common.EscapeValueForSqlBrackets(tableAlias),
					Common.EscapeValueForSqlBrackets(columnName));
			}
			if (rtnValue == null) {
				rtnValue = string.Format("[{0}].[{1}]",
					Common.EscapeValueForSqlBrackets(tableAlias),
					Common.EscapeValueForSqlBrackets(columnName));
			}
			return rtnValue;
		}

		public override string SqlFullColumn (string tableAlias, string columnName) {
			return string.Format("[{0}].[{1}]",
				Common.EscapeValueForSqlBrackets(tableAlias),
				Common.EscapeValueForSqlBrackets(columnName));
		}

		/// <summary>
		/// fieldString is inserted as given, so it must already be a bracketed expression such as
		/// one from SqlFullColumn. For example, "[t].[c]" with isNull false gives "[t].[c] IS NOT
		/// NULL".
		/// </summary>
		public override string SqlNull(string fieldString, bool isNull) {
			return string.Format("{0} IS{1} NULL", fieldString, isNull ? string.Empty : " NOT"); 
		}

	}
}
