/*
 * Serialises dictionary columns together with their filter criteria. XDIDictColumn.Create copies a
 * column row's fields into attributes. It then gathers the criteria rows that match the column's
 * schema, table and name and turns each into an XDIDictCriteria. Each criterion holds one of three
 * value shapes (single, range or list), each an XDIDictCriteriaValue subclass. GetNode at each
 * level writes its attributes and nests its children, giving DictColumn > DictCriterias >
 * DictCriteria > SingleValue, Range or ValueList.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    class XDIDictColumn : ExportNodeWithAttributes<XDIDictColumn.EAttribute>
    {

        public enum EAttribute
        {
            Sequence,
            Name,
            DataType,
            Description,
            MaxLength,
            Selected,
            CFOperation,
            CFValue
        }

        /// <summary>
        /// Filled only by Create. GetNode iterates it without a null check, so instances must come
        /// from Create, which the private constructor enforces.
        /// </summary>
        private List<XDIDictCriteria> xdiDictCriterias;

        private XDIDictColumn() { }

        /// <summary>
        /// A nullable field becomes an empty string when null, and Selected becomes "1" or "0". The
        /// criteria table for the whole dictionary is loaded on every call and then filtered down
        /// to this one column.
        /// </summary>
        public static XDIDictColumn Create(string dictName, string tableSchema, string tableName, ds1.DictColumnRow drColumn)
        {
            XDIDictColumn ret = new XDIDictColumn();
            ret.attributes.Add(EAttribute.Sequence, drColumn.Sequence.ToString());
            ret.attributes.Add(EAttribute.Name, drColumn.Name);
            ret.attributes.Add(EAttribute.DataType, drColumn.DataType.ToString());
            ret.attributes.Add(EAttribute.Description, drColumn.Description);
            ret.attributes.Add(EAttribute.MaxLength, drColumn.IsMaxLengthNull() ? string.Empty : drColumn.MaxLength.ToString());
            ret.attributes.Add(EAttribute.Selected, drColumn.Selected ? "1" : "0");
            ret.attributes.Add(EAttribute.CFOperation, drColumn.IsCFOperationNull() ? string.Empty : drColumn.CFOperation.ToString());
            ret.attributes.Add(EAttribute.CFValue, drColumn.IsCFValueNull() ? string.Empty : drColumn.CFValue.ToString());

            dsViewDict.ViewCriteriasDataTable dt = CManagerDictColumns.GetViewDictColumnCriterias(dictName);

            // Schema, table and column name each pass through Common.EscapeValueForSqlQuotes
            // before being placed inside the single-quoted literals of the DataTable filter. All
            // three must match for a criteria row to belong to this column.
            dsViewDict.ViewCriteriasRow[] drs = (dsViewDict.ViewCriteriasRow[])dt.Select(string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}'",
                    dt.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableSchema),
                    dt.TableNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableName),
                    dt.ColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(drColumn.Name)));

            // The list is sized to the number of matches. No matches gives an empty DictCriterias
            // element.
            ret.xdiDictCriterias = new List<XDIDictCriteria>(drs.Length);
            foreach (dsViewDict.ViewCriteriasRow drCriteria in drs)
            {
                ret.xdiDictCriterias.Add(XDIDictCriteria.Create(drCriteria));
            }
            return ret;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rooNode = xmlDoc.CreateElement("DictColumn");

            WriteAttributes(rooNode, xmlDoc);

            //dictCriterias
            XmlElement node = xmlDoc.CreateElement("DictCriterias");
            foreach (XDIDictCriteria ddc in xdiDictCriterias)
            {
                XmlElement childNode = ddc.GetNode(xmlDoc);
                node.AppendChild(childNode);
            }
            rooNode.AppendChild(node);
            return rooNode;
        }
    }




    /// <summary>
    /// One criterion of a column. Sequence, the AND/OR flag, the type name and the apply-to-all
    /// flag are written as attributes, and there is exactly one value child element.
    /// </summary>
    class XDIDictCriteria : ExportNodeWithAttributes<XDIDictCriteria.EAttribute>
    {
        public enum EAttribute
        {
            Sequence,
            AndOr,
            CriteriaType,
            ApplyToAllTables
        }

        /// <summary>
        /// Create sets this to one of the three value kinds or throws, so GetNode can use it
        /// without a null check.
        /// </summary>
        private XDIDictCriteriaValue criteriaValue;

        private XDIDictCriteria() { }

        public static XDIDictCriteria Create(dsViewDict.ViewCriteriasRow drCriteria)
        {
            XDIDictCriteria ret = new XDIDictCriteria();
            ret.attributes.Add(EAttribute.Sequence, drCriteria.Sequence.ToString());
            // AndOr has three states: null gives an empty string, true gives "1" and false gives
            // "0".
            ret.attributes.Add(EAttribute.AndOr, drCriteria.IsAndOrNull() ? string.Empty : drCriteria.AndOr ? "1" : "0");
            // The stored integer is cast to ECriteriaType and written by name through AttrName,
            // not as a number.
            ret.attributes.Add(EAttribute.CriteriaType, ExportNodeWithAttributes<ECriteriaType>.AttrName((ECriteriaType)drCriteria.CriteriaType));
            ret.attributes.Add(EAttribute.ApplyToAllTables, drCriteria.ApplyToAllTables ? "1" : "0");

            // Order of precedence: a single value wins; otherwise a range, only when both ValueMin
            // and ValueMax are set; otherwise a list. Example: a row with only ValueMin set and no
            // list falls through to the exception, which aborts creating the whole column.
            if (!drCriteria.IsValueSingleNull())
            {
                ret.criteriaValue = new XDIDictCriteriaValueSingle(drCriteria.ValueSingle);
            }
            else if (!drCriteria.IsValueMinNull() && !drCriteria.IsValueMaxNull())
            {
                ret.criteriaValue = new XDIDictCriteriaValueRange(drCriteria.ValueMin, drCriteria.ValueMax);
            }
            else if (!drCriteria.IsValueListNull())
            {
                ret.criteriaValue = new XDIDictCriteriaValueList(drCriteria.ValueList);
            }
            else
            {
                throw new Exception("Not a valid DictCriteria value.");
            }
            return ret;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("DictCriteria");

            WriteAttributes(rootNode, xmlDoc);

            XmlElement node = criteriaValue.GetNode(xmlDoc);
            rootNode.AppendChild(node);

            return rootNode;
        }
    }

    /// <summary>
    /// Common base for the three value shapes. Each subclass builds its own element with its own
    /// name and content.
    /// </summary>
    abstract class XDIDictCriteriaValue
    {
        public abstract XmlElement GetNode(XmlDocument xmlDoc);
    }

    class XDIDictCriteriaValueSingle : XDIDictCriteriaValue
    {
        private string value;

        public XDIDictCriteriaValueSingle(string value)
        {
            this.value = value;
        }

        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement ret = xmlDoc.CreateElement("SingleValue");

            #region
            XmlAttribute valueAttr = xmlDoc.CreateAttribute("Value");
            valueAttr.Value = value;
            ret.Attributes.Append(valueAttr);

            return ret;
            #endregion
        }
    }

    class XDIDictCriteriaValueRange : XDIDictCriteriaValue
    {
        private string valueMin;
        private string valueMax;

        public XDIDictCriteriaValueRange(string valueMin, string valueMax)
        {
            this.valueMin = valueMin;
            this.valueMax = valueMax;
        }

        /// <summary>
        /// Both bounds are written as strings, exactly as they were read from the row.
        /// </summary>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement ret = xmlDoc.CreateElement("Range");

            XmlAttribute valueMinAttr = xmlDoc.CreateAttribute("ValueMin");
            valueMinAttr.Value = valueMin;
            XmlAttribute valueMaxtAttr = xmlDoc.CreateAttribute("ValueMax");
            valueMaxtAttr.Value = valueMax;

            ret.Attributes.Append(valueMinAttr);
            ret.Attributes.Append(valueMaxtAttr);

            return ret;
        }
    }

    class XDIDictCriteriaValueList : XDIDictCriteriaValue
    {
        private List<string> valueList;

        /// <summary>
        /// The stored list XML is parsed into separate strings here, in the constructor, not later
        /// in GetNode.
        /// </summary>
        public XDIDictCriteriaValueList(string valuesXml)
        {
            this.valueList = XmlManager.XmlStringToValues(valuesXml);
        }

        /// <summary>
        /// XmlManager.ValuesToXml writes the parsed values into an items element, which is then
        /// nested inside ValueList.
        /// </summary>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement ret = xmlDoc.CreateElement("ValueList");

            XmlElement itemsNode = xmlDoc.CreateElement("items");

            XmlManager.ValuesToXml(valueList, xmlDoc, itemsNode);

            ret.AppendChild(itemsNode);
            return ret;
        }
    }
}
