/*
 * Builds a tree of export objects for one report from database rows and then writes that tree out
 * as XML. XEPReport.Create starts the chain: it reads the report row, then calls a Create method
 * for each table, relation and variable sequence. Each table's Create builds its columns, and each
 * column builds its shared column info, criteria and criteria values. Every Create fetches its
 * rows through a table adapter inside a using block, so each adapter is disposed before the next
 * query. GetNode then walks the same tree top-down, so Create must have filled the lists first.
 * Dates use ExportManager.dateTimeFormat, flags become "1" or "0", and most nullable fields become
 * empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewReportTableAdapters = eXPorter2DataSets.dsViewReportTableAdapters;
using SortDirection = System.Web.UI.WebControls.SortDirection;

namespace eXPorter2Logic.exportImport {

    /// <summary>
    /// Root export node for a single report. Its attributes are keyed by EAttribute, and its three
    /// public lists hold the child nodes, which only Create fills.
    /// </summary>
    public class XEPReport : ExportNodeWithAttributes<XEPReport.EAttribute> {
        public enum EAttribute {
            DictName,
            CreatorName,
            DateCreated,
            ModificatorName,
            DateModified,
            UseDistinct,
            ReplaceNullColumns,
            TrimColumns,
            CriteriasCI,
            TrimCriterias,
            Owner
        }

        /// <summary>
        /// One entry per ReportTable row, in the order the adapter returns them; each element is
        /// one of the three table kinds chosen in Create.
        /// </summary>
        public List<IXEPReportTable> xepReportTables;
        public List<XEPReportRelation> xepReportRelations;
        /// <summary>
        /// Stays null when Create gets a null sequence table. GetNode then leaves out the
        /// VariableSequences element, while an empty table still yields an empty element.
        /// </summary>
        public List<XEPVariableSequence> xepVariableSequences;

        /// <summary>
        /// Private, so instances come only from Create, which sets the lists that GetNode iterates.
        /// </summary>
        XEPReport() { }

        /// <summary>
        /// The report row is taken as element [0] of the lookup, so an id that matches no row fails
        /// here before any node is built.
        /// </summary>
        public static XEPReport Create(int idReport, string owner, ds1.VariableSequenceDataTable dtVarSequence) {
            ds1.ReportRow drReport; 
            using (var daReport = AdapterManager.Create<ds1TableAdapters.ReportTableAdapter>()) {
                drReport = daReport.GetDataByIDReport(idReport)[0];
            }

            var xepReport = new XEPReport();

            // DictName is also passed to every table and column Create below, so dictionary column
            // lookups resolve against this report's dictionary.
            xepReport.attributes.Add(EAttribute.DictName, drReport.DictName);
            xepReport.attributes.Add(EAttribute.CreatorName, drReport.CreatorName);
            // DateCreated is formatted with no null check, unlike DateModified below, so the row
            // must always carry it.
            xepReport.attributes.Add(EAttribute.DateCreated, drReport.DateCreated.ToString(ExportManager.dateTimeFormat));
            // A null ModificatorName and an empty one both export as an empty string, so the XML
            // cannot tell them apart.
            xepReport.attributes.Add(EAttribute.ModificatorName, drReport.IsModificatorNameNull() ? string.Empty : drReport.ModificatorName);
            xepReport.attributes.Add(EAttribute.DateModified, drReport.IsDateModifiedNull() ? string.Empty : drReport.DateModified.ToString(ExportManager.dateTimeFormat));
            // Boolean settings are written as "1" for true and "0" for false; the same convention
            // holds for every flag in this file.
            xepReport.attributes.Add(EAttribute.UseDistinct, drReport.UseDistinct ? "1" : "0");
            xepReport.attributes.Add(EAttribute.ReplaceNullColumns, drReport.ReplaceNullColumns ? "1" : "0");
            xepReport.attributes.Add(EAttribute.TrimColumns, drReport.TrimColumns ? "1" : "0");
            xepReport.attributes.Add(EAttribute.CriteriasCI, drReport.CriteriasCI ? "1" : "0");
            xepReport.attributes.Add(EAttribute.TrimCriterias, drReport.TrimCriterias ? "1" : "0");
            // Owner comes from the caller, not from the report row.
            xepReport.attributes.Add(EAttribute.Owner, owner);

            ds1.ReportTableDataTable dtReportTable;
            using (var daReportTable = AdapterManager.Create<ds1TableAdapters.ReportTableTableAdapter>()) {
                dtReportTable = daReportTable.GetDataByIDReport(idReport);
            }

            xepReport.xepReportTables = new List<IXEPReportTable>(dtReportTable.Count);
            // The table kind is chosen by which key is set, with IDDictTable checked first. A row
            // with both IDDictTable and ViewIDReport set exports as a dictionary table, and a row
            // with neither becomes a computed-field table, which gets no Sequence.
            foreach (ds1.ReportTableRow drReportTable in dtReportTable) {
                if (!drReportTable.IsIDDictTableNull()) {
                    xepReport.xepReportTables.Add(XEPReportTableFromDict.Create(drReport.DictName, drReportTable.IDReportTable, drReportTable.IDDictTable, drReportTable.Sequence));
                } else if (!drReportTable.IsViewIDReportNull()) {
                    xepReport.xepReportTables.Add(XEPReportTableFromView.Create(drReport.DictName, drReportTable.IDReportTable, drReportTable.ViewIDReport, drReportTable.Sequence));
                } else {
                    xepReport.xepReportTables.Add(XEPReportTableFromCF.Create(drReport.DictName, drReportTable.IDReportTable));
                }
            }

            ds1.ReportRelationDataTable dtReportRelation;
            using (var daReportRelation = AdapterManager.Create<ds1TableAdapters.ReportRelationTableAdapter>()) {
                dtReportRelation = daReportRelation.GetDataByIDReport(idReport);
            }

            xepReport.xepReportRelations = new List<XEPReportRelation>(dtReportRelation.Count);
            // One relation node per ReportRelation row, built from the whole row by
            // XEPReportRelation.Create.
            foreach (ds1.ReportRelationRow drReportRelation in dtReportRelation) {
                xepReport.xepReportRelations.Add(XEPReportRelation.Create(drReportRelation));
            }

            // Null means no sequences were supplied, which is kept distinct from an empty table
            // (see the field comment).
            if (dtVarSequence != null) {
                xepReport.xepVariableSequences = new List<XEPVariableSequence>(dtVarSequence.Count);
                foreach (ds1.VariableSequenceRow drVarSequence in dtVarSequence) {
                    xepReport.xepVariableSequences.Add(XEPVariableSequence.Create(drVarSequence));
                }
            }

            return xepReport;
        }

        /// <summary>
        /// XmlNode content: <Report>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            // Children are appended in a fixed order: ReportTables, then ReportRelations, then the
            // optional VariableSequences.
            XmlElement xmlReport = xmlDoc.CreateElement("Report");
            WriteAttributes(xmlReport, xmlDoc);

            XmlElement xmlReportTables = xmlDoc.CreateElement("ReportTables");
            // xepReportTables and xepReportRelations must have been set by Create; a null list
            // would make foreach throw a NullReferenceException. Empty lists still produce empty
            // container elements.
            foreach (IXEPReportTable xepReportTable in xepReportTables) {
                XmlElement xmlReportTable = xepReportTable.GetNode(xmlDoc);
                xmlReportTables.AppendChild(xmlReportTable);
            }
            xmlReport.AppendChild(xmlReportTables);

            XmlElement xmlReportRelations = xmlDoc.CreateElement("ReportRelations");
            foreach (XEPReportRelation xepReportRelation in xepReportRelations) {
                XmlElement xmlReportRelation = xepReportRelation.GetNode(xmlDoc);
                xmlReportRelations.AppendChild(xmlReportRelation);
            }
            xmlReport.AppendChild(xmlReportRelations);

            if (xepVariableSequences != null) {
                XmlElement xmlVariableSequences = xmlDoc.CreateElement("VariableSequences");
                foreach (XEPVariableSequence xepVariableSequence in xepVariableSequences) {
                    XmlElement xmlVariableSequence = xepVariableSequence.GetNode(xmlDoc);
                    xmlVariableSequences.AppendChild(xmlVariableSequence);
                }
                xmlReport.AppendChild(xmlVariableSequences);
            }

            return xmlReport;
        }
    }

    /// <summary>
    /// Export node that refers to a runtime variable by owner and name, plus its position in the
    /// report's variable order.
    /// </summary>
    public class XEPVariableSequence : ExportNodeWithAttributes<XEPVariableSequence.EAttribute> {
        public enum EAttribute {
            VarOwner,
            VarName,
            Sequence
        }

        XEPVariableSequence() { }

        public static XEPVariableSequence Create(ds1.VariableSequenceRow drVarSequence) {
            // The numeric IDVarRuntime is not exported. It is resolved through ManagerVariables so
            // that only the variable's Owner and Name are written.
            CVariableRuntime rVar = ManagerVariables.GetRuntimeVar(drVarSequence.IDVarRuntime);

            // The collection initializer calls Add on the inherited attributes collection, just as
            // the explicit Add calls do in the other Create methods.
            return new XEPVariableSequence {
                attributes = {
                    {EAttribute.VarOwner, rVar.Owner},
                    {EAttribute.VarName,  rVar.Name},
                    {EAttribute.Sequence, drVarSequence.Sequence.ToString()}
                }
            };
        }

        /// <summary>
        /// Attributes only; this element has no children.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlVariableSequence = xmlDoc.CreateElement("VariableSequence");
            WriteAttributes(xmlVariableSequence, xmlDoc);
            return xmlVariableSequence;
        }
    }

    /// <summary>
    /// Report table backed by a dictionary table. It identifies that table by schema and name
    /// rather than by id.
    /// </summary>
    class XEPReportTableFromDict : ExportNodeWithAttributes<XEPReportTableFromDict.EAttribute>, IXEPReportTable {
        public enum EAttribute {
            Sequence,
            DictTableSchema,
            DictTableName
        }

        public List<XEPReportColumnFromDict> xepReportColumnsFromDict;

        XEPReportTableFromDict() { }

        /// <summary>
        /// The dictionary table row is read by idDictTable as element [0], while the columns are
        /// read by idReportTable, so both ids must refer to existing rows.
        /// </summary>
        public static XEPReportTableFromDict Create(string dictName, int idReportTable, int idDictTable, int sequence) {
            ds1.DictTableRow drDictTable;
            using (var daDictTable = AdapterManager.Create<ds1TableAdapters.DictTableTableAdapter>()) {
                drDictTable = daDictTable.GetDataByIDDictTable(idDictTable)[0];
            }

            var xepReportTableFromDict = new XEPReportTableFromDict();
            xepReportTableFromDict.attributes.Add(EAttribute.Sequence, sequence.ToString());
            xepReportTableFromDict.attributes.Add(EAttribute.DictTableSchema, drDictTable.TableSchema);
            xepReportTableFromDict.attributes.Add(EAttribute.DictTableName, drDictTable.TableName);

            ds1.ReportColumnDataTable dtReportColumn;
            using (var daReportColumn = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>()) {
                dtReportColumn = daReportColumn.GetDataByIDReportTable(idReportTable);
            }
            // One XEPReportColumnFromDict per ReportColumn row of this report table. Each one
            // looks up its dictionary column by dictName.
            xepReportTableFromDict.xepReportColumnsFromDict = new List<XEPReportColumnFromDict>(dtReportColumn.Count);
            foreach (ds1.ReportColumnRow drReportColumn in dtReportColumn) {
                xepReportTableFromDict.xepReportColumnsFromDict.Add(XEPReportColumnFromDict.Create(dictName, drReportColumn));
            }

            return xepReportTableFromDict;
        }

        /// <summary>
        /// XmlNode content: <ReportTableFromDict><ReportColumnsFromDict>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            // Produces ReportTableFromDict with its attributes and a ReportColumnsFromDict child,
            // which is present even when there are no columns.
            XmlElement xmlReportTableFromDict = xmlDoc.CreateElement("ReportTableFromDict");
            WriteAttributes(xmlReportTableFromDict, xmlDoc);

            XmlElement xmlReportColumnsFromDict = xmlDoc.CreateElement("ReportColumnsFromDict");
            foreach (XEPReportColumnFromDict xepReportColumn in xepReportColumnsFromDict) {
                XmlElement xmlReportColumn = xepReportColumn.GetNode(xmlDoc);
                xmlReportColumnsFromDict.AppendChild(xmlReportColumn);
            }

            xmlReportTableFromDict.AppendChild(xmlReportColumnsFromDict);
            return xmlReportTableFromDict;
        }
    }

    /// <summary>
    /// Report table backed by another report used as a view, identified in the export by the view's
    /// name.
    /// </summary>
    class XEPReportTableFromView : ExportNodeWithAttributes<XEPReportTableFromView.EAttribute>, IXEPReportTable {
        public enum EAttribute {
            Sequence,
            ViewName
        }

        public List<XEPReportColumnFromView> xepReportColumnsFromView;

        XEPReportTableFromView() { }

        /// <summary>
        /// View info is looked up by viewIDReport and taken as element [0]; only its ViewName is
        /// exported along with the sequence.
        /// </summary>
        public static XEPReportTableFromView Create(string dictName, int idReportTable, int viewIDReport, int sequence) {
            dsViewReport.ViewInfoRow drView;
            using (var daView = AdapterManager.Create<dsViewReportTableAdapters.ViewInfoTableAdapter>()) {
                drView = daView.GetDataByViewIDReport(viewIDReport)[0];
            }

            var xepReportTableFromView = new XEPReportTableFromView();
            xepReportTableFromView.attributes.Add(EAttribute.Sequence, sequence.ToString());
            xepReportTableFromView.attributes.Add(EAttribute.ViewName, drView.ViewName);

            ds1.ReportColumnDataTable dtReportColumn;
            using (var daReportColumn = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>()) {
                dtReportColumn = daReportColumn.GetDataByIDReportTable(idReportTable);
            }

            // Columns are loaded by idReportTable, the same way as for dictionary tables, but each
            // one is turned into a view column node.
            xepReportTableFromView.xepReportColumnsFromView = new List<XEPReportColumnFromView>(dtReportColumn.Count);
            foreach (ds1.ReportColumnRow drReportColumn in dtReportColumn) {
                xepReportTableFromView.xepReportColumnsFromView.Add(XEPReportColumnFromView.Create(dictName, drReportColumn));
            }

            return xepReportTableFromView;
        }

        /// <summary>
        /// XmlNode content: <ReportTableFromView><ReportColumnsFromView>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            // Same shape as the dictionary table element: attributes, then a ReportColumnsFromView
            // container.
            XmlElement xmlReportTableFromView = xmlDoc.CreateElement("ReportTableFromView");
            WriteAttributes(xmlReportTableFromView, xmlDoc);

            XmlElement xmlReportColumnsFromView = xmlDoc.CreateElement("ReportColumnsFromView");
            foreach (XEPReportColumnFromView xepReportColumn in xepReportColumnsFromView) {
                XmlElement xmlReportColumn = xepReportColumn.GetNode(xmlDoc);
                xmlReportColumnsFromView.AppendChild(xmlReportColumn);
            }

            xmlReportTableFromView.AppendChild(xmlReportColumnsFromView);
            return xmlReportTableFromView;
        }
    }

    /// <summary>
    /// Report table made only of computed-field columns. It does not derive from
    /// ExportNodeWithAttributes, so it carries no attributes, not even a Sequence.
    /// </summary>
    class XEPReportTableFromCF : IXEPReportTable {
        public List<XEPReportColumnFromCF> xepReportColumnsFromCF;

        XEPReportTableFromCF() { }

        /// <summary>
        /// idReportTable goes both to the column lookup and to each column's Create, where it is
        /// used to convert the computed field's formula.
        /// </summary>
        public static XEPReportTableFromCF Create(string dictName, int idReportTable) {
            var xepReportTableFromCF = new XEPReportTableFromCF();

            ds1.ReportColumnDataTable dtReportColumn;
            using (var daReportColumn = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>()) {
                dtReportColumn = daReportColumn.GetDataByIDReportTable(idReportTable);
            }
            xepReportTableFromCF.xepReportColumnsFromCF = new List<XEPReportColumnFromCF>(dtReportColumn.Count);
            foreach (ds1.ReportColumnRow drReportColumn in dtReportColumn) {
                xepReportTableFromCF.xepReportColumnsFromCF.Add(XEPReportColumnFromCF.Create(dictName, idReportTable, drReportColumn));
            }

            return xepReportTableFromCF;
        }

        /// <summary>
        /// XmlNode content: <ReportTableFromCF><ReportColumnsFromCF>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            // No WriteAttributes call here, because this class has no attribute collection.
            XmlElement xmlReportTableFromCF = xmlDoc.CreateElement("ReportTableFromCF");
            XmlElement xmlReportColumnsFromCF = xmlDoc.CreateElement("ReportColumnsFromCF");
            foreach (XEPReportColumnFromCF xepReportColumn in xepReportColumnsFromCF) {
                XmlElement xmlReportColumn = xepReportColumn.GetNode(xmlDoc);
                xmlReportColumnsFromCF.AppendChild(xmlReportColumn);
            }
            xmlReportTableFromCF.AppendChild(xmlReportColumnsFromCF);
            
            return xmlReportTableFromCF;
        }
    }

    /// <summary>
    /// Column taken from a dictionary table, exported by the dictionary column's name plus the
    /// shared column info.
    /// </summary>
    class XEPReportColumnFromDict : ExportNodeWithAttributes<XEPReportColumnFromDict.EAttribute> {
        public enum EAttribute {
            DictColumnName
        }

        public XEPReportColumnInfo xepReportColumnInfo;

        XEPReportColumnFromDict() { }

        public static XEPReportColumnFromDict Create(string dictName, ds1.ReportColumnRow drReportColumn) {
            // The column is resolved through CManagerDictColumns using the report's dictionary
            // name and IDDictColumn; only its Name is written, not the id.
            ds1.DictColumnRow drDictColumn = CManagerDictColumns.GetColumn(dictName, drReportColumn.IDDictColumn);

            return new XEPReportColumnFromDict {
                attributes = {
                    {EAttribute.DictColumnName, drDictColumn.Name}
                },
                xepReportColumnInfo = XEPReportColumnInfo.Create(drReportColumn)
            };
        }

        /// <summary>
        /// XmlNode content: <ReportColumnFromDict><ReportColumnInfo>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlReportColumnFromDict = xmlDoc.CreateElement("ReportColumnFromDict");
            WriteAttributes(xmlReportColumnFromDict, xmlDoc);

            XmlElement xmlReportColumnInfo = xepReportColumnInfo.GetNode(xmlDoc);
            xmlReportColumnFromDict.AppendChild(xmlReportColumnInfo);

            return xmlReportColumnFromDict;
        }
    }

    /// <summary>
    /// Column that points at a column of the view report, exported by that column's description.
    /// </summary>
    class XEPReportColumnFromView : ExportNodeWithAttributes<XEPReportColumnFromView.EAttribute> {
        public enum EAttribute {
            ViewColumnDesc
        }

        public XEPReportColumnInfo xepReportColumnInfo;

        XEPReportColumnFromView() { }

        /// <summary>
        /// IDViewReportColumn is followed to another ReportColumn row, taken as element [0]. The
        /// Description of that row, not of this column, becomes ViewColumnDesc.
        /// </summary>
        public static XEPReportColumnFromView Create(string dictName, ds1.ReportColumnRow drReportColumn) {
            ds1.ReportColumnRow drViewReportColumn;
            using (var daViewColumn = AdapterManager.Create<ds1TableAdapters.ReportColumnTableAdapter>()) {
                drViewReportColumn = daViewColumn.GetDataByIDReportColumn(drReportColumn.IDViewReportColumn)[0];
            }

            return new XEPReportColumnFromView {
                attributes = {
                    {EAttribute.ViewColumnDesc, drViewReportColumn.Description}
                },
                xepReportColumnInfo = XEPReportColumnInfo.Create(drReportColumn)
            };
        }

        /// <summary>
        /// XmlNode content: <ReportColumnFromView><ReportColumnInfo>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlReportColumnFromView = xmlDoc.CreateElement("ReportColumnFromView");
            WriteAttributes(xmlReportColumnFromView, xmlDoc);

            XmlElement xmlReportColumnInfo = xepReportColumnInfo.GetNode(xmlDoc);
            xmlReportColumnFromView.AppendChild(xmlReportColumnInfo);

            return xmlReportColumnFromView;
        }
    }

    /// <summary>
    /// Column computed from a formula. Its computed-field settings go into attributes, and the
    /// formula text goes into a child element.
    /// </summary>
    class XEPReportColumnFromCF : ExportNodeWithAttributes<XEPReportColumnFromCF.EAttribute> {
        public enum EAttribute {
            ComputedFieldName,
            ComputedFieldDesc,
            ReplaceNull,
            ForceDataType
        }

        public string formula;
        public XEPReportColumnInfo xepReportColumnInfo;

        XEPReportColumnFromCF() { }

        /// <summary>
        /// The computed field row is read by the column's IDComputedField as element [0], so that
        /// id must exist.
        /// </summary>
        public static XEPReportColumnFromCF Create(string dictName, int idReportTable, ds1.ReportColumnRow drReportColumn) {
            ds1.ComputedFieldRow drComputedField;
            using (var daComputedField = AdapterManager.Create<ds1TableAdapters.ComputedFieldTableAdapter>()) {
                drComputedField = daComputedField.GetDataByIDComputedField(drReportColumn.IDComputedField)[0];
            }

            var xepReportColumnFromCF = new XEPReportColumnFromCF();

            xepReportColumnFromCF.attributes.Add(EAttribute.ComputedFieldName, drComputedField.Name);
            // Description is read with no null check, unlike the nullable fields of
            // XEPReportColumnInfo.
            xepReportColumnFromCF.attributes.Add(EAttribute.ComputedFieldDesc, drComputedField.Description);
            xepReportColumnFromCF.attributes.Add(EAttribute.ReplaceNull, drComputedField.ReplaceNULL ? "1" : "0");
            xepReportColumnFromCF.attributes.Add(EAttribute.ForceDataType, drComputedField.ForceDataType ? "1" : "0");

            // The stored Formula, together with idReportTable, is passed to
            // CFormula.MakeFromXmlId_ForExportReport, and only the resulting formula string is
            // kept for export.
            CFormula cFormula = CFormula.MakeFromXmlId_ForExportReport(drComputedField.Formula, idReportTable);
            xepReportColumnFromCF.formula = cFormula.formula;

            // Column info is built last, after the formula conversion has succeeded.
            xepReportColumnFromCF.xepReportColumnInfo = XEPReportColumnInfo.Create(drReportColumn);

            return xepReportColumnFromCF;
        }

        /// <summary>
        /// XmlNode content: <ReportColumnFromCF><ReportColumnInfo><Formula>.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlReportColumnFromCF = xmlDoc.CreateElement("ReportColumnFromCF");
            WriteAttributes(xmlReportColumnFromCF, xmlDoc);

            XmlElement xmlReportColumnInfo = xepReportColumnInfo.GetNode(xmlDoc);
            xmlReportColumnFromCF.AppendChild(xmlReportColumnInfo);

            // The formula goes into element text rather than an attribute. Setting InnerText
            // escapes markup characters such as < and &.
            XmlElement xmlFormula = xmlDoc.CreateElement("Formula");
            xmlFormula.InnerText = formula;
            xmlReportColumnFromCF.AppendChild(xmlFormula);

            return xmlReportColumnFromCF;
        }
    }

    /// <summary>
    /// Settings shared by every column kind: ordering, grouping, sorting, output flags and the
    /// column's criteria.
    /// </summary>
    class XEPReportColumnInfo : ExportNodeWithAttributes<XEPReportColumnInfo.EAttribute> {
        public enum EAttribute {
            Sequence,
            Description,
            GroupByOrder,
            GroupFunction,
            SortNum,
            SortDirection,
            OutputSequence,
            SubtotalFunction,
            Exclude,
            IsSelected,
            ColumnType
        }

        public List<XEPReportColumnCriteria> xepReportColumnCriterias;

        /// <summary>
        /// Nullable fields become empty strings; enum-coded fields go through AttrName instead of
        /// being written as raw numbers.
        /// </summary>
        public static XEPReportColumnInfo Create(ds1.ReportColumnRow drColumn) {
            var xepReportColumnInfo = new XEPReportColumnInfo();

            xepReportColumnInfo.attributes.Add(EAttribute.Sequence, drColumn.Sequence.ToString());
            xepReportColumnInfo.attributes.Add(EAttribute.Description, drColumn.IsDescriptionNull() ? string.Empty : drColumn.Description);
            xepReportColumnInfo.attributes.Add(EAttribute.GroupByOrder, drColumn.IsGroupByOrderNull() ? string.Empty : drColumn.GroupByOrder.ToString());
            // The stored integer is cast to EColumnFunction and converted to a string by AttrName,
            // so the export holds AttrName's text rather than the number.
            xepReportColumnInfo.attributes.Add(EAttribute.GroupFunction, drColumn.IsGroupFunctionNull() ? string.Empty : ExportNodeWithAttributes<EColumnFunction>.AttrName((EColumnFunction) drColumn.GroupFunction));
            xepReportColumnInfo.attributes.Add(EAttribute.SortNum, drColumn.IsSortNumNull() ? string.Empty : drColumn.SortNum.ToString());
            // The boolean is mapped to System.Web SortDirection: true becomes 1 (Descending) and
            // false becomes 0 (Ascending), and AttrName then turns that into text.
            xepReportColumnInfo.attributes.Add(EAttribute.SortDirection, drColumn.IsSortDirectionNull() ? string.Empty : ExportNodeWithAttributes<SortDirection>.AttrName((SortDirection) (drColumn.SortDirection ? 1 : 0)));
            xepReportColumnInfo.attributes.Add(EAttribute.OutputSequence, drColumn.OutputSequence.ToString());
            // SubtotalFunction is written as its raw number, unlike GroupFunction above.
            xepReportColumnInfo.attributes.Add(EAttribute.SubtotalFunction, drColumn.IsSubtotalFunctionNull() ? string.Empty : drColumn.SubtotalFunction.ToString());
            xepReportColumnInfo.attributes.Add(EAttribute.Exclude, drColumn.Exclude ? "1" : "0");
            xepReportColumnInfo.attributes.Add(EAttribute.IsSelected, drColumn.IsSelected ? "1" : "0");
            // ColumnType has no null check; its integer is cast to EColumnType and named through
            // AttrName.
            xepReportColumnInfo.attributes.Add(EAttribute.ColumnType, ExportNodeWithAttributes<EColumnType>.AttrName((EColumnType) drColumn.ColumnType));

            ds1.ReportCriteriaDataTable dtReportCriteria;
            // Criteria are loaded per column by IDReportColumn, so each column exports only its
            // own conditions.
            using (var daReportCriteria = AdapterManager.Create<ds1TableAdapters.ReportCriteriaTableAdapter>()) {
                dtReportCriteria = daReportCriteria.GetDataByIDReportColumn(drColumn.IDReportColumn);
            }

            xepReportColumnInfo.xepReportColumnCriterias = new List<XEPReportColumnCriteria>(dtReportCriteria.Count);
            foreach (ds1.ReportCriteriaRow drReportCriteria in dtReportCriteria) {
                XEPReportColumnCriteria xepReportColumnCriteria = XEPReportColumnCriteria.Create(drReportCriteria);
                xepReportColumnInfo.xepReportColumnCriterias.Add(xepReportColumnCriteria);
            }

            return xepReportColumnInfo;
        }
        
        /// <summary>
        /// Always emits a ReportColumnCriterias container, which is empty when the column has no
        /// criteria.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlReportColumnInfo = xmlDoc.CreateElement("ReportColumnInfo");
            WriteAttributes(xmlReportColumnInfo, xmlDoc);

            XmlElement xmlReportColumnCriterias = xmlDoc.CreateElement("ReportColumnCriterias");
            foreach (XEPReportColumnCriteria xepReportColumnCriteria in xepReportColumnCriterias) {
                XmlElement xmlReportColumnCriteria = xepReportColumnCriteria.GetNode(xmlDoc);
                xmlReportColumnCriterias.AppendChild(xmlReportColumnCriteria);
            }
            xmlReportColumnInfo.AppendChild(xmlReportColumnCriterias);

            return xmlReportColumnInfo;
        }
    }

    /// <summary>
    /// One condition on a column. Its combinators and nesting levels are attributes, and exactly
    /// one value node describes what the column is compared with.
    /// </summary>
    class XEPReportColumnCriteria : ExportNodeWithAttributes<XEPReportColumnCriteria.EAttribute> {
        public enum EAttribute {
            Sequence,
            AndOr,
            BracketLevel,
            AndOrLevel,
            Operation
        }

        public IXEPReportCriteriaValue criteriaValue;

        /// <summary>
        /// AndOr true maps to EContinuation.AND and false to OR; Operation is cast from its stored
        /// integer to ECriteriaType.
        /// </summary>
        public static XEPReportColumnCriteria Create(ds1.ReportCriteriaRow drReportCriteria) {
            var xepReportColumnCriteria = new XEPReportColumnCriteria();

            xepReportColumnCriteria.attributes.Add(EAttribute.Sequence, drReportCriteria.Sequence.ToString());
            xepReportColumnCriteria.attributes.Add(EAttribute.AndOr, ExportNodeWithAttributes<EContinuation>.AttrName(drReportCriteria.AndOr ? EContinuation.AND : EContinuation.OR));
            xepReportColumnCriteria.attributes.Add(EAttribute.BracketLevel, drReportCriteria.BracketLevel.ToString());
            xepReportColumnCriteria.attributes.Add(EAttribute.AndOrLevel, drReportCriteria.AndOrLevel.ToString());
            xepReportColumnCriteria.attributes.Add(EAttribute.Operation, ExportNodeWithAttributes<ECriteriaType>.AttrName((ECriteriaType)drReportCriteria.Operation));

            // Value kinds are tested in a fixed order and the first match wins. A row with both
            // ValueSingle and ValueList set exports as a single value. A range needs both ValueMin
            // and ValueMax, so a row with only one of them falls through to the later checks.
            if (!drReportCriteria.IsValueSingleNull()) {
                // Value single
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaValueSingle(drReportCriteria.ValueSingle);
            } else if (!drReportCriteria.IsValueMinNull() && !drReportCriteria.IsValueMaxNull()) {
                // Value range
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaValueRange(drReportCriteria.ValueMin, drReportCriteria.ValueMax);
            } else if (!drReportCriteria.IsValueListNull()) {
                // Value list
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaValueList(drReportCriteria.ValueList);
            } else if (!drReportCriteria.IsIDComputedFieldNull()) {
                // CF
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaCF(drReportCriteria.IDComputedField);
            } else if (!drReportCriteria.IsIDReportColumnValueNull()) {
                // Report column
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaReportColumn(drReportCriteria.IDReportColumnValue);
            } else if (!drReportCriteria.IsIDVarRuntimeNull()) {
                // Runtime Variable
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaVariable(drReportCriteria.IDVarRuntime, true);
            } else if (!drReportCriteria.IsIDVarPredefinedNull()) {
                // Predefined Variable
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaVariable(drReportCriteria.IDVarPredefined, false);
            } else if ((!drReportCriteria.IsIDVarRuntimeMinNull() || !drReportCriteria.IsIDVarPredefinedMinNull())
                    && (!drReportCriteria.IsIDVarRuntimeMaxNull() || !drReportCriteria.IsIDVarPredefinedMaxNull())) {
                // Range variable
                int idVarMin;
                // Each end of a variable range can be a runtime or a predefined variable, so an id
                // and a kind flag are kept for each end.
                bool isRuntimeVarMin;
                int idVarMax;
                bool isRuntimeVarMax;

                // The runtime id is preferred when both are set; otherwise the predefined one is
                // used, and the enclosing condition guarantees that one of them exists.
                if (!drReportCriteria.IsIDVarRuntimeMinNull()) {
                    idVarMin = drReportCriteria.IDVarRuntimeMin;
                    isRuntimeVarMin = true;
                } else {
                    idVarMin = drReportCriteria.IDVarPredefinedMin;
                    isRuntimeVarMin = false;
                }

                // The max end is chosen on its own. For example, IDVarRuntimeMin set and only
                // IDVarPredefinedMax set gives a runtime min and a predefined max.
                if (!drReportCriteria.IsIDVarRuntimeMaxNull()) {
                    idVarMax = drReportCriteria.IDVarRuntimeMax;
                    isRuntimeVarMax = true;
                } else {
                    idVarMax = drReportCriteria.IDVarPredefinedMax;
                    isRuntimeVarMax = false;
                }

                // The range is built from the two ids and their two kind flags.
                xepReportColumnCriteria.criteriaValue = new XEPReportCriteriaVariableRange(idVarMin, isRuntimeVarMin, idVarMax, isRuntimeVarMax);
            } else if (!drReportCriteria.IsIDReportColumn_listNull()) {
                // EPColumn
                xepReportColumnCriteria.criteriaValue = XEPReportCriteriaEPColumn.Create(drReportCriteria.IDReportColumn_list);
            } else {
                // Reached when no value kind is set. The exception propagates out of
                // XEPReportColumnCriteria.Create and XEPReportColumnInfo.Create, so building the
                // whole report fails.
                throw new Exception("Not a valid ReportCriteria value.");
            }
            
            return xepReportColumnCriteria;
        }

        /// <summary>
        /// criteriaValue is always set once Create returns, so the value node is always appended
        /// after the attributes.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlReportColumnCriteria = xmlDoc.CreateElement("ReportColumnCriteria");
            WriteAttributes(xmlReportColumnCriteria, xmlDoc);

            XmlElement xmlCriteriaValue = criteriaValue.GetNode(xmlDoc);
            xmlReportColumnCriteria.AppendChild(xmlCriteriaValue);

            return xmlReportColumnCriteria;
        }
    }

    /// <summary>
    /// Compares with one literal, stored as the string from the row.
    /// </summary>
    class XEPReportCriteriaValueSingle : IXEPReportCriteriaValue {
        string value;

        public XEPReportCriteriaValueSingle(string value) {
            this.value = value;
        }
        
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlCompareToSingleValue = xmlDoc.CreateElement("CompareToSingleValue");
            // Append returns the attribute it added, so the value is assigned to it in the same
            // expression.
            xmlCompareToSingleValue.Attributes.Append(xmlDoc.CreateAttribute("Value")).Value = value;
            return xmlCompareToSingleValue;
        }
    }

    /// <summary>
    /// Compares with a literal range; both ends are kept as the raw strings from the row.
    /// </summary>
    class XEPReportCriteriaValueRange : IXEPReportCriteriaValue {
        string valueMin;
        string valueMax;

        public XEPReportCriteriaValueRange(string valueMin, string valueMax) {
            this.valueMin = valueMin;
            this.valueMax = valueMax;
        }
        
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlComparetoRange = xmlDoc.CreateElement("CompareToRange");
            // ValueMin and ValueMax are written as separate attributes in that order, with no
            // check that min is less than max.
            xmlComparetoRange.Attributes.Append(xmlDoc.CreateAttribute("ValueMin")).Value = valueMin;
            xmlComparetoRange.Attributes.Append(xmlDoc.CreateAttribute("ValueMax")).Value = valueMax;
            return xmlComparetoRange;
        }
    }

    /// <summary>
    /// Compares with a list of literals stored in one CRLF-delimited string.
    /// </summary>
    class XEPReportCriteriaValueList : IXEPReportCriteriaValue {
        List<string> valueList;

        public XEPReportCriteriaValueList(string valDelimited) {
            // The split is on "\r\n" exactly, and StringSplitOptions.None keeps empty entries. For
            // example, "a\r\nb\r\n" gives ["a", "b", ""], while "a\nb" stays a single item.
            valueList = new List<string>(valDelimited.Split(new[] {"\r\n"}, StringSplitOptions.None));
        }
        
        public XmlElement GetNode(XmlDocument xmlDoc) {
            XmlElement xmlCompareToValueList = xmlDoc.CreateElement("CompareToValueList");
            XmlElement xmlItems = xmlDoc.CreateElement("items");
            // XmlManager.ValuesToXml writes the values into the items element, which is then
            // attached under CompareToValueList.
            XmlManager.ValuesToXml(valueList, xmlDoc, xmlItems);
            xmlCompareToValueList.AppendChild(xmlItems);
            return xmlCompareToValueList;
        }
    }
}
