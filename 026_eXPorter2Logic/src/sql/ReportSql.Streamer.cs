/*
 * Turns an XML description of a report query into SQL text, then hands out the select query and a
 * row-count query built from it. Create runs ParseXml once. The parse walks the XML with an
 * XmlTextReader and nested readers (ReadSql, ReadSqlFrom, ReadSqlWhere, ReadCriteria,
 * ReadUserQuery) that append to shared fields as they go. Two bodies are built side by side:
 * sqlBodyComplete holds every criterion, while sqlBodyWithoutDictCriterias leaves out the
 * dictionary criteria, and the query methods pick one of them. The outermost select list and ORDER
 * BY are kept apart from the body, while a userQuery element supplies its statement as raw text.
 */
using System;

using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2DataAccess;

namespace eXPorter2Logic.sql
{
    public class ReportSqlStandard : ReportSql
    {
        /// <summary>
        /// Tracks which clause of the current statement is being read, so loose text and dictionary
        /// column fragments go to the right place.
        /// </summary>
        private enum ESqlPart { none, select, from, where, groupBy, orderBy };

        /// <summary>
        /// Set when the XML holds a top-level userQuery element; the body fields then carry that
        /// statement as raw text.
        /// </summary>
        protected bool isUserQuery;
        /// <summary>
        /// Select list of the outermost statement, without the SELECT keyword. Nested statements
        /// write their select list into the bodies instead.
        /// </summary>
        protected string sqlSelect = string.Empty;
        /// <summary>
        /// Statement text after the outer select list, including the dictionary criteria.
        /// </summary>
        protected string sqlBodyComplete = string.Empty;
        /// <summary>
        /// Same text as sqlBodyComplete without the dictionary criteria and without the brackets
        /// and connectors written while those criteria are read.
        /// </summary>
        protected string sqlBodyWithoutDictCriterias = string.Empty;
        /// <summary>
        /// ORDER BY clause of the outermost statement, with its keyword and leading line break.
        /// Nested ORDER BY text is dropped.
        /// </summary>
        protected string orderBy = string.Empty;

        private ReportSqlStandard(bool dictinct, string dictName)
            : base(dictinct, dictName)
        {
        }

        /// <summary>
        /// ParseXml returns false only when a userQuery element holds a child element or closes on
        /// another tag, and null is returned then. Unknown element names and bad column ids throw
        /// instead.
        /// </summary>
        public static ReportSqlStandard Create(System.Xml.XmlDocument xmlDoc, bool dictinct, string dictName)
        {
            ReportSqlStandard ret = new ReportSqlStandard(dictinct, dictName);
            if (ret.ParseXml(xmlDoc.OuterXml))
                return ret;
            else
                return null;
        }

        /// <summary>
        /// For a user query, ReportSqlUserQuery cuts the ORDER BY out of both bodies. For a built
        /// query, only the separate orderBy field is cleared.
        /// </summary>
        public void ClearOrderBy()
        {
            if (isUserQuery)
            {
                sqlBodyComplete = ReportSqlUserQuery.RemoveOrderBy(sqlBodyComplete);
                sqlBodyWithoutDictCriterias = ReportSqlUserQuery.RemoveOrderBy(sqlBodyWithoutDictCriterias);
            }
            else
            {
                orderBy = string.Empty;
            }
        }

        // override
        public override string GetCountQuery(SqlShrinker sqlShrinker)
        {
            // Wraps the statement as a derived table named tblDerivedForCount. It always uses the
            // complete body, so dictionary criteria count, and it never appends orderBy. For a
            // user query the opening SELECT is left out because the body already holds the full
            // statement, and DISTINCT is added only for built queries.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(isUserQuery ? "SELECT COUNT(*) FROM ( " : "SELECT COUNT(*) FROM ( SELECT ");
            if (distinct && !isUserQuery) sb.Append("DISTINCT ");
            sb.Append(sqlSelect);
            sb.Append(GetSqlBody(true));
            sb.Append(") tblDerivedForCount");
            string ret = sb.ToString();
            // Shrinking needs both a shrinker and the ShrinkSql setting; otherwise the text is
            // returned as built.
            if (sqlShrinker != null && eXPorter2Configuration.AppConfiguration.ShrinkSql)
                ret = sqlShrinker.Shrink(ret);
            return ret;
        }

        // override
        public override string GetSqlQuery(SqlSubstConf sqlSubstConf, int? maxRecordCount, SqlShrinker sqlShrinker)
        {
            string sql;

            // A user query always goes through AlterSqlQuery with the complete body, whatever
            // sqlSubstConf.useDictCriterias says. A built query picks its body by that flag and
            // lets the database layer join the select list, body, ORDER BY, DISTINCT and row
            // limit.
            if (isUserQuery)
            {
                sql = ReportSqlUserQuery.AlterSqlQuery(sqlBodyComplete, maxRecordCount);
            }
            else
            {
                sql = Current.anyDB.FormQuery(sqlSelect, GetSqlBody(sqlSubstConf.useDictCriterias), orderBy, distinct, maxRecordCount);
            }

            if (sqlShrinker != null && eXPorter2Configuration.AppConfiguration.ShrinkSql)
                return sqlShrinker.Shrink(sql);
            return sql;
        }

        private string GetSqlBody(bool includeDictCriterias)
        {
            return includeDictCriterias ? sqlBodyComplete : sqlBodyWithoutDictCriterias;
        }

        private bool ParseXml(string xmlString)
        {
            // store all complex functions and substitute them with definitions
            if (Current.anyDB.HasCFComplexFunctions())
            {
                // The replacement works on the raw XML string before any reading, with
                // Utils.HtmlEncode passed as the encoder for the inserted text.
                AnyDB.XmlEncodeDel encodeMethod = new AnyDB.XmlEncodeDel(Utils.HtmlEncode);
                xmlString = Current.anyDB.ReplaceCFComplexFunctionsWithDefinitions(xmlString, encodeMethod);
            }

            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(xmlString));
            // Clearing the resolver stops the reader from loading external resources, such as DTDs
            // or entities, that the XML refers to.
            reader.XmlResolver = null;
            // Only elements are acted on at this level. A helper reads each top-level sql or
            // userQuery element to its end, and any other element name throws.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            if (reader.LocalName.Equals("sql"))
                            {
                                // Only the outermost statement may keep an ORDER BY; nested reads
                                // pass false.
                                bool canUseOrderBy = true;
                                if (!ReadSql(reader, false, false, canUseOrderBy))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("userQuery"))
                            {
                                isUserQuery = true;
                                if (!ReadUserQuery(reader))
                                    return false;
                            }
                            else
                                throw new Exception(string.Format("Unknown XSQL element: '{0}'", reader.LocalName));
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Collects every text node up to &lt;/userQuery&gt; into both bodies as is, with no clause
        /// keywords added. It returns false on a child element or on an end tag other than
        /// userQuery, and these are the only cases in which the parse reports failure. Reaching the
        /// end of input returns true.
        /// </summary>
        private bool ReadUserQuery(System.Xml.XmlTextReader reader)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        return false;
                    case System.Xml.XmlNodeType.Text:
                        sqlBodyComplete += reader.Value;
                        sqlBodyWithoutDictCriterias += reader.Value;
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.LocalName.Equals("userQuery"))
                            return true;
                        else
                            return false;
                    case System.Xml.XmlNodeType.Attribute:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Routes loose text and column fragments read inside select, groupBy or orderBy. In a
        /// nested statement the select text goes into the bodies; in the outer statement it extends
        /// sqlSelect. Text met in from, in where or before any clause has no target and throws.
        /// </summary>
        private void AddTextToSqlPart(string value, ESqlPart sqlPart, bool addSelectStatement, bool canUseOrderBy)
        {
            switch (sqlPart)
            {
                case ESqlPart.select:
                    if (addSelectStatement)
                    {
                        sqlBodyComplete += value;
                        sqlBodyWithoutDictCriterias += value;
                    }
                    else
                    {
                        sqlSelect += value;
                    }
                    break;
                case ESqlPart.groupBy:
                    sqlBodyComplete += value;
                    sqlBodyWithoutDictCriterias += value;
                    break;
                case ESqlPart.orderBy:
                    if (canUseOrderBy)
                    {
                        orderBy += value;
                    }
                    break;
                default:
                    throw new Exception("There is no SQLPart to add the sql to.");
            }
        }

        /// <summary>
        /// Where text goes into both bodies unless it is part of the dictionary criteria, which
        /// only the complete body keeps.
        /// </summary>
        private void AddTextToSqlWherePart(string value, bool processingDictCriterias)
        {
            sqlBodyComplete += value;
            
            if (!processingDictCriterias)
                sqlBodyWithoutDictCriterias += value;
        }

        private void AddTextToSqlFromPart(string value)
        {
            sqlBodyComplete += value;
            sqlBodyWithoutDictCriterias += value;
        }

        /// <summary>
        /// Reads one statement up to its closing sql or sqlView tag. addSelectStatement marks a
        /// nested statement whose SELECT keyword and select list are written into the bodies.
        /// addDistinct adds DISTINCT to that statement, and canUseOrderBy lets an ORDER BY be kept.
        /// Clause elements set where the text that follows belongs, and from and where are handed
        /// to their own readers, which consume up to their end tags.
        /// </summary>
        private bool ReadSql(System.Xml.XmlTextReader reader, bool addSelectStatement, bool addDistinct, bool canUseOrderBy)
        {
            ESqlPart sqlPart = ESqlPart.none;
            bool forceReadNext = false; // controls: read the Next if false
            // When a ReadString call has already moved the reader onto the next node, the loop
            // must handle that node without reading again, or the node would be skipped.
            while (forceReadNext || reader.Read())
            {
                forceReadNext = false;
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            if (reader.LocalName.Equals("select"))
                            {
                                sqlPart = ESqlPart.select;
                                // ReadString stops at the end tag or at the first child element.
                                // If it stopped on a child such as DictColumn, forceReadNext makes
                                // the loop process that child with sqlPart still set to select.
                                string text = reader.ReadString();
                                forceReadNext = !reader.LocalName.Equals("select"); // reader.ReadString() reads to the end node
                                if (addSelectStatement)
                                {
                                    // <select>a, b</select> in a nested statement with DISTINCT
                                    // adds "SELECT DISTINCT a, b" to both bodies; the outer
                                    // statement stores just "a, b".
                                    text = "SELECT " + (addDistinct ? "DISTINCT " : "") + text;
                                    sqlBodyComplete += text;
                                    sqlBodyWithoutDictCriterias += text;
                                }
                                else
                                {
                                    // Assignment rather than append, so a later select element in
                                    // the outer statement replaces earlier text. Fragments that
                                    // follow still append to it.
                                    sqlSelect = text;
                                }
                            }
                            else if (reader.LocalName.Equals("from"))
                            {
                                sqlPart = ESqlPart.from;
                                // FROM is opened here in both bodies, and ReadSqlFrom fills in the
                                // rest up to </from>.
                                string text = "\r\nFROM ";
                                sqlBodyComplete += text;
                                sqlBodyWithoutDictCriterias += text;
                                if (!ReadSqlFrom(reader))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("where"))
                            {
                                sqlPart = ESqlPart.where;
                                if (!ReadSqlWhere(reader))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("groupBy"))
                            {
                                sqlPart = ESqlPart.groupBy;
                                string groupBy = reader.ReadString();
                                forceReadNext = !reader.LocalName.Equals("groupBy"); // reader.ReadString() reads to the end node
                                
                                groupBy = "\r\nGROUP BY " + groupBy;
                                sqlBodyComplete += groupBy;
                                sqlBodyWithoutDictCriterias += groupBy;
                            }
                            else if (reader.LocalName.Equals("orderBy"))
                            {
                                sqlPart = ESqlPart.orderBy;
                                string orderBy = reader.ReadString();
                                forceReadNext = !reader.LocalName.Equals("orderBy"); // reader.ReadString() reads to the end node
                                
                                orderBy = "\r\nORDER BY " + orderBy;
                                // A nested ORDER BY is still read, which moves the reader past its
                                // text, and is then discarded.
                                if (canUseOrderBy)
                                {
                                    this.orderBy = orderBy;
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumn"))
                            {
                                // int.Parse throws if the id attribute is missing or not a number,
                                // and a null column text adds nothing. The fragment goes to the
                                // clause opened by the last clause element.
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCF_DEPRECATED(column);
                                if (value != null)
                                {
                                    AddTextToSqlPart(value, sqlPart, addSelectStatement, canUseOrderBy);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnStart"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFStart(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlPart(value, sqlPart, addSelectStatement, canUseOrderBy);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnEnd"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFEnd(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlPart(value, sqlPart, addSelectStatement, canUseOrderBy);
                                }
                            }
                            else if (reader.LocalName.Equals("sql") ||
                                reader.LocalName.Equals("sqlView"))
                            {
                                // A sql or sqlView element inside a statement resets the clause,
                                // so any text read before the next clause element has no target
                                // and throws.
                                sqlPart = ESqlPart.none;
                            }
                            else
                                throw new Exception(string.Format("Unknown XSQL element: '{0}'", reader.LocalName));
                        }
                        break;
                    case System.Xml.XmlNodeType.Text:
                        {
                            // Text followed by <DictColumn> is read in one go, and the reader then
                            // sits on DictColumn, which the next pass handles.
                            string value = reader.ReadString();
                            forceReadNext = value != string.Empty; // if reader.ReadString() was executed, avoid executing the Read()
                            AddTextToSqlPart(value, sqlPart, addSelectStatement, canUseOrderBy);
                        }
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        // Returning on either tag name lets the same reader close statements that
                        // began as sql or sqlView.
                        if (reader.LocalName.Equals("sql") ||
                            reader.LocalName.Equals("sqlView"))
                            return true;
                        break;
                    case System.Xml.XmlNodeType.Attribute:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the FROM clause. Text and column fragments go into both bodies as they come, and
        /// nested sql or sqlView elements become subqueries with their own SELECT. An operator
        /// element adds the text of the EOperator whose number is its first attribute. A distinct
        /// attribute equal to "1" on a nested element adds DISTINCT to that subquery.
        /// </summary>
        private bool ReadSqlFrom(System.Xml.XmlTextReader reader)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            if (reader.LocalName.Equals("sql") ||
                                reader.LocalName.Equals("sqlView"))
                            {
                                bool canUseOrderBy = false;
                                bool addDistinct = false;
                                if (reader.AttributeCount > 0)
                                {
                                    string att = reader.GetAttribute("distinct");
                                    if (att != null && att == "1")
                                        addDistinct = true;
                                }
                                if (!ReadSql(reader, true, addDistinct, canUseOrderBy))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("operator"))
                            {
                                // GetAttribute(0) takes the first attribute whatever its name, and
                                // int.Parse throws if it is not a number.
                                EOperator op = (EOperator)int.Parse(reader.GetAttribute(0));
                                string strOp = CRelationDetails.EOperatorToString(op);
                                sqlBodyComplete += strOp;
                                sqlBodyWithoutDictCriterias += strOp;
                            }
                            else if (reader.LocalName.Equals("DictColumn"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCF_DEPRECATED(column);
                                if (value != null)
                                {
                                    AddTextToSqlFromPart(value);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnStart"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFStart(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlFromPart(value);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnEnd"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFEnd(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlFromPart(value);
                                }
                            }
                            else
                                throw new Exception(string.Format("Unknown XSQL element: '{0}'", reader.LocalName));
                        }
                        break;
                    case System.Xml.XmlNodeType.Text:
                        {
                            // Uses reader.Value rather than ReadString, so each text node is taken
                            // on its own and the next loop pass reads normally.
                            string text = reader.Value;
                            AddTextToSqlFromPart(text);
                        }
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.LocalName.Equals("from"))
                            return true;
                        break;
                    case System.Xml.XmlNodeType.Attribute:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the WHERE section. Plain criterias text or a criteriasXml group opens the WHERE
        /// clause in both bodies. dictCriterias text or a dictCriteriasXml group goes only into
        /// sqlBodyComplete: it is joined with AND when a WHERE clause is already open and starts
        /// one otherwise. For example, criterias "a = 1" with dictCriterias "b = 2" give "WHERE (a
        /// = 1) AND (b = 2)" in the complete body and "WHERE (a = 1)" in the other.
        /// </summary>
        private bool ReadSqlWhere(System.Xml.XmlTextReader reader)
        {
            bool criteriaAdded = false;
            // Once a dictCriteriasXml group opens, this stays true for the rest of the where
            // element. Later brackets, connectors and criteria then go only to the complete body.
            bool processingDictCriterias = false;
            bool forceReadNext = false; // controls: read the Next if false
            while (forceReadNext || reader.Read())
            {
                forceReadNext = false;
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            if (reader.LocalName.Equals("criterias"))
                            {
                                bool isEmptyCriterias = reader.IsEmptyElement;
                                string criteria = reader.ReadString().Trim();
                                // Set unless the element is empty, as ReadString does not advance
                                // on an empty element.
                                forceReadNext = !isEmptyCriterias;

                                if (criteria.Length > 0)
                                {
                                    criteria = "\r\nWHERE (" + criteria + ")";
                                    sqlBodyComplete += criteria;
                                    sqlBodyWithoutDictCriterias += criteria;
                                    criteriaAdded = true;
                                }
                            }
                            else if (reader.LocalName.Equals("criteriasXml"))
                            {
                                // An empty criteriasXml element writes nothing and has no end tag
                                // of its own, so it leaves no unmatched bracket. A non-empty one
                                // is closed at </criteriasXml>.
                                bool isEmptyElement = reader.IsEmptyElement;
                                if (!isEmptyElement)
                                {
                                    string text = "\r\nWHERE (";
                                    sqlBodyComplete += text;
                                    sqlBodyWithoutDictCriterias += text;
                                    criteriaAdded = true;
                                }
                            }
                            else if (reader.LocalName.Equals("criteria"))
                            {
                                if (!ReadCriteria(reader, processingDictCriterias))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("lb"))
                            {
                                // Brackets and connectors follow the same split as criterion text,
                                // so each body stays balanced.
                                string text = "(";
                                sqlBodyComplete += text;
                                if (!processingDictCriterias)
                                    sqlBodyWithoutDictCriterias += text;
                            }
                            else if (reader.LocalName.Equals("rb"))
                            {
                                string text = ")";
                                sqlBodyComplete += text;
                                if (!processingDictCriterias)
                                    sqlBodyWithoutDictCriterias += text;
                            }
                            else if (reader.LocalName.Equals("and"))
                            {
                                string text = " AND ";
                                sqlBodyComplete += text;
                                if (!processingDictCriterias)
                                    sqlBodyWithoutDictCriterias += text;
                            }
                            else if (reader.LocalName.Equals("or"))
                            {
                                string text = " OR ";
                                sqlBodyComplete += text;
                                if (!processingDictCriterias)
                                    sqlBodyWithoutDictCriterias += text;
                            }
                            else if (reader.LocalName.Equals("dictCriterias"))
                            {
                                bool isEmptyDictCriterias = reader.IsEmptyElement;
                                string criteria = reader.ReadString().Trim();
                                // Follows the same empty-element rule as criterias above.
                                forceReadNext = !isEmptyDictCriterias;

                                if (criteria.Length > 0)
                                {
                                    criteria = "(" + criteria + ")";
                                    // criteriaAdded records only WHERE clauses opened by the plain
                                    // criteria elements, not by dictionary ones.
                                    if (criteriaAdded)
                                    {
                                        criteria = " AND " + criteria;
                                    }
                                    else
                                    {
                                        criteria = "\r\nWHERE " + criteria;
                                    }
                                    sqlBodyComplete += criteria;
                                }
                            }
                            else if (reader.LocalName.Equals("dictCriteriasXml"))
                            {
                                bool isEmptyElement = reader.IsEmptyElement;
                                if (!isEmptyElement)
                                {
                                    string text;
                                    if (criteriaAdded)
                                    {
                                        text = " AND (";
                                    }
                                    else
                                    {
                                        text = "\r\nWHERE (";
                                    }
                                    
                                    sqlBodyComplete += text;
                                    // Only the complete body gets the opening bracket; the
                                    // matching ")" is written at </dictCriteriasXml>.
                                    processingDictCriterias = true;
                                }
                            }
                            else
                                throw new Exception(string.Format("Unknown XSQL element: '{0}'", reader.LocalName));
                        }
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.LocalName.Equals("where"))
                            return true;
                        if (reader.LocalName.Equals("criteriasXml"))
                        {
                            string text = ")";
                            sqlBodyComplete += text;
                            sqlBodyWithoutDictCriterias += text;
                        }
                        else if (reader.LocalName.Equals("dictCriteriasXml"))
                        {
                            string text = ")";
                            sqlBodyComplete += text;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads one criterion up to &lt;/criteria&gt;. Text and column fragments go through
        /// AddTextToSqlWherePart, a nested sql element becomes a subquery with its own SELECT and
        /// no ORDER BY, and a userQuery element is read as raw text.
        /// </summary>
        private bool ReadCriteria(System.Xml.XmlTextReader reader, bool processingDictCriterias)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        {
                            if (reader.LocalName.Equals("sql"))
                            {
                                bool canUseOrderBy = false;
                                if (!ReadSql(reader, true, false, canUseOrderBy))
                                    return false;
                            }
                            else if (reader.LocalName.Equals("DictColumn"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCF_DEPRECATED(column);
                                if (value != null)
                                {
                                    AddTextToSqlWherePart(value, processingDictCriterias);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnStart"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFStart(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlWherePart(value, processingDictCriterias);
                                }
                            }
                            else if (reader.LocalName.Equals("DictColumnEnd"))
                            {
                                int idColumn = int.Parse(reader.GetAttribute("id"));
                                ds1.DictColumnRow column = CManagerDictColumns.GetColumn(this.dictName, idColumn);
                                string value = CReportColumnsManager.GetDictColumnCFEnd(column, Current.anyDB);
                                if (value != null)
                                {
                                    AddTextToSqlWherePart(value, processingDictCriterias);
                                }
                            }
                            else if (reader.LocalName.Equals("userQuery"))
                            {
                                if (!ReadUserQuery(reader))
                                    return false;
                            }
                            else
                                throw new Exception(string.Format("Unknown XSQL element: '{0}'", reader.LocalName));
                        }
                        break;
                    case System.Xml.XmlNodeType.Text:
                        {
                            string value = reader.Value;
                            AddTextToSqlWherePart(value, processingDictCriterias);
                        }
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        if (reader.LocalName.Equals("criteria"))
                            return true;
                        break;
                    case System.Xml.XmlNodeType.Attribute:
                        break;
                }
            }
            return true;
        }
    }
}
