/*
 * Builds WHERE-clause fragments for report and dictionary filters as text in which comparison
 * operators are written as XML entities and dictionary columns are wrapped in
 * DictColumnStart/DictColumnEnd markers. SqlCriteria holds the shared continuation, bracket and
 * and/or levels and criteria type, and each subclass renders one comparison shape through ToSql: a
 * single value, an inclusive range, an IN/NOT IN list, a computed-field formula, another field,
 * one or two variables, or a subquery over another stored report. ReportCriteria subclasses are
 * generic over an IField, a column or a computed field, which renders the left-hand side. Trim and
 * case settings reach both sides only when the compared value or column is textual. Variable
 * criteria look their variables up by id and type on each ToSql, ValueToString and IsActive call.
 */
using System;
using System.Xml;
using System.Data;

using eXPorter2DataSets;
using eXPorter2Logic;

using eXPorter2Common;

namespace eXPorter2Logic.sql
{
	/// <summary>
	/// Base for every criterion; the continuation and level fields are stored for code that joins
	/// criteria together, while ToSql renders only this criterion's own comparison.
	/// </summary>
	public abstract class SqlCriteria
	{
        public eXPorter2Common.EContinuation continuation;
        public short bracketLevel;
        public short andOrLevel;
        public ECriteriaType criteriaType;
    
        /// <summary>
        /// forUseInUserQuery is inverted and passed to the variable renderers by the variable
        /// criteria, and passed to the stored-query loader by ReportCriteriaEP; the other
        /// subclasses do not use it.
        /// </summary>
        public abstract string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery);

        public SqlCriteria(eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType)
        {
            this.continuation = continuation;
            this.bracketLevel = bracketLevel;
            this.andOrLevel = andOrLevel;
            this.criteriaType = criteriaType;
        }
    }

    /// <summary>
    /// Dictionary criteria always pass 0 for bracketLevel and andOrLevel, so they carry no bracket
    /// or and/or nesting of their own.
    /// </summary>
    public abstract class DictCriteria : SqlCriteria
    {
        public string tableAlias;
        public string columnName;
        public int idDictColumn;

        public DictCriteria(string tableAlias, string columnName, eXPorter2Common.EContinuation continuation, ECriteriaType criteriaType, int idDictColumn)
            : base(continuation, 0, 0, criteriaType)
        {
            this.tableAlias = tableAlias;
            this.columnName = columnName;
            this.idDictColumn = idDictColumn;
        }
    }

    public class DictCriteriaSingleValue : DictCriteria
    {
        private SqlDataType value;

        public DictCriteriaSingleValue(string tableAlias, string columnName, eXPorter2Common.EContinuation continuation, ECriteriaType criteriaType, SqlDataType value, int idDictColumn)
            : base(tableAlias, columnName, continuation, criteriaType, idDictColumn)
        {
            this.value = value;
        }

        /// <summary>
        /// sqlSubstConf and forUseInUserQuery are not used; the result depends only on the column,
        /// the value and criteriaType.
        /// </summary>
        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            return ToSql(trimCase);
        }

        /// <summary>
        /// The trimCase argument is not used: the column is built with a null trim setting and the
        /// value is rendered with null, so dictionary criteria never apply trim or case functions.
        /// For idDictColumn 7 the result is the start marker with id "7", the HTML-encoded full
        /// column name, the end marker with id "7", a space, then the value's rendering for
        /// criteriaType, which must carry the operator because this format adds none.
        /// </summary>
        public string ToSql(eXPorter2Common.CTrimCase trimCase)
        {
            string startMarker = string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn);
            string columnPrint = eXPorter2Utils.Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(tableAlias, columnName, null));
            string endMarker = string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn);

            return string.Format("{0}{1}{2} {3}", startMarker, columnPrint, endMarker, this.value.ToSql(this.criteriaType, null));
        }
    }

    public class DictCriteriaRange : DictCriteria
    {
        private SqlDataType valueMin;
        private SqlDataType valueMax;

        public DictCriteriaRange(string tableAlias, string columnName, eXPorter2Common.EContinuation continuation, ECriteriaType criteriaType, SqlDataType valueMin, SqlDataType valueMax, int idDictColumn)
            : base(tableAlias, columnName, continuation, criteriaType, idDictColumn)
        {
            this.valueMin = valueMin;
            this.valueMax = valueMax;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            return ToSql(trimCase);
        }

        /// <summary>
        /// The marked column is repeated on both sides of AND, so each bound is a complete
        /// comparison of its own, and both markers appear twice with the same id.
        /// </summary>
        public string ToSql(eXPorter2Common.CTrimCase trimCase)
        {
            string startMarker = string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn);
            string columnPrint = eXPorter2Utils.Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(tableAlias, columnName, null));
            string endMarker = string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn);

            // The bounds are inclusive (>= and <=), so a value equal to valueMin or valueMax is
            // included, as in ReportCriteriaRange.
            return string.Format("{0}{1}{2} &gt;= {3} AND {0}{1}{2} &lt;= {4}", startMarker, columnPrint, endMarker, this.valueMin.ToSql(true, null), this.valueMax.ToSql(true, null));
        }
    }

    public class DictCriteriaList : DictCriteria
    {
        private SqlDataType valueList;

        public DictCriteriaList(string tableAlias, string columnName, eXPorter2Common.EContinuation continuation, ECriteriaType criteriaType, SqlDataType valueList, int idDictColumn)
            : base(tableAlias, columnName, continuation, criteriaType, idDictColumn)
        {
            this.valueList = valueList;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            return ToSql(trimCase);
        }

        /// <summary>
        /// Any criteriaType other than ListEq renders NOT IN, so every non-ListEq type yields a
        /// negated list.
        /// </summary>
        public string ToSql(eXPorter2Common.CTrimCase trimCase)
        {
            string startMarker = string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn);
            string columnPrint = eXPorter2Utils.Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(tableAlias, columnName, null));
            string endMarker = string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn);

            return string.Format("{0}{1}{2} {3} {4}", startMarker, columnPrint, endMarker, (this.criteriaType == eXPorter2Common.ECriteriaType.ListEq) ? "IN" : "NOT IN", this.valueList.ToSql(true, null));
        }
    }

    /// <summary>
    /// Field that renders a plain table column, using reportItemDesc as the table alias.
    /// </summary>
    public class FieldBeingColumn : IField
    {
        private string _columnDesc;
        public string columnDesc { get { return _columnDesc; } set { _columnDesc = value; } }

        private string _reportItemDesc;
        public string reportItemDesc { get { return _reportItemDesc; } set { _reportItemDesc = value; } }

        /// <summary>
        /// Optional physical column name; when unset, ColumnName returns columnDesc.
        /// </summary>
        private string columnName;

        /// <summary>
        /// When set, ToSql wraps the column in DictColumnStart/DictColumnEnd markers carrying this
        /// id; when null, no markers are written.
        /// </summary>
        public int? idDictColumn = null;

        public FieldBeingColumn(string reportItemDesc, string columnDesc)
        {
            this._reportItemDesc = reportItemDesc;
            this.columnDesc = columnDesc;
        }

        /// <summary>
        /// Until a name is assigned, the description doubles as the column name; assigning null
        /// restores that fallback.
        /// </summary>
        public string ColumnName
        {
            get
            {
                if (columnName == null)
                    return columnDesc;
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }

        public string Print()
        {
            return string.Format("{0}.{1}", reportItemDesc, columnDesc);
        }

        /// <summary>
        /// Unlike dictionary criteria, the trim/case setting is passed to SqlFullColumn here. With
        /// idDictColumn 3 the result is the start marker, the encoded column and the end marker;
        /// with no id it is just the encoded column.
        /// </summary>
        public string ToSql(SqlSubstConf sqlSubstConf, CTrimCase trimCase)
        {
            string startMarker = this.idDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", this.idDictColumn.Value) : string.Empty;
            string columnPrint = eXPorter2Utils.Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(reportItemDesc, this.ColumnName, trimCase));
            string endMarker = this.idDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", this.idDictColumn.Value) : string.Empty;

            return string.Format("{0}{1}{2}", startMarker, columnPrint, endMarker);
        }

        /// <summary>
        /// Matches on columnDesc, not ColumnName, so an assigned physical name does not change
        /// which field this is.
        /// </summary>
        public bool IsEqual(string reportItemDesc, string columnDesc)
        {
            return reportItemDesc == this.reportItemDesc && columnDesc == this.columnDesc;
        }
    }

    /// <summary>
    /// Field that renders a computed field's SQL formula in place of a column; its item name is
    /// always the shared computed-field item name.
    /// </summary>
    public class FieldBeingComputedField : IField
    {
        private string _columnDesc;
        public string columnDesc { get { return _columnDesc; } set { _columnDesc = value; } }

        public string reportItemDesc
        {
            get
            {
                return SqlComputedField.computedFieldReportItemName;
            }
        }

        private string _cfName;
        public string cfName
        {
            get
            {
                return _cfName;
            }
        }

        public XmlDocument sqlFormula(SqlSubstConf sqlSubstConf)
        {
            return CFormulaManager.GetFormula(this.cfName).sqlFormula(sqlSubstConf);
        }

        /// <summary>
        /// The constructor looks the column up once by the computed-field item name and columnDesc
        /// and caches the row's Name, which sqlFormula uses to fetch the formula.
        /// </summary>
        public FieldBeingComputedField(string columnDesc)
        {
            this.columnDesc = columnDesc;

            dsViewReport.ViewReportItemColumnRow row = eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumn(reportItemDesc, columnDesc);
            _cfName = row.Name;
        }

        public string Print()
        {
            return string.Format("{0}.{1}", reportItemDesc, columnDesc);
        }

        /// <summary>
        /// Re-reads the column row on every call for its null replacement, forced data type and
        /// column type, and passes them with the formula XML to SqlComputedField.PrintSql.
        /// Trim/case is then applied around the whole expression, and the result is wrapped in
        /// parentheses so it acts as one operand inside a comparison.
        /// </summary>
        public string ToSql(SqlSubstConf sqlSubstConf, CTrimCase trimCase)
        {
            dsViewReport.ViewReportItemColumnRow row = eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumn(reportItemDesc, columnDesc);
            string finalFormula = SqlComputedField.PrintSql(row.ReplaceNull, row.ForceDataType, (eXPorter2Common.EColumnType)row.ColumnType, this.sqlFormula(sqlSubstConf), sqlSubstConf);
            return string.Format("({0})", Current.anyDB.PutInForceTrimCase(finalFormula, trimCase));
        }

        public bool IsEqual(string reportItemDesc, string columnDesc)
        {
            return reportItemDesc == SqlComputedField.computedFieldReportItemName && columnDesc == this.columnDesc;
        }
    }

    /// <summary>
    /// Criterion whose left side is an IField; T fixes whether that side is a column or a computed
    /// field.
    /// </summary>
    public abstract class ReportCriteria<T> : SqlCriteria where T : IField
    {
        public T field;

        public ReportCriteria(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType)
            : base(continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.field = field;
        }

        /// <summary>
        /// Gives the field's "item.column" print followed by the criteria type's display name;
        /// subclasses append their own value text.
        /// </summary>
        public virtual string Print()
        {
            return string.Format("{0} {1}", this.field.Print(), eXPorter2Common.CEnumToString.ECriteriaTypeToName(this.criteriaType));
        }

        public abstract string ValueToString();

        /// <summary>
        /// By default a criterion is always included; the variable criteria override this to report
        /// whether their variables have a value.
        /// </summary>
        public virtual bool IsActive()
        {
            return true;
        }
    }

    public class ReportCriteriaSingleValue<T> : ReportCriteria<T> where T : IField
    {
        public SqlDataType value;

        public ReportCriteriaSingleValue(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, SqlDataType value)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.value = value;
        }

        /// <summary>
        /// Trim/case applies to both sides only when the value is SqlText; for any other value type
        /// both get null, so the column is not wrapped in trim or case functions. The value's
        /// rendering for criteriaType supplies the operator.
        /// </summary>
        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            eXPorter2Common.CTrimCase casetrim = (this.value is SqlText) ? trimCase : null;

            return string.Format("{0} {1}",
                this.field.ToSql(sqlSubstConf, casetrim),
                this.value.ToSql(this.criteriaType, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.value.Print());
        }

        public override string ValueToString()
        {
            return this.value.Print();
        }
    }

    public class ReportCriteriaRange<T> : ReportCriteria<T> where T : IField
    {
        public SqlDataType valueMin;
        public SqlDataType valueMax;

        public ReportCriteriaRange(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, SqlDataType valueMin, SqlDataType valueMax)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.valueMin = valueMin;
            this.valueMax = valueMax;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            // Only valueMin's type decides the trim setting, and that setting is then applied to
            // the field and to both bounds.
            eXPorter2Common.CTrimCase casetrim = (this.valueMin is SqlText) ? trimCase : null;

            // Both bounds are inclusive. For example, valueMin 10 and valueMax 20 produce "col
            // &gt;= 10 AND col &lt;= 20", which matches 10 and 20.
            return string.Format("{0} &gt;= {1} AND {0} &lt;= {2}", 
                this.field.ToSql(sqlSubstConf, casetrim), 
                this.valueMin.ToSql(true, casetrim), 
                this.valueMax.ToSql(true, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} between {1} and {2}", this.field.Print(), this.valueMin.Print(), this.valueMax.Print());
        }

        public override string ValueToString()
        {
            return string.Format("{0} - {1}", this.valueMin.Print(), this.valueMax.Print());
        }
    }

    public class ReportCriteriaList<T> : ReportCriteria<T> where T : IField
    {
        public SqlDataType valueList;

        public ReportCriteriaList(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, SqlDataType valueList)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.valueList = valueList;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            // Only a list of SqlText enables trim/case; any other list type gets null on both
            // sides. ListEq gives IN, and every other type gives NOT IN.
            eXPorter2Common.CTrimCase casetrim = (this.valueList is SqlList<SqlText>) ? trimCase : null;

            return string.Format("{0} {1} {2}",
                this.field.ToSql(sqlSubstConf, casetrim),
                (this.criteriaType == eXPorter2Common.ECriteriaType.ListEq) ? "IN" : "NOT IN",
                this.valueList.ToSql(true, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.valueList.Print());
        }

        public override string ValueToString()
        {
            return valueList.Print();
        }
    }

    /// <summary>
    /// Compares a field with a computed field named by its description, using that computed field's
    /// formula as the right-hand operand.
    /// </summary>
    public class ReportCriteriaCF<T> : ReportCriteria<T> where T : IField
    {
        public string cfDesc;

        public ReportCriteriaCF(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, string cfDesc)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.cfDesc = cfDesc;
        }

        private XmlDocument PrintFormula(string cfName, SqlSubstConf sqlSubstConf)
        {
            return eXPorter2Logic.sql.CFormulaManager.GetFormula(cfName).sqlFormula(sqlSubstConf);
        }

        /// <summary>
        /// Operators are written as XML entities, like the rest of the criteria text; every other
        /// type, including list and range types, throws.
        /// </summary>
        private string CriteriaTypeToString(eXPorter2Common.ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case eXPorter2Common.ECriteriaType.Eq:
                    return "=";
                case eXPorter2Common.ECriteriaType.NotEq:
                    return "&lt;&gt;";
                case eXPorter2Common.ECriteriaType.GreaterThan:
                    return "&gt;";
                case eXPorter2Common.ECriteriaType.LessThan:
                    return "&lt;";
                case eXPorter2Common.ECriteriaType.LessThanEq:
                    return "&lt;=";
                case eXPorter2Common.ECriteriaType.GreaterThanEq:
                    return "&gt;=";
                default:
                    throw new Exception("ReportCriteriaCF : not an allowed criteria type");
            }
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            // The computed field is found by its description, and whether its column type is alpha
            // decides trim/case for both sides.
            dsViewReport.ViewReportItemColumnRow row = eXPorter2Logic.CReportColumnsManager.reportColumns.GetComputedFieldByDesc(this.cfDesc);

            eXPorter2Common.CTrimCase casetrim = ((eXPorter2Common.EColumnType)row.ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;
            
            // The right-hand operand is the inner XML of the formula document's first child,
            // wrapped by PutInForceTrimCase with the same trim setting as the field.
            string cfValue = this.PrintFormula(row.Name, sqlSubstConf).FirstChild.InnerXml;
            
            string strCriteriaType = CriteriaTypeToString(this.criteriaType);

            string whereClause = string.Format("{0} {1} {2}",
                this.field.ToSql(sqlSubstConf, casetrim),
                strCriteriaType,
                Current.anyDB.PutInForceTrimCase(cfValue, casetrim));

            return whereClause;
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.cfDesc);
        }

        public override string ValueToString()
        {
            return this.cfDesc;
        }

        /// <summary>
        /// Same result as the base default; the criterion is always included.
        /// </summary>
        public override bool IsActive()
        {
            return true;
        }
    }

    /// <summary>
    /// Compares two fields of the same kind, for example one column against another.
    /// </summary>
    public class ReportCriteriaField<T> : ReportCriteria<T> where T : IField
    {
        /// <summary>
        /// Declared as IField, but the constructor accepts only T, so both sides are the same field
        /// kind.
        /// </summary>
        public IField compareToField;

        public ReportCriteriaField(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, T compareToField)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.compareToField = compareToField;
        }

        private string CriteriaTypeToString(eXPorter2Common.ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case eXPorter2Common.ECriteriaType.Eq:
                    return "=";
                case eXPorter2Common.ECriteriaType.NotEq:
                    return "&lt;&gt;";
                case eXPorter2Common.ECriteriaType.GreaterThan:
                    return "&gt;";
                case eXPorter2Common.ECriteriaType.LessThan:
                    return "&lt;";
                case eXPorter2Common.ECriteriaType.LessThanEq:
                    return "&lt;=";
                case eXPorter2Common.ECriteriaType.GreaterThanEq:
                    return "&gt;=";
                default:
                    throw new Exception("ReportCriteriaField : not an allowed criteria type");
            }
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            // The left field's column type, read from the report columns by its item and column
            // description, decides trim/case for both sides; the right field's type is not
            // consulted.
            eXPorter2Common.EColumnType ColumnType = (eXPorter2Common.EColumnType)eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumn(this.field.reportItemDesc, this.field.columnDesc).ColumnType;
            eXPorter2Common.CTrimCase casetrim = (ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;
            
            return string.Format("{0} {1} {2}",
                this.field.ToSql(sqlSubstConf, casetrim),
                CriteriaTypeToString(this.criteriaType), 
                this.compareToField.ToSql(sqlSubstConf, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.compareToField.Print());
        }

        public override string ValueToString()
        {
            return this.compareToField.columnDesc;
        }
    }

    /// <summary>
    /// Base for criteria whose compared value comes from one or more variables.
    /// </summary>
    public abstract class ReportCriteriaVariable<T> : ReportCriteria<T> where T : IField
    {
        public ReportCriteriaVariable(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
        }

        public abstract bool IsPredefined();
    }

    public class ReportCriteriaSingleVariable<T> : ReportCriteriaVariable<T> where T : IField
    {
        public int idVariable;
        public eXPorter2Common.EVariableType variableType;
        public string variableName;

        public ReportCriteriaSingleVariable(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, string variableName, int idVariable, eXPorter2Common.EVariableType variableType)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.variableName = variableName;
            this.idVariable = idVariable;
            this.variableType = variableType;
        }

        /// <summary>
        /// The variable's column type decides trim/case. The inverted forUseInUserQuery flag and
        /// criteriaType are passed to ToSqlSingleValue, which must supply the operator because this
        /// format writes only a space between field and value.
        /// </summary>
        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariable, this.variableType);
            eXPorter2Common.CTrimCase casetrim = (dictVar.ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;

            return string.Format("{0} {1}",
                this.field.ToSql(sqlSubstConf, casetrim),
                dictVar.ToSqlSingleValue(sqlSubstConf, !forUseInUserQuery, casetrim, this.criteriaType));
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.variableName);
        }

        public override string ValueToString()
        {
            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(idVariable, variableType);
            // A Dictionary-type variable is labelled "( Runtime )", and any other type "(
            // Predefined )", after the variable's description.
            return dictVar.Description + (this.IsPredefined() ? " ( Predefined )" : " ( Runtime )");
        }

        /// <summary>
        /// Only the Dictionary variable type counts as not predefined; every other type is
        /// predefined.
        /// </summary>
        public override bool IsPredefined()
        {
            return (this.variableType != eXPorter2Common.EVariableType.Dictionary) ? true : false;
        }

        public override bool IsActive()
        {
            // test for Runtime

            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(idVariable, variableType);
            // A runtime variable with no SelectedValues is active only if it is a
            // CVariableRuntime_Values whose GetValue is not null; a runtime variable of any other
            // kind with no selection makes the criterion inactive.
            CVariableRuntime dictVarRuntime = dictVar as CVariableRuntime;
            if (dictVarRuntime != null && dictVarRuntime.SelectedValues == null)
            {
                CVariableRuntime_Values dictVarRuntime_Values = dictVarRuntime as CVariableRuntime_Values;
                if (dictVarRuntime_Values != null && dictVarRuntime_Values.GetValue() != null)
                    return true;
                else
                    return false;
            }

            // PREDETRMINED or analyzed or Dialog Values or Runtime with SelectedValues OK
            return true;
        }
    }

    /// <summary>
    /// Inclusive range whose two bounds come from separate variables, each with its own name, id
    /// and type.
    /// </summary>
    public class ReportCriteriaRangeVariable<T> : ReportCriteriaVariable<T> where T : IField
    {
        public string variableNameMin;
        public string variableNameMax;
        public int idVariableMin;
        public int idVariableMax;
        public eXPorter2Common.EVariableType variableTypeMin;
        public eXPorter2Common.EVariableType variableTypeMax;

        public ReportCriteriaRangeVariable(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType,
            string variableNameMin, string variableNameMax, int idVariableMin, int idVariableMax, eXPorter2Common.EVariableType variableTypeMin, eXPorter2Common.EVariableType variableTypeMax)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.variableNameMin = variableNameMin;
            this.variableNameMax = variableNameMax;
            this.idVariableMin = idVariableMin;
            this.idVariableMax = idVariableMax;
            this.variableTypeMin = variableTypeMin;
            this.variableTypeMax = variableTypeMax;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            CVariable dictVarMin = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMin, this.variableTypeMin);
            CVariable dictVarMax = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMax, this.variableTypeMax);

            // Only the minimum variable's column type decides trim/case, which is then applied to
            // the field and to both bounds.
            eXPorter2Common.CTrimCase casetrim = ((eXPorter2Common.EColumnType)dictVarMin.ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;
            
            bool forUseInDynP = !forUseInUserQuery;
            // No criteria type is passed here; the operators are written in the format. For
            // example, field col with bounds A and B gives "col &gt;= A AND col &lt;= B", with the
            // field repeated.
            return string.Format("{0} &gt;= {1} AND {0} &lt;= {2}", 
                this.field.ToSql(sqlSubstConf, casetrim), 
                dictVarMin.ToSqlSingleValue(sqlSubstConf, forUseInDynP, casetrim), 
                dictVarMax.ToSqlSingleValue(sqlSubstConf, forUseInDynP, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} between {1} and {2}", this.field.Print(), this.variableNameMin, this.variableNameMax);
        }

        public override string ValueToString()
        {
            CVariable dictVarMin = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMin, this.variableTypeMin);
            CVariable dictVarMax = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMax, this.variableTypeMax);
            
            bool predefMin = this.variableTypeMin != eXPorter2Common.EVariableType.Dictionary;
            bool predefMax = this.variableTypeMax != eXPorter2Common.EVariableType.Dictionary;
            // Each bound is labelled separately, so a predefined minimum and a Dictionary maximum
            // give "MinDesc ( Predefined ) - MaxDesc ( Runtime )".
            return string.Format("{0} - {1}", dictVarMin.Description + (predefMin ? " ( Predefined )" : " ( Runtime )"), dictVarMax.Description + (predefMax ? " ( Predefined )" : " ( Runtime )"));
        }

        public override bool IsPredefined()
        {
            // The range counts as predefined only when neither bound is a Dictionary variable; a
            // single Dictionary bound makes it not predefined.
            return this.variableTypeMin != eXPorter2Common.EVariableType.Dictionary && this.variableTypeMax != eXPorter2Common.EVariableType.Dictionary ? true : false;
        }

        public override bool IsActive()
        {
            // test for Runtime

            CVariable dictVarMin = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMin, this.variableTypeMin);
            CVariable dictVarMax = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariableMax, this.variableTypeMax);
            
            CVariableRuntime dictVarRuntimeMin = dictVarMin as CVariableRuntime;
            CVariableRuntime dictVarRuntimeMax = dictVarMax as CVariableRuntime;
            // Each bound follows the single-variable rule, and failing either one makes the
            // criterion inactive. For example, a non-runtime minimum with a runtime value maximum
            // whose GetValue is null gives false.
            if (dictVarRuntimeMin != null && dictVarRuntimeMin.SelectedValues == null)
            {
                CVariableRuntime_Values dictVarRuntime_Values = dictVarRuntimeMin as CVariableRuntime_Values;
                if (dictVarRuntime_Values != null)
                {
                    if (dictVarRuntime_Values.GetValue() == null)
                        return false;
                }
                else
                    return false;
            }
            if (dictVarRuntimeMax != null && dictVarRuntimeMax.SelectedValues == null)
            {
                CVariableRuntime_Values dictVarRuntime_Values = dictVarRuntimeMax as CVariableRuntime_Values;
                if (dictVarRuntime_Values != null)
                {
                    if (dictVarRuntime_Values.GetValue() == null)
                        return false;
                }
                else
                    return false;
            }

            // PREDETRMINED or analyzed or Dialog Values or Runtime with SelectedValues OK
            return true;
        }
    }

    public class ReportCriteriaListVariable<T> : ReportCriteriaVariable<T> where T : IField
    {
        public string variableName;
        public int idVariable;
        public eXPorter2Common.EVariableType variableType;

        public ReportCriteriaListVariable(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, string variableName, int idVariable, eXPorter2Common.EVariableType variableType)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.variableName = variableName;
            this.idVariable = idVariable;
            this.variableType = variableType;
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariable, this.variableType);

            // The variable's column type decides trim/case; the variable renders its own value
            // list through ToSqlList. ListEq gives IN, and any other type gives NOT IN.
            eXPorter2Common.CTrimCase casetrim = ((eXPorter2Common.EColumnType)dictVar.ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;

            return string.Format("{0} {1} {2}",
                this.field.ToSql(sqlSubstConf, casetrim),
                (this.criteriaType == eXPorter2Common.ECriteriaType.ListEq) ? "IN" : "NOT IN",
                dictVar.ToSqlList(sqlSubstConf, true, casetrim));
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.variableName);
        }

        public override string ValueToString()
        {
            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariable, this.variableType);
            
            return dictVar.Description + (this.IsPredefined() ? " ( Predefined )" : " ( Runtime )");
        }

        /// <summary>
        /// Only the Dictionary variable type counts as not predefined, as in the single-variable
        /// criterion.
        /// </summary>
        public override bool IsPredefined()
        {
            return (this.variableType != eXPorter2Common.EVariableType.Dictionary) ? true : false;
        }

        public override bool IsActive()
        {
            // test for Runtime
            
            CVariable dictVar = eXPorter2Logic.variables.ManagerVariables.GetVariableById(this.idVariable, this.variableType);
            // A runtime variable with no selection stays active only when it is a value variable
            // whose GetValue is not null.
            CVariableRuntime dictVarRuntime = dictVar as CVariableRuntime;
            if (dictVarRuntime != null && dictVarRuntime.SelectedValues == null)
            {
                CVariableRuntime_Values dictVarRuntime_Values = dictVarRuntime as CVariableRuntime_Values;
                if (dictVarRuntime_Values != null && dictVarRuntime_Values.GetValue() != null)
                    return true;
                else
                    return false;
            }

            // PREDETRMINED or analyzed or Dialog Values or Runtime with SelectedValues OK
            return true;
        }
    }

    /// <summary>
    /// Filters a field by membership in one column of another stored report's result, rendered as
    /// an IN/NOT IN subquery.
    /// </summary>
    public class ReportCriteriaEP<T> : ReportCriteria<T> where T : IField
    {
        public string dictName;
        public string epName;
        public string columnDesc;

        public ReportCriteriaEP(T field, eXPorter2Common.EContinuation continuation, short bracketLevel, short andOrLevel, ECriteriaType criteriaType, string dictName, string epName, string columnDesc)
            : base(field, continuation, bracketLevel, andOrLevel, criteriaType)
        {
            this.dictName = dictName;
            this.epName = epName;
            this.columnDesc = columnDesc;
        }

        /// <summary>
        /// Reads localised message text from the "SqlCriteria" global resource set.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("SqlCriteria", key);
        }

        public override string ToSql(SqlSubstConf sqlSubstConf, eXPorter2Common.CTrimCase trimCase, bool forUseInUserQuery)
        {
            eXPorter2Common.EColumnType ColumnType = (eXPorter2Common.EColumnType)eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumn(this.field.reportItemDesc, this.field.columnDesc).ColumnType;
            eXPorter2Common.CTrimCase casetrim = (ColumnType == eXPorter2Common.EColumnType.TypeAlpha) ? trimCase : null;
            
            // The stored report is looked up by DesignerParamsManager.dictName and epName; when
            // none is found, the localised NoEpFound message is formatted with epName and that
            // dictionary name and thrown.
            dsViewReport.ReportDetailsRow reportDetailsRow = eXPorter2DataAccess.CManagerReport.GetEPDetails(DesignerParamsManager.dictName, this.epName);
            if (reportDetailsRow == null) throw new Exception(string.Format(GetResourceText("NoEpFound"), epName, DesignerParamsManager.dictName));
            string query;
            // In XML output mode only a sqlEP element carrying the report id is written, in place
            // of the subquery's SQL text.
            if (sqlSubstConf.variableOutMode == EVariableOutMode.xml)
            {
                query = string.Format("<sqlEP idReport=\"{0}\" />", reportDetailsRow.IDReport);
            }
            else
            {
                // Otherwise the stored query is loaded, its variables are filled with the same
                // substitution settings and trim/case, and the result is parsed as XML so
                // ReportSqlStandard can turn it into SQL.
                string q = eXPorter2DataAccess.CManagerReport.GetReportQuery(reportDetailsRow.IDReport, true, forUseInUserQuery);
                q = VarReplacer.FillQuery(q, sqlSubstConf, trimCase);
                XmlDocument xDom = new XmlDocument();
                xDom.LoadXml(q);

                ReportSqlStandard reportSql = ReportSqlStandard.Create(xDom, false, DesignerParamsManager.dictName);
                // The ordering is cleared because the query becomes a derived table inside IN,
                // where row order has no effect on membership.
                reportSql.ClearOrderBy();
                // XmlEncode escapes the subquery's <, > and & so they match the entity-escaped
                // text of the surrounding criteria.
                query = eXPorter2Utils.Utils.XmlEncode(reportSql.GetSqlQuery(sqlSubstConf, null, null));
            }

            // For example, field col, ListEq, column "Code" and query Q give "col IN (SELECT <Code
            // column> FROM (Q) tblInner)"; tblInner is the alias for the derived table.
            return string.Format("{0} {1} (SELECT {2} FROM ({3}) tblInner)", 
                this.field.ToSql(sqlSubstConf, casetrim),
                (this.criteriaType == eXPorter2Common.ECriteriaType.ListEq) ? "IN" : "NOT IN",
                Current.anyDB.Sql.SqlColumnDesc(columnDesc), 
                query);
        }

        public override string Print()
        {
            return string.Format("{0} {1}", base.Print(), this.ValueToString());
        }

        /// <summary>
        /// For example, epName "Sales" and columnDesc "Code" give "Sales: Code", which Print
        /// appends after the field and criteria name.
        /// </summary>
        public override string ValueToString()
        {
            return string.Format("{0}: {1}",this.epName, this.columnDesc);
        }
    }
}
