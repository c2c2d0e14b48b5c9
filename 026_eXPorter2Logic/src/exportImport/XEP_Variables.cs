/*
 * Turns variable, dictionary-column and view rows into XML elements for export. Each class fills
 * an attribute dictionary keyed by its EAttribute enum and writes it onto its element through the
 * inherited WriteAttributes. Variable subclasses call the base GetNode to get the common Variable
 * element and then append a kind-specific child. XEPVariableRuntime.Create picks the runtime
 * subtype from the row, and XEPView nests its report's element inside View.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Attributes common to every exported variable: a null description is stored as an empty
    /// string, the column type is converted through AttrName, and the creation date uses the shared
    /// export date format.
    /// </summary>
    abstract class XEPVariable : ExportNodeWithAttributes<XEPVariable.EAttribute>
    {
        public enum EAttribute { Name = 0, Description = 1, ColumnType = 2, CreatorName = 3, DateCreated = 4, Owner = 5 }
        public XEPVariable(String name, String description, EColumnType columnType, String creatorName, DateTime dateCreated, String owner)
        {
            this.attributes.Add(EAttribute.Name, name);
            this.attributes.Add(EAttribute.Description, description == null ? String.Empty : description);
            this.attributes.Add(EAttribute.ColumnType, ExportNodeWithAttributes<EColumnType>.AttrName(columnType));
            this.attributes.Add(EAttribute.CreatorName, creatorName);
            this.attributes.Add(EAttribute.DateCreated, dateCreated.ToString(ExportManager.dateTimeFormat));
            this.attributes.Add(EAttribute.Owner, owner);
        }
        /// <summary>
        /// Produces a Variable element carrying only the common attributes; subclasses append their
        /// own child element to it.
        /// </summary>
        public virtual XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement varNode = xmlDoc.CreateElement("Variable");
            this.WriteAttributes(varNode, xmlDoc);
            return varNode;
        }
    }
    abstract class XEPVariableRuntime : XEPVariable
    {
        /// <summary>
        /// A null description column is mapped to null here, which the base constructor then stores
        /// as an empty string.
        /// </summary>
        protected XEPVariableRuntime(ds1.VarRuntimeRow dtVarRun)
            : base(dtVarRun.Name, dtVarRun.IsDescriptionNull() ? null : dtVarRun.Description, (EColumnType)dtVarRun.ColumnType, dtVarRun.CreatorName, dtVarRun.DateCreated, dtVarRun.OwnerName)
        {
        }
        /// <summary>
        /// Picks the subtype: a row with IDDictColumn_value becomes a dictionary variable;
        /// otherwise a non-empty parsed ValueList makes a list variable, and anything else,
        /// including an empty list, is keyed in. Because the dictionary check comes first, a row
        /// with both a dictionary column and a value list is exported as a dictionary variable.
        /// </summary>
        public static XEPVariableRuntime Create(ds1.VarRuntimeRow drVarRun)
        {
            XEPVariableRuntime xep;
            if (drVarRun.IsIDDictColumn_valueNull() == false) // If the variable has an idDictColumn value, then this variable is a "dictionary variable"
            {
                xep = XEPVariableRuntimeDict.Create(drVarRun);
            }
            else
            {
                List<String> values = null;
                if (!drVarRun.IsValueListNull())
                {
                    // The list is parsed here only to test its count;
                    // XEPVariableRuntimeList.Create parses ValueList again for its own copy.
                    values = eXPorter2Utils.XmlManager.XmlStringToValues(drVarRun.ValueList);
                }
                if (values != null && values.Count > 0)
                {
                    xep = XEPVariableRuntimeList.Create(drVarRun);
                }
                else
                {
                    xep = XEPVariableRuntimeKeyedIn.Create(drVarRun);
                }
            }
            return xep;
        }
    }
    class XEPVariableRuntimeKeyedIn : XEPVariableRuntime
    {
        private XEPVariableRuntimeKeyedIn(ds1.VarRuntimeRow dtVarRun)
            : base(dtVarRun)
        {
        }
        public static XEPVariableRuntimeKeyedIn Create(ds1.VarRuntimeRow dtVarRun)
        {
            XEPVariableRuntimeKeyedIn xep = new XEPVariableRuntimeKeyedIn(dtVarRun);
            return xep;
        }
        /// <summary>
        /// A keyed-in variable has no extra data, so its RuntimeVariable child is written empty.
        /// </summary>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement varNode = base.GetNode(xmlDoc);
            XmlElement rvarNode = xmlDoc.CreateElement("RuntimeVariable");
            varNode.AppendChild(rvarNode);
            return varNode;
        }
    }
    /// <summary>
    /// Runtime variable whose values come from a dictionary column pair; the value column is
    /// required and the description column optional.
    /// </summary>
    class XEPVariableRuntimeDict : XEPVariableRuntime
    {
        public XEPDictColumnPair xepDictColumnPair;

        private XEPVariableRuntimeDict(ds1.VarRuntimeRow dtVarRun)
            : base(dtVarRun)
        {
        }
        public static XEPVariableRuntimeDict Create(ds1.VarRuntimeRow dtVarRun)
        {
            XEPVariableRuntimeDict xep = new XEPVariableRuntimeDict(dtVarRun);

            int idDictColumn_value = dtVarRun.IDDictColumn_value;
            // A null description column is passed on as null so the pair is built with the value
            // column alone.
            Int32? idDictColumn_desc = dtVarRun.IsIDDictColumn_descNull() ? null : (Int32?)dtVarRun.IDDictColumn_desc;
            xep.xepDictColumnPair = XEPDictColumnPair.Create(idDictColumn_value, idDictColumn_desc);
            return xep;
        }
        /// <summary>
        /// Nests DictColumnPair inside RuntimeVariable inside Variable.
        /// </summary>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement varNode = base.GetNode(xmlDoc);
            XmlElement rvarNode = xmlDoc.CreateElement("RuntimeVariable");
            XmlElement dcNode = xepDictColumnPair.GetNode(xmlDoc);

            rvarNode.AppendChild(dcNode);
            varNode.AppendChild(rvarNode);
            return varNode;
        }
    }

    /// <summary>
    /// Resolves column IDs through CVariableManager.GetColumns and stores names instead of IDs:
    /// dictionary, schema, table and the value and description column names.
    /// </summary>
    class XEPDictColumnPair : ExportNodeWithAttributes<XEPDictColumnPair.EAttribute>
    {
        public enum EAttribute { DictName = 0, TableSchema = 1, TableName = 2, ColumnNameValue = 3, ColumnNameDesc = 4 }
        private XEPDictColumnPair() : base()
        {
        }

        public static XEPDictColumnPair Create(Int32 idDictColumn_value, Int32? idDictColumn_desc)
        {
            String dictName, tableSchema, tableName, columnValueOther, columnNameValue, columnDescOther, columnNameDesc, columnInfo;
            EColumnType? columnType;
            CVariableManager.GetColumns(idDictColumn_value, idDictColumn_desc,
                out dictName, out tableSchema, out tableName, out columnValueOther, out columnNameValue,
                out columnDescOther, out columnNameDesc, out columnInfo, out columnType);

            XEPDictColumnPair xep = new XEPDictColumnPair();
            {
                xep.attributes.Add(EAttribute.DictName, dictName);
                xep.attributes.Add(EAttribute.TableSchema, tableSchema);
                xep.attributes.Add(EAttribute.TableName, tableName);
                xep.attributes.Add(EAttribute.ColumnNameValue, columnNameValue);
                xep.attributes.Add(EAttribute.ColumnNameDesc, columnNameDesc);
            }
            return xep;
        }
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement dcNode = xmlDoc.CreateElement("DictColumnPair");
            this.WriteAttributes(dcNode, xmlDoc);
            return dcNode;
        }
    }
    /// <summary>
    /// Runtime variable offered as a fixed list of values, kept parsed and written back out under
    /// an items element.
    /// </summary>
    class XEPVariableRuntimeList : XEPVariableRuntime
    {
        public List<String> values;
        private XEPVariableRuntimeList(ds1.VarRuntimeRow dtVarRun)
            : base(dtVarRun)
        {
        }
        public static XEPVariableRuntimeList Create(ds1.VarRuntimeRow dtVarRun)
        {
            XEPVariableRuntimeList xep = new XEPVariableRuntimeList(dtVarRun);

            xep.values = eXPorter2Utils.XmlManager.XmlStringToValues(dtVarRun.ValueList);
            return xep;
        }
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement varNode = base.GetNode(xmlDoc);
            XmlElement rvarNode = xmlDoc.CreateElement("RuntimeVariable");
            XmlElement valueListNode = xmlDoc.CreateElement("items");

            // ValuesToXml fills the items element, which then sits inside RuntimeVariable.
            eXPorter2Utils.XmlManager.ValuesToXml(this.values, xmlDoc, valueListNode);
            rvarNode.AppendChild(valueListNode);
            varNode.AppendChild(rvarNode);
            return varNode;
        }
    }
    /// <summary>
    /// Predefined variable with a single stored value, written as the text of an item element
    /// inside PredefinedVariable.
    /// </summary>
    class XEPVariablePredefined : XEPVariable
    {
        private String value;
        private XEPVariablePredefined(String name, String description, EColumnType columnType, String creatorName, DateTime dateCreated, String owner)
            : base(name, description, columnType, creatorName, dateCreated, owner)
        {
        }
        public static XEPVariablePredefined Create(ds1.VarPredefinedRow dtVarPre)
        {
            XEPVariablePredefined xep = new XEPVariablePredefined(dtVarPre.Name,
                dtVarPre.IsDescriptionNull() ? null : dtVarPre.Description,
                (EColumnType)dtVarPre.ColumnType, dtVarPre.CreatorName, dtVarPre.DateCreated, dtVarPre.OwnerName);
            xep.value = dtVarPre.VarValue;
            return xep;
        }
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement varNode = base.GetNode(xmlDoc);
            XmlElement pvarNode = xmlDoc.CreateElement("PredefinedVariable");
            XmlElement itemNode = xmlDoc.CreateElement("item");
            // The InnerText setter escapes markup characters, so the value is written as plain
            // text.
            itemNode.InnerText = this.value;

            pvarNode.AppendChild(itemNode);
            varNode.AppendChild(pvarNode);
            return varNode;
        }
    }
    /// <summary>
    /// Export form of a view: ViewName and AllowModify as attributes plus the report definition as
    /// a nested element.
    /// </summary>
    class XEPView : ExportNodeWithAttributes<XEPView.EAttribute>
    {
        public enum EAttribute { ViewName = 0, AllowModify = 1 }
        public XEPReport xepReport;

        private XEPView()
            : base()
        {
        }

        /// <summary>
        /// Builds the view and its report; AllowModify is stored as "1" or "0". Any failure is
        /// rethrown with the view name and owner added to the message and the original exception
        /// kept as the inner exception.
        /// </summary>
        public static XEPView Create(int idReport, String viewName, String owner, Boolean allowModify)
        {
            try
            {
                XEPView xep = new XEPView()
                {
                    attributes = { { EAttribute.ViewName, viewName }, { EAttribute.AllowModify, allowModify ? "1" : "0" } },
                    xepReport = XEPReport.Create(idReport, owner, null)
                };
                return xep;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("View Name: {0}, Owner: {1}, Error message: {2}", viewName, owner, e.Message), e);
            }
        }

        /// <summary>
        /// View element with its attributes, containing the Report element from xepReport.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement viewNode = xmlDoc.CreateElement("View");
            WriteAttributes(viewNode, xmlDoc);

            XmlElement reportNode = xepReport.GetNode(xmlDoc);
            viewNode.AppendChild(reportNode);
            return viewNode;
        }
    }
}
