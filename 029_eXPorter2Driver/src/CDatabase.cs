/*
 * Connects to ODBC data sources by DSN and turns generic query requests into SQL for this driver.
 * GetConnectionString is the single place that builds connection strings, and both TestConnection
 * and GetConnection use it. The class maps schema type codes to EColumnType and builds SQL
 * fragments: trim and case wrappers, DATE literals, criteria templates, and row limits made of TOP
 * plus ORDER BY 1. It also builds the function and operator trees for the computed-field wizard.
 * Identifier escaping is delegated to one shared FoxProSQL instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using eXPorter2Common;
using eXPorter2DataSources;
using System.Text;
using Microsoft.Win32;

namespace eXPorter2Driver
{
    public class CDatabase : AnyDB
    {
        /// <summary>
        /// Created once per CDatabase and returned by the Sql property, so every caller of Sql
        /// shares this formatter.
        /// </summary>
        FoxProSQL sql = new FoxProSQL();

        /// <summary>
        /// The table group is greedy, so the split falls at the last dot: "a.b.c" gives table "a.b"
        /// and column "c"; text without a dot does not match.
        /// </summary>
        private static Regex columnRegex = new Regex(@"^(?<table>.+)\.(?<column>.+)$", RegexOptions.Compiled);
        /// <summary>
        /// Code lists read by GetColumnType, which tests DATA_TYPE against them in the order
        /// numeric, date, text, ntext; a code in none of them becomes OTHER.
        /// </summary>
        private static readonly int[] ntextTypes = new int[] { -1 };
        private static readonly int[] textTypes = new int[] { 1, -7 };
        private static readonly int[] numTypes = new int[] { 2, 4, 6 };
        private static readonly int[] dateTypes = new int[] { 9, 11 };

        #region Properties
        /// <summary>
        /// Fixed capability answers for this driver: trimming and DISTINCT are supported, while
        /// case handling, user names, collation, dictionary schema and count queries are not.
        /// </summary>
        public override bool supportsTrimming { get { return true; } }

        public override AnyDB.ECaseSupport supportsCase { get { return AnyDB.ECaseSupport.NONE; } }

        public override bool supportsUsername { get { return false; } }

        public override bool supportsCollate { get { return false; } }

        public override bool supportsDictSchema { get { return false; } }

        public override bool supportsDistinct { get { return true; } }

        public override bool supportsCountQuery { get { return false; } }

        /// <summary>
        /// A null username gives only the DSN entry, and the password is then ignored even if
        /// given. A username with a null password adds UID only. Both together add UID and PWD. An
        /// empty but non-null username still adds an empty UID entry.
        /// </summary>
        private string GetConnectionString(eXPorter2Common.ODBCItem odbcItem, string username, string password)
        {
            string sCnnString;
            string dsn = odbcItem.Name;

            if (username == null)
            {
                // Each value goes through the connection string quoting before it is placed into
                // the connection string.
                sCnnString = String.Format("DSN={0};", Common.EscapeValueForConnectionString(dsn));
            }
            else
            {
                if (password == null)
                { //username does not require password
                    sCnnString = String.Format("DSN={0};UID={1};", Common.EscapeValueForConnectionString(dsn), Common.EscapeValueForConnectionString(username));
                }
                else
                {
                    sCnnString = String.Format("DSN={0};UID={1};PWD={2};", Common.EscapeValueForConnectionString(dsn), Common.EscapeValueForConnectionString(username), Common.EscapeValueForConnectionString(password));
                }
            }
            return sCnnString;
        }

        #endregion

        #region Interface Methods
        /// <summary>
        /// Opens a connection only to check the settings. Success returns true with error left
        /// null. Any exception from Open is caught and returned as a MyError with false. The
        /// finally block and the using block close the connection in both cases.
        /// </summary>
        public override bool TestConnection(eXPorter2Common.ODBCItem odbcItem, string username, string password, out MyError error)
        {
            string sCnnString = GetConnectionString(odbcItem, username, password);
            error = null;

            using (OdbcConnection oConn = new OdbcConnection(sCnnString))
            {
                try
                {
                    oConn.Open();
                    return (true);
                }
                catch (Exception ex)
                {
                    error = new MyError(ex);
                    return (false);
                }
                finally
                {
                    oConn.Close();
                }
            }
        }
        /// <summary>
        /// Each call creates a new OdbcConnection and wraps it in a FoxProConnection. The
        /// connection is not opened here.
        /// </summary>
        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            string connectionString = GetConnectionString(odbcItem, username, password);
            return new FoxProConnection(new OdbcConnection(connectionString));
        }

        /// <summary>
        /// Uses columnRegex. On failure both outputs are null and false is returned, so callers
        /// must check the result before using table or column.
        /// </summary>
        public override bool ParseFullColumn(string fullColumn, out string table, out string column)
        {
            Match m = columnRegex.Match(fullColumn);
            if (m.Success)
            {
                table = m.Groups["table"].Value;
                column = m.Groups["column"].Value;

                return true;
            }
            table = null;

            column = null;
            return false;
        }

        /// <summary>
        /// Case-insensitive only gives UPPER(x), trim only gives TRIM(x), and both give
        /// UPPER(TRIM(x)), with the trim applied first. A null trimCase, or one with both flags
        /// off, returns the text unchanged.
        /// </summary>
        public override string PutInForceTrimCase(string sql, CTrimCase trimCase)
        {
            if (trimCase != null)
            {
                if (trimCase.caseInsensitive && !trimCase.trim)
                {
                    return (String.Format("UPPER({0})", sql));
                }
                else if (!trimCase.caseInsensitive && trimCase.trim)
                {
                    return (String.Format("TRIM({0})", sql));
                }
                else if (trimCase.caseInsensitive && trimCase.trim)
                {
                    return (String.Format("UPPER(TRIM({0}))", sql));
                }
            }
            return (sql);
        }

        /// <summary>
        /// Builds DATE(year, month, day) from the three numeric parts, so any time of day in
        /// dateTime does not reach the SQL.
        /// </summary>
        public override string SqlDateTime(DateTime dateTime, bool enclose)
        {
            return (String.Format("DATE({0}, {1}, {2})", dateTime.Year, dateTime.Month, dateTime.Day));
        }

        /// <summary>
        /// The result is a format string whose {0} takes a date expression, such as the output of
        /// SqlDateTime. Only the six equality and ordering criteria are accepted. Text criteria
        /// such as BEGIN_WITH throw here, whereas the text formats return null for unknown
        /// criteria.
        /// </summary>
        public override string DateCriteriaFormat(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.EQUAL_TO: return ("= {0}");
                case ECriteriaType.NOT_EQUAL_TO: return ("<> {0}");
                case ECriteriaType.GREATER: return ("> {0}");
                case ECriteriaType.LESS: return ("< {0}");
                case ECriteriaType.LESS_EQUAL: return ("<= {0}");
                case ECriteriaType.GREATER_EQUAL: return (">= {0}");

                default:
                    throw new Exception("Date does not allow this criteriaType.");
            }
        }

        /// <summary>
        /// Returns the same strings as DateCriteriaFormat, and throws the same exception for any
        /// other criterion.
        /// </summary>
        public override string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.EQUAL_TO: return ("= {0}");
                case ECriteriaType.NOT_EQUAL_TO: return ("<> {0}");
                case ECriteriaType.GREATER: return ("> {0}");
                case ECriteriaType.LESS: return ("< {0}");
                case ECriteriaType.LESS_EQUAL: return ("<= {0}");
                case ECriteriaType.GREATER_EQUAL: return (">= {0}");

                default:
                    throw new Exception("Date does not allow this criteriaType.");
            }
        }

        /// <summary>
        /// DATA_TYPE is parsed from its text form. For example, 4 is in numTypes and gives NUMBER
        /// with length null. 1 gives TEXT and reads the row's "length" value. -7 also gives TEXT,
        /// but length stays null. -1 gives NTEXT. Any other code gives OTHER. The output is the int
        /// value of EColumnType, which the other overload casts back.
        /// </summary>
        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            length = null;
            int odbcDataType = int.Parse(drColSchema["DATA_TYPE"].ToString());

            if (Array.IndexOf(numTypes, odbcDataType) >= 0)
            {
                datatype = ((int)EColumnType.NUMBER);
            }
            else if (Array.IndexOf(dateTypes, odbcDataType) >= 0)
            {
                datatype = ((int)EColumnType.DATE);
            }
            else if (Array.IndexOf(textTypes, odbcDataType) >= 0)
            {
                datatype = ((int)EColumnType.TEXT);

                if (odbcDataType == 1)
                {
                    length = int.Parse(drColSchema["length"].ToString());
                }
            }
            else if (Array.IndexOf(ntextTypes, odbcDataType) >= 0)
            {
                datatype = ((int)EColumnType.NTEXT);
            }
            else
            {
                datatype = ((int)EColumnType.OTHER);
            }
        }

        /// <summary>
        /// Casts the stored int straight back to EColumnType, matching the values written by the
        /// overload above.
        /// </summary>
        public override EColumnType GetColumnType(int dataType, int? maxLength)
        {
            return (EColumnType)dataType;
        }
        #endregion

        #region Query Formatting
        /// <summary>
        /// Walks the leading words with ReadWord to force a row limit. With a limit of 100, "select
        /// name from t" becomes "SELECT TOP 100 name from t ORDER BY 1". "select distinct a from t"
        /// keeps DISTINCT before TOP. "select top 500 a from t" becomes "SELECT TOP 100 a from t
        /// ORDER BY 1", because the smaller limit wins. Text whose first word is not select comes
        /// back unchanged. A TOP followed by a non-number leaves the head as it was, but the ORDER
        /// BY step still runs.
        /// </summary>
        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            int offset = 0;

            string word = ReadWord(ref offset, sql);
            if (word.ToLower() == "select")
            {
                //Include distinct.
                int START = offset;
                int? idxDistinct = null;

                word = ReadWord(ref offset, sql);
                if (word.ToLower() == "distinct")
                {
                    idxDistinct = offset;
                    word = ReadWord(ref offset, sql);
                }

                //Identify the "top" statement.
                if (word.ToLower() == "top")
                {
                    word = ReadWord(ref offset, sql);
                    int val;
                    if (Int32.TryParse(word, out val))
                    {
                        //top was identified.
                        int MAX = offset;

                        // MAX is the offset just past the old TOP value, so the whole old head is
                        // replaced. The remainder begins with the space that separates the new
                        // number from the select list.
                        sql = String.Format("SELECT {0}TOP {1}", idxDistinct.HasValue ? "DISTINCT " : String.Empty, Math.Min(val, maxRecordCount)) + sql.Substring(MAX);
                    }
                }
                else
                {
                    //Add a top restriction
                    sql = String.Format("SELECT {0}TOP {1}", idxDistinct.HasValue ? "DISTINCT " : String.Empty, maxRecordCount) + sql.Substring(idxDistinct.HasValue ? idxDistinct.Value : START);
                }

                // The test is a case-insensitive search for the text "order by" anywhere in the
                // statement, so subqueries and literals count too. When none is found, ORDER BY 1
                // sorts by the first selected column.
                if (sql.IndexOf("order by", StringComparison.InvariantCultureIgnoreCase) < 0)
                {
                    sql += " ORDER BY 1";
                }
            }
            return (sql);
        }
        /// <summary>
        /// Skips spaces, tabs, CR and LF starting at idx, then collects characters up to the next
        /// of those, leaving idx on that separator. If the end of sql is reached, the index
        /// exception is caught and an empty string is returned. So a word that ends the string with
        /// no trailing whitespace comes back empty, although idx has still moved. Example: "select
        /// a from t" at idx 0 returns "select" with idx 6.
        /// </summary>
        private string ReadWord(ref int idx, string sql)
        {
            try
            {
                while (IsWhiteSpace(sql[idx])) idx++;

                string res = String.Empty;
                while (true)
                {
                    char chr = sql[idx];
                    if (IsWhiteSpace(chr)) break;
                    res += chr;
                    idx++;
                }

                return (res);
            }
            catch
            {
                return (String.Empty);
            }
        }
        private bool IsWhiteSpace(char chr)
        {
            return (chr == ' ' || chr == '\t' || chr == '\r' || chr == '\n');
        }

        /// <summary>
        /// Appends sqlSelect, sqlBody and orderBy with no separators between them, so callers must
        /// supply the spacing. Example: distinct true, limit 50, "a.x", " FROM t a" and an empty
        /// orderBy give "SELECT DISTINCT TOP 50 a.x FROM t a ORDER BY 1". ORDER BY 1 is added only
        /// when a limit is set and orderBy is null or empty.
        /// </summary>
        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            if (distinct)
            {
                sb.Append("DISTINCT ");
            }

            if (maxRecordCount != null)
            {
                sb.Append(String.Format("TOP {0} ", maxRecordCount.Value));
            }

            sb.Append(sqlSelect);

            sb.Append(sqlBody);

            sb.Append(orderBy);

            if (maxRecordCount != null)
            {
                if (String.IsNullOrEmpty(orderBy))
                {
                    sb.Append(" ORDER BY 1");
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Computed Fields
        /// <summary>
        /// Together with GetSqlCastToDoubleEnd, this brackets an expression as float(expr).
        /// </summary>
        public override string GetSqlCastToDoubleStart()
        {
            return ("float(");
        }

        public override string GetSqlCastToDoubleEnd()
        {
            return (")");
        }

        /// <summary>
        /// With replaceNull set, NUMBER and TEXT formulas are wrapped in NVL so that a null becomes
        /// 0 or an empty string; for example, "a+b" as NUMBER gives "(NVL((a+b), 0))". Any other
        /// type, or replaceNull false, only adds outer parentheses: "(a+b)".
        /// </summary>
        public override string PrintComputedField(string strSqlFormula, EColumnType columnType, bool replaceNull, bool forceDataType)
        {
            if (replaceNull)
            {
                if (columnType == EColumnType.NUMBER)
                {
                    return (String.Format("(NVL(({0}), 0))", strSqlFormula));
                }
                else if (columnType == EColumnType.TEXT)
                {
                    return (String.Format("(NVL(({0}), ''))", strSqlFormula));
                }
            }

            return (String.Format("({0})", strSqlFormula));
        }

        #endregion

        #region CF Wizard

        /// <summary>
        /// Builds the computed-field function tree: a root with Math, String, Date Time and
        /// trigonometric folders, each holding call templates. Concatenation is added as an
        /// operator node carrying ||, not as a function.
        /// </summary>
        public override eXPorter2Common.NodeData GetCFFunctions()
        {
            NodeData nodeRoot = NodeData.BuildFolderNode("Functions");

            NodeData nodeMath = NodeData.BuildFolderNode("Math");
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("ABS(x)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("CEILING(x)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("FLOOR(x)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("POWER(num,pow)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("ROUND(num,len)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("SIGN(num)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("SQRT(x)"));
            nodeMath.AddChildNode(NodeData.BuildFunctionNode("PI()"));

            NodeData nodeString = NodeData.BuildFolderNode("String");
            nodeString.AddChildNode(NodeData.BuildFunctionNode("LOWER(str)"));
            nodeString.AddChildNode(NodeData.BuildOperatorNode("Concat()", "||"));
            nodeString.AddChildNode(NodeData.BuildFunctionNode("UPPER(str)"));
            nodeString.AddChildNode(NodeData.BuildFunctionNode("TRIM(str)"));
            nodeString.AddChildNode(NodeData.BuildFunctionNode("SUBSTRING(expression,start,length)"));

            NodeData nodeDate = NodeData.BuildFolderNode("Date Time");
            nodeDate.AddChildNode(NodeData.BuildFunctionNode("current_date"));

            NodeData nodeTrigonometric = NodeData.BuildFolderNode(this.NodeTitleTrigonometric);
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("SIN(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("COS(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("TAN(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("COT(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ASIN(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ACOS(x)"));
            nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ATAN(x)"));

            nodeRoot.AddChildNode(nodeMath);
            nodeRoot.AddChildNode(nodeString);
            nodeRoot.AddChildNode(nodeDate);
            nodeRoot.AddChildNode(nodeTrigonometric);

            return (nodeRoot);
        }

        /// <summary>
        /// Builds five folders. Arithmetic, comparison and bitwise entries pair a label with the
        /// symbol they carry. The logical keywords are simple nodes built from the keyword alone.
        /// </summary>
        public override NodeData GetCFOperators()
        {
            NodeData nodeRoot = NodeData.BuildFolderNode("Operators");

            NodeData nodeArithmetic = NodeData.BuildFolderNode("Arithmetic");
            nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Add(x,y)", "+"));
            nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Substract(x,y)", "-"));
            nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Multiply(x,y)", "*"));
            nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Divide(x,y)", "/"));

            NodeData nodeLogical = NodeData.BuildFolderNode("Logical");
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("ALL"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("AND"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("ANY"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("BETWEEN"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("EXISTS"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("IN"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("LIKE"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("NOT"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("OR"));
            nodeLogical.AddChildNode(NodeData.BuildSimpleNode("SOME"));

            NodeData nodeComparison = NodeData.BuildFolderNode("Comparison");
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Equals", "="));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than", ">"));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than", "<"));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than or Equal To", ">="));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than or Equal To", "<="));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Equal To", "!="));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Less Than", "!<"));
            nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Greater Than", "!>"));

            NodeData nodeBitwise = NodeData.BuildFolderNode("Bitwise");
            nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise AND", "&"));
            nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise OR", "|"));
            nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise Exclusive OR", "^"));

            NodeData nodeOthers = NodeData.BuildFolderNode("Others");
            nodeOthers.AddChildNode(NodeData.BuildFunctionNode("Parenthesis((x))", "()"));

            nodeRoot.AddChildNode(nodeArithmetic);
            nodeRoot.AddChildNode(nodeLogical);
            nodeRoot.AddChildNode(nodeComparison);
            nodeRoot.AddChildNode(nodeBitwise);
            nodeRoot.AddChildNode(nodeOthers);

            return (nodeRoot);
        }

        /// <summary>
        /// {0} is placed inside single quotes, and the LIKE forms add % around it; for example,
        /// BEGIN_WITH with abc gives LIKE 'abc%'. Unlisted criteria return null instead of throwing
        /// as DateCriteriaFormat does.
        /// </summary>
        public override string GetTextComparisonFormat(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.EQUAL_TO: return ("= '{0}'");
                // The operators are stored as XML entities, for example "&lt;&gt;" for "<>",
                // unlike the date formats, so the caller must decode them before the text is used
                // as SQL.
                case ECriteriaType.NOT_EQUAL_TO: return ("&lt;&gt; '{0}'");
                case ECriteriaType.GREATER: return ("&gt; '{0}'");
                case ECriteriaType.LESS: return ("&lt; '{0}'");
                case ECriteriaType.LESS_EQUAL: return ("&lt;= '{0}'");
                case ECriteriaType.GREATER_EQUAL: return ("&gt;= '{0}'");
                case ECriteriaType.BEGIN_WITH: return ("LIKE '{0}%'");
                case ECriteriaType.NOT_BEGIN_WITH: return ("NOT LIKE '{0}%'");
                case ECriteriaType.END_WITH: return ("LIKE '%{0}'");
                case ECriteriaType.NOT_END_WITH: return ("NOT LIKE '%{0}'");
                case ECriteriaType.CONT_WITH: return ("LIKE '%{0}%'");
                case ECriteriaType.NOT_CONT_WITH: return ("NOT LIKE '%{0}%'");

                default:
                    return (null);
            }
        }

        /// <summary>
        /// {0} is inserted without quotes, and the % wildcards are joined to it with ||, so
        /// BEGIN_WITH with x gives LIKE x || '%'. Unlisted criteria return null.
        /// </summary>
        public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.EQUAL_TO: return ("= {0}");
                case ECriteriaType.NOT_EQUAL_TO: return ("&lt;&gt; {0}");
                case ECriteriaType.GREATER: return ("&gt; {0}");
                case ECriteriaType.LESS: return ("&lt; {0}");
                case ECriteriaType.LESS_EQUAL: return ("&lt;= {0}");
                case ECriteriaType.GREATER_EQUAL: return ("&gt;= {0}");
                case ECriteriaType.BEGIN_WITH: return ("LIKE {0} || '%'");
                case ECriteriaType.NOT_BEGIN_WITH: return ("NOT LIKE {0} || '%'");
                case ECriteriaType.END_WITH: return ("LIKE '%' || {0}");
                case ECriteriaType.NOT_END_WITH: return ("NOT LIKE '%' || {0}");
                case ECriteriaType.CONT_WITH: return ("LIKE '%' || {0} || '%'");
                case ECriteriaType.NOT_CONT_WITH: return ("NOT LIKE '%' || {0} || '%'");

                default:
                    return (null);
            }
        }

        #endregion

        #region Interface Properties

        public override string DriverName { get { return ("FoxPro x32"); } }
        /// <summary>
        /// A new list holding only "foxpro" is built on every read, so a caller's changes to it do
        /// not carry over.
        /// </summary>
        public override List<string> Keywords
        {
            get
            {
                List<string> lst = new List<string>();
                lst.Add("foxpro");
                return (lst);
            }
        }

        /// <summary>
        /// FoxProRegistryODBC.Read always returns true, so this returns a new FoxProRegistryODBC on
        /// every call.
        /// </summary>
        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            FoxProRegistryODBC regODBC = new FoxProRegistryODBC();
            if (regODBC.Read(regKey))
            {
                return (regODBC);
            }
            return (null);
        }

        public override IAnySQL Sql
        {
            get
            {
                return sql;
            }
        }

        /// <summary>
        /// A new config is built on each read from the double-quote pair and its doubled form, the
        /// single quote and its doubled form, and 128.
        /// </summary>
        public override SqlShrinkerConfig sqlShrinkerConfig
        {
            get
            {
                return new SqlShrinkerConfig(
                @"""", @"""", "\"\"", "\"\"",
                "'", "'", "''",
                128);
            }
        }
        #endregion
    }
}
