/*
 * Holds report tables read from import XML. The abstract base collects variable names from each
 * table's columns and compares columns by sequence. The dictionary-backed table reads its
 * sequence, schema and name attributes plus its child column nodes, and sorts the columns by
 * sequence. SetDictSchemaTableMapping can then point it at a new schema and table, after which
 * dictTableSchema and dictTableName return the new values.
 */
using eXPorter2DataSources;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.exportImport
{
    public abstract class XEPReportTable_Import : X_Import
    {
        public abstract List<XEPReportColumn_Import> GetColumns();
        public abstract int GetSequence();

        /// <summary>
        /// Adds into the caller's varRefSet the variable names found in each column's info, using
        /// the column order returned by GetColumns.
        /// </summary>
        public void GetVariableNames(CVariableRefSet varRefSet, VariableImportSettings variableImportSettings, CReportRef reportRef)
        {
            List<XEPReportColumn_Import> columns = this.GetColumns();
            foreach (XEPReportColumn_Import column in columns)
            {
                column.xepReportColumnInfo.GetVariableNames(varRefSet, variableImportSettings, reportRef);
            }
        }

        /// <summary>
        /// Used with List.Sort for ascending sequence order. List.Sort is not stable, so columns
        /// with equal sequences may end up in any order.
        /// </summary>
        public static int CompareBySequence(XEPReportColumn_Import a, XEPReportColumn_Import b)
        {
            int aSeque = a.GetSequence();
            int bSeque = b.GetSequence();
            return aSeque.CompareTo(bSeque);
        }
    }

    public class XEPReportTableFromDict_Import : XEPReportTable_Import
    {
        public int sequence;
        public readonly string dictTableSchemaOrg;
        public readonly string dictTableNameOrg;
        public string dictTableSchemaNew;
        public string dictTableNameNew;
        public List<XEPReportColumnFromDict_Import> xepReportColumns;

        public XEPReportTableFromDict_Import(System.Xml.XmlNode reportTableNode)
        {
            this.sequence = LoadInt_NonNull(reportTableNode.Attributes, AttrName(XEPReportTableFromDict.EAttribute.Sequence));
            this.dictTableSchemaOrg = LoadString(reportTableNode.Attributes, AttrName(XEPReportTableFromDict.EAttribute.DictTableSchema));
            this.dictTableNameOrg = LoadString_NonNull(reportTableNode.Attributes, AttrName(XEPReportTableFromDict.EAttribute.DictTableName));
            // A missing schema attribute becomes an empty string, so dictTableSchemaOrg is never
            // null after construction.
            if (this.dictTableSchemaOrg == null)
            {
                this.dictTableSchemaOrg = string.Empty;
            }
            System.Xml.XmlNodeList reportColumnNodes = reportTableNode.SelectNodes("ReportColumnsFromDict/ReportColumnFromDict");
            this.xepReportColumns = new List<XEPReportColumnFromDict_Import>(reportColumnNodes.Count);
            foreach (System.Xml.XmlNode reportColumnNode in reportColumnNodes)
            {
                XEPReportColumnFromDict_Import xepReportColumn = new XEPReportColumnFromDict_Import(reportColumnNode);
                this.xepReportColumns.Add(xepReportColumn);
            }
            // Sorting here means GetColumns always returns columns in sequence order.
            this.xepReportColumns.Sort(CompareBySequence);
        }

        /// <summary>
        /// The mapped schema wins only when it is non-empty; an empty or null mapped value falls
        /// back to the original.
        /// </summary>
        public string dictTableSchema
        {
            get
            {
                if (!string.IsNullOrEmpty(dictTableSchemaNew))
                {
                    return dictTableSchemaNew;
                }
                return dictTableSchemaOrg;
            }
        }

        public string dictTableName
        {
            get
            {
                if (!string.IsNullOrEmpty(dictTableNameNew))
                {
                    return dictTableNameNew;
                }
                return dictTableNameOrg;
            }
        }

        public void SetDictSchemaTableMapping(List<XDIDictTable_Import> xdiDictTables)
        {
            // A candidate with a null tableSchemaOrg matches any schema, and the comparisons are
            // case-sensitive. If more than one candidate matches, SingleOrDefault throws
            // InvalidOperationException; if none matches, the not-found exception below is thrown.
            XDIDictTable_Import xdiDictTable = xdiDictTables.Where(t => (t.tableSchemaOrg == null || t.tableSchemaOrg == dictTableSchemaOrg) && t.tableNameOrg == dictTableNameOrg).SingleOrDefault();
            if (xdiDictTable == null)
            {
                throw new System.Exception(string.Format("Table '{0}'.'{1}' not found.", dictTableSchemaOrg, dictTableNameOrg));
            }
            else
            {
                this.dictTableSchemaNew = xdiDictTable.tableSchemaNew;
                this.dictTableNameNew = xdiDictTable.tableNameNew;
            }
        }

        /// <summary>
        /// Copies into a list of the base type, which List of the derived type cannot be cast to.
        /// Changes to the returned list do not affect xepReportColumns.
        /// </summary>
        public override List<XEPReportColumn_Import> GetColumns()
        {
            var list = new List<XEPReportColumn_Import>(xepReportColumns.Count);
            foreach (var x in xepReportColumns)
            {
                list.Add(x);
            }
            return list;
        }
        public override int GetSequence()
        {
            return this.sequence;
        }
    }
}
