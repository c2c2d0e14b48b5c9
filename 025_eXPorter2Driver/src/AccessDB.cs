/*
 * Adapts the shared AnyDB database layer to Access files reached through OLE DB. AccessDB builds a
 * provider connection string from the file path held in an AccessRegistryODBC item, picking the
 * Jet or ACE provider from a configuration switch. It also produces Access-flavoured SQL
 * fragments: # date literals, UCASE/TRIM wrappers, TOP row limits, IIF/ISNULL null replacement and
 * CDbl/CStr/CDate casts. GetConnection returns an AccessConnection around an unopened
 * OleDbConnection, and the caller opens it, optionally inside a ReadUncommitted transaction.
 * Commands are then created from that connection, and their readers come back wrapped in
 * AccessDataReader, while schema queries go through OLE DB schema rowsets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using Microsoft.Win32;

using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// Access implementation of AnyDB; one instance holds a single AccessSQL object and otherwise
    /// keeps no per-connection state, so connection details are passed into each call.
    /// </summary>
    public class AccessDB : AnyDB
    {
        /// <summary>
        /// Created once per AccessDB and handed out unchanged by the Sql property.
        /// </summary>
        private AccessSQL sql = new AccessSQL();

        /// <summary>
        /// Month-first date pattern used with the invariant culture, so the output does not depend
        /// on the machine's regional settings; it has no time part.
        /// </summary>
        private static readonly string dateTimeFormat = "MM/dd/yyyy";
        /// <summary>
        /// Matches a fully bracketed "[table].[column]" reference; both groups are greedy, so for
        /// "[a].[b].[c]" the table group becomes "a].[b" and the column group becomes "c".
        /// </summary>
        private static Regex columnRegex = new Regex(@"^\[(?<table>.+)\]\.\[(?<column>.+)\]$", RegexOptions.Compiled);

        #region preimplemented
        /// <summary>
        /// Capability flags read by shared code; Access reports trimming and DISTINCT as supported,
        /// and usernames, COLLATE and dictionary schemas as unsupported.
        /// </summary>
        public override Boolean supportsTrimming { get { return true; } }
        /// <summary>
        /// Access compares text without regard to case, so no case-sensitive mode is offered.
        /// </summary>
        public override ECaseSupport supportsCase { get { return ECaseSupport.AlwaysCaseInsensitive; } }
        public override Boolean supportsUsername { get { return false; } }
        public override Boolean supportsCollate { get { return false; } }
        public override Boolean supportsDictSchema { get { return false; } }
        public override Boolean supportsDistinct { get { return true; } }
        #endregion

        /// <summary>
        /// Selects the provider from AppConfiguration.UseMSAccessDriverJet: true gives the Jet 4.0
        /// string, false gives the ACE 12.0 string.
        /// </summary>
        protected string GetConnectionString(ODBCItem odbcItem, string username, string password)
        {
            String strOleDb;

            if (AppConfiguration.UseMSAccessDriverJet)
                strOleDb = GetConnectionString_JET(odbcItem, username, password);
            else
                strOleDb = GetConnectionString_ACE(odbcItem, username, password);

            return strOleDb;
        }

        /// <summary>
        /// The username's value never appears in the string; a non-null username only switches to
        /// the password-protected form, and then the password must be non-null (an empty string is
        /// accepted). The cast throws if the item's RegistryODBC is not an AccessRegistryODBC.
        /// </summary>
        protected virtual string GetConnectionString_ACE(ODBCItem odbcItem, string username, string password)
        {
            String strOleDb;

            AccessRegistryODBC rODBC = (AccessRegistryODBC)odbcItem.RegistryODBC;
            String filepath = rODBC.filepath;

            // No username means an open database: only the file path goes into the string, with
            // Persist Security Info switched off.
            if (username == null)
            {
                strOleDb = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Persist Security Info=False;",
                    Common.EscapeValueForSqlQuotes(filepath));
            }
            else
            {
                // Only null is rejected here, despite the wording of the message.
                if (password == null)
                    throw new Exception("Password cannot be empty.");
                // Both the path and the password are passed through EscapeValueForSqlQuotes
                // because each sits inside single quotes in the connection string.
                strOleDb = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Jet OLEDB:Database Password='{1}';",
                Common.EscapeValueForSqlQuotes(filepath),
                Common.EscapeValueForSqlQuotes(password));
            }

            return strOleDb;
        }

        /// <summary>
        /// Same rules as the ACE variant, but it names the Jet 4.0 provider and omits Persist
        /// Security Info in the no-password form.
        /// </summary>
        protected virtual string GetConnectionString_JET(ODBCItem odbcItem, string username, string password)
        {
            String strOleDb;

            AccessRegistryODBC rODBC = (AccessRegistryODBC)odbcItem.RegistryODBC;
            String filepath = rODBC.filepath;

            if (username == null)
            {
                strOleDb = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';",
                    Common.EscapeValueForSqlQuotes(filepath));
            }
            else
            {
                if (password == null)
                    throw new Exception("Password cannot be empty.");
                strOleDb = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Jet OLEDB:Database Password='{1}';",
                Common.EscapeValueForSqlQuotes(filepath),
                Common.EscapeValueForSqlQuotes(password));
            }

            return strOleDb;
        }

        /// <summary>
        /// Opens and closes a throwaway connection and reports success as a Boolean; failures from
        /// Open are returned through error rather than thrown.
        /// </summary>
        public override Boolean TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
        {
            String strOleDb;
            Boolean b;

            // Built outside the try, so a null password with a username, or a wrong RegistryODBC
            // type, still throws to the caller.
            strOleDb = GetConnectionString(odbcItem, username, password);
            error = null;

            using (OleDbConnection cnn = new OleDbConnection(strOleDb))
            {
                try
                {
                    cnn.Open();
                    b = true;
                }
                catch (Exception ex)
                {
                    // Captures the exception so the caller can show why the file could not be
                    // opened; error stays null on success.
                    error = new MyError(ex);
                    b = false;
                }
                finally
                {
                    cnn.Close();
                }
            }

            return b;
        }

        /// <summary>
        /// Returns the connection unopened; the caller must call Open or OpenReadUncommitted before
        /// creating commands.
        /// </summary>
        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            IAnyConnection iAnyConnection;
            String strOleDb;
            OleDbConnection oleDbConnection;
            AccessConnection accessConnection;

            strOleDb = GetConnectionString(odbcItem, username, password);
            oleDbConnection = new OleDbConnection(strOleDb);
            iAnyConnection = accessConnection = new AccessConnection(oleDbConnection);

            return iAnyConnection;
        }

        #region private methods

        /// <summary>
        /// Wraps an expression for case-insensitive and/or trimmed comparison: for "x", case-only
        /// gives "UCASE(x)", trim-only gives "LTRIM(RTRIM(x))", and both give
        /// "UCASE(LTRIM(RTRIM(x)))".
        /// </summary>
        public override string PutInForceTrimCase(string sql, CTrimCase trimCase)
        {
            if (trimCase != null)
            {
                if (trimCase.caseInsensitive && !trimCase.trim)
                    return String.Format("UCASE({0})", sql);

                else if (!trimCase.caseInsensitive && trimCase.trim)
                    return String.Format("LTRIM(RTRIM({0}))", sql);

                else if (trimCase.caseInsensitive && trimCase.trim)
                    return String.Format("UCASE(LTRIM(RTRIM({0})))", sql);
            }

            // Reached when trimCase is null or neither flag is set; the expression comes back
            // unchanged.
            return sql;
        }

        /// <summary>
        /// Formats only the date part as month/day/year; with enclose the value is wrapped in # so
        /// Access reads it as a date literal, and without it the caller must supply the delimiters.
        /// </summary>
        public override string SqlDateTime(DateTime dateTime, bool enclose)
        {
            if (enclose)
                return String.Format("#{0}#", dateTime.ToString(dateTimeFormat, CultureInfo.InvariantCulture));
            else
                return String.Format("{0}", dateTime.ToString(dateTimeFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Returns a format string whose {0} slot takes a formatted date and is already wrapped in
        /// # delimiters; only the six comparison criteria are allowed, and text-style criteria such
        /// as Containing throw.
        /// </summary>
        public override string DateCriteriaFormat(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.SameAs:
                    return "= #{0}#";
                case ECriteriaType.NotSameAs:
                    return "<> #{0}#";

                case ECriteriaType.GreaterThan:
                    return "> #{0}#";
                case ECriteriaType.LessThan:
                    return "< #{0}#";

                case ECriteriaType.LessThanOrEqualTo:
                    return "<= #{0}#";
                case ECriteriaType.GreaterThanOrEqualTo:
                    return ">= #{0}#";

                default:
                    throw new Exception("Date does not allow this criteriaType.");
            }
        }

        /// <summary>
        /// Same operators as DateCriteriaFormat but without # around {0}, because the slot receives
        /// a variable or identifier rather than a date literal.
        /// </summary>
        public override string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.SameAs:
                    return "= {0}";
                case ECriteriaType.NotSameAs:
                    return "<> {0}";

                case ECriteriaType.GreaterThan:
                    return "> {0}";
                case ECriteriaType.LessThan:
                    return "< {0}";

                case ECriteriaType.LessThanOrEqualTo:
                    return "<= {0}";
                case ECriteriaType.GreaterThanOrEqualTo:
                    return ">= {0}";

                default:
                    throw new Exception("Date does not allow this criteriaType.");
            }
        }

        /// <summary>
        /// Splits "[table].[column]" into its parts; any other shape, such as an unbracketed or
        /// single-part name, returns false with both outputs set to null.
        /// </summary>
        public override bool ParseFullColumn(String fullColumn, out String table, out String column)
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
        /// Takes the OLE DB type and length from a column-schema row, then refines WChar columns
        /// using the COLUMN_FLAGS field.
        /// </summary>
        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            GetColumnTypeFromOleDbColSchema(drColSchema, out datatype, out length);
            if (datatype == (int)OleDbType.WChar)
            {
                const string COLUMN_FLAGS = "COLUMN_FLAGS";
                int columnFlags;
                // Rows where the flag is missing, DBNull or not an integer keep the WChar type.
                if (!drColSchema.IsNull(COLUMN_FLAGS) && Int32.TryParse(drColSchema[COLUMN_FLAGS].ToString(), out columnFlags))
                {
                    // Only a flag value of exactly 234 turns a WChar column into LongVarWChar; any
                    // other value leaves it as WChar.
                    if (columnFlags == 234)
                        datatype = (int)OleDbType.LongVarWChar;
                }
            }
        }

        /// <summary>
        /// Maps an OLE DB type code to the application's column type; LongVarWChar is reported as
        /// AutoNumber here, and every other code is delegated to the base mapping.
        /// </summary>
        public override EColumnType GetColumnType(int dataType, int? maxLength)
        {
            if (dataType == (int)OleDbType.LongVarWChar)
                return EColumnType.AutoNumber;

            return base.GetColumnTypeFromOleDBColSchema(dataType, maxLength, true);
        }

        /// <summary>
        /// Adds or tightens a TOP n limit on a query that starts with SELECT. For "SELECT a FROM t"
        /// with 10, the result is "SELECT TOP 10 a FROM t". For "SELECT DISTINCT a FROM t", it
        /// becomes "SELECT DISTINCT TOP 10 a FROM t". For "SELECT TOP 50 a FROM t", it becomes
        /// "SELECT TOP 10 a FROM t". Queries not starting with SELECT are returned unchanged.
        /// </summary>
        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            int idx = 0;
            string word = ReadWord(ref idx, sql);

            if (word.ToLower() == "select")
            {
                // Position just after SELECT, from which the rest of the query is copied when no
                // DISTINCT follows.
                int startIdx = idx;
                int? posDistinct = null;

                word = ReadWord(ref idx, sql);
                if (word.ToLower() == "distinct")
                {
                    // Position just after DISTINCT, so the rebuilt query can reinsert DISTINCT
                    // before TOP and copy the text that follows it.
                    posDistinct = idx;
                    word = ReadWord(ref idx, sql);
                }

                if (word.ToLower() == "top")
                {
                    word = ReadWord(ref idx, sql);
                    int currTop;
                    // An existing TOP keeps the smaller of its value and maxRecordCount; if the
                    // word after TOP is not an integer, the query stays as it was.
                    if (int.TryParse(word, out currTop))
                    {
                        int posRight = idx;
                        // The rebuilt prefix is upper-case and drops any whitespace that came
                        // before the original SELECT; everything after the old TOP value is kept
                        // verbatim.
                        sql = string.Format("SELECT {0}TOP {1}",
                            (posDistinct != null ? "DISTINCT " : string.Empty),
                            Math.Min(currTop, maxRecordCount))
                            + sql.Substring(posRight);
                    }
                }
                else
                {
                    // No TOP yet: the new clause is placed after SELECT or SELECT DISTINCT, and
                    // the substring from startIdx or posDistinct begins with the original
                    // separator, so spacing is preserved.
                    sql = string.Format("SELECT {0}TOP {1}",
                           (posDistinct != null ? "DISTINCT " : string.Empty),
                           maxRecordCount)
                           + sql.Substring((posDistinct != null ? (int)posDistinct : startIdx));
                }
            }

            return sql;
        }

        /// <summary>
        /// Reads the next whitespace-delimited word starting at idx, skipping leading whitespace,
        /// and leaves idx on the character after it. Callers chain calls to walk the query word by
        /// word.
        /// </summary>
        private string ReadWord(ref Int32 idx, string sql)
        {
            // Neither loop checks the string length. Reaching the end raises an index exception
            // that is caught, so a word running to the very end of the string, or reading past the
            // end, yields an empty string.
            try
            {
                char chr;
                while (true)
                {
                    chr = sql[idx];
                    if (!IsWhiteSpace(chr)) break;
                    idx++;
                }

                string word = string.Empty;
                while (true)
                {
                    chr = sql[idx];
                    if (IsWhiteSpace(chr)) break;
                    word += chr;
                    idx++;
                }

                return word;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only space, tab, CR and LF count as separators; other Unicode whitespace is treated as
        /// part of a word.
        /// </summary>
        private bool IsWhiteSpace(char chr)
        {
            return (chr == ' ' || chr == '\t' || chr == '\r' || chr == '\n');
        }

        /// <summary>
        /// Concatenates the parts with no separators of its own after the TOP clause, so sqlBody
        /// and orderBy must carry their own leading spaces. For distinct with 5 rows the prefix is
        /// "SELECT DISTINCT TOP 5 ".
        /// </summary>
        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, Int32? maxRecordCount)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            if (distinct)
                sb.Append("DISTINCT ");
            if (maxRecordCount != null)
                sb.Append(String.Format("TOP {0} ", (int)maxRecordCount));
            sb.Append(sqlSelect);
            sb.Append(sqlBody);
            sb.Append(orderBy);

            return sb.ToString();
        }

        /// <summary>
        /// The start and end halves of a cast to double are returned separately so callers can wrap
        /// any expression between them as "CDbl(" + expr + ")".
        /// </summary>
        public override string GetSqlCastToDoubleStart()
        {
            return "CDbl(";
        }

        public override string GetSqlCastToDoubleEnd()
        {
            return ")";
        }

        /// <summary>
        /// Builds the SQL for a computed field, optionally forcing its type and replacing NULL.
        /// Null replacement applies only to Number (0) and Text (''); DateTime is never
        /// null-replaced.
        /// </summary>
        public override string PrintComputedField(string strSqlFormula, EColumnType columnType, Boolean replaceNull, Boolean forceDataType)
        {
            if (forceDataType)
            {
                if (replaceNull &&
                    ((columnType == EColumnType.Number) || (columnType == EColumnType.Text)))
                {
                    string strReplaceNull;
                    string strConvert;
                    if (columnType == EColumnType.Number)
                    {
                        strReplaceNull = "0";
                        strConvert = "CDbl";
                    }
                    else
                    {
                        strReplaceNull = "''";
                        strConvert = "CStr";
                    }
                    // For a Number formula f this yields "(CDbl(IIF(ISNULL(f), 0, f)))"; the
                    // conversion wraps the IIF so the replaced value gets the same type as real
                    // values.
                    return String.Format("({2}(IIF(ISNULL({0}), {1}, {0})))", strSqlFormula, strReplaceNull, strConvert);
                }
                // DateTime forces CDate, Number forces CDbl, and every other column type falls
                // back to CStr.
                string strHowToForceDataType = columnType == EColumnType.DateTime ? "CDate" :
                    (columnType == EColumnType.Number ? "CDbl" : "CStr");
                return String.Format("({0}({1}))", strHowToForceDataType, strSqlFormula);
            }
            else
            {
                if (replaceNull &&
                    ((columnType == EColumnType.Number) || (columnType == EColumnType.Text)))
                {
                    string strReplaceNull;
                    if (columnType == EColumnType.Number)
                        strReplaceNull = "0";
                    else
                        strReplaceNull = "''";
                    // For a Text formula f this gives "IIF(ISNULL(f), '', (f))", with no type
                    // conversion.
                    return String.Format("IIF(ISNULL({0}), {1}, ({0}))", strSqlFormula, strReplaceNull);
                }
                // The parentheses keep the formula a single operand when it is embedded in a
                // larger expression.
                return String.Format("({0})", strSqlFormula);
            }

        }
        #endregion

        #region Computed Field Functions and Operators
        /// <summary>
        /// Builds the computed-field function tree: a root folder holding math, string, date/time
        /// and conversion folders, each listing Access function signatures. The order of
        /// AddChildNode calls is the order the entries are added.
        /// </summary>
        public override NodeData GetCFFunctions()
        {
            NodeData fnNode = NodeData.BuildFolderNode(NodeTitleFunctions);

            NodeData mathNode = NodeData.BuildFolderNode(NodeTitleMath);
            mathNode.AddChildNode(NodeData.BuildFunctionNode("Abs(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("Count(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("Avg(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("Format(x[,Format])"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("FIX(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("INT(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("MAX(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("MIN(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("ROUND(x[,dec])"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("SGN(x)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("VAL(str)"));
            mathNode.AddChildNode(NodeData.BuildFunctionNode("SUM(x)"));

            NodeData stringNode = NodeData.BuildFolderNode(NodeTitleString);
            stringNode.AddChildNode(NodeData.BuildFunctionNode("ASC(str)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("CHR(num)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("INSTR([start,]strsearch,str[,compare])"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("Format(expression[,Format])"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("LCASE(str)"));
            // Concat is the only string entry built with a second argument, "&", the Access
            // concatenation operator.
            stringNode.AddChildNode(NodeData.BuildFunctionNode("Concat()", "&"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("LEFT(str,len)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("LEN(str)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("LTRIM(str)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("MID(str,start,len)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("REPLACE(string1,strfind,strreplace[,start[,count[,compare]]])"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("RIGHT(str,len)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("RTRIM(str)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("STR(x)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("STRCONV(str,conversionType)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("TRIM(str)"));
            stringNode.AddChildNode(NodeData.BuildFunctionNode("UCASE(str)"));

            NodeData dateTimeNode = NodeData.BuildFolderNode(NodeTitleDateTime);
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Date()"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("DateAdd(interval,number,date)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("DateDiff(interval,date1,date2[,firstdayofweek][,firstweekofyear])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("DatePart(interval,date[,firstdayofweek][,firstweekofyear])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("DateSerial(year,month,day)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Day(date_value)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Format(x[,format[,firstdayofweek[,firstweekofyear]]])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Hour(time_value)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Minute(time_value)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Month(date_value)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("MonthName(number[,abbreviate])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Now()"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Second(time_value)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Time()"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("TimeSerial(hour,minute,second)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("TimeValue(string_time)"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Weekday(date_value[,firstdayofweek])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("WeekdayName(number[,abbreviate][,firstdayofweek])"));
            dateTimeNode.AddChildNode(NodeData.BuildFunctionNode("Year(date_value)"));

            NodeData converNode = NodeData.BuildFolderNode(NodeTitleConversionFunctions);
            converNode.AddChildNode(NodeData.BuildFunctionNode("CBool(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CCur(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CDate(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CDbl(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CDec(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CInt(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CLng(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CSng(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CStr(x)"));
            converNode.AddChildNode(NodeData.BuildFunctionNode("CVar(x)"));

            // Subfolders are attached only after being filled; the root's child order follows
            // these calls.
            fnNode.AddChildNode(mathNode);
            fnNode.AddChildNode(stringNode);
            fnNode.AddChildNode(dateTimeNode);
            fnNode.AddChildNode(converNode);

            return fnNode;
        }


        /// <summary>
        /// Builds the operator tree with five folders: arithmetic and comparison entries pair a
        /// display name with the operator symbol, logical keywords are plain nodes, and the
        /// "others" folder holds the parenthesis entry.
        /// </summary>
        public override NodeData GetCFOperators()
        {
            NodeData opNode = NodeData.BuildFolderNode(NodeTitleOperators);

            NodeData arithmeticNode = NodeData.BuildFolderNode(NodeTitleArithmetic);
            arithmeticNode.AddChildNode(NodeData.BuildOperatorNode("Add(x,y)", "+"));
            arithmeticNode.AddChildNode(NodeData.BuildOperatorNode("Substract(x,y)", "-"));
            arithmeticNode.AddChildNode(NodeData.BuildOperatorNode("Multiply(x,y)", "*"));
            arithmeticNode.AddChildNode(NodeData.BuildOperatorNode("Divide(x,y)", "/"));
            arithmeticNode.AddChildNode(NodeData.BuildOperatorNode("Percent(x,y)", "%"));

            NodeData logicalNode = NodeData.BuildFolderNode(NodeTitleLogical);
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("ALL"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("AND"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("ANY"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("BETWEEN"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("EXISTS"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("IN"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("LIKE"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("NOT"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("OR"));
            logicalNode.AddChildNode(NodeData.BuildSimpleNode("SOME"));

            NodeData comparisonNode = NodeData.BuildFolderNode(NodeTitleComparison);
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Equals", "="));
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Greater Than", ">"));
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Less Than", "<"));
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Greater Than or Equal To", ">="));
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Less Than or Equal To", "<="));
            comparisonNode.AddChildNode(NodeData.BuildOperatorNode("Not Equal To", "<>"));

            NodeData bitwiseNode = NodeData.BuildFolderNode(NodeTitleBitwise);
            bitwiseNode.AddChildNode(NodeData.BuildOperatorNode("Bitwise AND", "&"));
            bitwiseNode.AddChildNode(NodeData.BuildOperatorNode("Bitwise OR", "|"));
            bitwiseNode.AddChildNode(NodeData.BuildOperatorNode("Bitwise Exclusive OR", "^"));

            NodeData othersNode = NodeData.BuildFolderNode(NodeTitleOthers);
            othersNode.AddChildNode(NodeData.BuildFunctionNode("Parenthesis((x))", "()"));

            opNode.AddChildNode(arithmeticNode);
            opNode.AddChildNode(logicalNode);
            opNode.AddChildNode(comparisonNode);
            opNode.AddChildNode(bitwiseNode);
            opNode.AddChildNode(othersNode);

            return opNode;
        }

        #endregion

        #region comparison format

        /// <summary>
        /// Returns a format string for a quoted text value in {0}. The comparison operators are
        /// written as XML character entities (&amp;lt;, &amp;gt;), while the LIKE patterns use %
        /// wildcards around the value. Unsupported criteria return null rather than throwing.
        /// </summary>
        public override string GetTextComparisonFormat(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.SameAs:
                    return "= '{0}'";
                case ECriteriaType.NotSameAs:
                    return "&lt;&gt; '{0}'";

                case ECriteriaType.GreaterThan:
                    return "&gt; '{0}'";
                case ECriteriaType.LessThan:
                    return "&lt; '{0}'";

                case ECriteriaType.LessThanOrEqualTo:
                    return "&lt;= '{0}'";
                case ECriteriaType.GreaterThanOrEqualTo:
                    return "&gt;= '{0}'";

                case ECriteriaType.BeginningWith:
                    return "LIKE '{0}%'";
                case ECriteriaType.NotBeginningWith:
                    return "NOT LIKE '{0}%'";

                case ECriteriaType.EndingWith:
                    return "LIKE '%{0}'";
                case ECriteriaType.NotEndingWith:
                    return "NOT LIKE '%{0}'";

                case ECriteriaType.Containing:
                    return "LIKE '%{0}%'";
                case ECriteriaType.NotContaining:
                    return "NOT LIKE '%{0}%'";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Variant for a variable or identifier in {0}: the value is not quoted, and LIKE patterns
        /// are built by joining '%' to it with the &amp; operator, as in "LIKE '%' &amp; {0} &amp;
        /// '%'" for Containing.
        /// </summary>
        public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.SameAs:
                    return "= {0}";
                case ECriteriaType.NotSameAs:
                    return "&lt;&gt; {0}";

                case ECriteriaType.GreaterThan:
                    return "&gt; {0}";
                case ECriteriaType.LessThan:
                    return "&lt; {0}";

                case ECriteriaType.LessThanOrEqualTo:
                    return "&lt;= {0}";
                case ECriteriaType.GreaterThanOrEqualTo:
                    return "&gt;= {0}";

                case ECriteriaType.BeginningWith:
                    return "LIKE {0} & '%'";
                case ECriteriaType.NotBeginningWith:
                    return "NOT LIKE {0} & '%'";

                case ECriteriaType.EndingWith:
                    return "LIKE '%' & {0}";
                case ECriteriaType.NotEndingWith:
                    return "NOT LIKE '%' & {0}";

                case ECriteriaType.Containing:
                    return "LIKE '%' & {0} & '%'";
                case ECriteriaType.NotContaining:
                    return "NOT LIKE '%' & {0} & '%'";

                default:
                    return null;
            }
        }
        #endregion

        public override string DriverName { get { return "Access"; } }

        /// <summary>
        /// A new list is built on every read, so callers can change the returned list without
        /// affecting later reads.
        /// </summary>
        public override List<string> Keywords
        {
            get 
            {
                List<String> keywords = new List<String>();
                keywords.Add("Microsoft Access Driver (*.mdb");
                keywords.Add("Microsoft ACCESS");
                return keywords;
            }
        }

        /// <summary>
        /// Returns an AccessRegistryODBC filled from the registry key, or null if its Read reports
        /// failure; odbcName is not used.
        /// </summary>
        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            IRegistryODBC rODBC;
            AccessRegistryODBC specificODBC;

            specificODBC = new AccessRegistryODBC();
            if (specificODBC.Read(regKey))
                rODBC = specificODBC;
            else
                rODBC = null;

            return rODBC;
        }

        /// <summary>
        /// Replaces the stored file path used by later connection strings; items whose RegistryODBC
        /// is not an AccessRegistryODBC are left untouched without error.
        /// </summary>
        public void SetFilePath(ODBCItem odbcItem, String filepath)
        {
            AccessRegistryODBC rODBC = odbcItem.RegistryODBC as AccessRegistryODBC;
            if (rODBC != null)
                rODBC.filepath = filepath;
        }

        /// <summary>
        /// Unwraps the underlying OleDbConnection; any other IAnyConnection implementation, or
        /// null, gives null.
        /// </summary>
        public override OleDbConnection ConnToOleDB(IAnyConnection anyConnection)
        {
            AccessConnection accessConnection = anyConnection as AccessConnection;
            if (accessConnection != null)
                return accessConnection.oleDbConnection;
            return null;
        }

        public override IAnySQL Sql { get { return sql; } }

        /// <summary>
        /// A new SqlShrinkerConfig is created on each read, so changes made by a caller do not
        /// persist.
        /// </summary>
        public override SqlShrinkerConfig sqlShrinkerConfig
        {
            get
            {
                SqlShrinkerConfig cfg = new SqlShrinkerConfig("[", "]", "[", "]]", "'", "'", "''", 128);
                return cfg;
            }
        }
    }

    /// <summary>
    /// Thin wrapper exposing an IDataReader through IAnyDataReader; most members forward directly,
    /// and GetValues adds a per-field fallback.
    /// </summary>
    public class AccessDataReader : IAnyDataReader
    {
        protected IDataReader reader;

        public AccessDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// The raw schema table is wrapped in AccessQuerySchema so Access-specific schema handling
        /// is applied.
        /// </summary>
        public virtual AnyQuerySchema GetSchemaTable()
        {
            AnyQuerySchema qs = new AccessQuerySchema(reader.GetSchemaTable());
            return qs;
        }

        #region direct implementation

        public Boolean Read()
        {
            return reader.Read();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public Object GetValue(int index)
        {
            return reader.GetValue(index);
        }

        /// <summary>
        /// Tries the bulk read first. If it throws, every field is read one at a time, and a field
        /// whose read fails is set to null instead of aborting the row.
        /// </summary>
        public int GetValues(object[] objArr)
        {
            try
            {
                int ret = reader.GetValues(objArr);
                return ret;
            }
            catch
            {
            }
            // Only indices below both the array length and FieldCount are written; slots beyond
            // FieldCount keep their previous contents.
            for (int i = 0; i < objArr.Length; i++)
            {
                Object value = null;
                if (i < reader.FieldCount)
                {
                    try
                    {
                        value = reader.GetValue(i);
                    }
                    catch { }

                    objArr[i] = value;
                }
            }
            // The fallback returns FieldCount even when the array is shorter and fewer values were
            // copied.
            return reader.FieldCount;
        }

        public Boolean IsDBNull(int index)
        {
            return reader.IsDBNull(index);
        }

        public void Close()
        {
            reader.Close();
        }

        #endregion

    }

    /// <summary>
    /// Wraps a command created from the given OleDbConnection; results from ExecuteReader come back
    /// wrapped in AccessDataReader.
    /// </summary>
    public class AccessCommand : IAnyCommand, IDisposable
    {
        protected IDbCommand cmd;

        public AccessCommand(OleDbConnection oleDbConnection)
        {
            cmd = oleDbConnection.CreateCommand();
        }

        #region direct implementation

        public int CommandTimeout
        {
            get { return cmd.CommandTimeout; }
            set { cmd.CommandTimeout = value; }
        }

        public String CommandText
        {
            get { return cmd.CommandText; }
            set { cmd.CommandText = value; }
        }

        public Object ExecuteScalar()
        {
            return cmd.ExecuteScalar();
        }

        public virtual IAnyDataReader ExecuteReader()
        {
            return new AccessDataReader(cmd.ExecuteReader());
        }

        public void Cancel()
        {
            cmd.Cancel();
        }

        public void Dispose()
        {
            cmd.Dispose();
        }

        #endregion

        /// <summary>
        /// OLE DB rejects executing a command on a connection with a pending transaction unless
        /// that transaction is set on the command, so AccessConnection attaches it when creating
        /// commands.
        /// </summary>
        public void SetTransaction(IDbTransaction transaction)
        {
            cmd.Transaction = transaction;
        }
    }

    /// <summary>
    /// Holds the OleDbConnection and, after OpenReadUncommitted, the transaction that every command
    /// created afterwards joins.
    /// </summary>
    public class AccessConnection : IAnyConnection
    {
        public OleDbConnection oleDbConnection;

        protected OleDbTransaction transaction; // for opening with ReadUncommitted

        public AccessConnection(OleDbConnection oleDbConnection)
        {
            this.oleDbConnection = oleDbConnection;
        }

        public override void Open()
        {
            oleDbConnection.Open();
        }

        /// <summary>
        /// Opens the connection and immediately starts a ReadUncommitted transaction; CreateCommand
        /// then attaches it to each new command so reads run at that isolation level.
        /// </summary>
        public override void OpenReadUncommitted()
        {
            this.Open();
            this.transaction = oleDbConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// Exceptions from closing are swallowed, so Close can be called on an already broken
        /// connection.
        /// </summary>
        public override void Close()
        {
            try
            {
                oleDbConnection.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the transaction before the connection it belongs to, then clears the field so
        /// it is not attached to any further command.
        /// </summary>
        public override void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            oleDbConnection.Dispose();
        }


        /// <summary>
        /// All four restrictions are null, so tables of every type (tables, views, links and so on)
        /// are returned.
        /// </summary>
        public override DataTable GetSchemaTables()
        {
            DataTable schemaTables = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, null });
            return schemaTables;
        }

        /// <summary>
        /// The OLE DB column restrictions are catalog, schema, table and column; only the table
        /// slot is filled, so schemaName is ignored and a null tableName returns columns of all
        /// tables.
        /// </summary>
        public override DataTable GetSchemaColumns(String schemaName, String tableName)
        {
            DataTable schemaColums = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new Object[] { null, null, tableName, null });
            return schemaColums;
        }

        /// <summary>
        /// Every command receives the shared AnyDB.commandTimeout and, when one is open, the
        /// connection's transaction.
        /// </summary>
        public override IAnyCommand CreateCommand(string sql)
        {
            AccessCommand accessCmd = new AccessCommand(oleDbConnection);
            if (transaction != null)
                accessCmd.SetTransaction(transaction);
            IAnyCommand aCmd = accessCmd;
            aCmd.CommandTimeout = AnyDB.commandTimeout;
            aCmd.CommandText = sql;
            return aCmd;
        }

        public override System.Data.ConnectionState State
        {
            get { return oleDbConnection.State; }
        }

        /// <summary>
        /// Compares in lower case, so "TABLE" and "table" match; linked and pass-through tables are
        /// treated as ordinary tables, and unknown types map to Unknown. A null table_type throws.
        /// </summary>
        public override EDBItemType GetDBItemType(String table_type)
        {
            table_type = table_type.ToLower();
            switch (table_type)
            {
                case "table":
                    return EDBItemType.Table;

                case "view":
                    return EDBItemType.View;

                case "link":
                    return EDBItemType.Table;

                case "pass-through":
                    return EDBItemType.Table;

                default:
                    return EDBItemType.Unknown;
            }
        }

        public override Boolean SupportsRemarks
        {
            get { return true; }
        }

        /// <summary>
        /// Maps the generic schema fields to the column names used in the OLE DB Tables schema
        /// rowset; remarks come from DESCRIPTION, and any other value throws.
        /// </summary>
        public override String GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            switch (schemaColumnType)
            {
                case ESchemaColumnType.tableName:
                    return "TABLE_NAME";

                case ESchemaColumnType.schemaName:
                    return "TABLE_SCHEMA";

                case ESchemaColumnType.tableType:
                    return "TABLE_TYPE";

                case ESchemaColumnType.remarks:
                    return "DESCRIPTION";

                default:
                    throw new Exception("Unsupported Schema Column Type.");
            }
        }
    }
}
