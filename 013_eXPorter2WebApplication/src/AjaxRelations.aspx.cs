/*
 * Answers an AJAX request with an XML list of a report table's columns. Page_Load sets the XML
 * content type and asks GetResponse for a body. GetResponse dispatches on the "cmd" request value;
 * only "columns" with a non-blank "tableDesc" is handled. That case passes through GetColumns,
 * which asks the report column manager, and then SendColumns, which builds the document. Any other
 * outcome yields null, which Page_Load turns into an empty root element.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Xml;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public class AjaxRelations : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
            Response.ContentType = "text/xml";

            string str = GetResponse();
            // A null or empty body, from an unknown command, a blank table or a null column array,
            // still gets a well-formed XML reply.
            if (str == null || str == string.Empty)
            {
                Response.Write("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><root />");
                return;
            }

            Response.Write(str);
        }

        static string GetResponse()
        {
            string cmd = WebUtils.Request("cmd");
            switch (cmd)
            {
                case "columns":
                    {
                        string v = WebUtils.Request("tableDesc");
                        if (v != null && v.Trim() != string.Empty)
                            return GetColumns(v);
                    }
                    break;
            }
            // A missing or unrecognised "cmd" falls through to here, so the caller writes the
            // empty document.
            return null;
        }

        static string GetColumns(string tableDesc)
        {
            var drColumns =
                eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumns(tableDesc, null);
                //we must not check for 'columns.Length' (some tables have no columns)
                if (drColumns != null)
                    return SendColumns(tableDesc, drColumns);
            return null;
        }

        static string SendColumns(string tableDesc,
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns)
        {
            XmlDocument xml = new XmlDocument();

            XmlElement xmlRoot = xml.CreateElement("columns");
            xmlRoot.SetAttribute("tableDesc", tableDesc);
            xml.AppendChild(xmlRoot);

            XmlNode xmlL0 = xml.DocumentElement;
            foreach (var drColumn in drColumns)
            {
                // The raw column type is cast to EColumnType and back to int, so the attribute
                // carries the numeric value, not the enum name.
                var columnType = (EColumnType)drColumn.ColumnType;

                XmlElement xmlL1 = xml.CreateElement("column");
                xmlL1.SetAttribute("columnDesc", drColumn.Description);
                xmlL1.SetAttribute("columnType", ((int)columnType).ToString());
                
                xmlL0.AppendChild(xmlL1);
            }

            // For one column "A" of type 2 this yields <columns tableDesc="T"><column
            // columnDesc="A" columnType="2" /></columns>; an empty array yields just the root with
            // its attribute.
            return xml.OuterXml;
        }
    }
}
