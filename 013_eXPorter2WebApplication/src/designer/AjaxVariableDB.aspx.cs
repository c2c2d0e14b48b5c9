/*
 * Answers an AJAX request with XML listing the columns of one dictionary table. GetResponse reads
 * dict, schema and tableDisplayName from the request. GetColumns then finds the table with that
 * schema and description, and SendColumns builds a columns element with one column child per
 * column. When dict or the table name is missing, or no table matches, an empty root element is
 * written instead.
 */
using System;
using System.Xml;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic;

namespace eXPorter2WebApplication.designer
{
    public partial class AjaxVariableDB : System.Web.UI.Page
    {
		protected void Page_Load(object sender, EventArgs e)
        {
            // The content type is set before either branch, so both the empty and the full reply
            // go out as XML.
            Response.ContentType = "text/xml";
            string resp = GetResponse();
            if (resp == null || resp == string.Empty)
            {
                Response.Write("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><root />");
                return;
            }
            Response.Write(resp);
		}
        private static string GetResponse()
        {
            string dictValue = WebUtils.Request("dict");
            string schemaValue = WebUtils.Request("schema");
            string tableDescValue = WebUtils.Request("tableDisplayName");
			// Schema is not required; a missing schema is matched as an empty string in
			// GetColumns.
			if (
                dictValue != null
                && dictValue.Trim() != string.Empty
                && tableDescValue != null
                && tableDescValue.Trim() != string.Empty
			)
			{
                return GetColumns(dictValue, schemaValue, tableDescValue);
			}
            return null;
        }
        /// <summary>
        /// Columns of the dictionary table with the given schema and display name; null when the
        /// dictionary holds no such table.
        /// </summary>
        private static string GetColumns(string dictName, string schemaName, string tableDesc)
        {
            // The first matching table wins; later tables with the same schema and description are
            // never reached.
            foreach (ds1.DictTableRow drTable in CManagerDictTables.GetTables(dictName))
            {
                // A table without schema holds an empty string, as the column queries send it.
                if (drTable.TableSchema == (schemaName ?? string.Empty) && drTable.Description == tableDesc)
                    return SendColumns(dictName, schemaName, tableDesc, CManagerReportItemColumns.GetDictTableColumns(drTable.IDDictTable, Current.anyDB.GetColumnType));
            }
            return null;
        }
        private static string SendColumns
        (
            string dictName,
            string schemaName,
            string tableDesc, 
            dsViewReport.ViewReportItemColumnDataTable dtColumns
        )
        {
            XmlDocument x = new XmlDocument();
            XmlElement root = x.CreateElement("columns");
            root.SetAttribute("dict", dictName);
            root.SetAttribute("schema", schemaName);
            root.SetAttribute("tableDisplayName", tableDesc);
            x.AppendChild(root);
            XmlNode xn = x.DocumentElement;
            // Each column's description and its ColumnType text become attributes; a table with no
            // columns yields a columns element with no children.
            foreach (dsViewReport.ViewReportItemColumnRow column in dtColumns)
            {
                XmlElement columnEl = x.CreateElement("column");
                columnEl.SetAttribute("columnDisplayName", column.Description);
                columnEl.SetAttribute(
                    "columnType",
                    column.ColumnType.ToString()
                );
                xn.AppendChild(columnEl);
            }
            // OuterXml holds no XML declaration here, unlike the empty reply written in Page_Load.
            return x.OuterXml;
        }
    }
}
