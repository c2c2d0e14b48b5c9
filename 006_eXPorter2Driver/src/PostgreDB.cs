/*
 * Supplies the PostgreSQL side of a driver layer: SQL text fragments, query assembly, type mapping
 * and Npgsql connection handling. PostgreDB is the entry point; it builds a connection string from
 * registry ODBC settings and the login, returns a PostgreConnection that is not yet opened, and
 * hands out one shared PostgreSQL instance for identifier quoting. Commands run through
 * PostgreCommand, which wraps the Npgsql command and takes the connection's transaction when one
 * was begun. PostgreQuerySchema reads the schema table of a result, one row per column, and maps
 * its provider type names to OleDbType and SqlDbType. Static tables of type names and a compiled
 * regex are shared by every PostgreDB instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using eXPorter2Common;
using eXPorter2DataSources;
using Microsoft.Win32;
using Npgsql;

namespace eXPorter2Driver
{
	/// <summary>
	/// Builds quoted PostgreSQL identifiers; every name passes through Escape first, so a double
	/// quote inside a name cannot end the quoted identifier early.
	/// </summary>
	public class PostgreSQL : IAnySQL
	{
		public override string SqlColumnDescWithAs( string columnDesc )
		{
			return string.Format( @"AS ""{0}""", Escape( columnDesc ) );
		}

		public override string SqlColumnName( string columnName )
		{
			return string.Format( @"""{0}""", Escape( columnName ) );
		}

		public override string SqlColumnDesc( string columnDesc )
		{
			return string.Format( @"""{0}""", Escape( columnDesc ) );
		}

		public override string SqlViewAlias( string viewAlias )
		{
			return string.Format( @"""{0}""", Escape( viewAlias ) );
		}

		public override string SqlFromTable( string schema, string tableName, string tableAlias )
		{
			// Table and alias are separated by a space only, with no AS: schema s, table t and
			// alias a give "s"."t" "a".
			return string.Format( @"""{0}"".""{1}"" ""{2}""", Escape( schema ), Escape( tableName ), Escape( tableAlias ) );
		}

		public override string SqlTable( string schema, string tableName )
		{
			return string.Format( @"""{0}"".""{1}""", Escape( schema ), Escape( tableName ) );
		}

		/// <summary>
		/// Doubles each double quote, the way PostgreSQL escapes it inside a quoted identifier:
		/// my"col becomes my""col, which is then wrapped to "my""col". A null value throws
		/// NullReferenceException from Replace.
		/// </summary>
		private string Escape( string value )
		{
			return value.Replace( @"""", @"""""" );
		}

		/// <summary>
		/// Wraps the qualified column in UPPER for a case-insensitive compare and in
		/// LTRIM(RTRIM(...)) for trimming; with both flags set the trim happens first, giving
		/// UPPER(LTRIM(RTRIM("t"."c"))).
		/// </summary>
		public override string SqlFullColumn( string tableAlias, string columnName, CTrimCase trimCase )
		{
			string result = null;
			if( trimCase != null )
			{
				if( trimCase.caseInsensitive && !trimCase.trim )
					result = string.Format( @"UPPER(""{0}"".""{1}"")", Escape( tableAlias ), Escape( columnName ) );
				else if( !trimCase.caseInsensitive && trimCase.trim )
					result = string.Format( @"LTRIM(RTRIM(""{0}"".""{1}""))", Escape( tableAlias ), Escape( columnName ) );
				else if( trimCase.caseInsensitive && trimCase.trim )
					result = string.Format( @"UPPER(LTRIM(RTRIM(""{0}"".""{1}"")))", Escape( tableAlias ), Escape( columnName ) );
			}

			// Reached with result still null when trimCase is null or both of its flags are false;
			// the column is then returned plain as "t"."c".
			if( result == null )
				result = string.Format( @"""{0}"".""{1}""", Escape( tableAlias ), Escape( columnName ) );
			return result;
		}

		public override string SqlFullColumn( string tableAlias, string columnName )
		{
			return string.Format( @"""{0}"".""{1}""", Escape( tableAlias ), Escape( columnName ) );
		}

		public override string SqlColumn( string tableDesc, string columnDesc )
		{
			return string.Format( @"""{0}"".""{1}""", Escape( tableDesc ), Escape( columnDesc ) );
		}

		/// <summary>
		/// fieldString is used as given, without quoting or escaping; isNull true yields x IS NULL
		/// and false yields x IS NOT NULL.
		/// </summary>
		public override string SqlNull( string fieldString, bool isNull )
		{
			return string.Format( "{0} IS{1} NULL", fieldString, isNull ? string.Empty : " NOT" );
		}
	}

	/// <summary>
	/// IDbCommand interface for AnyDB-derived classes.
	/// </summary>
    public class PostgreCommand : IAnyCommand, IDisposable
	{
		/// <summary>
		/// The command created by the Npgsql connection, held as IDbCommand; every member of this
		/// class forwards to it.
		/// </summary>
		private IDbCommand cmd;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="npgsqlConnection">IDbConnection object</param>
		public PostgreCommand(NpgsqlConnection npgsqlConnection)
		{
			// The command is bound to the connection that creates it;
			// PostgreConnection.CreateCommand then attaches its read-uncommitted transaction when
			// one is open.
			cmd = npgsqlConnection.CreateCommand();
		}

		/// <summary>
		/// Gets or sets the command timeout.
		/// </summary>
		public int CommandTimeout
		{
			get
			{
				return cmd.CommandTimeout;
			}
			set
			{
				cmd.CommandTimeout = value;
			}
		}

		/// <summary>
		/// Gets or sets the command text.
		/// </summary>
		public string CommandText
		{
			get
			{
				return cmd.CommandText;
			}
			set
			{
				cmd.CommandText = value;
			}
		}

		/// <summary>
		/// Performs ExecuteScalar() on its IDbCommand object.
		/// </summary>
		/// <returns>Scalar value returned</returns>
		public object ExecuteScalar()
		{
			return cmd.ExecuteScalar();
		}

		/// <summary>
		/// Performs ExecuteReader() on its IDbCommand object.
		/// </summary>
		/// <returns>Data Reader</returns>
		public IAnyDataReader ExecuteReader()
		{
			// The raw data reader is wrapped in PostgreDataReader so callers get an
			// IAnyDataReader.
			return new PostgreDataReader(cmd.ExecuteReader());
		}

		/// <summary>
		/// Performs Cancel() on its IDbCommand object.
		/// </summary>
		public void Cancel()
		{
			cmd.Cancel();
		}

		/// <summary>
		/// Performs Dispose() on its IDbCommand object.
		/// </summary>
		public void Dispose()
		{
			cmd.Dispose();
		}

		/// <summary>
		/// Performs SetTransaction() on its IDbCommand object.
		/// </summary>
		public void SetTransaction( IDbTransaction transaction )
		{
			// Assigning the transaction here makes the command run inside the transaction begun by
			// PostgreConnection.OpenReadUncommitted.
			cmd.Transaction = transaction;
		}        
	}

	/// <summary>
	/// Answers per-column questions about a query result from a schema DataTable in which row i
	/// describes result column i.
	/// </summary>
	public class PostgreQuerySchema : AnyQuerySchema
	{
		/// <summary>
		/// Each accessor below indexes Rows directly, so an index outside 0..Count-1 throws from
		/// the DataRowCollection.
		/// </summary>
		public DataTable dtSchema;

		public PostgreQuerySchema(DataTable dtSchema)
		{
			this.dtSchema = dtSchema;
		}

		public override string GetColumnName(int index)
		{
			return dtSchema.Rows[index]["ColumnName"].ToString();
		}

		public override bool GetAllowDBNull(int index)
		{
			// Npgsql leaves AllowDBNull empty where it does not know it; such a column may hold nulls.
			object allowDBNull = dtSchema.Rows[index]["AllowDBNull"];
			// DBNull counts as nullable, so only an explicit false reports a column as not
			// nullable.
			return allowDBNull == DBNull.Value || (bool)allowDBNull;
		}

		public override System.Type GetColumnType(int index)
		{
			// The DataType cell is expected to hold a System.Type; any other content makes the
			// cast throw InvalidCastException.
			return (System.Type)dtSchema.Rows[index]["DataType"];
		}

		public override System.Data.OleDb.OleDbType GetOleDbType(int index)
		{
            DataRow row = dtSchema.Rows[index];
			// ProviderType is compared as exact lower-case text, so the chain below matches names
			// such as int4 or timestamptz only in that form.
			string type = row["ProviderType"].ToString();

			// Names are tested in order; numeric is mapped to Double, all four time and timestamp
			// names share DBTime, and an unlisted name falls back to VarChar when its .NET
			// DataType is string and to Binary otherwise.
			if (type == "char")
				return System.Data.OleDb.OleDbType.Char;
			else if (type == "int8")
				return System.Data.OleDb.OleDbType.BigInt;
			else if (type == "bit")
				return System.Data.OleDb.OleDbType.Boolean;
			else if (type == "bool")
				return System.Data.OleDb.OleDbType.Boolean;
			else if (type == "bpchar")
				return System.Data.OleDb.OleDbType.Char;
			else if (type == "varchar")
				return System.Data.OleDb.OleDbType.VarChar;
			else if (type == "date")
				return System.Data.OleDb.OleDbType.Date;
			else if (type == "int4")
				return System.Data.OleDb.OleDbType.Integer;
			else if (type == "numeric")
				return System.Data.OleDb.OleDbType.Double;
			else if (type == "oid")
				return System.Data.OleDb.OleDbType.Integer;
			else if (type == "float4")
				return System.Data.OleDb.OleDbType.Double;
			else if (type == "int2")
				return System.Data.OleDb.OleDbType.SmallInt;
			else if (type == "text")
				return System.Data.OleDb.OleDbType.VarChar;
			else if (type == "xml")
				return System.Data.OleDb.OleDbType.VarChar;
			else if (type == "name")
				return System.Data.OleDb.OleDbType.VarChar;
			else if (type == "float8")
				return System.Data.OleDb.OleDbType.Double;
			else if (type == "timetz" || type == "time" || type == "timestamptz" || type == "timestamp")
				return System.Data.OleDb.OleDbType.DBTime;
			else if (type == "refcursor" || type == "oidvector")
				return System.Data.OleDb.OleDbType.VarChar;
			else if ((Type)row["DataType"] == typeof(string))
				return System.Data.OleDb.OleDbType.VarChar;
			else
				return System.Data.OleDb.OleDbType.Binary;
		}

		public override int GetColumnSize(int index)
		{
			// ColumnSize is unboxed straight to int, so the cell must hold a boxed Int32.
			return (int)dtSchema.Rows[index]["ColumnSize"];
		}

		public override System.Data.SqlDbType GetSqlDbType(int index)
		{
            DataRow row = dtSchema.Rows[index];
			string type = row["ProviderType"].ToString();

			// Follows the same name list and fallback as GetOleDbType, with these differences:
			// float4 becomes Real, text and name become Text, and xml becomes Xml.
			if (type == "char")
				return SqlDbType.Char;
			else if (type == "int8")
				return SqlDbType.BigInt;
			else if (type == "bit")
				return SqlDbType.Bit;
			else if (type == "bool")
				return SqlDbType.Bit;
			else if (type == "bpchar")
				return SqlDbType.Char;
			else if (type == "varchar")
				return SqlDbType.VarChar;
			else if (type == "date")
				return SqlDbType.Date;
			else if (type == "int4")
				return SqlDbType.Int;
			else if (type == "numeric")
				return SqlDbType.Float;
			else if (type == "oid")
				return SqlDbType.Int;
			else if (type == "float4")
				return SqlDbType.Real;
			else if (type == "int2")
				return SqlDbType.SmallInt;
			else if (type == "text")
				return SqlDbType.Text;
			else if (type == "xml")
				return SqlDbType.Xml;
			else if (type == "name")
				return SqlDbType.Text;
			else if (type == "float8")
				return SqlDbType.Float;
			else if (type == "timetz" || type == "time" || type == "timestamptz" || type == "timestamp")
				return SqlDbType.Time;
			else if (type == "refcursor" || type == "oidvector")
				return SqlDbType.Text;
			else if ((Type)row["DataType"] == typeof(string))
				return SqlDbType.Text;
			else
				return SqlDbType.Binary;
		}

		public override int Count
		{
			get
			{
				// A null schema table counts as zero columns instead of throwing.
				if( dtSchema == null )
					return 0;
				return dtSchema.Rows.Count;
			}
		}
	}

	public class PostgreDB : AnyDB
	{
		/// <summary>
		/// Fixed capability answers: trimming, both case modes, user names, dictionary schemas and
		/// DISTINCT are reported as available, collation as not.
		/// </summary>
		public override bool supportsTrimming
		{
			get
			{
				return true;
			}
		}

		public override ECaseSupport supportsCase
		{
			get
			{
				return ECaseSupport.Both;
			}
		}

		public override bool supportsUsername
		{
			get
			{
				return true;
			}
		}

		public override bool supportsCollate
		{
			get
			{
				return false;
			}
		}

		public override bool supportsDictSchema
		{
			get
			{
				return true;
			}
		}

		public override bool supportsDistinct
		{
			get
			{
				return true;
			}
		}

#region query methods

		public PostgreDB()
		{

		}

		/// <summary>
		/// Gets the connection string based from the Registry and
		/// the Login Info.
		/// </summary>
		/// <returns>null if Login Info was needed but not provided</returns>
		private string GetConnectionString(ODBCItem odbcItem, string username, string password)
		{
			string ret_val;
			// The cast throws InvalidCastException if the item carries registry settings of
			// another driver.
			PostgreRegistryODBC regODBC = (PostgreRegistryODBC)odbcItem.RegistryODBC;
			string host = regODBC.server;
			string db = regODBC.database;

			// A null username leaves out all credentials and a null password leaves out only the
			// password; each branch assigns a string, so the method always returns one. Each value
			// is passed through Common.EscapeValueForSqlQuotes and enclosed in single quotes.
			if (username == null)
				ret_val = string.Format("Server='{0}';Database='{1}'",
					Common.EscapeValueForSqlQuotes(host), Common.EscapeValueForSqlQuotes(db));
			else if (password == null)
				ret_val = string.Format("Server='{0}';Database='{1}';User ID='{2}'",
					Common.EscapeValueForSqlQuotes(host), Common.EscapeValueForSqlQuotes(db),
					Common.EscapeValueForSqlQuotes(username));
			else
				ret_val = string.Format("Server='{0}';Database='{1}';User ID='{2}';Password='{3}'",
					Common.EscapeValueForSqlQuotes(host), Common.EscapeValueForSqlQuotes(db),
					Common.EscapeValueForSqlQuotes(username), Common.EscapeValueForSqlQuotes(password));

			return ret_val;
		}

		public override bool TestConnection(ODBCItem odbcItem, string username, string password, out MyError error)
		{
			string connectionString = GetConnectionString(odbcItem, username, password);
			error = null;
			// The using block disposes the connection after the finally clause has closed it,
			// whether Open succeeded or threw.
			using (IDbConnection conn = new NpgsqlConnection(connectionString))
			{
				try
				{
					conn.Open();
					return true;
				}
				catch (Exception ex)
				{
					// The exception is handed back through error instead of being thrown, so
					// callers test the return value and read error on false.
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
			string connectionString = GetConnectionString(odbcItem, username, password);

			// The connection is returned unopened; the caller must call Open or
			// OpenReadUncommitted before creating commands.
			return new PostgreConnection(new NpgsqlConnection(connectionString));
		}

		/// <summary>
		/// Matches a whole string of the form "table"."column"; the greedy groups split at the last
		/// "." in the string, so "a"."b"."c" gives table a"."b and column c.
		/// </summary>
		private static Regex columnRegex = new Regex(@"^""(?<table>.+)""\.""(?<column>.+)""$", RegexOptions.Compiled);

		public override bool ParseFullColumn(string fullColumn, out string table, out string column)
		{
			Match match = columnRegex.Match(fullColumn);
			// Group values keep any doubled quotes as they are: "a""b"."c" yields table a""b, not
			// a"b.
			if (match.Success)
			{
				table = match.Groups["table"].Value;
				column = match.Groups["column"].Value;
				return true;
			}
			else
			{
				table = null;
				column = null;
				return false;
			}
		}

		/// <summary>
		/// Put trimming, etc. into a sql string.
		/// </summary>
		/// <param name="sql">The string to which modification will be applied.</param>
		/// <param name="trimCase">Information which specifies the supported operation.</param>
		public override string PutInForceTrimCase(string sql, CTrimCase trimCase)
		{
			// Same wrapping as PostgreSQL.SqlFullColumn but around an arbitrary SQL expression:
			// UPPER for case-insensitive, LTRIM(RTRIM()) for trimming, trim inside UPPER when both
			// are set.
			if (trimCase != null)
			{
				if (trimCase.caseInsensitive && !trimCase.trim)
					return string.Format("UPPER({0})", sql);
				else if (!trimCase.caseInsensitive && trimCase.trim)
					return string.Format(@"LTRIM(RTRIM({0}))", sql);
				else if (trimCase.caseInsensitive && trimCase.trim)
					return string.Format(@"UPPER(LTRIM(RTRIM({0})))", sql);
			}
			// Null trimCase or both flags false returns the expression untouched.
			return sql;
		}

		/// <summary>
		/// Only the date part is written, so any time of day in the value is dropped: 2020-03-05
		/// 14:30 becomes 2020-03-05.
		/// </summary>
		private static readonly string dateTimeFormat = "yyyy-MM-dd";
		public override string SqlDateTime(DateTime dateTime, bool enclose)
		{
			// With enclose the date becomes a single-quoted string literal; without it the bare
			// text is returned for the caller to place.
			if (enclose)
				return string.Format("'{0}'", dateTime.ToString(dateTimeFormat));
			else
				return string.Format("{0}", dateTime.ToString(dateTimeFormat));
		}

		/// <summary>
		/// One PostgreSQL formatter per PostgreDB, returned by every read of Sql.
		/// </summary>
		private PostgreSQL sql = new PostgreSQL();
		public override IAnySQL Sql
		{
			get
			{
				return sql;
			}
		}

		/// <summary>
		/// Given a CriteriaType, returns a criteria string for Date type.
		/// </summary>
		/// <param name="criteriaType">criteria type for what sort of comparison will be performed</param>
		/// <returns>comparison string format to be used</returns>
		public override string DateCriteriaFormat(ECriteriaType criteriaType)
		{
			// Each format quotes its {0} placeholder as a string literal, so the caller inserts
			// the date text without quotes; any criteria type other than these six throws.
			switch (criteriaType)
			{
				case ECriteriaType.Equals:
					return "= '{0}'";
				case ECriteriaType.DoesNotEqual:
					return "<> '{0}'";
				case ECriteriaType.GreaterThan:
					return "> '{0}'";
				case ECriteriaType.LessThan:
					return "< '{0}'";
				case ECriteriaType.LessThanOrEqualTo:
					return "<= '{0}'";
				case ECriteriaType.GreaterThanOrEqualTo:
					return ">= '{0}'";
				default:
					throw new Exception("Date does not allow this criteriaType.");
			}
		}

		/// <summary>
		/// Given a CriteriaType, returns a variable identifier criteria string for Date type.
		/// </summary>
		/// <param name="criteriaType">criteria type for what sort of comparison will be performed</param>
		/// <returns>variable identifier comparison string format to be used</returns>
		public override string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType)
		{
			// Unlike DateCriteriaFormat the placeholder is left unquoted, because a variable
			// identifier is inserted as an expression, not as a literal.
			switch (criteriaType)
			{
				case ECriteriaType.Equals:
					return "= {0}";
				case ECriteriaType.DoesNotEqual:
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
		/// Type-name tables checked by GetColumnType; ntextTypes is empty, so code 3 is never
		/// produced from it.
		/// </summary>
		private static readonly string[] ntextTypes = new string[] { };
		private static readonly string[] textTypes = new string[] { "char", "bool", "bpchar", "varchar", "refcursor", "text", "tsquery", "tsvector", "xml", "name" };
		private static readonly string[] numTypes = new string[] { "int8", "bit", "cid", "cidr", "int4", "interval", "money", "numeric", "oid", "float4", "regclass", "regconfig", "regdictionary", "regoper", "regoperator", "regproc", "regprocedure", "regtype", "reltime", "int2", "xid", "int2vector", "oidvector", "varbit", "float8" };
		private static readonly string[] floatingPointTypes = new string[] { "money", "numeric", "float4", "float8" };
		private static readonly string[] dateTypes = new string[] { "date" };

		/// <summary>
		/// Lower-cases DATA_TYPE and looks it up in the tables in order numeric, date, text, ntext,
		/// giving codes 0 to 4, where 4 covers any unlisted name; for example bool lands in
		/// textTypes and gets 2. length is always left null.
		/// </summary>
		public override void GetColumnType( DataRow drColSchema, out int datatype, out int? length )
		{
			length = null;
			string colDataType = drColSchema["DATA_TYPE"].ToString().ToLower();
			if( Array.IndexOf( numTypes, colDataType ) >= 0 )
				datatype = 0;
			else if( Array.IndexOf( dateTypes, colDataType ) >= 0 )
				datatype = 1;
			else if( Array.IndexOf( textTypes, colDataType ) >= 0 )
				datatype = 2;
			else if( Array.IndexOf( ntextTypes, colDataType ) >= 0 )
				datatype = 3;
			else
				datatype = 4;
		}

		public override EColumnType GetColumnType( int dataType, int? maxLength )
		{
			// The code is cast straight to EColumnType, so the codes above must line up with that
			// enum's underlying values; maxLength is not used.
			return (EColumnType)dataType;
		}

		/// <summary>
		/// Reads the last two whitespace-separated words. For SELECT * FROM t LIMIT 10 with
		/// maxRecordCount 50, the last word 10 parses as int, the word before it is limit in any
		/// letter case, and the text is cut before 10, giving SELECT * FROM t LIMIT 50.
		/// </summary>
		public override string AddRowLimitToQuery( string sql, int maxRecordCount )
		{
			int pos = sql.Length - 1;
			string word = ReadWordBackwards( ref pos, sql );
			if ( int.TryParse( word, out int number ) )
			{
				// pos now sits on the whitespace before the number, so Substring(0, bigger) keeps
				// everything up to and including the LIMIT keyword.
				int bigger = pos;
				word = ReadWordBackwards( ref pos, sql );
				if ( word.ToLower() == "limit" )
				{
					return string.Format( "{0} {1}", sql.Substring( 0, bigger ), maxRecordCount );
				}
			}
			// Any other ending, such as an ORDER BY clause or LIMIT 10 OFFSET 5, gets a new LIMIT
			// clause appended after a space.
			return string.Format( "{0} LIMIT {1}", sql, maxRecordCount );
		}

		/// <summary>
		/// Moves idx leftward past trailing whitespace, then collects characters until the next
		/// whitespace, leaving idx on that whitespace character; the word is rebuilt front to back
		/// by prefixing each character.
		/// </summary>
		private string ReadWordBackwards( ref int idx, string sql )
		{
			try
			{
				// The index is read before idx >= 0 is tested, so stepping past the start of the
				// string makes the indexer throw, and the catch then returns an empty string for
				// this call.
				while ( IsWhiteSpace( sql[ idx ] ) && idx >= 0 )
					idx--;
				string word = string.Empty;
				while ( !IsWhiteSpace( sql[ idx ] ) && idx >= 0 )
				{
					word = sql[ idx ] + word;
					idx--;
				}
				return word;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Only space, tab, carriage return and line feed separate words; other Unicode whitespace
		/// counts as part of a word.
		/// </summary>
		private bool IsWhiteSpace( char chr )
		{
			return chr == ' ' || chr == '\t' || chr == '\r' || chr == '\n';
		}

		/// <summary>
		/// Joins the parts with no separators of their own, so sqlSelect, sqlBody and orderBy must
		/// carry their own leading spaces and keywords; a row limit adds a trailing LIMIT n.
		/// </summary>
		public override string FormQuery( string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount )
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			sql.Append( "SELECT " );
			if( distinct )
				sql.Append( "DISTINCT " );

			sql.Append( sqlSelect );
			sql.Append( sqlBody );
			sql.Append( orderBy );
			if ( maxRecordCount != null )
				sql.Append( string.Format( " LIMIT {0}", maxRecordCount.Value ) );

			return sql.ToString();
		}

		public override string GetSqlCastToDoubleStart()
		{
			return "CAST(";
		}

		public override string GetSqlCastToDoubleEnd()
		{
			return " AS float8)";
		}

		/// <summary>
		/// With forceDataType the formula is cast to date, float8 or varchar by column type; with
		/// replaceNull, numeric and alphanumeric results are wrapped in COALESCE with 0 or an empty
		/// string. Example: formula a+b, Numeric, both flags set, gives (COALESCE(CAST(a+b AS
		/// float8), 0)).
		/// </summary>
		public override string PrintComputedField( string strSqlFormula, EColumnType columnType, bool replaceNull, bool forceDataType )
		{
			if( forceDataType )
			{
				if ( replaceNull )
				{
					if ( columnType == EColumnType.Numeric )
						return string.Format( "(COALESCE(CAST({0} AS float8), 0))", strSqlFormula );
					else if ( columnType == EColumnType.AlphaNumeric )
						return string.Format( "(COALESCE(CAST({0} AS varchar), ''))", strSqlFormula );
				}
				// DateTime columns reach this line even with replaceNull set, since no null
				// replacement is defined for them; they get a plain cast to date.
				string datatype = columnType == EColumnType.DateTime ? "date" : columnType == EColumnType.Numeric ? "float8" : "varchar";
				return string.Format( "(CAST({0} AS {1}))", strSqlFormula, datatype );
			}
			else
			{
				if( replaceNull )
				{
					if( columnType == EColumnType.Numeric )
						return string.Format( "(COALESCE(({0}), 0))", strSqlFormula );
					else if( columnType == EColumnType.AlphaNumeric )
						return string.Format( "(COALESCE(({0}), ''))", strSqlFormula );						
				}
				// Without forcing, the formula is only parenthesized, so it keeps whatever type
				// PostgreSQL infers.
				return string.Format( "({0})", strSqlFormula );
			}
		}

		/// <summary>
		/// Builds a fresh tree on each call: one root folder holding math, string and date-time
		/// folders, each filled with function entries written in PostgreSQL syntax.
		/// </summary>
		public override NodeData GetCFFunctions()
		{
			NodeData folderNodeFunctions = NodeData.BuildFolderNode( NodeTitleFunctions );

			NodeData folderNodeMath = NodeData.BuildFolderNode( NodeTitleMath );
			folderNodeMath.AddChildNode( NodeData.BuildFunctionNode( "ABS(x)" ) );
			folderNodeMath.AddChildNode( NodeData.BuildFunctionNode( "CEILING(x)" ) );
			folderNodeMath.AddChildNode( NodeData.BuildFunctionNode( "FLOOR(x)" ) );
			folderNodeMath.AddChildNode( NodeData.BuildFunctionNode( "POWER(num,pow)" ) );
			folderNodeMath.AddChildNode( NodeData.BuildFunctionNode( "SQRT(x)" ) );

			NodeData folderNodeString = NodeData.BuildFolderNode( NodeTitleString );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "LOWER(str)" ) );
			// String concatenation is offered as the || operator instead of a function call.
			folderNodeString.AddChildNode( NodeData.BuildOperatorNode( "Concat()", "||" ) );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "UPPER(str)" ) );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "LTRIM(str [,chars])" ) );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "RTRIM(str [,chars])" ) );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "LENGTH(str)" ) );
			folderNodeString.AddChildNode( NodeData.BuildFunctionNode( "SUBSTRING(expression,start [,length])" ) );

			NodeData folderNodeDateTime = NodeData.BuildFolderNode( NodeTitleDateTime );
			folderNodeDateTime.AddChildNode( NodeData.BuildSimpleNode( "current_date" ) );

			folderNodeFunctions.AddChildNode( folderNodeMath );
			folderNodeFunctions.AddChildNode( folderNodeString );
			folderNodeFunctions.AddChildNode( folderNodeDateTime );

			return folderNodeFunctions;
		}

		/// <summary>
		/// Builds a fresh operator tree on each call with arithmetic, logical, comparison, bitwise
		/// and other folders; operator nodes pair a display label with the SQL symbol inserted.
		/// </summary>
		public override NodeData GetCFOperators()
		{
			NodeData folderNodeOperators = NodeData.BuildFolderNode( NodeTitleOperators );

			NodeData folderNodeArithmetic = NodeData.BuildFolderNode( NodeTitleArithmetic );
			folderNodeArithmetic.AddChildNode( NodeData.BuildOperatorNode( "Add(x,y)", "+" ) );
			folderNodeArithmetic.AddChildNode( NodeData.BuildOperatorNode( "Substract(x,y)", "-" ) );
			folderNodeArithmetic.AddChildNode( NodeData.BuildOperatorNode( "Multiply(x,y)", "*" ) );
			folderNodeArithmetic.AddChildNode( NodeData.BuildOperatorNode( "Divide(x,y)", "/" ) );
			folderNodeArithmetic.AddChildNode( NodeData.BuildOperatorNode( "Percent(x,y)", "%" ) );

			NodeData folderNodeLogical = NodeData.BuildFolderNode( NodeTitleLogical );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "ALL" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "AND" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "ANY" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "BETWEEN" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "EXISTS" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "IN" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "LIKE" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "NOT" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "OR" ) );
			folderNodeLogical.AddChildNode( NodeData.BuildSimpleNode( "SOME" ) );

			NodeData folderNodeComparison = NodeData.BuildFolderNode( NodeTitleComparison );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Equals", "=" ) );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Greater Than", ">" ) );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Less Than", "<" ) );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Greater Than or Equal To", ">=" ) );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Less Than or Equal To", "<=" ) );
			folderNodeComparison.AddChildNode( NodeData.BuildOperatorNode( "Not Equal To", "<>" ) );

			NodeData folderNodeBitwiseOperators = NodeData.BuildFolderNode( NodeTitleBitwise );
			folderNodeBitwiseOperators.AddChildNode( NodeData.BuildOperatorNode( "Bitwise AND", "&" ) );
			folderNodeBitwiseOperators.AddChildNode( NodeData.BuildOperatorNode( "Bitwise OR", "|" ) );
			folderNodeBitwiseOperators.AddChildNode( NodeData.BuildOperatorNode( "Bitwise Exclusive OR", "^" ) );

			NodeData folderNodeOthers = NodeData.BuildFolderNode( NodeTitleOthers );
			folderNodeOthers.AddChildNode( NodeData.BuildFunctionNode( "Parenthesis((x))", "()" ) );

			folderNodeOperators.AddChildNode( folderNodeArithmetic );
			folderNodeOperators.AddChildNode( folderNodeLogical );
			folderNodeOperators.AddChildNode( folderNodeComparison );
			folderNodeOperators.AddChildNode( folderNodeBitwiseOperators );
			folderNodeOperators.AddChildNode( folderNodeOthers );

			return folderNodeOperators;
		}

		/// <summary>
		/// Given a CriteriaType, returns a comparison string format.
		/// </summary>
		/// <param name="criteriaType">criteria type for what sort of comparison will be performed</param>
		/// <returns>comparison string format to be used</returns>
		public override string GetTextComparisonFormat(ECriteriaType criteriaType)
		{
			// Returns a format with a {0} placeholder for the comparison value; the pattern forms
			// use ILIKE, so matching ignores letter case, and unlisted criteria types return null
			// instead of throwing.
			switch( criteriaType )
			{
				case ECriteriaType.Equals:
					return "= '{0}'";
				case ECriteriaType.DoesNotEqual:
					return "&lt;&gt; '{0}'";
				case ECriteriaType.GreaterThan:
					return "&gt; '{0}'";
				case ECriteriaType.LessThan:
					return "&lt; '{0}'";
				case ECriteriaType.LessThanOrEqualTo:
					return "&lt;= '{0}'";
				case ECriteriaType.GreaterThanOrEqualTo:
					return "&gt;= '{0}'";
				// The value is placed inside the quoted LIKE pattern as given, so % or _ in it act
				// as wildcards.
				case ECriteriaType.StartsWith:
					return "ILIKE '{0}%'";
				case ECriteriaType.DoesNotStartWith:
					return "NOT ILIKE '{0}%'";
				case ECriteriaType.EndsWith:
					return "ILIKE '%{0}'";
				case ECriteriaType.DoesNotEndWith:
					return "NOT ILIKE '%{0}'";
				case ECriteriaType.Contains:
					return "ILIKE '%{0}%'";
				case ECriteriaType.DoesNotContain:
					return "NOT ILIKE '%{0}%'";
				default:
					return null;
			}
		}

		/// <summary>
		/// Given a CriteriaType, returns a criteria string for columns with variable identifiers.
		/// </summary>
		/// <param name="criteriaType">criteria type for what sort of comparison will be performed</param>
		/// <returns>variable identifier criteria string format to be used</returns>
		public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
		{
			// Same set as GetTextComparisonFormat, but the value is an unquoted expression, so the
			// % wildcards are joined to it with the || operator.
			switch( criteriaType )
			{
				case ECriteriaType.Equals:
					return "= {0}";
				case ECriteriaType.DoesNotEqual:
					return "&lt;&gt; {0}";
				case ECriteriaType.GreaterThan:
					return "&gt; {0}";
				case ECriteriaType.LessThan:
					return "&lt; {0}";
				case ECriteriaType.LessThanOrEqualTo:
					return "&lt;= {0}";
				case ECriteriaType.GreaterThanOrEqualTo:
					return "&gt;= {0}";
				case ECriteriaType.StartsWith:
					return "ILIKE {0} || '%'";
				case ECriteriaType.DoesNotStartWith:
					return "NOT ILIKE {0} || '%'";
				case ECriteriaType.EndsWith:
					return "ILIKE '%' || {0}";
				case ECriteriaType.DoesNotEndWith:
					return "NOT ILIKE '%' || {0}";
				case ECriteriaType.Contains:
					return "ILIKE '%' || {0} || '%'";
				case ECriteriaType.DoesNotContain:
					return "NOT ILIKE '%' || {0} || '%'";
				default:
					return null;
			}
		}

#endregion

#region properties, serializer methods

		public override string DriverName
		{
			get
			{
				return "PostgreSQL";
			}
		}

		/// <summary>
		/// A new one-element list is built on each read, so changes a caller makes to it are not
		/// kept.
		/// </summary>
		public override List<string> Keywords
		{
			get
			{
				List<string> list = new List<string>();
				list.Add( "postgre" );
				return list;
			}
		}

		/// <summary>
		/// Returns null when the registry key cannot be read into PostgreSQL settings; odbcName is
		/// not used here.
		/// </summary>
		public override IRegistryODBC ReadRegistryODBC( RegistryKey regKey, string odbcName )
		{
			PostgreRegistryODBC regODBC = new PostgreRegistryODBC();
			if( regODBC.Read( regKey ) )
				return regODBC;
			return null;
		}

		/// <summary>
		/// A new configuration object is created on each read.
		/// </summary>
		public override SqlShrinkerConfig sqlShrinkerConfig
		{
			get
			{
				// http://www.postgresql.org/docs/9.4/static/sql-syntax-lexical.html
				return new SqlShrinkerConfig( "\"", "\"", "\"\"", "\"\"", "'", "'", "''", 128 );
			}
		}

#endregion
	}
}
