/*
 * Answers AJAX requests from the report criteria screen with XML describing the columns of a table
 * or of an EP. Page_Load sets an XML content type and writes whatever GetResponse builds.
 * GetResponse dispatches on the "cmd" request value to GetColumns or GetEPColumns. Each of those
 * fetches rows and hands them to a Send method that writes one XML element per column.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataAccess;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class AjaxReportCriteria : eXPorter2Page<AjaxReportCriteriaParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.Response.ContentType = "text/xml";

            // A null or empty result, from an unknown cmd, a blank name or a null fetch, still
            // yields a well-formed XML document with an empty root, so the client always gets
            // parseable XML.
            string xml = GetResponse(this.Parameters);
            if (xml == null || xml == String.Empty)
                this.Response.Write("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><root />");
            else
                this.Response.Write(xml);
        }

        private static string GetResponse(AjaxReportCriteriaParams Parameters)
        {
            if (Parameters != null)
            {
                string cmd = WebUtils.Request("cmd");
                // Only "columns" and "epColumns" are recognised; any other cmd, including a
                // missing one, falls through to the null return.
                switch (cmd)
                {
                    case "columns":
                        string tableDisplayName = WebUtils.Request("tableDisplayName");
                        if (tableDisplayName != null && tableDisplayName.Trim() != String.Empty)
                            return GetColumns(Parameters, tableDisplayName);
                        break;
                    case "epColumns":
                        string epName = WebUtils.Request("epName");
                        if (epName != null && epName.Trim() != String.Empty)
                            return GetEPColumns(Parameters, epName);
                        break;
                }
            }

            return null;
        }

        private static string GetEPColumns(AjaxReportCriteriaParams Parameters, string epName)
        {
            // Columns come from the dictionary named by DesignerParamsManager, not from
            // Parameters.
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dtColumns = CManagerReportItemColumns.FetchEPColumns(epName, DesignerParamsManager.dictName);
            if (dtColumns != null)
                return SendEPColumns(epName, dtColumns);

            return null;
        }

        private static string SendEPColumns(string epName, eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dtColumns)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement elemColumns = doc.CreateElement("epColumns");
            elemColumns.SetAttribute("epName", epName);
            doc.AppendChild(elemColumns);
            XmlNode nodeColumns = doc.DocumentElement;

            // Each row becomes an epColumn element carrying its description and the integer value
            // of its column type.
            foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn in dtColumns)
            {
                EColumnType columnType = (EColumnType)drColumn.ColumnType;
                XmlElement elemColumn = doc.CreateElement("epColumn");
                elemColumn.SetAttribute("columnDesc", drColumn.Description);
                elemColumn.SetAttribute("columnType", ((int)columnType).ToString());
                nodeColumns.AppendChild(elemColumn);
            }
            return doc.OuterXml;
        }

        private static string GetColumns(AjaxReportCriteriaParams Parameters, string tableDesc)
        {
            string filter = null;
            // The computed-field pseudo table is recognised by its display name. For it, only rows
            // marked as selected are requested, through a DataTable filter of the form
            // "ColumnName=1".
            bool isCF = (tableDesc == eXPorter2Logic.sql.SqlComputedField.computedFieldReportItemName);
            if (isCF)
                filter = string.Format("{0}=1", eXPorter2Logic.CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName);
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns = eXPorter2Logic.CReportColumnsManager.reportColumns.GetColumns(tableDesc, filter);
            if (drColumns != null)
                return SendColumns(tableDesc, drColumns, isCF);

            return null;
        }

        private static string SendColumns(string tableDesc, eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns, bool isCF)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement elemColumns = doc.CreateElement("columns");
            elemColumns.SetAttribute("tableDisplayName", tableDesc);
            doc.AppendChild(elemColumns);
            XmlNode nodeColumns = doc.DocumentElement;

            foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                EColumnType columnType = (EColumnType)drColumn.ColumnType;
                // The criteria operations offered for a column depend only on its type and are
                // sent as a comma-separated list of their integer values.
                List<ECriteriaType> criteriaTypeList = AjaxDictCriteria.GetCriteriaTypeList(columnType);
                StringBuilder sbOperations = new StringBuilder();
                foreach (ECriteriaType ct in criteriaTypeList)
                {
                    sbOperations.Append((int)ct);
                    sbOperations.Append(',');
                }
                // Drops the trailing comma left by the loop; for example, operations with values 1
                // and 3 first build "1,3," and then become "1,3".
                sbOperations.Remove(sbOperations.Length - 1, 1);

                // The filter already limits computed-field rows to selected ones, and for that
                // table selected is always sent as "0" instead of echoing the row's flag.
                bool selected = (!isCF && drColumn.IsSelected);

                XmlElement elemColumn = doc.CreateElement("column");
                elemColumn.SetAttribute("columnDisplayName", drColumn.Description);
                elemColumn.SetAttribute("columnType", ((int)columnType).ToString());
                elemColumn.SetAttribute("operations", sbOperations.ToString());
                elemColumn.SetAttribute("selected", selected ? "1" : "0");
                nodeColumns.AppendChild(elemColumn);
            }
            return doc.OuterXml;
        }
    }
}
