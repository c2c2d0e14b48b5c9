/*
 * Defines the base every database driver derives from. Abstract members describe a dialect's
 * capabilities, such as trimming, case, collation, distinct and joins. Other members open and test
 * connections and build SQL text for dates, criteria, row limits and computed fields, while Sql
 * and sqlShrinkerConfig supply lower-level fragments and name-length rules. Shared helpers read
 * localized titles for the computed-field function tree from the ASP.NET WebResources global
 * resources, locate the application directory, and turn OLE DB column schema rows into EColumnType
 * categories for drivers to use in their GetColumnType overrides. Optional features default to off
 * or pass-through in virtual members, so a driver overrides only what it supports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using eXPorter2Common;
using System.Web;
using System.Web.UI;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.CodeDom.Compiler;

namespace eXPorter2DataSources
{
    public abstract class AnyDB
    {
        /// <summary>
        /// Only two distinct values exist, both and insensitive; every other name is an alias equal
        /// to one of them, so None, NONE and AlwaysCaseInsensitive compare equal to Insensitive.
        /// </summary>
        public enum ECaseSupport
        {
            both,
            insensitive, Both = both, Insensitive = insensitive, AlwaysCaseInsensitive = insensitive, None = insensitive, NONE = insensitive
        }
        /// <summary>
        /// Returns the parent of the folder holding this assembly, ending in a backslash. It is
        /// computed on the first call and kept in the static appDirectory, so every driver instance
        /// shares one result for the life of the process.
        /// </summary>
        protected string GetAppDirectory()
        {
            if(appDirectory == null)
            {
                appDirectory =
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
                if(appDirectory.StartsWith("file:\\"))
                {
                    appDirectory = appDirectory.Substring(6);
                }
                // Moves one level up from the assembly folder; for a root path GetParent returns
                // null and the ToString call throws.
                appDirectory = Directory.GetParent(appDirectory).ToString();
                if(!appDirectory.EndsWith("\\"))
                {
                    appDirectory += "\\";
                }
            }
            return appDirectory;
        }
        /// <summary>
        /// Looks up key in the WebResources global resource class of the current ASP.NET
        /// application and returns an empty string, not null, when there is no entry.
        /// </summary>
        private string GetGlobalResourceString(string key)
        {
            string result = string.Empty;
            object resource = HttpContext.GetGlobalResourceObject("WebResources", key);
            if (resource != null)
            {
                result = resource.ToString();
            }
            return result;
        }
        /// <summary>
        /// Each title property does a fresh resource lookup on every read, so the text follows the
        /// UI culture in effect at that moment and is never cached.
        /// </summary>
        public string NodeTitleFunctions { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleFunctions");
        } }
        public string NodeTitleMath { get {
            return GetGlobalResourceString( "ComputeFiledsNodeTitleMath");
        } }
        public string NodeTitleString { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleString");
        } }
        public string NodeTitleDateTime { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleDateTime");
        } }
        public string NodeTitleTrigonometric { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleTrigonometric");
        } }
        public string NodeTitleOperators { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleOperators");
        } }
        public string NodeTitleArithmetic { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleArithmetic");
        } }
        public string NodeTitleLogical { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleLogical");
        } }
        public string NodeTitleComparison { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleComparison");
        } }
        public string NodeTitleBitwise { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleBitwise");
        } }
        public string NodeTitleOthers { get { 
            return GetGlobalResourceString("ComputeFiledsNodeTitleOthers");
        } }
        public string NodeTitleConversionFunctions { get {
            return GetGlobalResourceString("ComputeFiledsNodeTitleConversionFunctions");
        } }

        /// <summary>
        /// DriverName must be implemented; DriverDisplayName falls back to it unless a driver
        /// overrides it.
        /// </summary>
        public abstract string DriverName { get; }
        public virtual string DriverDisplayName { get { return DriverName; } }
        public abstract List<string> Keywords { get; }
        public abstract bool supportsTrimming { get; }
        public abstract ECaseSupport supportsCase { get; }
        public abstract bool supportsUsername { get; }
        public abstract bool supportsCollate { get; }
        public abstract bool supportsDistinct { get; }
        public abstract bool supportsDictSchema { get; }
        /// <summary>
        /// Defaults for optional capabilities: count queries and full outer joins are assumed to be
        /// available, and proposing relations is not.
        /// </summary>
        public virtual bool supportsCountQuery { get { return true; } }
        public virtual bool supportsProposeRelations { get { return false; } }
        public virtual bool supportsFullOuterJoin { get { return true; } }
        /// <summary>
        /// The default returns null, not an empty list, in line with supportsProposeRelations being
        /// false, so a caller has to check for null before iterating.
        /// </summary>
        public virtual List<DictRelationProposal> ProposeRelations(
            ODBCItem odbcItem, string username, string password,
            List<DictTableSchemaAndName> tablesList)
        {
            return null;
        }
        public abstract IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName);
        public abstract IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password);
        /// <summary>
        /// Drivers that have no OLE DB view of their connection keep this default and return null.
        /// </summary>
        public virtual System.Data.OleDb.OleDbConnection ConnToOleDB(IAnyConnection anyConnection)
        {
            return null;
        }
        public abstract bool TestConnection(ODBCItem odbcItem,
            string username, string password, out MyError error);
        public abstract string PutInForceTrimCase(string sql, CTrimCase trimCase);
        public abstract string SqlDateTime(DateTime dateTime, bool enclose); 
        public abstract string DateCriteriaFormat(ECriteriaType criteriaType);
        public abstract string DateCriteriaFormatForVarIdent(ECriteriaType criteriaType);
        public abstract bool ParseFullColumn(string fullColumn, out string table, out string column); 
        public abstract string AddRowLimitToQuery(string sql, int maxRecordCount);
        public abstract string FormQuery(
            string sqlSelect, string sqlBody, string orderBy,
            bool distinct, int? maxRecordCount);
        public abstract string PrintComputedField(
            string strSqlFormula, EColumnType columnType,
            bool replaceNull, bool forceDataType);
        public abstract string GetTextComparisonFormat(ECriteriaType criteriaType);
        public abstract string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType);
        public abstract NodeData GetCFFunctions();
        public abstract NodeData GetCFOperators();
        public abstract void GetColumnType(DataRow drColSchema,
            out int datatype, out int? length);
        /// <summary>
        /// GetDictColumnCFStart and GetDictColumnCFEnd bracket a column expression with the
        /// driver's cast-to-double text; appendix goes inside, just before the closing part, so the
        /// cast covers it too.
        /// </summary>
        public string GetDictColumnCFStart()
        {
            return GetSqlCastToDoubleStart();
        }
        public string GetDictColumnCFEnd(string appendix)
        {
            return appendix + GetSqlCastToDoubleEnd();
        }
        public abstract eXPorter2Common.EColumnType GetColumnType(int dataType, int? maxLength);
        public abstract string GetSqlCastToDoubleStart();
        public abstract string GetSqlCastToDoubleEnd();
        public abstract IAnySQL Sql { get; }
        public abstract SqlShrinkerConfig sqlShrinkerConfig { get; }
        
        /// <summary>
        /// Static, so one value is shared by every driver, and a change affects all data sources at
        /// once.
        /// </summary>
        public static int commandTimeout = 0;

        /// <summary>
        /// Reads DATA_TYPE and CHARACTER_MAXIMUM_LENGTH from a column row of an OLE DB schema
        /// table, and the indexer throws if either column is absent. A value that doesn't parse as
        /// an int, including DBNull, which prints as an empty string, gives a datatype of -1 or a
        /// null length.
        /// </summary>
        protected void GetColumnTypeFromOleDbColSchema(DataRow drColSchema,
            out int datatype, out int? length)
        {
            if (!int.TryParse(drColSchema["DATA_TYPE"].ToString(), out datatype))
            {
                datatype = -1;
            }
            int tmp;
            if (int.TryParse(drColSchema["CHARACTER_MAXIMUM_LENGTH"].ToString(), out tmp))
            {
                length = tmp;
            }
            else
            {
                length = null;
            }
        }

        /// <summary>
        /// Casts the numeric OLE DB type code to OleDbType and sorts it into number, text,
        /// longtext, dateTime or others. A code with no matching case, such as -1 from the reader
        /// above, ends as others. longtext comes only from Char and WChar, and only when
        /// allowLongText is true.
        /// </summary>
        protected eXPorter2Common.EColumnType GetColumnTypeFromOleDBColSchema(
            int dataType, int? maxLength, bool allowLongText)
        {
            OleDbType type = (OleDbType)dataType;
            switch(type)
            {
                case OleDbType.BigInt:
                    return EColumnType.number;
                case OleDbType.Binary:
                    return EColumnType.others;
                // Boolean columns are put in the text category, not number.
                case OleDbType.Boolean:
                    return EColumnType.text;
                case OleDbType.BSTR:
                    return EColumnType.text;
                // Char becomes longtext only when its reported length is exactly int.MaxValue; a
                // null length never equals it and stays text.
                case OleDbType.Char:
                    if (allowLongText)
                    {
                        if (maxLength != int.MaxValue)
                        {
                            return EColumnType.text;
                        }
                        else
                        {
                            return EColumnType.longtext;
                        }
                    }
                    else
                    {
                        return EColumnType.text;
                    }
                case OleDbType.Currency:
                    return EColumnType.number;
                case OleDbType.Date:
                    return EColumnType.dateTime;
                case OleDbType.DBDate:
                    return EColumnType.dateTime;
                case OleDbType.DBTime:
                    return EColumnType.dateTime;
                case OleDbType.DBTimeStamp:
                    return EColumnType.dateTime;
                case OleDbType.Decimal:
                    return EColumnType.number;
                case OleDbType.Double:
                    return EColumnType.number;
                case OleDbType.Empty:
                    return EColumnType.others;
                case OleDbType.Error:
                    return EColumnType.others;
                case OleDbType.Filetime:
                    return EColumnType.others;
                // Guid is put in the number category here.
                case OleDbType.Guid:
                    return EColumnType.number;
                case OleDbType.IDispatch:
                    return EColumnType.others;
                case OleDbType.Integer:
                    return EColumnType.number;
                case OleDbType.IUnknown:
                    return EColumnType.others;
                case OleDbType.LongVarBinary:
                    return EColumnType.others;
                // The long character types stay text whatever allowLongText says.
                case OleDbType.LongVarChar:
                    return EColumnType.text;
                case OleDbType.LongVarWChar:
                    return EColumnType.text;
                case OleDbType.Numeric:
                    return EColumnType.number;
                case OleDbType.PropVariant:
                    return EColumnType.others;
                case OleDbType.Single:
                    return EColumnType.number;
                case OleDbType.SmallInt:
                    return EColumnType.number;
                case OleDbType.TinyInt:
                    return EColumnType.number;
                case OleDbType.UnsignedBigInt:
                    return EColumnType.number;
                case OleDbType.UnsignedInt:
                    return EColumnType.number;
                case OleDbType.UnsignedSmallInt:
                    return EColumnType.number;
                case OleDbType.UnsignedTinyInt:
                    return EColumnType.number;
                case OleDbType.VarBinary:
                    return EColumnType.others;
                case OleDbType.VarChar:
                    return EColumnType.text;
                case OleDbType.Variant:
                    return EColumnType.others;
                case OleDbType.VarNumeric:
                    return EColumnType.number;
                case OleDbType.VarWChar:
                    return EColumnType.text;
                // WChar compares against a different length than Char: only exactly 1073741823
                // gives longtext, so a length of int.MaxValue here stays text.
                case OleDbType.WChar:
                    if (allowLongText)
                    {
                        if (maxLength != 1073741823)
                        {
                            return EColumnType.text;
                        }
                        else
                        {
                            return EColumnType.longtext;
                        }
                    }
                    else
                    {
                        return EColumnType.text;
                    }
                default :
                    return EColumnType.others;
            }
        

        }
        
        /// <summary>
        /// Hooks for driver-specific complex computed-field functions. By default a driver has none
        /// and parses none, and ReplaceCFComplexFunctionsWithDefinitions returns the XML unchanged
        /// without calling xmlEncodeDel.
        /// </summary>
        virtual public bool HasCFComplexFunctions()
        {
            return false;
        }
        virtual public List<string> GetCFComplexFunctionNames()
        {
            return new List<string>();
        }
        virtual public bool ParseCFComplexFunction(string fullColumn)
        {
            return false;
        }
        virtual public bool IsDepreciated()
        {
            return false;
        }
        public delegate string XmlEncodeDel(string value);
        virtual public string ReplaceCFComplexFunctionsWithDefinitions(string xml,
        XmlEncodeDel xmlEncodeDel)
        {
            return xml;
        }
        /// <summary>
        /// Static cache behind GetAppDirectory; it is null until the first call.
        /// </summary>
        private static string appDirectory = null;
    }
}
