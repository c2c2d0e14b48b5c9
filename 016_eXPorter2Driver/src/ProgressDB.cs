/*
 * Describes the Progress OpenEdge data source to the shared export code. It builds ODBC connection
 * strings and connections, reports which SQL features the driver supports, and turns query
 * settings into SQL text. The criteria, trim and case, cast, computed-field and row-limit helpers
 * each return fragments or whole statements that callers splice into larger queries. Identifier
 * quoting comes from the single ProgressSQL instance exposed through Sql. Column metadata from an
 * ODBC schema row is mapped onto EColumnType through the static code tables at the end of the
 * class, and GetCFFunctions and GetCFOperators return fixed node trees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text;
using System.Text.RegularExpressions;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class ProgressDB : AnyDB
	{
		/// <summary>
		/// Capability flags read by shared code. This driver handles trimming, usernames,
		/// dictionary schemas and DISTINCT, compares text case-insensitively, and offers no
		/// COLLATE.
		/// </summary>
		public override bool supportsTrimming { get { return true; } }
		public override AnyDB.ECaseSupport supportsCase { get { return AnyDB.ECaseSupport.Insensitive; } }
		public override bool supportsUsername { get { return true; } }
		public override bool supportsCollate { get { return false; } }
		public override bool supportsDictSchema { get { return true; } }
		public override bool supportsDistinct { get { return true; } }

		/// <summary>
		/// UID is sent only when a username is given, and PWD only when both username and password
		/// are given. Every value passes through EscapeValueForConnectionString before it goes into
		/// the key=value string.
		/// </summary>
		protected string GetConnectionString(ODBCItem odbcItem, string username, string password)
		{
			string connString;
			string dsn = odbcItem.Name;
			if (username == null)
			{
				connString = string.Format("DSN={0};", Common.EscapeValueForConnectionString(dsn));
			}
			else if (password == null)
			{
                connString = string.Format("DSN={0};UID={1};", Common.EscapeValueForConnectionString(dsn), Common.EscapeValueForConnectionString(username));
			}
			else
			{
				connString = string.Format("DSN={0};UID={1};PWD={2};", Common.EscapeValueForConnectionString(dsn), Common.EscapeValueForConnectionString(username), Common.EscapeValueForConnectionString(password));
			}
			return connString;
		}

		public override bool TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
		{
			string connString = GetConnectionString(odbcItem, username, password);
		    // error stays null on success, so it only carries meaning when the result is false.
		    error = null;
			// The using block and the finally both close the connection, so it is released whether
			// Open succeeds or throws. Any exception from Open becomes a MyError and a false
			// result instead of propagating.
			using (OdbcConnection conn = new OdbcConnection(connString))
			{
				try
				{
					conn.Open();
					return true;
				}
				catch (Exception ex)
				{
					error = new MyError(ex);
					return false;
				}
				finally
				{
					conn.Close();
				}
			}
		}

		public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            // The connection is created but neither opened nor disposed here; it lives on inside
            // the returned ProgressConnection.
            string connString = GetConnectionString(odbcItem, username, password);
            return new ProgressConnection(new OdbcConnection(connString));
        }

		public override bool ParseFullColumn(string fullColumn, out string table, out string column)
		{
			// Expects a fully quoted "table"."column" string: for "T"."C" the groups give T and C.
			// Both groups are greedy, so with "a"."b"."c" the table group takes a"."b and the
			// column group takes c. Doubled quotes inside names are returned as they are. When
			// there is no match, both outs are null and the result is false.
			var m = columnRegex.Match(fullColumn);
			if (m.Success)
			{
				table = m.Groups["table"].Value;
				column = m.Groups["column"].Value;
				return true;
			}
			else
			{
				table = null;
				column = null;
				return false;
			}
		}

		public override string PutInForceTrimCase(string sql, CTrimCase trimCase)
		{
			// A null trimCase, or one with both flags false, falls through and returns sql
			// unchanged. Trimming nests RTRIM inside LTRIM and UPPER goes outermost, so with both
			// flags a column x becomes UPPER(LTRIM(RTRIM(x))).
			if (trimCase != null)
			{
				if (trimCase.caseInsensitive && !trimCase.trim)
				{
					return string.Format("UPPER({0})", sql);
				}
				else if (!trimCase.caseInsensitive && trimCase.trim)
				{
					return string.Format("LTRIM(RTRIM({0}))", sql);
				}
				else if (trimCase.caseInsensitive && trimCase.trim)
				{
					return string.Format("UPPER(LTRIM(RTRIM({0})))", sql);
				}
			}
			return sql;
		}

		public override string SqlDateTime(DateTime dateTime, bool enclose)
		{
			// Only the date part survives, because dateTimeFormat has no time fields. enclose adds
			// single quotes so the result can stand as a SQL literal.
			if (enclose)
			{
				return string.Format("'{0}'", dateTime.ToString(dateTimeFormat));
			}
			else
			{
				return string.Format("{0}", dateTime.ToString(dateTimeFormat));
			}
		}

		public override string DateCriteriaFormat(ECriteriaType criteriaType)
		{
			// Returns a format string whose {0} is filled with a date inside single quotes. Any
			// criteria type other than the six comparisons, such as BEGINS_WITH, throws instead of
			// returning null.
			switch (criteriaType)
			{
				case ECriteriaType.IS_EQUAL_TO:
					return "= '{0}'";
				case ECriteriaType.IS_NOT_EQUAL_TO:
					return "<> '{0}'";
				case ECriteriaType.IS_GREATER_THAN:
					return "> '{0}'";
				case ECriteriaType.IS_LESS_THAN:
					return "< '{0}'";
				case ECriteriaType.IS_GREATER_OR_EQUAL_THAN:
					return ">= '{0}'";
				case ECriteriaType.IS_LESS_OR_EQUAL_THAN:
					return "<= '{0}'";
				default:
					throw new Exception("Date does not allow this criteriaType.");
			}
		}

		public override string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType)
		{
			// Same operators as DateCriteriaFormat, but {0} is left unquoted, so the placeholder
			// takes an expression or identifier as written. Unsupported types also throw.
			switch (criteriaType)
			{
				case ECriteriaType.IS_EQUAL_TO:
					return "= {0}";
				case ECriteriaType.IS_NOT_EQUAL_TO:
					return "<> {0}";
				case ECriteriaType.IS_GREATER_THAN:
					return "> {0}";
				case ECriteriaType.IS_LESS_THAN:
					return "< {0}";
				case ECriteriaType.IS_GREATER_OR_EQUAL_THAN:
					return ">= {0}";
				case ECriteriaType.IS_LESS_OR_EQUAL_THAN:
					return "<= {0}";
				default:
					throw new Exception("Date does not allow this criteriaType.");
			}
		}

		public override string GetTextComparisonFormat(ECriteriaType criteriaType)
		{
			// Returns a format string with {0} inside single quotes. The LIKE cases put % after,
			// before or around the value, so BEGINS_WITH with abc yields LIKE 'abc%'. Unlisted
			// criteria types return null rather than throwing, unlike the date formats.
			switch (criteriaType)
			{
				case ECriteriaType.IS_EQUAL_TO:
					return "= '{0}'";
				case ECriteriaType.IS_NOT_EQUAL_TO:
					return "&lt;&gt; '{0}'";
				case ECriteriaType.IS_GREATER_THAN:
					return "&gt; '{0}'";
				case ECriteriaType.IS_LESS_THAN:
					return "&lt; '{0}'";
				case ECriteriaType.IS_GREATER_OR_EQUAL_THAN:
					return "&gt;= '{0}'";
				case ECriteriaType.IS_LESS_OR_EQUAL_THAN:
					return "&lt;= '{0}'";
				case ECriteriaType.BEGINS_WITH:
					return "LIKE '{0}%'";
				case ECriteriaType.NOT_BEGINS_WITH:
					return "NOT LIKE '{0}%'";
				case ECriteriaType.ENDS_WITH:
					return "LIKE '%{0}'";
				case ECriteriaType.NOT_ENDS_WITH:
					return "NOT LIKE '%{0}'";
				case ECriteriaType.CONTAINS:
					return "LIKE '%{0}%'";
				case ECriteriaType.NOT_CONTAINS:
					return "NOT LIKE '%{0}%'";
				default:
					return null;
			}
		}

		public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
		{
			// With an unquoted {0}, the LIKE patterns are assembled in SQL with the ||
			// concatenation operator, so CONTAINS with a column c yields LIKE '%' || c || '%'.
			// Unlisted types return null.
			switch (criteriaType)
			{
				case ECriteriaType.IS_EQUAL_TO:
					return "= {0}";
				case ECriteriaType.IS_NOT_EQUAL_TO:
					return "&lt;&gt; {0}";
				case ECriteriaType.IS_GREATER_THAN:
					return "&gt; {0}";
				case ECriteriaType.IS_LESS_THAN:
					return "&lt; {0}";
				case ECriteriaType.IS_GREATER_OR_EQUAL_THAN:
					return "&gt;= {0}";
				case ECriteriaType.IS_LESS_OR_EQUAL_THAN:
					return "&lt;= {0}";
				case ECriteriaType.BEGINS_WITH:
					return "LIKE {0} || '%'";
				case ECriteriaType.NOT_BEGINS_WITH:
					return "NOT LIKE {0} || '%'";
				case ECriteriaType.ENDS_WITH:
					return "LIKE '%' || {0}";
				case ECriteriaType.NOT_ENDS_WITH:
					return "NOT LIKE '%' || {0}";
				case ECriteriaType.CONTAINS:
					return "LIKE '%' || {0} || '%'";
				case ECriteriaType.NOT_CONTAINS:
					return "NOT LIKE '%' || {0} || '%'";
				default:
					return null;
			}
		}

		public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
		{
			// DATA_TYPE is parsed from its string form and looked up in numTypes, dateTypes,
			// textTypes and ntextTypes in that order, and the first table holding the code
			// decides. length stays null except for codes 1 and 12, whose size is parsed from
			// BUFFER_LENGTH. A code found in no table gets datatype 4.
			length = null;
			var odbcType = int.Parse(drColSchema["DATA_TYPE"].ToString());
			if (Array.IndexOf(numTypes, odbcType) >= 0) datatype = (int)EColumnType.Num;
			else if (Array.IndexOf(dateTypes, odbcType) >= 0) datatype = (int)EColumnType.Date;
			else if (Array.IndexOf(textTypes, odbcType) >= 0)
			{
				datatype = (int)EColumnType.Text;
				if (odbcType == 1 || odbcType == 12)
				{
				    length = int.Parse(drColSchema["BUFFER_LENGTH"].ToString());
				}
			}
			else if (Array.IndexOf(ntextTypes, odbcType) >= 0) datatype = 3;
			else datatype = 4;
		}

		public override EColumnType GetColumnType(int dataType, int? maxLength)
		{
			// Treats dataType as an EColumnType value and casts it directly; maxLength plays no
			// part.
			return (EColumnType)dataType;
		}

		public override string AddRowLimitToQuery(string sql, int maxRecordCount)
		{
			// Acts only when the first word is select in any letter case; otherwise sql comes back
			// untouched. With a limit of 10, select distinct top 50 a from t reads select (idx 6),
			// distinct (idx 15), top, then 50 (idx 22), and becomes SELECT DISTINCT TOP 10 a from
			// t, keeping the smaller of 50 and 10. Without TOP, select a from t becomes SELECT TOP
			// 10 a from t, with the rest copied from just after SELECT or DISTINCT.
			var idx = 0;
			var currentWord = ReadWord(ref idx, sql);
			if (currentWord.ToLower() == "select")
			{
				var idxSelectEnd = idx;
				int? idxDistinctEnd = null;
				currentWord = ReadWord(ref idx, sql);
				if (currentWord.ToLower() == "distinct")
				{
					idxDistinctEnd = idx;
					currentWord = ReadWord(ref idx, sql);
				}
				if (currentWord.ToLower() == "top")
				{
					currentWord = ReadWord(ref idx, sql);
					int topValue;
					// If the word after TOP is not an integer, the query keeps its original text
					// and no limit is added.
					if (int.TryParse(currentWord, out topValue))
					{
						var idxTopEnd = idx;
						sql = string.Format("SELECT {0}TOP {1}", idxDistinctEnd.HasValue ? "DISTINCT " : string.Empty, Math.Min(topValue, maxRecordCount))
							  + sql.Substring(idxTopEnd);
					}
				}
				else
				{
					sql = string.Format("SELECT {0}TOP {1}", idxDistinctEnd.HasValue ? "DISTINCT " : string.Empty, maxRecordCount)
						  + sql.Substring(idxDistinctEnd.HasValue ? idxDistinctEnd.Value : idxSelectEnd);
				}
			}
			return sql;
		}

		/// <summary>
		/// Skips spaces, tabs, CR and LF from idx, then collects characters up to the next such
		/// character, leaving idx on it. Only these four characters separate words, so select* is
		/// read as one word. Reaching the end of sql makes the indexer throw, and the catch returns
		/// an empty string. A word is therefore returned only when whitespace follows it, and an
		/// empty word matches none of the keywords AddRowLimitToQuery checks.
		/// </summary>
		private string ReadWord(ref int idx, string sql)
		{
			try
			{
				char chr;
				while (true)
				{
					chr = sql[idx];
					if (IsWhiteSpace(chr))
					{
						idx++;
						continue;
					}
					else break;
				}
				var word = string.Empty;
				while (true)
				{
					chr = sql[idx];
					if (!IsWhiteSpace(chr))
					{
						word += chr;
						idx++;
						continue;
					}
					else break;
				}
				return word;
			}
			catch
			{
				return string.Empty;
			}
		}

		private bool IsWhiteSpace(char chr)
		{
			return (chr == ' ') || (chr == '\t') ||
				   (chr == '\r') || (chr == '\n');
		}

		public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
		{
			// Parts are appended with no separators, so sqlSelect, sqlBody and orderBy must carry
			// their own leading spaces. With distinct true and a limit of 5, the prefix is SELECT
			// DISTINCT TOP 5 followed directly by sqlSelect. A null maxRecordCount adds no TOP
			// clause.
			var sqlBuilder = new StringBuilder("SELECT ");
			if (distinct) sqlBuilder.Append("DISTINCT ");
			if (maxRecordCount.HasValue) sqlBuilder.Append(string.Format("TOP {0} ", maxRecordCount.Value));
			sqlBuilder.Append(sqlSelect);
			sqlBuilder.Append(sqlBody);
			sqlBuilder.Append(orderBy);
			return sqlBuilder.ToString();
		}

		public override string GetSqlCastToDoubleStart()
		{
			// Together with GetSqlCastToDoubleEnd, this brackets an expression as CAST(expr AS
			// real).
			return "CAST(";
		}
		public override string GetSqlCastToDoubleEnd()
		{
			return " AS real)";
		}
		
		public override string PrintComputedField(string strSqlFormula, EColumnType columnType, bool replaceNull, bool forceDataType)
		{
			// With forceDataType, the formula is cast to date or real, and any other column type
			// becomes varchar(8000). replaceNull adds COALESCE only for Num and Text, defaulting
			// to 0 or an empty string; a Date formula with replaceNull gets no COALESCE. Example:
			// a Num formula f with both flags gives (COALESCE(CAST(f AS real), 0)). Every result
			// is wrapped in parentheses.
			if (forceDataType)
			{
				if (replaceNull)
				{
					if (columnType == EColumnType.Num)
					{
						return string.Format("(COALESCE(CAST({0} AS real), 0))", strSqlFormula);
					}
					else if (columnType == EColumnType.Text)
					{
						return string.Format("(COALESCE(CAST({0} AS varchar(8000)), ''))", strSqlFormula);
					}
				}
				var strType = columnType == EColumnType.Date ? "date" :
							  columnType == EColumnType.Num ? "real" : "varchar(8000)";
				return string.Format("(CAST({0} AS {1}))", strSqlFormula, strType);
			}
			else
			{
				if (replaceNull)
				{
					if (columnType == EColumnType.Num)
					{
						return string.Format("(COALESCE(({0}), 0))", strSqlFormula);
					}
					else if (columnType == EColumnType.Text)
					{
						return string.Format("(COALESCE(({0}), ''))", strSqlFormula);
					}
				}
				return string.Format("({0})", strSqlFormula);
			}
		}

		public override NodeData GetCFFunctions()
		{
			// Builds a fresh tree on each call: a Functions root with Math, String and Date Time
			// folders, whose leaf labels are the function signatures. Child order follows the
			// AddChildNode calls.
			var root = NodeData.BuildFolderNode("Functions");
			var nMath = NodeData.BuildFolderNode("Math");
			nMath.AddChildNode(NodeData.BuildFunctionNode("CEILING(x)"));
			nMath.AddChildNode(NodeData.BuildFunctionNode("FLOOR(x)"));
			nMath.AddChildNode(NodeData.BuildFunctionNode("POWER(num,pow)"));
			nMath.AddChildNode(NodeData.BuildFunctionNode("SQRT(x)"));
			var nString = NodeData.BuildFolderNode("String");
			nString.AddChildNode(NodeData.BuildFunctionNode("LOWER(str)"));
			nString.AddChildNode(NodeData.BuildFunctionNode("UPPER(str)"));
			nString.AddChildNode(NodeData.BuildFunctionNode("LTRIM(str)"));
			nString.AddChildNode(NodeData.BuildFunctionNode("RTRIM(str)"));
			nString.AddChildNode(NodeData.BuildFunctionNode("LENGTH(str)"));
			nString.AddChildNode(NodeData.BuildFunctionNode("SUBSTRING(expression,start,length)"));
			var nDate = NodeData.BuildFolderNode("Date Time");
			nDate.AddChildNode(NodeData.BuildFunctionNode("DAY(date)"));
			nDate.AddChildNode(NodeData.BuildFunctionNode("MONTH(date)"));
			nDate.AddChildNode(NodeData.BuildFunctionNode("YEAR(date)"));
			nDate.AddChildNode(NodeData.BuildFunctionNode("current_date"));
			root.AddChildNode(nMath);
			root.AddChildNode(nString);
			root.AddChildNode(nDate);
			return root;
		}
		public override NodeData GetCFOperators()
		{
			// Arithmetic, comparison, bitwise and Others entries pair a display label with the
			// symbol text. Logical keywords are simple nodes holding only the word. Folders join
			// the root in the order they are built.
			var root = NodeData.BuildFolderNode("Operators");
			var nArithmetic = NodeData.BuildFolderNode("Arithmetic");
			nArithmetic.AddChildNode(NodeData.BuildOperatorNode("Add(x,y)", "+"));
			nArithmetic.AddChildNode(NodeData.BuildOperatorNode("Substract(x,y)", "-"));
			nArithmetic.AddChildNode(NodeData.BuildOperatorNode("Multiply(x,y)", "*"));
			nArithmetic.AddChildNode(NodeData.BuildOperatorNode("Divide(x,y)", "/"));
			var nLogical = NodeData.BuildFolderNode("Logical");
			nLogical.AddChildNode(NodeData.BuildSimpleNode("ALL"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("AND"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("ANY"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("BETWEEN"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("EXISTS"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("IN"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("LIKE"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("NOT"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("OR"));
			nLogical.AddChildNode(NodeData.BuildSimpleNode("SOME"));
			var nComparison = NodeData.BuildFolderNode("Comparison");
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Equals", "="));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than", ">"));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than", "<"));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than or Equal To", ">="));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than or Equal To", "<="));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Not Equal To", "!="));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Not Less Than", "!<"));
			nComparison.AddChildNode(NodeData.BuildOperatorNode("Not Greater Than", "!>"));
			var nBitwise = NodeData.BuildFolderNode("Bitwise");
			nBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise AND", "&"));
			nBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise OR", "|"));
			nBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise Exclusive OR", "^"));
			var nOthers = NodeData.BuildFolderNode("Others");
			nOthers.AddChildNode(NodeData.BuildFunctionNode("Parenthesis((x))", "()"));
			root.AddChildNode(nArithmetic);
			root.AddChildNode(nLogical);
			root.AddChildNode(nComparison);
			root.AddChildNode(nBitwise);
			root.AddChildNode(nOthers);
			return root;
		}

		public override string DriverName
		{
			get { return "Progress OpenEdge"; }
		}

		public override List<string> Keywords
		{
			get
			{
				// A new list is built on every read.
				return new List<string> { "progress", "openedge" };
			}
		}

		public override IRegistryODBC ReadRegistryODBC(Microsoft.Win32.RegistryKey regKey, string odbcName)
		{
			// ProgressRegistryODBC.Read returns true for any key, so this returns a new item in
			// every case.
			var item = new ProgressRegistryODBC();
			if (item.Read(regKey)) return item;
			else return null;
		}

		/// <summary>
		/// One ProgressSQL instance per driver object, handed out through Sql.
		/// </summary>
		private ProgressSQL sql = new ProgressSQL();

		public override IAnySQL Sql { get { return sql; } }

		public override SqlShrinkerConfig sqlShrinkerConfig
		{
			get
			{
				// Built anew on each read. The delimiters match ProgressSQL's quoting: double
				// quotes with doubling for identifiers, and single quotes with doubling for string
				// literals. The final 128 is passed as it stands.
				return new SqlShrinkerConfig(
					"\"",
					"\"",
					"\"\"",
					"\"\"",
					"'",
					"'",
					"''",
					128);
			}
		}

		/// <summary>
		/// Compiled once and shared by every instance; ParseFullColumn reads its named groups table
		/// and column.
		/// </summary>
		private static Regex columnRegex =
			new Regex("^\"(?<table>.+)\"\\.\"(?<column>.+)\"$", RegexOptions.Compiled);

		private static readonly string dateTimeFormat = "yyyy-MM-dd";

		
		/// <summary>
		/// Code tables checked by GetColumnType against DATA_TYPE. numTypes, dateTypes and
		/// textTypes share no code, so the lookup order only matters if a code is added to two
		/// tables.
		/// </summary>
		private static readonly int[] ntextTypes = new int[0];
		private static readonly int[] textTypes = new int[]
		{ 
			-7, 
			1, 
			12 
		};
		private static readonly int[] numTypes = new int[]
		{
			2, 
			4,
			6,
			7
		};
		private static readonly int[] floatingPointTypes = new int[]
		{ 
			2, 
			6,
			7
		};
		private static readonly int[] dateTypes = new int[]
		{ 
			91 
		};
	}
}
