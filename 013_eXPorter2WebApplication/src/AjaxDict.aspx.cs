/*
 * XML endpoint for dictionary column pickers. A "cmd" request parameter selects the action, and
 * only "columns" is handled. It lists the plain columns of a table as column elements under a
 * columns root. Columns that already have a custom field are left out. The one exception is the
 * column given by startTableDesc and startColumnName. Any unhandled or incomplete request gets an
 * empty root element instead of an error.
 */
namespace eXPorter2WebApplication
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml;
    using eXPorter2Common;
    using eXPorter2DataSets;
    using eXPorter2Logic;
    using eXPorter2Utils;

    public class AjaxDictCF : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/xml";

            string xmlString = GetResponse();
            // Null or empty results come from unknown commands, missing parameters or a null
            // column table, and all of them produce an empty root element.
            if (xmlString == null || xmlString == string.Empty)
                Response.Write("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><root />");
            else
                Response.Write(xmlString);
        }

        private static string GetResponse()
        {
            string cmd = WebUtils.Request("cmd");
            string startTableDesc = WebUtils.Request("startTableDesc");
            string startColumnName = WebUtils.Request("startColumnName");

            switch (cmd)
            {
                // "Columns" cmd
                case "columns":
                    {
                        string cmdDict = WebUtils.Request("cmdDict");
                        string cmdDictName = WebUtils.Request("cmdDictName");
                        string dsnName = WebUtils.Request("dsnName");
                        string tableDesc = WebUtils.Request("tableDesc");

                        // Both tableDesc and dsnName must be non-blank after trimming, or the
                        // request falls through to the null result.
                        if (tableDesc != null && tableDesc.Trim() != string.Empty && dsnName != null && dsnName.Trim() != string.Empty)
                        {
                            ECmd ecmd = ECmd.Dict;
                            int ecmdInt;
                            // A missing or non-numeric cmdDict keeps ECmd.Dict; any integer is
                            // cast to ECmd without a range check.
                            if (int.TryParse(cmdDict, out ecmdInt))
                                ecmd = (ECmd)ecmdInt;

                            return GetColumns(ecmd, cmdDictName, dsnName, tableDesc, startTableDesc, startColumnName);
                        }
                        break;
                    }

                default:
                    break;
            }
            return null;
        }
        
        private static string GetColumns(ECmd cmd, string dictName, string dsnName, string tableDesc, string startTableDesc, string startColumnName)
        {
            dsViewDict.SysColumnsDataTable dtColumns = SelectColumnsCtrl.GetDataTable(cmd, dictName, dsnName, tableDesc);
            if (dtColumns != null)
                return SendColumns(tableDesc, dtColumns, startTableDesc, startColumnName);
            else
                return null;
        }
        
        private static string SendColumns(string tableDesc, dsViewDict.SysColumnsDataTable dtColumns, string startTableDesc, string startColumnName)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement rootNode = xmlDoc.CreateElement("columns");
            rootNode.SetAttribute("tableDesc", tableDesc);
            xmlDoc.AppendChild(rootNode);

            XmlNode container = xmlDoc.DocumentElement;

            dsViewDict.ViewCFsDataTable dtCF = DictionaryCFCtrl.GetCFsTemp();

            // Select with an empty filter and the name column as sort returns every row ordered by
            // column name, so the XML lists columns alphabetically.
            dsViewDict.SysColumnsRow[] columns = (dsViewDict.SysColumnsRow[])dtColumns.Select(string.Empty, dtColumns.nameColumn.ColumnName);
            foreach (dsViewDict.SysColumnsRow column in columns)
            {
                int columnType = column.type;
                int? length = column.IslengthNull() ? null : (int?)column.length;
                
                // show only plain columns
                EColumnType ectypeBasicCustomLocked = eXPorter2Logic.Current.anyDB.GetColumnType(columnType, length);
                // Only columns that anyDB classifies as columnNormal for their type and length are
                // offered.
                if (ectypeBasicCustomLocked != EColumnType.columnNormal)
                    continue;

                // Skip Columns that have already CF
                if (dtCF != null)
                {
                    // The values are escaped because DataTable.Select filter expressions wrap
                    // strings in single quotes.
                    dsViewDict.ViewCFsRow[] res = (dsViewDict.ViewCFsRow[])dtCF.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                        dtCF.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDesc),
                        dtCF.ColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(column.name)));
                    // A column that already has a custom field is still listed when it is the
                    // start column, so the field being edited keeps its own column selectable. For
                    // example, with startTableDesc "T" and startColumnName "C", column C of table
                    // T stays in the list.
                    if (res.Length > 0)
                        if (!(startTableDesc != null && startColumnName != null &&
                              startTableDesc == tableDesc && startColumnName == column.name))
                            continue;
                }

                // Else, add
                XmlElement xColumn = xmlDoc.CreateElement("column");
                xColumn.SetAttribute("name", column.name);
                container.AppendChild(xColumn);
            }

            // The result looks like a columns element with a tableDesc attribute, holding one
            // column element with a name attribute per column kept.
            return xmlDoc.OuterXml;
        }
    }
}
