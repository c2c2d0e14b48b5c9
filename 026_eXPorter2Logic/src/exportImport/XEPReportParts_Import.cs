/*
 * Turns the XML of an exported report definition into in-memory import objects: tables built from
 * views or from computed fields, their columns, column settings and criteria, the values criteria
 * compare against, relations between tables, and variables. Each constructor reads its node's
 * attributes through the inherited load helpers and then builds objects for its child nodes, so
 * one call on a table node builds the whole subtree beneath it. Several constructors throw when a
 * required child node is missing. CVariableRefSet and CVariableRefSetDict gather, per owner, the
 * variable names that criteria refer to. ExportProgress turns a count of exported items into a
 * percentage for a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Report table read from a view node: holds its sequence, the view name and its columns, with
    /// the columns ordered by sequence once loading ends.
    /// </summary>
    public class XEPReportTableFromView_Import : XEPReportTable_Import
    {
        /// <summary>
        /// Read from the node's Sequence attribute; GetSequence returns it as is.
        /// </summary>
        public int sequence;
        public string viewName;
        public List<XEPReportColumnFromView_Import> xepReportColumns;

        public XEPReportTableFromView_Import(XmlNode reportTableNode)
        {
            sequence = this.LoadInt_NonNull(reportTableNode.Attributes, this.AttrName<XEPReportTableFromView.EAttribute>(XEPReportTableFromView.EAttribute.Sequence));
            viewName = this.LoadString_NonNull(reportTableNode.Attributes, this.AttrName<XEPReportTableFromView.EAttribute>(XEPReportTableFromView.EAttribute.ViewName));

            // The XPath is relative to the table node; when nothing matches, the list is empty and
            // the table is accepted with no columns.
            XmlNodeList reportColumnList = reportTableNode.SelectNodes("ReportColumnsFromView/ReportColumnFromView");
            xepReportColumns = new List<XEPReportColumnFromView_Import>(reportColumnList.Count);
            foreach (XmlNode reportColumnNode in reportColumnList)
            {
                XEPReportColumnFromView_Import reportColumn = new XEPReportColumnFromView_Import(reportColumnNode);
                xepReportColumns.Add(reportColumn);
            }
            // Sorts in place with the inherited CompareBySequence; List.Sort is not stable, so
            // columns that share a sequence value may end up in any order.
            xepReportColumns.Sort(CompareBySequence);
        }

        /// <summary>
        /// Copies the columns into a new list of the base type, because a List of the derived type
        /// cannot be handed out as a List of the base type; changing the returned list leaves
        /// xepReportColumns alone, but the column objects are the same instances.
        /// </summary>
        public override List<XEPReportColumn_Import> GetColumns()
        {
            List<XEPReportColumn_Import> csReportColumns = new List<XEPReportColumn_Import>(xepReportColumns.Count);
            foreach (XEPReportColumnFromView_Import cFReportColumn in xepReportColumns)
            {
                csReportColumns.Add(cFReportColumn);
            }
            return csReportColumns;
        }

        public override int GetSequence()
        {
            return sequence;
        }

    }

    /// <summary>
    /// Report table holding computed-field columns; unlike the view table, it reads no attributes
    /// of its own, only its ReportColumnsFromCF children.
    /// </summary>
    public class XEPReportTableFromCF_Import : XEPReportTable_Import
    {
        public List<XEPReportColumnFromCF_Import> xepReportColumns;

        public XEPReportTableFromCF_Import(XmlNode reportTableNode)
        {
            XmlNodeList reportColumnList = reportTableNode.SelectNodes("ReportColumnsFromCF/ReportColumnFromCF");
            xepReportColumns = new List<XEPReportColumnFromCF_Import>(reportColumnList.Count);
            foreach (XmlNode reportColumnNode in reportColumnList)
            {
                XEPReportColumnFromCF_Import reportColumn = new XEPReportColumnFromCF_Import(reportColumnNode);
                xepReportColumns.Add(reportColumn);
            }
            xepReportColumns.Sort(CompareBySequence);
        }

        public override List<XEPReportColumn_Import> GetColumns()
        {
            List<XEPReportColumn_Import> csReportColumns = new List<XEPReportColumn_Import>(xepReportColumns.Count);
            foreach (XEPReportColumnFromCF_Import cFReportColumn in xepReportColumns)
            {
                csReportColumns.Add(cFReportColumn);
            }
            return csReportColumns;
        }

        /// <summary>
        /// Sends each column's formula text to CFormula.ExtractVariableNames, together with the
        /// shared varRefSet, settings and reportRef, so that every formula in the table is scanned
        /// against the same set.
        /// </summary>
        public void GetVariableNamesFromFormulas(string reportOwner, CVariableRefSet varRefSet, VariableImportSettings variableImportSettings, CReportRef reportRef)
        {
            foreach (XEPReportColumnFromCF_Import cFReportColumn in xepReportColumns)
            {
                CFormula.ExtractVariableNames(varRefSet, cFReportColumn.formula, variableImportSettings, reportRef);
            }
        }

        /// <summary>
        /// No sequence is stored for this table, so it reports int.MaxValue; any ordering by
        /// GetSequence puts it after every table whose sequence is lower.
        /// </summary>
        public override int GetSequence()
        {
            return int.MaxValue;
        }
    }

    /// <summary>
    /// Common base for report columns: every kind of column carries a ReportColumnInfo child with
    /// its sequence, grouping, sorting and criteria settings.
    /// </summary>
    public abstract class XEPReportColumn_Import : X_Import
    {
        public XEPReportColumnInfo_Import xepReportColumnInfo;

        public XEPReportColumn_Import(XmlNode reportColumnNode)
        {
            // SelectSingleNode returns null when no ReportColumnInfo child exists; the info
            // constructor then receives null and fails as soon as it reads Attributes.
            XmlNode reportColumnInfoNode = reportColumnNode.SelectSingleNode("ReportColumnInfo");
            xepReportColumnInfo = new XEPReportColumnInfo_Import(reportColumnInfoNode);
        }

        /// <summary>
        /// Exposes the sequence stored in the column info, so sorting can order columns without
        /// knowing which subclass they are.
        /// </summary>
        public int GetSequence()
        {
            return xepReportColumnInfo.sequence;
        }
    }

    /// <summary>
    /// Column taken from a dictionary, named by its required DictColumnName attribute.
    /// </summary>
    public class XEPReportColumnFromDict_Import : XEPReportColumn_Import
    {
        public string dictColumnName;

        public XEPReportColumnFromDict_Import(XmlNode reportColumnNode)
            : base(reportColumnNode)
        {
            dictColumnName = this.LoadString_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromDict.EAttribute>(XEPReportColumnFromDict.EAttribute.DictColumnName));
        }
    }

    /// <summary>
    /// Column taken from a view, named by its required ViewColumnDesc attribute.
    /// </summary>
    public class XEPReportColumnFromView_Import : XEPReportColumn_Import
    {
        public string viewColumnDesc;

        public XEPReportColumnFromView_Import(XmlNode reportColumnNode)
            : base(reportColumnNode)
        {
            viewColumnDesc = this.LoadString_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromView.EAttribute>(XEPReportColumnFromView.EAttribute.ViewColumnDesc));
        }
    }

    /// <summary>
    /// Column whose value is computed from a formula, along with its name, description and the two
    /// flags stored as attributes.
    /// </summary>
    public class XEPReportColumnFromCF_Import : XEPReportColumn_Import
    {
        public string computedFieldName;
        public string computedFieldDesc;
        public bool replaceNull;
        public bool forceDataType;

        public string formula;

        public XEPReportColumnFromCF_Import(XmlNode reportColumnNode)
            : base(reportColumnNode)
        {
            computedFieldName = this.LoadString_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromCF.EAttribute>(XEPReportColumnFromCF.EAttribute.ComputedFieldName));
            computedFieldDesc = this.LoadString_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromCF.EAttribute>(XEPReportColumnFromCF.EAttribute.ComputedFieldDesc));
            replaceNull = this.LoadBool_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromCF.EAttribute>(XEPReportColumnFromCF.EAttribute.ReplaceNull));
            forceDataType = this.LoadBool_NonNull(reportColumnNode.Attributes, this.AttrName<XEPReportColumnFromCF.EAttribute>(XEPReportColumnFromCF.EAttribute.ForceDataType));

            // The formula is the InnerText of the Formula child, so any markup inside that element
            // is flattened to plain text; if the child is missing, formulaNode is null and reading
            // InnerText throws.
            XmlNode formulaNode = reportColumnNode.SelectSingleNode("Formula");
            formula = formulaNode.InnerText;
        }
    }

    /// <summary>
    /// Per-column settings: position, description, grouping, sorting, subtotal, output order,
    /// flags, type and the list of criteria placed on the column.
    /// </summary>
    public class XEPReportColumnInfo_Import : X_Import
    {
        public int sequence;
        public string description;
        /// <summary>
        /// The nullable fields are read with the loaders that allow a missing attribute, so null
        /// stands for a setting the file does not give.
        /// </summary>
        public int? groupByOrder;
        public EColumnFunction? groupFunction;
        public int? sortNum;
        public System.Web.UI.WebControls.SortDirection? sortDirection;
        public int outputSequence;
        public int? subtotalFunction;
        public bool exclude;
        public bool isSelected;
        public EColumnType columnType;

        public List<XEPReportColumnCriteria_Import> xepReportColumnCriterias;

        public XEPReportColumnInfo_Import(XmlNode reportColumnInfoNode)
        {
            sequence = this.LoadInt_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.Sequence));
            description = this.LoadString_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.Description));
            groupByOrder = this.LoadInt(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.GroupByOrder));
            string funcName = this.LoadString(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.GroupFunction));
            // The name "avarage" is replaced by "average" before the enum lookup, so a file with
            // either spelling yields the same group function.
            if (funcName == "avarage") funcName = "average";
            groupFunction = this.LoadEnumFromName<EColumnFunction>(funcName);
            sortNum = this.LoadInt(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.SortNum));
            // The direction name is looked up in System.Web.UI.WebControls.SortDirection, whose
            // members are Ascending and Descending.
            sortDirection = this.LoadEnumFromName<System.Web.UI.WebControls.SortDirection>(this.LoadString(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.SortDirection)));
            outputSequence = this.LoadInt_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.OutputSequence));
            subtotalFunction = this.LoadInt(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.SubtotalFunction));
            exclude = this.LoadBool_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.Exclude));
            isSelected = this.LoadBool_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.IsSelected));
            // The column type is required twice over: the attribute string must be present, and it
            // must name an EColumnType member.
            columnType = this.LoadEnumFromName_NonNull<EColumnType>(this.LoadString_NonNull(reportColumnInfoNode.Attributes, this.AttrName<XEPReportColumnInfo.EAttribute>(XEPReportColumnInfo.EAttribute.ColumnType)));

            // Each ReportColumnCriteria child becomes one criteria object, kept in file order; no
            // criteria nodes give an empty list, not null.
            XmlNodeList reportColumnCriteriaList = reportColumnInfoNode.SelectNodes("ReportColumnCriterias/ReportColumnCriteria");
            xepReportColumnCriterias = new List<XEPReportColumnCriteria_Import>(reportColumnCriteriaList.Count);
            foreach (XmlNode reportColumnCriteriaNode in reportColumnCriteriaList)
            {
                XEPReportColumnCriteria_Import reportColumnCriteria = new XEPReportColumnCriteria_Import(reportColumnCriteriaNode);
                xepReportColumnCriterias.Add(reportColumnCriteria);
            }
        }

        /// <summary>
        /// Goes through the column's criteria and registers the variables they compare against: a
        /// single variable adds one name, and a variable range adds both its min and max names. The
        /// runtime flag passed to Add is true only for EVariableType.Runtime. Criteria that compare
        /// to literal values, columns or computed fields add nothing.
        /// </summary>
        public void GetVariableNames(CVariableRefSet varRefSet, VariableImportSettings variableImportSettings, CReportRef reportRef)
        {
            foreach (XEPReportColumnCriteria_Import reportColumnCriteria in xepReportColumnCriterias)
            {
                XEPReportCriteriaCompareToVariable_Import comparable = reportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToVariable_Import;
                if (comparable != null)
                {
                    varRefSet.Add(comparable.variableName, comparable.variableType == EVariableType.Runtime, variableImportSettings, reportRef);
                }

                XEPReportCriteriaCompareToVariableRange_Import comparableRange = reportColumnCriteria.criteriaValue as XEPReportCriteriaCompareToVariableRange_Import;
                if (comparableRange != null)
                {
                    varRefSet.Add(comparableRange.variableMin.variableName, comparableRange.variableMin.variableType == EVariableType.Runtime, variableImportSettings, reportRef);
                    varRefSet.Add(comparableRange.variableMax.variableName, comparableRange.variableMax.variableType == EVariableType.Runtime, variableImportSettings, reportRef);
                }
            }
        }

        /// <summary>
        /// A column counts as used when it is selected, grouped with a function, sorted,
        /// subtotalled or carries at least one criteria. groupByOrder, sortNum, outputSequence and
        /// exclude are not looked at. For example, a column that is not selected but has
        /// sortDirection Ascending returns true.
        /// </summary>
        public bool IsUsed()
        {
            if (isSelected ||
                groupFunction != null ||
                sortDirection != null ||
                subtotalFunction != null ||
                (xepReportColumnCriterias != null && xepReportColumnCriterias.Count > 0))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A single filter condition on a column: its order, the AND/OR link to the next condition, its
    /// bracket and link levels, the comparison operation and the value it compares to.
    /// </summary>
    public class XEPReportColumnCriteria_Import : X_Import
    {
        public int sequence;
        public EContinuation andOr;
        public int bracketLevel;
        public int? andOrLevel;
        public ECriteriaType operation;

        public XEPReportCriteriaValue_Import criteriaValue;

        /// <summary>
        /// Fetches localized text from the global resource set "XEPReport_Import", so the error
        /// thrown below follows the current culture.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("XEPReport_Import", key);
        }

        public XEPReportColumnCriteria_Import(XmlNode reportColumnCriteriaNode)
        {
            sequence = this.LoadInt_NonNull(reportColumnCriteriaNode.Attributes, this.AttrName<XEPReportColumnCriteria.EAttribute>(XEPReportColumnCriteria.EAttribute.Sequence));
            // The AND/OR name must resolve to an EContinuation member, and the operation name
            // below must resolve to an ECriteriaType member.
            andOr = this.LoadEnumFromName_NonNull<EContinuation>(this.LoadString(reportColumnCriteriaNode.Attributes, this.AttrName<XEPReportColumnCriteria.EAttribute>(XEPReportColumnCriteria.EAttribute.AndOr)));
            bracketLevel = this.LoadInt_NonNull(reportColumnCriteriaNode.Attributes, this.AttrName<XEPReportColumnCriteria.EAttribute>(XEPReportColumnCriteria.EAttribute.BracketLevel));
            andOrLevel = this.LoadInt(reportColumnCriteriaNode.Attributes, this.AttrName<XEPReportColumnCriteria.EAttribute>(XEPReportColumnCriteria.EAttribute.AndOrLevel));
            operation = this.LoadEnumFromName_NonNull<ECriteriaType>(this.LoadString(reportColumnCriteriaNode.Attributes, this.AttrName<XEPReportColumnCriteria.EAttribute>(XEPReportColumnCriteria.EAttribute.Operation)));

            // The value node kinds are tried in a fixed order and the first one found wins; a
            // criteria node holding both CompareToSingleValue and CompareToRange is read as a
            // single value only.
            XmlNode valueSingle = reportColumnCriteriaNode.SelectSingleNode("CompareToSingleValue");
            if (valueSingle != null)
            {
                criteriaValue = new XEPReportCriteriaValueSingle_Import(valueSingle);
                return;
            }

            XmlNode valueRange = reportColumnCriteriaNode.SelectSingleNode("CompareToRange");
            if (valueRange != null)
            {
                criteriaValue = new XEPReportCriteriaValueRange_Import(valueRange);
                return;
            }

            XmlNode valueList = reportColumnCriteriaNode.SelectSingleNode("CompareToValueList");
            if (valueList != null)
            {
                criteriaValue = new XEPReportCriteriaValueList_Import(valueList);
                return;
            }

            XmlNode columnValue = reportColumnCriteriaNode.SelectSingleNode("CompareToReportColumn");
            if (columnValue != null)
            {
                criteriaValue = new XEPReportCriteriaCompareToReportColumn_Import(columnValue);
                return;
            }

            XmlNode cfValue = reportColumnCriteriaNode.SelectSingleNode("CompareToComputedField");
            if (cfValue != null)
            {
                criteriaValue = new XEPReportCriteriaCompareToCF_Import(cfValue);
                return;
            }

            XmlNode varValue = reportColumnCriteriaNode.SelectSingleNode("CompareToVariable");
            if (varValue != null)
            {
                criteriaValue = new XEPReportCriteriaCompareToVariable_Import(varValue);
                return;
            }

            XmlNode varRange = reportColumnCriteriaNode.SelectSingleNode("CompareToVariableRange");
            if (varRange != null)
            {
                criteriaValue = new XEPReportCriteriaCompareToVariableRange_Import(varRange);
                return;
            }

            XmlNode epColumn = reportColumnCriteriaNode.SelectSingleNode("CompareToEPColumn");
            if (epColumn != null)
            {
                criteriaValue = new XEPReportCriteriaCompareToEPColumn_Import(epColumn);
                return;
            }

            // Reached only when none of the eight value node kinds is present, so every criteria
            // object that is built has a non-null criteriaValue.
            throw new Exception(GetResourceText("NoVaueInNode"));
        }
    }

    /// <summary>
    /// Literal comparison value; a missing Value attribute gives an empty string, not null.
    /// </summary>
    public class XEPReportCriteriaValueSingle_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string value;

        public XEPReportCriteriaValueSingle_Import(XmlNode singleValueNode)
        {
            value = this.LoadString(singleValueNode.Attributes, "Value", false) ?? "";
        }
    }

    /// <summary>
    /// Literal range; both the ValueMin and ValueMax attributes are required and are kept as raw
    /// strings.
    /// </summary>
    public class XEPReportCriteriaValueRange_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string valueMin;
        public string valueMax;

        public XEPReportCriteriaValueRange_Import(XmlNode rangeValueNode)
        {
            valueMin = this.LoadString_NonNull(rangeValueNode.Attributes, "ValueMin");
            valueMax = this.LoadString_NonNull(rangeValueNode.Attributes, "ValueMax");
        }
    }

    /// <summary>
    /// Literal value list. An items child must exist, but the whole InnerXml of the list node,
    /// items element included, is what gets passed to XmlStringToValues.
    /// </summary>
    public class XEPReportCriteriaValueList_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public List<string> valueList;

        public XEPReportCriteriaValueList_Import(XmlNode listNode)
        {
            XmlNode itemsNode = listNode.SelectSingleNode("items");
            if (itemsNode != null)
            {
                valueList = eXPorter2Utils.XmlManager.XmlStringToValues(listNode.InnerXml);
            }
            else
            {
                throw new Exception("There is no items node in ReportColumnCriteria/CompareToRange node.");
            }
        }
    }

    /// <summary>
    /// Compares the column to another report column, named by its ColumnDesc attribute.
    /// </summary>
    public class XEPReportCriteriaCompareToReportColumn_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string columnDesc;

        public XEPReportCriteriaCompareToReportColumn_Import(XmlNode columnValueNode)
        {
            columnDesc = this.LoadString_NonNull(columnValueNode.Attributes, "ColumnDesc");
        }
    }

    /// <summary>
    /// Compares the column to a column identified by dictionary name, the EP name and the column
    /// description, all three of them required.
    /// </summary>
    public class XEPReportCriteriaCompareToEPColumn_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string dictName;
        public string epName;
        public string columnDesc;

        public XEPReportCriteriaCompareToEPColumn_Import(XmlNode columnValueNode)
        {
            dictName = this.LoadString_NonNull(columnValueNode.Attributes, this.AttrName<XEPReportCriteriaEPColumn.EAttribute>(XEPReportCriteriaEPColumn.EAttribute.DictName));
            epName = this.LoadString_NonNull(columnValueNode.Attributes, this.AttrName<XEPReportCriteriaEPColumn.EAttribute>(XEPReportCriteriaEPColumn.EAttribute.EPName));
            columnDesc = this.LoadString_NonNull(columnValueNode.Attributes, this.AttrName<XEPReportCriteriaEPColumn.EAttribute>(XEPReportCriteriaEPColumn.EAttribute.ColumnDesc));
        }
    }

    /// <summary>
    /// Compares the column to a computed field, named by its required CFName attribute.
    /// </summary>
    public class XEPReportCriteriaCompareToCF_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string cfName;

        public XEPReportCriteriaCompareToCF_Import(XmlNode cfValueNode)
        {
            cfName = this.LoadString_NonNull(cfValueNode.Attributes, this.AttrName<XEPReportCriteriaCF.EAttribute>(XEPReportCriteriaCF.EAttribute.CFName));
        }
    }

    /// <summary>
    /// Reference to a variable by name. A RuntimeVariable child is checked before a
    /// PredefinedVariable child, and the name is read from whichever child is found; with neither
    /// child, it throws.
    /// </summary>
    public class XEPReportCriteriaCompareToVariable_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public string variableName;
        public EVariableType variableType;

        public XEPReportCriteriaCompareToVariable_Import(XmlNode varValueNode)
        {
            XmlNode runtimeNode = varValueNode.SelectSingleNode("RuntimeVariable");
            if (runtimeNode != null)
            {
                variableName = LoadString_NonNull(runtimeNode.Attributes, "VariableName");
                variableType = EVariableType.Runtime;
                return;
            }

            XmlNode predefinedNode = varValueNode.SelectSingleNode("PredefinedVariable");
            if (predefinedNode != null)
            {
                variableName = LoadString_NonNull(predefinedNode.Attributes, "VariableName");
                variableType = EVariableType.Predefined;
                return;
            }

            throw new Exception("RuntimeVariable or PredefinedVariable node expected.");
        }
    }

    /// <summary>
    /// Variable range: the Min and Max children are each read as a variable reference, so either
    /// end may be runtime or predefined; if a child is missing, null is passed on and fails at its
    /// first SelectSingleNode.
    /// </summary>
    public class XEPReportCriteriaCompareToVariableRange_Import : X_Import, XEPReportCriteriaValue_Import
    {
        public XEPReportCriteriaCompareToVariable_Import variableMin;
        public XEPReportCriteriaCompareToVariable_Import variableMax;

        public XEPReportCriteriaCompareToVariableRange_Import(XmlNode varRangeNode)
        {
            variableMin = new XEPReportCriteriaCompareToVariable_Import(varRangeNode.SelectSingleNode("Min"));
            variableMax = new XEPReportCriteriaCompareToVariable_Import(varRangeNode.SelectSingleNode("Max"));
        }
    }

    /// <summary>
    /// Join between two report tables: two table sequence numbers, the relation type and one or
    /// more column pairs.
    /// </summary>
    public class XEPReportRelation_Import : X_Import
    {
        public int primaryTableSequence;
        public int secondaryTableSequence;
        public ERelationType relationType;
        public List<XEPReportRelationDetails_Import> xepReportRelationDetailsList;

        public XEPReportRelation_Import(XmlNode reportRelationNode)
        {
            primaryTableSequence = this.LoadInt_NonNull(reportRelationNode.Attributes, this.AttrName<XEPReportRelation.EAttribute>(XEPReportRelation.EAttribute.PrimaryTableSequence));
            secondaryTableSequence = this.LoadInt_NonNull(reportRelationNode.Attributes, this.AttrName<XEPReportRelation.EAttribute>(XEPReportRelation.EAttribute.SecondaryTableSequence));
            relationType = this.LoadEnumFromName_NonNull<ERelationType>(this.LoadString_NonNull(reportRelationNode.Attributes, this.AttrName<XEPReportRelation.EAttribute>(XEPReportRelation.EAttribute.RelationType)));

            XmlNodeList reportRelationDetailsList = reportRelationNode.SelectNodes("ReportRelationDetails/Details");
            // A relation with no Details nodes is rejected, so every imported relation has at
            // least one column pair.
            if (reportRelationDetailsList.Count == 0)
            {
                throw new Exception("No ReportRelationDetails/Details node within ReportRelation node.");
            }
            xepReportRelationDetailsList = new List<XEPReportRelationDetails_Import>(reportRelationDetailsList.Count);
            foreach (XmlNode reportRelationDetailsNode in reportRelationDetailsList)
            {
                XEPReportRelationDetails_Import reportRelationDetails = new XEPReportRelationDetails_Import(reportRelationDetailsNode);
                xepReportRelationDetailsList.Add(reportRelationDetails);
            }
        }
    }

    /// <summary>
    /// One column pair of a relation: the primary and secondary column descriptions and the
    /// operator that compares them, all required.
    /// </summary>
    public class XEPReportRelationDetails_Import : X_Import
    {
        public string primaryColumnDesc;
        public string secondaryColumnDesc;
        public EOperator relOperator;

        public XEPReportRelationDetails_Import(XmlNode detailsNode)
        {
            primaryColumnDesc = this.LoadString_NonNull(detailsNode.Attributes, this.AttrName<XEPReportRelationDetails.EAttribute>(XEPReportRelationDetails.EAttribute.PrimaryColumnDesc));
            secondaryColumnDesc = this.LoadString_NonNull(detailsNode.Attributes, this.AttrName<XEPReportRelationDetails.EAttribute>(XEPReportRelationDetails.EAttribute.SecondaryColumnDesc));
            relOperator = this.LoadEnumFromName_NonNull<EOperator>(this.LoadString_NonNull(detailsNode.Attributes, this.AttrName<XEPReportRelationDetails.EAttribute>(XEPReportRelationDetails.EAttribute.Operator)));
        }
    }

    /// <summary>
    /// Base for imported variables: reads the attributes that every variable shares from the outer
    /// variable node. Subclass constructors are handed an inner node and pass its ParentNode up the
    /// chain, so these attributes always come from the outer element.
    /// </summary>
    public abstract class XEPVariable_Import : X_Import
    {
        public string name;
        public string description;
        public EColumnType columnType;
        public string creatorName;
        public DateTime dateCreated;
        public string owner;

        protected XEPVariable_Import(XmlNode varNode)
        {
            name = this.LoadString_NonNull(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.Name));
            // Description is the only optional common attribute; the others are loaded with the
            // non-null loaders.
            description = this.LoadString(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.Description));
            columnType = this.LoadEnumFromName_NonNull<EColumnType>(this.LoadString_NonNull(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.ColumnType)));
            creatorName = this.LoadString_NonNull(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.CreatorName));
            dateCreated = this.LoadDateTime_NonNull(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.DateCreated));
            owner = this.LoadString_NonNull(varNode.Attributes, this.AttrName<XEPVariable.EAttribute>(XEPVariable.EAttribute.Owner));
        }

        /// <summary>
        /// Factory for variables: a RuntimeVariable child is checked before a PredefinedVariable
        /// child, and a node with neither throws.
        /// </summary>
        public static XEPVariable_Import Create(XmlNode varNode)
        {
            XmlNode runtimeNode = varNode.SelectSingleNode("RuntimeVariable");
            if (runtimeNode != null)
                return XEPVariableRuntime_Import.Create(runtimeNode);

            XmlNode predefinedNode = varNode.SelectSingleNode("PredefinedVariable");
            if (predefinedNode != null)
                return new XEPVariablePredefined_Import(predefinedNode);

            throw new Exception("Variable node has no RuntimeVariable nor PredefinedVariable child node.");
        }
    }

    /// <summary>
    /// Base for runtime variables: the node it receives is RuntimeVariable, and its parent is the
    /// variable node that holds the common attributes.
    /// </summary>
    public abstract class XEPVariableRuntime_Import : XEPVariable_Import
    {
        protected XEPVariableRuntime_Import(XmlNode runVarNode)
            : base(runVarNode.ParentNode)
        {
        }

        /// <summary>
        /// Picks the runtime variable kind from the children of RuntimeVariable: items gives a
        /// fixed value list, DictColumnPair gives values from a dictionary table, and anything else
        /// gives a keyed-in variable. items is checked first.
        /// </summary>
        public static XEPVariableRuntime_Import Create(XmlNode runVarNode)
        {
            XmlNode itemsNode = runVarNode.SelectSingleNode("items");
            if (itemsNode != null)
            {
                XEPVariableRuntimeItems_Import varRunItems = new XEPVariableRuntimeItems_Import(itemsNode);
                return varRunItems;
            }

            XmlNode dictNode = runVarNode.SelectSingleNode("DictColumnPair");
            if (dictNode != null)
            {
                XEPVariableRuntimeDict_Import varRunDict = new XEPVariableRuntimeDict_Import(dictNode);
                return varRunDict;
            }

            XEPVariableRuntimeKeyedIn_Import varRunKeyedIn = new XEPVariableRuntimeKeyedIn_Import(runVarNode);
            return varRunKeyedIn;
        }
    }

    public class XEPVariableRuntimeItems_Import : XEPVariableRuntime_Import
    {
        public List<string> valueList;

        /// <summary>
        /// itemsNode.ParentNode is the RuntimeVariable node, and the base constructor takes that
        /// node's parent in turn, so the common attributes are read two levels above items.
        /// </summary>
        public XEPVariableRuntimeItems_Import(XmlNode itemsNode)
            : base(itemsNode.ParentNode)
        {
            // The values are parsed from the InnerXml of RuntimeVariable, not from items alone; a
            // null or empty result throws, so an items variable always has at least one value.
            valueList = eXPorter2Utils.XmlManager.XmlStringToValues(itemsNode.ParentNode.InnerXml);
            if (valueList == null || valueList.Count == 0)
                throw new Exception("RuntimeVariable/items node is invalid.");
        }
    }

    /// <summary>
    /// Runtime variable whose values come from a dictionary table: the dictionary, the table's
    /// original schema and name, the remapped schema and name, and the value and description
    /// columns.
    /// </summary>
    public class XEPVariableRuntimeDict_Import : XEPVariableRuntime_Import
    {
        public string dictName;
        /// <summary>
        /// The original schema and name can only be assigned in the constructor; the remapped pair
        /// is filled in later by SetDictSchemaTableMapping.
        /// </summary>
        public readonly string tableSchemaOrg;
        public readonly string tableNameOrg;
        public string tableSchemaNew;
        public string tableNameNew;
        public string columnNameValue;
        public string columnNameDesc;

        public XEPVariableRuntimeDict_Import(XmlNode dictNode)
            : base(dictNode.ParentNode)
        {
            dictName = this.LoadString_NonNull(dictNode.Attributes, this.AttrName<XEPDictColumnPair.EAttribute>(XEPDictColumnPair.EAttribute.DictName));
            tableSchemaOrg = this.LoadString(dictNode.Attributes, this.AttrName<XEPDictColumnPair.EAttribute>(XEPDictColumnPair.EAttribute.TableSchema));
            tableNameOrg = this.LoadString_NonNull(dictNode.Attributes, this.AttrName<XEPDictColumnPair.EAttribute>(XEPDictColumnPair.EAttribute.TableName));
            columnNameValue = this.LoadString_NonNull(dictNode.Attributes, this.AttrName<XEPDictColumnPair.EAttribute>(XEPDictColumnPair.EAttribute.ColumnNameValue));
            columnNameDesc = this.LoadString(dictNode.Attributes, this.AttrName<XEPDictColumnPair.EAttribute>(XEPDictColumnPair.EAttribute.ColumnNameDesc));

            // A missing TableSchema attribute becomes an empty string, so the match in
            // SetDictSchemaTableMapping and the tableSchema fallback compare against "" and never
            // against null.
            if (tableSchemaOrg == null)
                tableSchemaOrg = string.Empty;
        }

        /// <summary>
        /// Finds the dictionary table whose original name equals tableNameOrg and whose original
        /// schema equals tableSchemaOrg or is null, then copies that table's new schema and name.
        /// No match throws with the schema and name in the message, and SingleOrDefault also throws
        /// when more than one table matches. For example, with tableSchemaOrg "" a table with a
        /// null schema or with schema "" matches, but one with schema "dbo" does not.
        /// </summary>
        public void SetDictSchemaTableMapping(List<XDIDictTable_Import> xdiDictTables)
        {
            XDIDictTable_Import xdiDictTable = xdiDictTables.Where(
                t => (t.tableSchemaOrg == null || t.tableSchemaOrg == tableSchemaOrg) &&
                     t.tableNameOrg == tableNameOrg).SingleOrDefault();

            if (xdiDictTable == null)
                throw new Exception(string.Format("Table '{0}'.'{1}' not found.", tableSchemaOrg, tableNameOrg));

            tableSchemaNew = xdiDictTable.tableSchemaNew;
            tableNameNew = xdiDictTable.tableNameNew;
        }

        /// <summary>
        /// The remapped schema when it is set and non-empty, otherwise the original one; for
        /// example, tableSchemaNew "" returns tableSchemaOrg.
        /// </summary>
        public string tableSchema
        {
            get
            {
                if (!string.IsNullOrEmpty(tableSchemaNew))
                    return tableSchemaNew;
                else
                    return tableSchemaOrg;
            }
        }

        /// <summary>
        /// The remapped table name when it is set and non-empty, otherwise the original name.
        /// </summary>
        public string tableName
        {
            get
            {
                if (!string.IsNullOrEmpty(tableNameNew))
                    return tableNameNew;
                else
                    return tableNameOrg;
            }
        }
    }

    /// <summary>
    /// Runtime variable with neither items nor DictColumnPair; it carries only the common
    /// attributes.
    /// </summary>
    public class XEPVariableRuntimeKeyedIn_Import : XEPVariableRuntime_Import
    {
        public XEPVariableRuntimeKeyedIn_Import(XmlNode runVarNode)
            : base(runVarNode)
        {
        }
    }

    /// <summary>
    /// Predefined variable: its value is the text of the required item child.
    /// </summary>
    public class XEPVariablePredefined_Import : XEPVariable_Import
    {
        public string value;

        public XEPVariablePredefined_Import(XmlNode preVarNode)
            : base(preVarNode.ParentNode)
        {
            XmlNode itemNode = preVarNode.SelectSingleNode("item");
            if (itemNode != null)
            {
                // An empty item text falls through to the exception below, just as a missing item
                // does, so value is never empty once the object is built.
                value = itemNode.InnerText;
                if (value.Length > 0)
                    return;
            }

            throw new Exception("PredefinedVariable node must have a proper 'item' child node.");
        }
    }


    /// <summary>
    /// Identifies the report a variable reference came from, by dictionary, EP and view name;
    /// stored as the value for each variable name in CVariableRefSet.
    /// </summary>
    public class CReportRef
    {
        public string dictName;
        public string epName;
        public string viewName;

        public CReportRef(string dictName, string epName, string viewName)
        {
            this.dictName = dictName;
            this.epName = epName;
            this.viewName = viewName;
        }
    }

    /// <summary>
    /// Set of variable names referenced for one owner, with runtime and predefined names kept
    /// apart.
    /// </summary>
    public class CVariableRefSet
    {
        public string owner;   //variable belongs to owner
        /// <summary>
        /// Keys are variable names in lower case, and each value is the report where that name was
        /// first recorded.
        /// </summary>
        public Dictionary<string, CReportRef> runVarNames = new Dictionary<string, CReportRef>();
        public Dictionary<string, CReportRef> preVarNames = new Dictionary<string, CReportRef>();

        public CVariableRefSet(string owner) 
        {
            this.owner = owner;
        }

        /// <summary>
        /// Chooses the dictionary by the runtime flag and skips names already present, compared in
        /// lower case. Otherwise it asks variableImportSettings.GetItem for the variable under this
        /// owner, and records the name only when GetItem returns something. A name that is not
        /// recorded is looked up again on every later Add. For example, Add("Region") and then
        /// Add("REGION") leave one key, "region", mapped to the first reportRef.
        /// </summary>
        public void Add(string varName, bool runtime, VariableImportSettings variableImportSettings, CReportRef reportRef)
        {
            Dictionary<string, CReportRef> vars = runtime ? runVarNames : preVarNames;
            if (!vars.ContainsKey(varName.ToLower()))
            {
                var createdVariable = variableImportSettings.GetItem(owner, varName, runtime, false);
                if (createdVariable != null)
                {
                    vars.Add(varName.ToLower(), reportRef);
                }
            }
        }
    }

    /// <summary>
    /// Holds one CVariableRefSet per owner, in a list searched from the start, with owners compared
    /// without regard to case.
    /// </summary>
    public class CVariableRefSetDict
    {
        public List<CVariableRefSet> varRefSetList = new List<CVariableRefSet>();

        /// <summary>
        /// Reports whether an owner already has a set, comparing lower-cased names; it never
        /// creates one.
        /// </summary>
        public bool ContainsItem(string owner) 
        {
            foreach (CVariableRefSet varRefSet in varRefSetList)
            {
                if (varRefSet.owner.ToLower() == owner.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get-or-create: returns the existing set for the owner, ignoring case, or appends a new
        /// set that keeps the owner string with the casing it was given.
        /// </summary>
        public CVariableRefSet GetItem(string owner) 
        {
            foreach (CVariableRefSet varRefSet in varRefSetList)
            {
                if (varRefSet.owner.ToLower() == owner.ToLower())
                {
                    return varRefSet;
                }
            }
           
            CVariableRefSet newVarRefSet = new CVariableRefSet(owner);
            varRefSetList.Add(newVarRefSet);
            return newVarRefSet;
        }
    }

    /// <summary>
    /// Tracks export progress as a running total and a count of exported items, and reports an
    /// integer percentage after each item.
    /// </summary>
    public class ExportProgress
    {
        private OnItemExportedDel onItemExportedDel;
        private int allCount;
        private int exportedCount;

        public ExportProgress(OnItemExportedDel onItemExportedDel)
        {
            this.onItemExportedDel = onItemExportedDel;
        }

        public delegate void OnItemExportedDel(int percent);

        /// <summary>
        /// The total can be added in parts; it must be above zero before OnItemExported runs with a
        /// callback set, or the percentage division throws DivideByZeroException.
        /// </summary>
        public void AddToAllCount(int count)
        {
            allCount += count;
        }

        /// <summary>
        /// Increments the count even when no callback is set, so the count stays correct if
        /// progress is read later.
        /// </summary>
        public void OnItemExported()
        {
            exportedCount++;
            if (onItemExportedDel != null)
            {
                // Integer division rounds down: 1 of 3 gives 33, and the callback sees 100 only
                // when the count reaches the total; exporting more items than were added to the
                // total gives values above 100.
                int percent = exportedCount * 100 / allCount;
                onItemExportedDel(percent);
            }
        }

    }
}
