/*
 * Builds a two-column table of display name and line index listing every LP line except the given
 * one, for picking a branch target.
 */
using System.Data;
using eXPorter2Utils;

namespace eXPorter2Logic.lp
{
    public class LPBranchingUtil
    {
        public static DataTable GenerateBranchingDataTable(LPLine line)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("index", typeof(int));

            for (int i = 0; i < LPManager.LPLines.Count; i++)
            {
                LPLine testLine = LPManager.LPLines.GetLine(i);

                if (testLine != line) // skip branching to the same line
                {
                    DataRow newRow = dt.NewRow();
                    // The display number is one-based while the stored index stays LPLineIndex: a
                    // line with index 2 named 'Load' shows as '3 - Load' and keeps index 2.
                    newRow["name"] = string.Format("{0} - {1}", testLine.LPLineIndex + 1, testLine.LPLineName);
                    newRow["index"] = testLine.LPLineIndex;
                    dt.Rows.Add(newRow);
                }
            }

            return dt;
        }
    }
}
