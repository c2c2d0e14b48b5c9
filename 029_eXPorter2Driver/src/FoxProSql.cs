/*
 * Formats table, alias and column identifiers by replacing every character other than an ASCII
 * letter or digit with an underscore instead of quoting them. CDatabase exposes one instance
 * through its Sql property. Column references join an escaped alias and an escaped column with a
 * dot, optionally wrapped in UPPER and TRIM.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using eXPorter2DataSources;
using eXPorter2Common;

namespace eXPorter2Driver
{
    public class FoxProSQL : IAnySQL
    {
        /// <summary>
        /// IgnoreCase keeps upper-case letters as well as lower-case ones, so only other characters
        /// are replaced.
        /// </summary>
        Regex regexEscape = new Regex(@"[^a-z0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public override string SqlColumnDescWithAs(string columnDesc)
        { return (String.Format("AS {0}", Escape(columnDesc))); }
        public override string SqlColumnName(string columnName)
        { return (String.Format("{0}", Escape(columnName))); }
        public override string SqlColumnDesc(string columnDesc)
        { return (String.Format("{0}", Escape(columnDesc))); }
        public override string SqlViewAlias(string viewAlias)
        { return (String.Format("{0}", Escape(viewAlias))); }
        public override string SqlFromTable(string schema, string tableName, string tableAlias)
        { return (String.Format("{0} {1}", Escape(tableName), Escape(tableAlias))); }
        public override string SqlTable(string schema, string tableName)
        { return (String.Format("{0}", Escape(tableName))); }

        /// <summary>
        /// Example: "Order Date" becomes "Order_Date" and "t.x" becomes "t_x". Different names can
        /// produce the same result, as "a b" and "a-b" both give "a_b".
        /// </summary>
        private string Escape(string value)
        {
            return regexEscape.Replace(value, "_");
        }

        /// <summary>
        /// Applies the same three wrappings as CDatabase.PutInForceTrimCase to the escaped
        /// alias.column. A null trimCase, or one with both flags off, falls back to the plain
        /// alias.column.
        /// </summary>
        public override string SqlFullColumn(string tableAlias, string columnName, eXPorter2Common.CTrimCase trimCase)
        {
            string sqlFldName = null;
            if (trimCase != null)
            {
                if (trimCase.caseInsensitive && !trimCase.trim)
                {
                    sqlFldName = String.Format("UPPER({0}.{1})", Escape(tableAlias), Escape(columnName));
                }
                else if (!trimCase.caseInsensitive && trimCase.trim)
                {
                    sqlFldName = String.Format("TRIM({0}.{1})", Escape(tableAlias), Escape(columnName));
                }
                else if (trimCase.caseInsensitive && trimCase.trim)
                {
                    sqlFldName = String.Format("UPPER(TRIM({0}.{1}))", Escape(tableAlias), Escape(columnName));
                }
            }
            if (sqlFldName == null)
            {
                sqlFldName = String.Format("{0}.{1}", Escape(tableAlias), Escape(columnName));
            }
            return sqlFldName;
        }
        public override string SqlFullColumn(string tableAlias, string columnName)
        {
            return (String.Format("{0}.{1}", Escape(tableAlias), Escape(columnName)));
        }
        public override string SqlColumn(string tableDesc, string columnDesc)
        { return (String.Format("{0}.{1}", Escape(tableDesc), Escape(columnDesc))); }

        /// <summary>
        /// fieldString is used as given, without escaping: isNull true gives "x IS NULL" and false
        /// gives "x IS NOT NULL".
        /// </summary>
        public override string SqlNull(string fieldString, bool isNull)
        { return (String.Format("{0} IS{1} NULL", fieldString, isNull ? String.Empty : " NOT")); }
    }
}
