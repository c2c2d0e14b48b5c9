/*
 * Contract for formula items: printing as text, as XML, and as XML with ids.
 */
using System.Collections.Generic;

namespace eXPorter2Logic.sql
{
    public interface IFormulaItem
    {
        string Print();
        string PrintXml();
        CXmlId PrintXmlId(Dictionary<string, int> dictIdReportTables, Dictionary<int, Dictionary<string, int>> dictAllIDReportColumns, Dictionary<string, int> dictComputedFieldIDs, string newOwner);
    }
}
