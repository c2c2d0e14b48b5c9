/*
 * Supplies the SQL Server dialect for the generic database layer: it builds sqloledb connection
 * strings from a data source's registry values, returns SqlServerConnection wrappers, and writes
 * SQL text for trimming, case folding, date literals, comparison criteria, row limits, casts and
 * computed fields. Most methods only return strings. ProposeRelations is the one that runs a query
 * itself: it opens its own read-uncommitted connection, reads foreign keys from the system catalog
 * views and then closes it. ReadRegistryODBC creates the SqlServerRegistryODBC that
 * GetConnectionString later casts back out of the ODBCItem, so the two depend on that type. The
 * function and operator trees are built anew on every call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.Win32;

using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class SqlServerDB : AnyDB
    {
	    /// <summary>
	    /// Returned by the Sql property; each SqlServerDB has its own instance.
	    /// </summary>
	    private SqlServerSQL sql = new SqlServerSQL();

        /// <summary>
        /// Date only. SqlDateTime therefore drops the time of day.
        /// </summary>
        static readonly string dateTimeFormat = "yyyy-MM-dd";
        /// <summary>
        /// Matches "[table].[column]". Both groups are greedy, so "[a].[b].[c]" gives table "a].[b"
        /// and column "c".
        /// </summary>
        static Regex columnRegex = new Regex(@"^\[(?<table>.+)\]\.\[(?<column>.+)\]$", RegexOptions.Compiled);

        public override bool supportsTrimming => true;

        public override ECaseSupport supportsCase => ECaseSupport.None;

        public override bool supportsUsername => true;

        public override bool supportsCollate => true;

        public override bool supportsDictSchema => true;

        public override bool supportsDistinct => true;

        public override bool supportsProposeRelations => true;

        /// <summary>
        /// Picks one of three forms. A null username selects Windows integrated security. A null
        /// password sends only User Id. Otherwise both User Id and Password are sent. Each value
        /// goes through Common.EscapeValueForSqlQuotes before it is wrapped in single quotes.
        /// </summary>
        private string GetConnectionString(ODBCItem odbcItem, string username, string password)
        {
            string result;

            // Throws InvalidCastException when the item's RegistryODBC is any other type.
            SqlServerRegistryODBC registryODBC = (SqlServerRegistryODBC)odbcItem.RegistryODBC;

            string server = registryODBC.server;
            string database = registryODBC.database;

            string extraConnString = "";
            // A null or empty database leaves Initial Catalog out, so SQL Server uses the login's
            // default database.
            if (!string.IsNullOrEmpty(database))
            {
                extraConnString = string.Format("Initial Catalog='{0}';", Common.EscapeValueForSqlQuotes(database));
            }

            if (username == null)
            {
                // Example with plain values server "srv", database "db" and no username:
                // "Provider=sqloledb;Data Source='srv';Initial Catalog='db';Integrated
                // Security=SSPI;".
                result = string.Format("Provider=sqloledb;Data Source='{0}';{1}Integrated Security=SSPI;",
                    Common.EscapeValueForSqlQuotes(server), extraConnString);
            }
            else if (password == null)
            {
                // Only a null password takes this branch. An empty password goes to the next form
                // and is sent as Password=''.
                result = string.Format("Provider=sqloledb;Data Source='{0}';{1}User Id='{2}';",
                    Common.EscapeValueForSqlQuotes(server), extraConnString,
                    Common.EscapeValueForSqlQuotes(username));
            }
            else
            {
                result = string.Format("Provider=sqloledb;Data Source='{0}';{1}User Id='{2}';Password='{3}';",
                    Common.EscapeValueForSqlQuotes(server), extraConnString,
                    Common.EscapeValueForSqlQuotes(username), Common.EscapeValueForSqlQuotes(password));
            }

            return result;
        }

        /// <summary>
        /// Tests the settings by opening a throwaway connection. Failures to open are returned as
        /// false with the exception wrapped in MyError.
        /// </summary>
        public override bool TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
        {
            string connString = GetConnectionString(odbcItem, username, password);

            // Stays null when the connection opens.
            error = null;

            using (OleDbConnection oleDbConnection = new OleDbConnection(connString))
            {
                try
                {
                    // Only Open is guarded. Errors from building the string or from the
                    // OleDbConnection constructor happen before the try and propagate to the
                    // caller.
                    oleDbConnection.Open();
                    return true;
                }
                catch (Exception ex)
                {
                    error = new MyError(ex);
                    return false;
                }
                finally
                {
                    // Runs on success and on failure; the using block then disposes the
                    // connection.
                    oleDbConnection.Close();
                }
            }
        }
        
        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            string connString = GetConnectionString(odbcItem, username, password);

            // The connection comes back unopened. The caller must call Open or OpenReadUncommitted
            // and owns its disposal.
            return new SqlServerConnection(new OleDbConnection(connString));
        }
        
        public override string PutInForceTrimCase(string sql, CTrimCase trimCase)
        {
            // A null trimCase, or one with both flags false, returns sql unchanged. Example: with
            // both flags set, "name" becomes "UPPER(LTRIM(RTRIM(name)))".
            if(trimCase != null)
            {
				if(trimCase.caseInsensitive && !trimCase.trim)
				{
					return string.Format("UPPER({0})", sql);
				}
				else if(!trimCase.caseInsensitive && trimCase.trim)
				{
					return string.Format("LTRIM(RTRIM({0}))", sql);
				}
				else if(trimCase.caseInsensitive && trimCase.trim)
				{
					return string.Format("UPPER(LTRIM(RTRIM({0})))", sql);
				}
            }
            
            return sql;
        }

        public override string SqlDateTime(DateTime dateTime, bool enclose)
        {
            // The DateCriteriaFormat patterns already put quotes around {0}. The ForVarIdent
            // patterns do not.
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
			// Each result is a composite format pattern with the value at {0} inside single
			// quotes. Any criteria type not listed here throws, for example the LIKE variants.
			switch (criteriaType)
			{
				case ECriteriaType.Like:
					return "= '{0}'";
				case ECriteriaType.NotEqual:
					return "<> '{0}'";
				case ECriteriaType.Bigger:
					return "> '{0}'";
                case ECriteriaType.Smaller:
					return "< '{0}'";
				case ECriteriaType.EqualOrSmaller:
					return "<= '{0}'";
				case ECriteriaType.EqualOrBigger:
					return ">= '{0}'";
			}

			throw new Exception("Date does not allow this criteriaType.");
		}

		public override string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType)
		{
			// Same operators as DateCriteriaFormat, but {0} is inserted without quotes, so
			// whatever is substituted must already be valid SQL.
			switch (criteriaType)
			{
				case ECriteriaType.Like:
					return "= {0}";
				case ECriteriaType.NotEqual:
					return "<> {0}";
				case ECriteriaType.Bigger:
					return "> {0}";
				case ECriteriaType.Smaller:
					return "< {0}";
				case ECriteriaType.EqualOrSmaller:
					return "<= {0}";
				case ECriteriaType.EqualOrBigger:
					return ">= {0}";
			}

			throw new Exception("Date does not allow this criteriaType.");
		}

        public override bool ParseFullColumn(string fullColumn, out string table, out string column)
        {
            // Example: "[Orders].[Id]" yields table "Orders" and column "Id". Names without
            // brackets do not match.
            Match match = columnRegex.Match(fullColumn);

            if(match.Success)
            {
                table = match.Groups["table"].Value;
                column = match.Groups["column"].Value;

                return true;
            }

            // On failure both outputs are null.
            table = null;
            column = null;
            return false;
        }

        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            GetColumnTypeFromOleDbColSchema(drColSchema, out datatype, out length);
        }

        public override EColumnType GetColumnType(int dataType, int? maxLength)
        {
            return GetColumnTypeFromOleDBColSchema(dataType, maxLength, false);
        }

        /// <summary>
        /// Caps the rows of a SELECT by inserting TOP n or lowering an existing TOP. Only the
        /// leading words are read with ReadWord, so a query that does not start with SELECT is
        /// returned unchanged, one that begins with WITH included.
        /// </summary>
        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            int idx = 0;
            string firstWord = ReadWord(ref idx, sql);

            /*    
            http://msdn.microsoft.com/en-us/library/ms189463.aspx    
                      [ WITH <common_table_expression> [ ,...n ] ]    SELECT select_list [ INTO new_table ]
            [ FROM { <table_source> } [ ,...n ] ]
            [ WHERE <search_condition> ]
            [ <GROUP BY> ]
            [ HAVING <search_condition> ]
            [ <ORDER BY> ]
            */

            if(firstWord.ToLower() == "select")
            {
                // start points just past "SELECT"; the rest of the query is spliced back from
                // here.
                int start = idx;
                int? distinctIdx = null;
                firstWord = ReadWord(ref idx, sql);
                if(firstWord.ToLower() == "distinct")
                {
                    // Points just past DISTINCT, so the rebuilt prefix contains DISTINCT once and
                    // the splice does not repeat it.
                    distinctIdx = idx;
                    firstWord = ReadWord(ref idx, sql);
                }

                if(firstWord.ToLower() == "top")
                {
                    firstWord = ReadWord(ref idx, sql);
                    int topVal;

                    // Example: "SELECT TOP 500 a FROM t" with maxRecordCount 100 reads "500" and
                    // leaves idx at 14, giving "SELECT TOP 100 a FROM t". An existing TOP 50 stays
                    // at 50 through Math.Min. A TOP argument that is not an integer word, such as
                    // "(5)", leaves the query unchanged.
                    if(int.TryParse(firstWord, out topVal))
                    {
                        int savedIdx = idx;
                        sql = string.Format("SELECT {0}TOP {1}", distinctIdx.HasValue ? "DISTINCT " : string.Empty,
                            Math.Min(topVal, maxRecordCount)) + sql.Substring(savedIdx);
                    }
                }
                else if(!firstWord.ToLower().StartsWith("top("))
                {
                    // Example: "SELECT a FROM t" with limit 100 splices at start 6 and gives
                    // "SELECT TOP 100 a FROM t". "SELECT DISTINCT a FROM t" splices at distinctIdx
                    // 15 and gives "SELECT DISTINCT TOP 100 a FROM t". The SELECT keyword is
                    // rewritten in upper case.
                    sql = string.Format("SELECT {0}TOP {1}", distinctIdx.HasValue ? "DISTINCT " : string.Empty,
                        maxRecordCount) + sql.Substring(distinctIdx.HasValue ? distinctIdx.Value : start);
                }
            }

            return sql;
        }

        /// <summary>
        /// Skips leading whitespace as defined by IsWhiteSpace, then collects characters up to the
        /// next whitespace and leaves idx on it. Running past the end of sql throws an index error.
        /// That error is caught and the method returns an empty string even if characters were
        /// read, while idx keeps its advanced value. So "SELECT" with nothing after it returns ""
        /// and the query is left as is.
        /// </summary>
        private string ReadWord(ref int idx, string sql)
        {
            try
            {
                char chr;
                while(IsWhiteSpace(chr = sql[idx]))
                {
                    ++idx;
                }

                string result = string.Empty;
                while(!IsWhiteSpace(chr = sql[idx]))
                {
                    result += chr;
                    ++idx;
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Only space, tab, CR and LF separate words; any other whitespace character counts as part
        /// of a word.
        /// </summary>
        private bool IsWhiteSpace(char chr)
        {
            return chr == ' ' || chr == '\t' || chr == '\r' || chr == '\n';
        }

        /// <summary>
        /// Joins the parts with no separators, so sqlSelect, sqlBody and orderBy must carry their
        /// own spacing. Example: distinct, limit 10, "a", " FROM t", " ORDER BY a" gives "SELECT
        /// DISTINCT TOP 10 a FROM t ORDER BY a".
        /// </summary>
        public override string FormQuery(string sqlSelect, string sqlBody,
            string orderBy, bool distinct, int? maxRecordCount)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            if(distinct)
            {
                sb.Append("DISTINCT ");
            }
            // A null limit leaves TOP out; 0 gives "TOP 0 ".
            if(maxRecordCount != null)
            {
                sb.Append(string.Format("TOP {0} ", maxRecordCount.Value));
            }

            sb.Append(sqlSelect);
            sb.Append(sqlBody);
            sb.Append(orderBy);

            return sb.ToString();
        }

        /// <summary>
        /// Together with GetSqlCastToDoubleEnd this wraps an expression as CAST(expr AS real), SQL
        /// Server's 4-byte floating type.
        /// </summary>
        public override string GetSqlCastToDoubleStart()
        {
            return "CAST(";
        }

        public override string GetSqlCastToDoubleEnd()
        {
            return " AS real)";
        }

        public override string PrintComputedField(string strSqlFormula, EColumnType columnType,
           bool replaceNull, bool forceDataType)
        {
            // With forced types and replaceNull, Numeric becomes "(COALESCE(CAST(x AS real), 0))"
            // and Text falls back to ''. Every other type drops through to the plain cast.
            if(forceDataType)
            {
                if(replaceNull)
                {
                    if(columnType == EColumnType.Numeric)
                    {
                        return string.Format("(COALESCE(CAST({0} AS real), 0))", strSqlFormula);
                    }
                    else if(columnType == EColumnType.Text)
                    {
                        // Text is limited to 1000 characters, as in the plain cast below.
                        return string.Format("(COALESCE(CAST({0} AS nvarchar(1000)), ''))", strSqlFormula);
                    }
                }

                // DateTime maps to datetime, Numeric to real and any other type to nvarchar(1000).
                // DateTime reaches this cast even when replaceNull is set, because no null
                // substitute is defined for it.
                string dataType = columnType == EColumnType.DateTime ? "datetime" :
                    (columnType == EColumnType.Numeric ? "real" : "nvarchar(1000)");

                return string.Format("(CAST({0} AS {1}))", strSqlFormula, dataType);
            }
            else // if not force data type
            {
                // Without forced types, only Numeric and Text get a COALESCE default; every other
                // type is only parenthesised below.
                if(replaceNull)
                {
                    if(columnType == EColumnType.Numeric)
                    {
                        return string.Format("(COALESCE(({0}), 0))", strSqlFormula);
                    }
                    else if(columnType == EColumnType.Text)
                    {
                        return string.Format("(COALESCE(({0}), ''))", strSqlFormula);
                    }
                }
            }

            // The outer parentheses keep the formula a single operand wherever it is embedded.
            return string.Format("({0})", strSqlFormula);
        }

		public override NodeData GetCFFunctions()
		{
			// The root holds four folders in fixed order: math, string, date/time and
			// trigonometric.
			NodeData functionRoot = NodeData.BuildFolderNode(NodeTitleFunctions);

			NodeData nodeMath = NodeData.BuildFolderNode(NodeTitleMath);
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("ABS(x)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("CEILING(x)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("FLOOR(x)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("POWER(num,pow)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("ROUND(num,len)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("SIGN(num)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("SQUARE(x)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("SQRT(x)"));
			nodeMath.AddChildNode(NodeData.BuildFunctionNode("PI()"));

			NodeData nodeString = NodeData.BuildFolderNode(NodeTitleString);
			nodeString.AddChildNode(NodeData.BuildFunctionNode("LOWER(str)"));
			// Concatenation is an operator node paired with "+", the string concatenation operator
			// in SQL Server.
			nodeString.AddChildNode(NodeData.BuildOperatorNode("Concat()", "+"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("UPPER(str)"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("LTRIM(str)"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("RTRIM(str)"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("LEN(str)"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("SPACE(x)"));
			nodeString.AddChildNode(NodeData.BuildFunctionNode("SUBSTRING(expression,start,length)"));

			NodeData nodeDateTime = NodeData.BuildFolderNode(NodeTitleDateTime);
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("DATEADD(datepart,number,date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("DATEDIFF(datepart,startdate,enddate)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("DATENAME(datepart,date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("DATEPART(datepart,date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("DAY(date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("MONTH(date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("YEAR(date)"));
			nodeDateTime.AddChildNode(NodeData.BuildFunctionNode("GETDATE()"));

			NodeData nodeTrigonometric = NodeData.BuildFolderNode(NodeTitleTrigonometric);
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("SIN(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("COS(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("TAN(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("COT(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ASIN(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ACOS(x)"));
			nodeTrigonometric.AddChildNode(NodeData.BuildFunctionNode("ATAN(x)"));

			functionRoot.AddChildNode(nodeMath);
			functionRoot.AddChildNode(nodeString);
			functionRoot.AddChildNode(nodeDateTime);
			functionRoot.AddChildNode(nodeTrigonometric);

			return functionRoot;
		}

		public override NodeData GetCFOperators()
		{
			// Holds five folders: arithmetic, logical, comparison, bitwise and "Others". Logical
			// entries are plain keyword nodes, while the other folders pair a display name with a
			// symbol.
			NodeData root = NodeData.BuildFolderNode(NodeTitleOperators);

			NodeData nodeArithmetic = NodeData.BuildFolderNode(NodeTitleArithmetic);
			nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Add(x,y)", "+"));
			nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Substract(x,y)", "-"));
			nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Multiply(x,y)", "*"));
			nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Divide(x,y)", "/"));
			nodeArithmetic.AddChildNode(NodeData.BuildOperatorNode("Percent(x,y)", "%"));

			NodeData nodeLogical = NodeData.BuildFolderNode(NodeTitleLogical);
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

			NodeData nodeComparison = NodeData.BuildFolderNode(NodeTitleComparison);
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Equals", "="));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than", ">"));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than", "<"));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Greater Than or Equal To", ">="));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Less Than or Equal To", "<="));
			// "!=", "!<" and "!>" are SQL Server's non-ISO comparison forms.
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Equal To", "!="));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Less Than", "!<"));
			nodeComparison.AddChildNode(NodeData.BuildOperatorNode("Not Greater Than", "!>"));

			NodeData nodeBitwise = NodeData.BuildFolderNode(NodeTitleBitwise);
			nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise AND", "&"));
			nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise OR", "|"));
			nodeBitwise.AddChildNode(NodeData.BuildOperatorNode("Bitwise Exclusive OR", "^"));

			NodeData nodeOthers = NodeData.BuildFolderNode("Others");
			nodeOthers.AddChildNode(NodeData.BuildFunctionNode("Parenthesis((x))", "()"));
            // The CASE entry is paired with a multi-line template joined by CRLF.
            nodeOthers.AddChildNode(NodeData.BuildOperatorNode("CASE", "CASE\r\nWHEN []=1 THEN 10\r\nWHEN []=2 THEN 20\r\nELSE 30\r\nEND"));

			root.AddChildNode(nodeArithmetic);
			root.AddChildNode(nodeLogical);
			root.AddChildNode(nodeComparison);
			root.AddChildNode(nodeBitwise);
			root.AddChildNode(nodeOthers);

			return root;
		}

        /// <summary>
        /// Text patterns put {0} inside quotes, and the LIKE variants add % at the start, the end
        /// or both. Example: LikeContains with abc gives "LIKE '%abc%'". Unlisted types return
        /// null, unlike the date formats, which throw.
        /// </summary>
        public override string GetTextComparisonFormat(ECriteriaType criteriaType)
        {
            switch(criteriaType)
            {
                case ECriteriaType.Like:
                    return "= '{0}'";
                case ECriteriaType.NotEqual:
                    return "&lt;&gt; '{0}'";
                case ECriteriaType.Bigger:
                    return "&gt; '{0}'";
                case ECriteriaType.Smaller:
                    return "&lt; '{0}'";
                case ECriteriaType.EqualOrSmaller:
                    return "&lt;= '{0}'";
                case ECriteriaType.EqualOrBigger:
                    return "&gt;= '{0}'";
                case ECriteriaType.LikeBegins:
                    return "LIKE '{0}%'";
                case ECriteriaType.NotLikeBegins:
                    return "NOT LIKE '{0}%'";
                case ECriteriaType.LikeEnds:
                    return "LIKE '%{0}'";
                case ECriteriaType.NotLikeEnds:
                    return "NOT LIKE '%{0}'";
                case ECriteriaType.LikeContains:
                    return "LIKE '%{0}%'";
                case ECriteriaType.NotLikeContains:
                    return "NOT LIKE '%{0}%'";
            }

            return null;
        }

        public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch(criteriaType)
            {
                case ECriteriaType.Like:
                    return "= {0}";
                case ECriteriaType.NotEqual:
                    return "&lt;&gt; {0}";
                case ECriteriaType.Bigger:
                    return "&gt; {0}";
                case ECriteriaType.Smaller:
                    return "&lt; {0}";
                case ECriteriaType.EqualOrSmaller:
                    return "&lt;= {0}";
                case ECriteriaType.EqualOrBigger:
                    return "&gt;= {0}";
                case ECriteriaType.LikeBegins:
                    return "LIKE {0} + '%'";
                case ECriteriaType.NotLikeBegins:
                    return "NOT LIKE {0} + '%'";
                case ECriteriaType.LikeEnds:
                    return "LIKE '%' + {0}";
                case ECriteriaType.NotLikeEnds:
                    return "NOT LIKE '%' + {0}";
                case ECriteriaType.LikeContains:
                    return "LIKE '%' + {0} + '%'";
                case ECriteriaType.NotLikeContains:
                    return "NOT LIKE '%' + {0} + '%'";
            }

            return null;
        }

        /// <summary>
        /// Lists foreign-key column pairs whose two tables are both in tablesList. The query joins
        /// each foreign key to the table that declares it (parent_object_id, called primary here)
        /// and the table it references (referenced_object_id, called secondary), with one row per
        /// key column.
        /// </summary>
        public override System.Collections.Generic.List<DictRelationProposal> ProposeRelations(ODBCItem odbcItem,
            string username, string password, System.Collections.Generic.List<DictTableSchemaAndName> tablesList)
        {
            StringBuilder sbQuery = new StringBuilder(
@"SELECT 
    primarySchemaName       = ots.name,  
    primaryTableName        = primaryTable.name, 
    primaryColumnName       = primaryColumn.name,  
    secondarySchemaName     = ats.name, 
    secondaryTableName      = secondaryTable.name, 
    secondaryColumnName     = secondaryColumn.name 
FROM  
    sys.foreign_keys fk 
    INNER JOIN sys.foreign_key_columns fkcols 
        ON fk.object_id = fkcols.constraint_object_id 
    INNER JOIN sys.objects primaryTable 
        ON fk.parent_object_id = primaryTable.object_id 
    INNER JOIN sys.schemas ots 
        ON primaryTable.schema_id = ots.schema_id 
    INNER JOIN sys.objects secondaryTable 
        ON fk.referenced_object_id = secondaryTable.object_id 
    INNER JOIN sys.schemas ats 
        ON secondaryTable.schema_id = ats.schema_id 
    INNER JOIN sys.columns primaryColumn 
        ON fkcols.parent_column_id = primaryColumn.column_id 
        AND fkcols.parent_object_id = primaryColumn.object_id 
    INNER JOIN sys.columns secondaryColumn 
        ON fkcols.referenced_column_id = secondaryColumn.column_id 
        AND fkcols.referenced_object_id = secondaryColumn.object_id 
WHERE ");

            // The first group restricts the declaring side to the listed tables. AND binds tighter
            // than OR, so each schema and table pair stays together.
            sbQuery.Append("(");
            for(int i = 0; i < tablesList.Count; i++)
            {
                DictTableSchemaAndName dtsantn = tablesList[i];
                sbQuery.Append(string.Format("ots.name = '{0}' AND primaryTable.name = '{1}'",
                    Common.EscapeValueForSqlQuotes(dtsantn.schemaName), 
                    Common.EscapeValueForSqlQuotes(dtsantn.tableName)));

                if(i + 1 < tablesList.Count)
                {
                    sbQuery.Append(" OR \r\n");
                }
            }
            sbQuery.Append(") \r\n");

            sbQuery.Append("AND \r\n");

            // The second group restricts the referenced side the same way, so a key is kept only
            // when both of its ends are listed.
            sbQuery.Append("(");
            for(int i = 0; i < tablesList.Count; i++)
            {
                DictTableSchemaAndName dtsantn = tablesList[i];
                sbQuery.Append(string.Format("ats.name = '{0}' AND secondaryTable.name = '{1}'",
                    Common.EscapeValueForSqlQuotes(dtsantn.schemaName), 
                    Common.EscapeValueForSqlQuotes(dtsantn.tableName)));

                if(i + 1 < tablesList.Count)
                {
                    sbQuery.Append(" OR \r\n");
                }
            }
            sbQuery.Append(") \r\n");

            string strQuery = sbQuery.ToString();

            System.Collections.Generic.List<DictRelationProposal> list = new
                System.Collections.Generic.List<DictRelationProposal>();

            using(IAnyConnection conn = GetConnection(odbcItem, username, password))
            {
                try
                {
                    // Reads the catalog views at read-uncommitted isolation, so no shared locks
                    // are taken.
                    conn.OpenReadUncommitted();

                    using(IAnyCommand cmd = conn.CreateCommand(strQuery))
                    {
                        IAnyDataReader reader = cmd.ExecuteReader();
                        while(reader.Read())
                        {
                            // The query selects exactly six columns; any other count throws, and
                            // the finally block still closes the connection.
                            if(reader.FieldCount != 6)
                            {
                                throw new Exception(string.Format("Wrong field count: {0}", reader.FieldCount));
                            }
                            
                            object[] values = new object[reader.FieldCount];
                            reader.GetValues(values);
                            // A null value, or DBNull whose ToString is empty, becomes an empty
                            // string.
                            string primarySchemaName = (values[0] ?? "").ToString();
                            string primaryTableName = (values[1] ?? "").ToString();
                            string primaryColumnName = (values[2] ?? "").ToString();
                            string secondarySchemaName = (values[3] ?? "").ToString();
                            string secondaryTableName = (values[4] ?? "").ToString();
                            string secondaryColumnName = (values[5] ?? "").ToString();
                            // Self-references are skipped: a key from a table to itself gives no
                            // proposal.
                            if(primarySchemaName != secondarySchemaName || primaryTableName != secondaryTableName)
                            {
                                // Each proposal's number is its position in the list: 0, 1, 2 in
                                // read order.
                                int idx = list.Count;
                                list.Add(new DictRelationProposal(idx, primarySchemaName, primaryTableName, 
                                    primaryColumnName, secondarySchemaName, secondaryTableName, secondaryColumnName));
                            }
                        }
                        reader.Close();
                    }
                }
                finally
                {
                    // Closes the connection even when reading throws; disposing it afterwards also
                    // releases its transaction.
                    conn.Close();
                }
            }

            return list;
        }

        public override string DriverName
        {
            get
            {
                return "SQL Server";
            }
        }

        public override System.Collections.Generic.List<string> Keywords
        {
            get
            {
                System.Collections.Generic.List<string> keywords = new
                    System.Collections.Generic.List<string>();

                // Lower-case entries; each read of Keywords returns a new list.
                keywords.Add("sql server");
                keywords.Add("sqlserver");
                keywords.Add("sql native client");

                return keywords;
            }
        }

        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            SqlServerRegistryODBC result = new SqlServerRegistryODBC();

            if(result.Read(regKey))
            {
                // A data source without a Server value uses its own name as the server.
                if(result.server == null)
                {
                    result.server = odbcName;
                }

                return result;
            }

            return null;
        }
        
        public override IAnySQL Sql
        {
            get
            {
                return sql;
            }
        }

        public override SqlShrinkerConfig sqlShrinkerConfig
        {
            get
            {
                // Each read builds a new config object.
                return new SqlShrinkerConfig("[", "]", "[", "]]",
                    "'", "'", "''",
                    128);
            }
        }
    }
}
