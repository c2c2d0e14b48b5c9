/*
 * Plain text piece of a formula, stored HTML-decoded. Print returns it as is, and PrintXml encodes
 * it for the <items> XML. PrintXmlId gives that same encoded text with no id, so it adds nothing
 * to the collected id lists.
 */
using System.Collections.Generic;
using System.Web;

namespace eXPorter2Logic.sql
{
    public class CFormulaItem_Text : IFormulaItem
    {
        public string text;

        public CFormulaItem_Text(string text)
        {
            this.text = HttpUtility.HtmlDecode(text);
        }

        public string Print()
        {
            return text;
        }

        public string PrintXml()
        {
            return HttpUtility.HtmlEncode(text);
        }

        public CXmlId PrintXmlId(Dictionary<string, int> dictIdReportTables, 
                                    Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns, 
                                    Dictionary<string, int> dictComputedFieldIDs,
                                    string newOwner)
        {
            return new CXmlId(PrintXml());
        }
    }
}
