/*
 * Defines typed values used in SQL criteria: numbers, dates, text, and lists of each, all derived
 * from SqlDataType. The static factories in the base class choose the subclass from an
 * EColumnType, and they return null when a string does not parse. Each type renders itself in
 * three ways: ToSql for query text (either a criterion built from a format with {0} or a bare
 * literal), Print for a quoted display form, and ToString for plain text. The date and text
 * formats come from Current.anyDB, so their output depends on the active database, and query text
 * comes out XML- or HTML-encoded, so "<>" is written as "&lt;&gt;".
 */
using eXPorter2Common;
using eXPorter2Configuration;
using static eXPorter2DataSets.ds1;
using eXPorter2DataSources;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace eXPorter2Logic.sql
{
    #region SqlDataType
    [Serializable]
    public abstract class SqlDataType
    {
        /// <summary>
        /// Number and date strings that fail to parse give null; any other column type wraps the
        /// string as text, which never fails.
        /// </summary>
        public static SqlDataType CreateFromString(string value, EColumnType columnType)
        {
            switch (columnType)
            {
                case EColumnType.Number:
                    return SqlNumber.FromString(value);
                case EColumnType.Date:
                    return SqlDate.FromString(value);
                default:
                    return new SqlText(value);
            }
        }
        /// <summary>
        /// The defaults are 0 for numbers, the current local time for dates, and the text "0" for
        /// every other type.
        /// </summary>
        public static SqlDataType GetDefaultValue(EColumnType columnType)
        {
            switch (columnType)
            {
                case EColumnType.Number:
                    return new SqlNumber(0);
                case EColumnType.Date:
                    return new SqlDate(DateTime.Now);
                default:
                    return new SqlText("0");
            }
        }
        /// <summary>
        /// Returns null for a null or empty list, or as soon as any element fails to parse.
        /// </summary>
        public static SqlDataType CreateListFromString(List<string> value, EColumnType columnType)
        {
            switch (columnType)
            {
                case EColumnType.Number:
                    return SqlNumber.ListFromListOfStrings(value);
                case EColumnType.Date:
                    return SqlDate.ListFromListOfStrings(value);
                default:
                    return SqlText.ListFromListOfStrings(value);
            }
        }

        /// <summary>
        /// Tests each concrete type in turn and returns a copy built by that type's copy
        /// constructor. The last block assumes SqlList&lt;SqlText&gt; without testing for it.
        /// </summary>
        public static SqlDataType Copy(SqlDataType org)
        {
            {
                SqlDate tipo = org as SqlDate;
                if (tipo != null)
                {
                    return new SqlDate(tipo);
                }
            }
            {
                SqlNumber tipo = org as SqlNumber;
                if (tipo != null)
                {
                    return new SqlNumber(tipo);
                }
            }
            {
                SqlText tipo = org as SqlText;
                if (tipo != null)
                {
                    return new SqlText(tipo);
                }
            }
            {
                SqlList<SqlDate> tipo = org as SqlList<SqlDate>;
                if (tipo != null)
                {
                    return new SqlList<SqlDate>(tipo);
                }
            }
            {
                SqlList<SqlNumber> tipo = org as SqlList<SqlNumber>;
                if (tipo != null)
                {
                    return new SqlList<SqlNumber>(tipo);
                }
            }
            {
                SqlList<SqlText> tipo = org as SqlList<SqlText>;
                return new SqlList<SqlText>(tipo);
            }
        }

        /// <summary>
        /// The criterion form: an operator plus the value, e.g. "&amp;gt; 5" for a number compared
        /// with GreaterThan.
        /// </summary>
        public abstract string ToSql(ECriteriaType criteriaType, CTrimCase trimCase);

        /// <summary>
        /// The bare literal form, used on its own or inside a list.
        /// </summary>
        public abstract string ToSql(bool useQuotes, CTrimCase trimCase);

        public abstract string Print();

        public abstract override string ToString();

        public abstract void CopyFrom(SqlDataType org);
    }
    #endregion

    #region SqlNumber
    [Serializable]
    public class SqlNumber : SqlDataType
    {
        public double value;
        public SqlNumber(double value)
        {
            this.value = value;
        }
        /// <summary>
        /// Copies through CopyFrom, so it follows the same cast rule.
        /// </summary>
        public SqlNumber(SqlNumber org)
        {
            CopyFrom(org);
        }

        public SqlNumber() { }

        public override void CopyFrom(SqlDataType org)
        {
            // The cast throws InvalidCastException when org is not a SqlNumber.
            this.value = ((SqlNumber)org).value;
        }

        public static SqlNumber FromString(string value)
        {
            double number;
            // This TryParse overload uses the current culture, so which decimal and thousands
            // separators it accepts depends on the server settings.
            if (Double.TryParse(value, out number))
            {
                return new SqlNumber(number);
            }
            return null;
        }

        /// <summary>
        /// All or nothing: one bad string makes the whole result null rather than a shorter list.
        /// </summary>
        public static SqlList<SqlNumber> ListFromListOfStrings(List<string> strList)
        {
            if (strList != null && strList.Count > 0)
            {
                List<SqlNumber> list = new List<SqlNumber>(strList.Count);
                foreach (string strValue in strList)
                {
                    SqlNumber value = FromString(strValue);
                    if (value != null)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        return null; // error
                    }
                }
                if (list.Count > 0)
                {
                    return new SqlList<SqlNumber>(list);
                }
            }
            return null;
        }

        #region Functions
        /// <summary>
        /// Returns XML-escaped operators: Distinct gives "&amp;lt;&amp;gt; {0}", which reads
        /// "&lt;&gt; {0}" once decoded. Any criteria type not listed throws.
        /// </summary>
        public static string ToSqlFormat(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.Equal:
                    return "= {0}";
                case ECriteriaType.Distinct:
                    return "&lt;&gt; {0}";
                case ECriteriaType.GreaterThan:
                    return "&gt; {0}";
                case ECriteriaType.LessThan:
                    return "&lt; {0}";
                case ECriteriaType.LessEqualThan:
                    return "&lt;= {0}";
                case ECriteriaType.GreaterEqualThan:
                    return "&gt;= {0}";
                default:
                    throw new Exception("SqlNumber does not allow this criteriaType.");
            }
        }
        /// <summary>
        /// Numbers use the same format for variable identifiers as for plain values.
        /// </summary>
        public static string ToSqlFormatForVarIdent(ECriteriaType criteriaType)
        {
            return SqlNumber.ToSqlFormat(criteriaType);
        }

        /// <summary>
        /// Formats with the invariant culture, so GreaterThan with 2.5 gives "&amp;gt; 2.5" on any
        /// server.
        /// </summary>
        public static string ToSql(ECriteriaType criteriaType, double value)
        {
            return String.Format(CultureInfo.InvariantCulture, ToSqlFormat(criteriaType), value);
        }
        public override string ToSql(ECriteriaType criteriaType, CTrimCase trimCase)
        {
            return SqlNumber.ToSql(criteriaType, value);
        }

        public static string ToSql(double value)
        {
            // Formats with the invariant culture, so the decimal separator is always a point.
            return String.Format(CultureInfo.InvariantCulture, "{0}", value);
        }
        public override string ToSql(bool useQuotes, CTrimCase trimCase)
        {
            return SqlNumber.ToSql(value);
        }

        /// <summary>
        /// Uses the current culture, unlike ToSql, so 2.5 can print as "2,5" while the query still
        /// gets "2.5".
        /// </summary>
        public static string Print(double value)
        {
            return value.ToString();
        }
        public override string Print()
        {
            return SqlNumber.Print(value);
        }

        public static string ToString(double value)
        {
            return value.ToString();
        }
        public override string ToString()
        {
            return SqlNumber.ToString(value);
        }
        #endregion

    }
    #endregion

    #region SqlDate
    [Serializable]
    public class SqlDate : SqlDataType
    {
        public DateTime value;

        public SqlDate(DateTime value)
        {
            this.value = value;
        }
        /// <summary>
        /// Copies through CopyFrom, so a source of another type throws on the cast.
        /// </summary>
        public SqlDate(SqlDate org)
        {
            CopyFrom(org);
        }

        public SqlDate()
        {
        }
        public override void CopyFrom(SqlDataType org)
        {
            this.value = ((SqlDate)org).value;
        }

        /// <summary>
        /// Parsing is left to CConverting.ParseDateTime, and a result without a value gives null.
        /// </summary>
        public static SqlDate FromString(string value)
        {
            DateTime? dateTimeValue = CConverting.ParseDateTime(value);
            if (dateTimeValue.HasValue)
            {
                return new SqlDate(dateTimeValue.Value);
            }
            return null;
        }

        public static SqlList<SqlDate> ListFromListOfStrings(List<string> strList)
        {
            if (strList != null && strList.Count > 0)
            {
                List<SqlDate> list = new List<SqlDate>(strList.Count);
                foreach (string strValue in strList)
                {
                    SqlDate value = FromString(strValue);
                    if (value != null)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        return null; // error
                    }
                }
                if (list.Count > 0)
                {
                    return new SqlList<SqlDate>(list);
                }
            }
            return null;
        }

        #region Functions
        /// <summary>
        /// The format comes from the active database and is XML-encoded to match the numeric
        /// formats.
        /// </summary>
        public static string ToSqlFormat(ECriteriaType criteriaType)
        {
            return Utils.XmlEncode(Current.anyDB.DateCriteriaFormat(criteriaType));
        }
        public static string ToSqlFormatForVarIdent(ECriteriaType criteriaType)
        {
            return Utils.XmlEncode(Current.anyDB.DateCriteriaFormatForVarIdent(criteriaType));
        }

        /// <summary>
        /// Fills the database's criterion format with the database's own date literal, created with
        /// false as the second argument.
        /// </summary>
        public static string ToSql(ECriteriaType criteriaType, DateTime value)
        {
            return String.Format(ToSqlFormat(criteriaType), Current.anyDB.SqlDateTime(value, false));
        }
        public override string ToSql(ECriteriaType criteriaType, CTrimCase trimCase)
        {
            return SqlDate.ToSql(criteriaType, value);
        }

        /// <summary>
        /// The useQuotes flag goes straight to the database's literal builder, so quoting is left
        /// to that builder.
        /// </summary>
        public static string ToSql(DateTime value, bool useQuotes)
        {
            return Current.anyDB.SqlDateTime(value, useQuotes);
        }
        public override string ToSql(bool useQuotes, CTrimCase trimCase)
        {
            return SqlDate.ToSql(value, useQuotes);
        }

        /// <summary>
        /// Prints day/month/year in the invariant culture and wraps the result in single quotes;
        /// the time of day is dropped.
        /// </summary>
        static string Print(DateTime value)
        {
            return String.Format("'{0}'", value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo));
        }
        public override string Print()
        {
            return SqlDate.Print(value);
        }

        /// <summary>
        /// The same day/month/year form without quotes.
        /// </summary>
        public static string ToString(DateTime value)
        {
            return String.Format("{0}", value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo));
        }
        public override string ToString()
        {
            return SqlDate.ToString(value);
        }
        #endregion
    }
    #endregion

    #region SqlText
    [Serializable]
    public class SqlText : SqlDataType
    {
        public string value;
        public SqlText(string value)
        {
            this.value = value;
        }
        public SqlText(SqlText org)
        {
            CopyFrom(org);
        }
        public SqlText()
        {
        }

        public override void CopyFrom(SqlDataType org)
        {
            this.value = ((SqlText)org).value;
        }

        /// <summary>
        /// Every string is accepted as text, including null elements, so only a null or empty input
        /// list gives null.
        /// </summary>
        public static SqlList<SqlText> ListFromListOfStrings(List<string> strList)
        {
            if (strList != null && strList.Count > 0)
            {
                List<SqlText> list = new List<SqlText>(strList.Count);
                foreach (string strValue in strList)
                {
                    SqlText value = new SqlText(strValue);
                    if (value != null)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        return null; // error
                    }
                }
                if (list.Count > 0)
                {
                    return new SqlList<SqlText>(list);
                }
            }
            return null;
        }


        #region Functions
        /// <summary>
        /// The database returns null for a comparison it does not support, and that null becomes an
        /// exception here.
        /// </summary>
        public static string ToSqlFormat(ECriteriaType criteriaType)
        {
            string r = Current.anyDB.GetTextComparisonFormat(criteriaType);
            if (r != null)
            {
                return r;
            }
            else
            {
                throw new Exception("SqlText does not allow this criteriaType.");
            }
        }
        public static string ToSqlFormatForVarIdent(ECriteriaType criteriaType)
        {
            string r = Current.anyDB.GetTextComparisonFormatForVarIdent(criteriaType);
            if (r != null)
            {
                return r;
            }
            else
            {
                throw new Exception("SqlText does not allow this criteriaType.");
            }
        }

        /// <summary>
        /// The steps run in a fixed order: trim, uppercase, escape quotes, HTML-encode, then insert
        /// into the format. For example, " o'k " with both trim and caseInsensitive set, on a
        /// database that reports no case support, becomes "O'K" before escaping. Trimming and
        /// uppercasing apply only when the database flags allow them.
        /// </summary>
        public static string ToSql(ECriteriaType criteriaType, string value, CTrimCase trimCase)
        {
            string value_ = value;
            // A null trimCase skips both trimming and uppercasing.
            if (trimCase != null)
            {
                if (trimCase.trim && Current.anyDB.supportsTrimming)
                {
                    value_ = value_.Trim();
                }
                // Uppercasing happens only when the database reports ECaseSupport.None.
                if (trimCase.caseInsensitive && Current.anyDB.supportsCase == AnyDB.ECaseSupport.None) //insensitive by default
                {
                    value_ = value_.ToUpper();
                }
            }
            string wStr = Utils.HtmlEncode(Common.EscapeValueForSqlQuotes(value_));
            return String.Format(ToSqlFormat(criteriaType), wStr);
        }
        public override string ToSql(ECriteriaType criteriaType, CTrimCase trimCase)
        {
            return SqlText.ToSql(criteriaType, value, trimCase);
        }

        /// <summary>
        /// Unlike the criterion overload, this one escapes quotes before trimming and uppercasing.
        /// </summary>
        public override string ToSql(bool useQuotes, CTrimCase trimCase)
        {
            string value_ = Common.EscapeValueForSqlQuotes(value);
            if (trimCase != null)
            {
                if (trimCase.trim && Current.anyDB.supportsTrimming)
                {
                    value_ = value_.Trim();
                }
                if (trimCase.caseInsensitive && Current.anyDB.supportsCase == AnyDB.ECaseSupport.None) //insensitive by default
                {
                    value_ = value_.ToUpper();
                }
            }
            // The quotes are added around the already encoded text, so they are never encoded
            // themselves.
            if (useQuotes)
            {
                return String.Format("'{0}'", Utils.HtmlEncode(value_));
            }
            else
            {
                return Utils.HtmlEncode(value_);
            }
        }

        /// <summary>
        /// The display form wraps the raw value in quotes, with no escaping or encoding.
        /// </summary>
        public static string Print(string value)
        {
            return String.Format("'{0}'", value);
        }
        public override string Print()
        {
            return SqlText.Print(value);
        }

        public static string ToString(string value)
        {
            return value;
        }
        public override string ToString()
        {
            return SqlText.ToString(value);
        }
        #endregion

    }
    #endregion

    #region SqlList
    /// <summary>
    /// A list whose elements all share one SqlDataType subtype. T needs a parameterless constructor
    /// so that the copy code can create an empty element and fill it through CopyFrom.
    /// </summary>
    [Serializable]
    public class SqlList<T> : SqlDataType
        where T : SqlDataType, new()
    {

        public List<T> list;

        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list show up here.
        /// </summary>
        public SqlList(List<T> list)
        {
            this.list = list;
        }
        /// <summary>
        /// Copies each item into a new T, and CopyFrom throws on the cast if any item is not of
        /// type T.
        /// </summary>
        public SqlList(List<SqlDataType> org_list)
        {
            list = new List<T>(org_list.Count);
            foreach (SqlDataType item in org_list)
            {
                T newT = new T();
                newT.CopyFrom(item);
                list.Add(newT);
            }
        }
        public SqlList(SqlList<T> org)
        {
            CopyFrom(org);
        }
        public SqlList()
        {
        }

        /// <summary>
        /// Accepts a date, number or text list and copies each element into a new T through
        /// T.CopyFrom, so the element types must match. For example, a SqlList&lt;SqlDate&gt;
        /// copied into a SqlList&lt;SqlNumber&gt; throws on the first element. A null source list
        /// is copied as null, and any other org leaves list unchanged.
        /// </summary>
        public override void CopyFrom(SqlDataType org)
        {
            {
                SqlList<SqlDate> tipo = org as SqlList<SqlDate>;
                if (tipo != null)
                {
                    if (tipo.list != null)
                    {
                        list = new List<T>(tipo.list.Count);
                        foreach (SqlDate sd in tipo.list)
                        {
                            T newT = new T();
                            newT.CopyFrom(sd);
                            list.Add(newT);
                        }
                    }
                    else
                    {
                        list = null;
                    }
                    return;
                }
            }
            {
                SqlList<SqlNumber> tipo = org as SqlList<SqlNumber>;
                if (tipo != null)
                {
                    if (tipo.list != null)
                    {
                        list = new List<T>(tipo.list.Count);
                        foreach (SqlNumber sd in tipo.list)
                        {
                            T newT = new T();
                            newT.CopyFrom(sd);
                            list.Add(newT);
                        }
                    }
                    else
                    {
                        list = null;
                    }
                    return;
                }
            }
            {
                SqlList<SqlText> tipo = org as SqlList<SqlText>;
                if (tipo != null)
                {
                    if (tipo.list != null)
                    {
                        list = new List<T>(tipo.list.Count);
                        foreach (SqlText sd in tipo.list)
                        {
                            T newT = new T();
                            newT.CopyFrom(sd);
                            list.Add(newT);
                        }
                    }
                    else
                    {
                        list = null;
                    }
                    return;
                }
            }
        }

        #region Functions
        public override string ToSql(ECriteriaType criteriaType, CTrimCase trimCase)
        {
            // Lists have no criterion form, so calling this always throws.
            throw new Exception("This function is not used.");
        }

        /// <summary>
        /// Asks every element for its quoted literal and joins them with ", ". Texts a and b give
        /// "('a', 'b')", numbers ignore the quote flag and give "(1, 2)", and an empty list gives
        /// "()".
        /// </summary>
        public override string ToSql(bool useQuotes, CTrimCase trimCase)
        {
            StringBuilder wBuilder = new StringBuilder();
            wBuilder.Append("(");
            for (int i = 0; i < list.Count; i++)
            {
                T wObj = list[i];
                wBuilder.Append(wObj.ToSql(true, trimCase));
                if (i < list.Count - 1)
                {
                    wBuilder.Append(", ");
                }
            }
            wBuilder.Append(")");
            return wBuilder.ToString();
        }

        /// <summary>
        /// Gives the same text as the override above. It appends a separator after every element,
        /// then removes the last one.
        /// </summary>
        public string ToSql(CTrimCase trimCase)
        {
            StringBuilder wBuilder = new StringBuilder();
            wBuilder.Append("(");
            if (list.Count > 0)
            { //remove last ", " at end, to avoid empty lists "( )"
                const string CRemoveChars = ", ";
                for (int i = 0; i < list.Count; i++)
                {
                    T wObj = list[i];
                    wBuilder.Append(wObj.ToSql(true, trimCase));
                    wBuilder.Append(CRemoveChars);
                }
                wBuilder.Remove(wBuilder.Length - CRemoveChars.Length, CRemoveChars.Length);
            }
            wBuilder.Append(")");
            return wBuilder.ToString();
        }

        /// <summary>
        /// Joins the elements' Print forms, so texts and dates appear in quotes, e.g. "('a', 'b')";
        /// an empty list gives "()".
        /// </summary>
        public override string Print()
        {
            StringBuilder wBuilder = new StringBuilder();
            wBuilder.Append("(");
            foreach (T wObj in list)
            {
                wBuilder.Append(wObj.Print());
                wBuilder.Append(", ");
            }
            if (list.Count > 0)
            {
                // Removes the final ", ", which is two characters long.
                wBuilder.Remove(wBuilder.Length - 2, 2);
            }
            wBuilder.Append(")");
            return wBuilder.ToString();
        }

        public override string ToString()
        {
            // Puts each element on its own line.
            return ToString("\r\n");
        }

        /// <summary>
        /// Joins the elements' ToString values with the delimiter, so ["a", "b"] with ";" gives
        /// "a;b", and an empty list gives an empty string.
        /// </summary>
        public string ToString(string delimiter)
        {
            StringBuilder wBuilder = new StringBuilder();
            if (list.Count > 0)
            {
                foreach (T wObj in list)
                {
                    wBuilder.Append(wObj.ToString());
                    wBuilder.Append(delimiter);
                }
                wBuilder.Remove(wBuilder.Length - delimiter.Length, delimiter.Length);
            }
            return wBuilder.ToString();
        }

        /// <summary>
        /// Gives one string per element, in list order, each from that element's ToString.
        /// </summary>
        public string[] ToArrayOfStrings()
        {
            string[] wArray = new string[list.Count];
            int i = 0;
            foreach (T wObj in list)
            {
                wArray[i++] = wObj.ToString();
            }
            return wArray;
        }

        #endregion

    }
    #endregion
}
