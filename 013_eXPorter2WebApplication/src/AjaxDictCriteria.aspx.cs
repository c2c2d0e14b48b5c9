/*
 * Answers AJAX requests with an XML description of a table's columns and the filter operations
 * each column allows. `Page_Load` sets the content type and writes whatever `GetResponse` returns,
 * or a bare root document when that is null or empty. `GetResponse` dispatches on `cmd`; only
 * `"columns"` with a non-blank `tableDesc` and `dsnName` goes on to `GetColumns`. `GetColumns`
 * loads rows through `SelectColumnsCtrl`, and `SendColumns` turns them into a `<columns>` element
 * with one `<column>` child per row. The public static lists map column types to allowed criteria
 * and are usable from other code as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml;
using eXPorter2DataSets;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2Logic;

    public class AjaxDictCriteria : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/xml";
            string xmlStr = GetResponse();
            // Any unhandled command or missing input still yields a parseable XML document, so the
            // client never gets an empty body.
            if (xmlStr == null || xmlStr == string.Empty)
            {
                Response.Write("<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><root />");
            } else
            {
                Response.Write(xmlStr);
            }
        }

        private static string GetResponse()
        {
            string cmd = WebUtils.Request("cmd");
            switch (cmd)
            {
                case "columns":
                    string enumCmdValue = WebUtils.Request("cmdDict");
                    string cmdDictName = WebUtils.Request("cmdDictName");
                    string dsnName = WebUtils.Request("dsnName");
                    string tableDesc = WebUtils.Request("tableDesc");

                    // Both `tableDesc` and `dsnName` must be non-blank after trimming; otherwise
                    // the switch breaks and `null` is returned.
                    if (tableDesc != null && tableDesc.Trim() != string.Empty)
                    {
                        if (dsnName != null && dsnName.Trim() != string.Empty)
                        {
                            // If `cmdDict` is missing or not an integer, the command stays at the
                            // enum's zero value.
                            ECmd currentCmd = default(ECmd);
                            int v;
                            // The cast is not range-checked. For example, `cmdDict=3` becomes
                            // `(ECmd)3` whether or not that value is a defined member.
                            if (Int32.TryParse(enumCmdValue, out v))
                                currentCmd = (ECmd)v;

                            return GetColumns(currentCmd, cmdDictName, dsnName, tableDesc);
                        }
                    }
                    break;
            }
            return null;
        }


        private static string GetColumns(ECmd cmd, string dictName, string dsnName, string tableDesc)
        {
            dsViewDict.SysColumnsDataTable dtColumns = SelectColumnsCtrl.GetDataTable(cmd, dictName, dsnName, tableDesc);
            // A null table falls through to `null`, which `Page_Load` turns into the empty root
            // document.
            if (dtColumns != null)
                return SendColumns(tableDesc, dtColumns);
            return null;
        }

        private static string SendColumns(string tableDesc, dsViewDict.SysColumnsDataTable dtColumns)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement cols = xmlDoc.CreateElement("columns");
            cols.SetAttribute("tableDesc", tableDesc);

            xmlDoc.AppendChild(cols);

            XmlNode rootNode = xmlDoc.DocumentElement;

            // An empty filter selects every row, and the sort argument orders them by the name
            // column ascending, so columns reach the client alphabetically.
            dsViewDict.SysColumnsRow[] dataRow = (dsViewDict.SysColumnsRow[]) dtColumns.Select("", dtColumns.nameColumn.ColumnName);
            foreach (dsViewDict.SysColumnsRow value in dataRow)
            {
                int type = value.type;
                // A database-null length is passed on as a null `int?` rather than as zero, so
                // `GetColumnType` can tell the two apart.
                int? length = value.IslengthNull() ? new int? () : value.length;
                EColumnType eColumnType = Current.anyDB.GetColumnType(type, length);
                List<ECriteriaType> listOfCriteriaTypes = GetCriteriaTypeList(eColumnType);
                string operations = ListOfCriteriaTypesToString(listOfCriteriaTypes);

                XmlElement nodeColumn = xmlDoc.CreateElement("column");
                nodeColumn.SetAttribute("name", value.name);
                // Both attributes are numeric. `columnType` is the enum's integer value and
                // `operations` is a comma-separated list of criteria integers.
                nodeColumn.SetAttribute("columnType", ((int) eColumnType).ToString());
                nodeColumn.SetAttribute("operations", operations);
                rootNode.AppendChild(nodeColumn);
            }
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Writes each criterion's integer value followed by a comma, then drops the final comma;
        /// values 1 and 4 would give "1,4". The list must not be empty: with zero items, `Remove`
        /// gets index -1 and throws `ArgumentOutOfRangeException`.
        /// </summary>
        public static string ListOfCriteriaTypesToString(List<ECriteriaType> criteriaTypes)
        {
            StringBuilder str = new StringBuilder();
            foreach (ECriteriaType t in criteriaTypes)
            {
                str.Append((int)t);
                str.Append(',');
            }
            str.Remove(str.Length - 1, 1);
            return str.ToString();
        }

        public static List<ECriteriaType> GetCriteriaTypeList(EColumnType columnType)
        {
            // Text and memo columns get 10 comparison, set and range operations but no truth
            // tests. Boolean columns get only the 6 truth tests. Every other type gets all 16, the
            // union of both sets.
            switch (columnType)
            {
                case EColumnType.ctText:
                case EColumnType.ctMemo:
                    return new List<ECriteriaType>
                {
                    ECriteriaType.Contains,
                    ECriteriaType.EqualsTo,
                    ECriteriaType.GreaterOrEqualsTo,
                    ECriteriaType.GreaterThan,
                    ECriteriaType.LessOrEqualsTo,
                    ECriteriaType.LessThan,
                    ECriteriaType.IN,
                    ECriteriaType.NotEqualsTo,
                    ECriteriaType.NOTIN,
                    ECriteriaType.BETWEEN
                };
                case EColumnType.ctBoolean:
                    return new List<ECriteriaType>
                {
                    ECriteriaType.IsFalse, 
                    ECriteriaType.IsFalseInFCSP, 
                    ECriteriaType.IsNotFalse, 
                    ECriteriaType.IsNotTrue, 
                    ECriteriaType.IsTrue, 
                    ECriteriaType.IsTrueInFCSP
                };
                default:
                    return new List<ECriteriaType>
                {
                    ECriteriaType.Contains,
                    ECriteriaType.EqualsTo,
                    ECriteriaType.GreaterOrEqualsTo,
                    ECriteriaType.GreaterThan,
                    ECriteriaType.LessOrEqualsTo,
                    ECriteriaType.LessThan,
                    ECriteriaType.IN,
                    ECriteriaType.IsFalse, 
                    ECriteriaType.IsFalseInFCSP, 
                    ECriteriaType.IsNotFalse, 
                    ECriteriaType.IsNotTrue, 
                    ECriteriaType.IsTrue, 
                    ECriteriaType.IsTrueInFCSP,
                    ECriteriaType.NotEqualsTo,
                    ECriteriaType.NOTIN,
                    ECriteriaType.BETWEEN
                };
            }
        }

        /// <summary>
        /// Six plain comparisons, with no not-equal, set or range operations.
        /// </summary>
        public static List<ECriteriaType> GetCriteriaTypeListAllowedWhenComparingWithCF()
        {
            return new List<ECriteriaType>
                {
                    ECriteriaType.Contains,
                    ECriteriaType.EqualsTo,
                    ECriteriaType.GreaterOrEqualsTo,
                    ECriteriaType.GreaterThan,
                    ECriteriaType.LessOrEqualsTo,
                    ECriteriaType.LessThan
                };
        }

        /// <summary>
        /// Only the set-membership operations `IN` and `NOTIN`.
        /// </summary>
        public static List<ECriteriaType> GetCriteriaTypeListAllowedWhenComparingWithEPColumn()
        {
            return new List<ECriteriaType>
                {
                    ECriteriaType.IN,
                    ECriteriaType.NOTIN
                };
        }
    }
}
