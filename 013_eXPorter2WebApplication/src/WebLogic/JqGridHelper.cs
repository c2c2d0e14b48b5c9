/*
 * Turns the newline-separated strings a jqGrid client posts into dictionaries. The request
 * wrappers read Checked, allSelected and rowSelectionInfo, turn Checked into a three-state filter
 * and hand the other two values to a matching parser. The overloads differ only in the key and
 * value types of the dictionary, and the caller's out variable decides which one runs. Each parser
 * reads alternating id and value lines, and a repeated id keeps the last value given for it.
 */
using System.Collections.Generic;
using System.Web;

namespace eXPorter2WebApplication.WebLogic
{
    public class JqGridHelper
    {
        public static Dictionary<int, string> JqGrid_DDL_Parse(string strRowData)
        {
            var result = new Dictionary<int, string>();
            if(!string.IsNullOrEmpty(strRowData))
            {
                // CRLF is normalised first, and empty lines are kept, so an empty value keeps
                // its place in the id/value pairing; a single trailing newline is ignored.
                string[] arrRowData_DDL = strRowData.Replace("\r\n", "\n").Split(new string[] { "\n" }, System.StringSplitOptions.None);
                int lineCount = arrRowData_DDL.Length;
                // An odd count whose last element is empty comes from a trailing newline:
                // "3\nRed\n5\n\n" splits into five parts, drops the last one and yields {3:"Red",
                // 5:""}.
                if (lineCount % 2 == 1 && arrRowData_DDL[lineCount - 1] == "")
                {
                    lineCount--;
                }
                // The input has to hold complete id/value pairs with integer ids, because
                // int.Parse and the i + 1 index both assume it.
                for (int i = 0; i < lineCount; i = i + 2)
                {
                    int rowid = int.Parse(arrRowData_DDL[i]);
                    string rowValue = arrRowData_DDL[i + 1];
                    result[rowid] = rowValue;
                }
            }
            
            return result;
        }

        public static void JqGrid_Chk_ParseSearch(HttpRequest Request, out bool? searchChecked, out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            searchChecked = null;
            string strChecked = Request["Checked"];
            // "1" means checked only, any other non-empty value means unchecked only, and an
            // absent value leaves the filter null.
            if (!string.IsNullOrEmpty(strChecked))
            {
                searchChecked = (strChecked == "1");
            }

            string strAllSelected = Request["allSelected"];
            string strRowSelectionInfo = Request["rowSelectionInfo"];

            JqGrid_Chk_Parse(strAllSelected, strRowSelectionInfo, out allSelected, out rowSelectionInfo);
            
        }

        public static void JqGrid_Chk_Parse(string strAllSelected, string strRowSelectionInfo, out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
        {
            allSelected = null;
            if (!string.IsNullOrEmpty(strAllSelected))
            {
                allSelected = (strAllSelected == "1");
            }

            rowSelectionInfo = new Dictionary<string, bool>();
            if (!string.IsNullOrEmpty(strRowSelectionInfo))
            {
                // Blank lines are dropped here, unlike in JqGrid_DDL_Parse, so an empty flag line
                // would shift the pairing; "a\n1\nb\n0" gives {a:true, b:false}.
                string[] arrRowSelectionInfo = strRowSelectionInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < arrRowSelectionInfo.Length; i = i + 2)
                {
                    string rowid = arrRowSelectionInfo[i];
                    // Only the exact string "1" counts as checked, so a value such as "true" is
                    // read as unchecked.
                    bool rowChecked = (arrRowSelectionInfo[i + 1] == "1");
                    rowSelectionInfo[rowid] = rowChecked;
                }
            }
        }

        public static void JqGrid_Chk_ParseSearch(HttpRequest Request, out bool? searchChecked, out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            searchChecked = null;
            string strChecked = Request["Checked"];
            if (!string.IsNullOrEmpty(strChecked))
            {
                searchChecked = (strChecked == "1");
            }

            string strAllSelected = Request["allSelected"];
            string strRowSelectionInfo = Request["rowSelectionInfo"];

            JqGrid_Chk_Parse(strAllSelected, strRowSelectionInfo, out allSelected, out rowSelectionInfo);

        }

        public static void JqGrid_Chk_Parse(string strAllSelected, string strRowSelectionInfo, out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            allSelected = null;
            if (!string.IsNullOrEmpty(strAllSelected))
            {
                allSelected = (strAllSelected == "1");
            }

            rowSelectionInfo = new Dictionary<int, bool>();
            if (!string.IsNullOrEmpty(strRowSelectionInfo))
            {
                string[] arrRowSelectionInfo = strRowSelectionInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < arrRowSelectionInfo.Length; i = i + 2)
                {
                    // The same pairing as the string-keyed overload, except that ids have to be
                    // integers or int.Parse throws.
                    int rowid = int.Parse(arrRowSelectionInfo[i]);
                    bool rowChecked = (arrRowSelectionInfo[i + 1] == "1");
                    rowSelectionInfo[rowid] = rowChecked;
                }
            }
        }

        public static void JqGrid_ChkWithOrder_ParseSearch(HttpRequest Request, out bool? searchChecked, out bool? allSelected, out Dictionary<int, int> rowSelectionInfo)
        {
            searchChecked = null;
            string strChecked = Request["Checked"];
            if (!string.IsNullOrEmpty(strChecked))
            {
                searchChecked = (strChecked == "1");
            }

            string strAllSelected = Request["allSelected"];
            string strRowSelectionInfo = Request["rowSelectionInfo"];

            JqGrid_ChkWithOrder_Parse(strAllSelected, strRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }

        public static void JqGrid_ChkWithOrder_Parse(string strAllSelected, string strRowSelectionInfo, out bool? allSelected, out Dictionary<int, int> rowSelectionInfo)
        {
            allSelected = null;
            if (!string.IsNullOrEmpty(strAllSelected))
            {
                allSelected = (strAllSelected == "1");
            }

            rowSelectionInfo = new Dictionary<int, int>();

            if (!string.IsNullOrEmpty(strRowSelectionInfo))
            {
                string[] arrRowSelectionInfo = strRowSelectionInfo.Replace("\r\n", "\n").Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < arrRowSelectionInfo.Length; i = i + 2)
                {
                    int rowid = int.Parse(arrRowSelectionInfo[i]);
                    // The second line of each pair is an integer level instead of a flag, so
                    // "4\n2" maps row 4 to 2.
                    int level = int.Parse(arrRowSelectionInfo[i + 1]);
                    rowSelectionInfo[rowid] = level;
                }
            }
        }

        public static void JqGrid_Chk_Parse_IntToBool(string strAllSelected, string strRowSelectionInfo, out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            allSelected = null;
            if (!string.IsNullOrEmpty(strAllSelected))
            {
                allSelected = (strAllSelected == "1");
            }

            rowSelectionInfo = new Dictionary<int, bool>();
            if (!string.IsNullOrEmpty(strRowSelectionInfo))
            {
                // Splits on both line endings directly; "7\n2\n8\n-1" gives {7:true, 8:false}.
                string[] arrRowSelectionInfo = strRowSelectionInfo.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < arrRowSelectionInfo.Length; i = i + 2)
                {
                    int rowid = int.Parse(arrRowSelectionInfo[i]);
                    // Any value other than "-1", including "0", counts as selected.
                    bool rowChecked = (arrRowSelectionInfo[i + 1] != "-1");
                    rowSelectionInfo[rowid] = rowChecked;
                }
            }
        }
    }
}
