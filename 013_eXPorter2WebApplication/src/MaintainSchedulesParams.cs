/*
 * Extends the designer parameters with the schedule-maintenance query values selLPName, c1, d1,
 * c2, d2 and goBackIdx, then lets the base class read lp and return its result.
 */
using System;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class MaintainSchedulesParams : LPDesignerParams
    {
        #region Public members
        public string selLPName;

        public bool c1;
        public string d1;

        public bool c2;
        public string d2;

        public int goBackIdx;
        #endregion

        #region base override
        /// <summary>
        /// Each field is overwritten only when its parameter is present and not blank, so absent
        /// ones keep their defaults: null strings, false flags and goBackIdx 0.
        /// </summary>
        public override bool Gather()
        {
            string selLPNameStr = WebUtils.Request("selLPName");
            if (selLPNameStr != null && selLPNameStr.Trim() != string.Empty)
            {
                selLPName = selLPNameStr;
            }
            string c1Str = WebUtils.Request("c1");
            if (c1Str != null && c1Str.Trim() != string.Empty)
            {
                // Only the exact text 1 gives true. Any other non-blank text, such as true or 0,
                // sets the flag to false, and c2 below follows the same rule.
                c1 = c1Str == "1";
            }
            string d1Str = WebUtils.Request("d1");
            if (d1Str != null && d1Str.Trim() != string.Empty)
            {
                d1 = d1Str;
            }
            string c2Str = WebUtils.Request("c2");
            if (c2Str != null && c2Str.Trim() != string.Empty)
            {
                c2 = c2Str == "1";
            }
            string d2Str = WebUtils.Request("d2");
            if (d2Str != null && d2Str.Trim() != string.Empty)
            {
                d2 = d2Str;
            }
            string goBackIdxStr = WebUtils.Request("goBackIdx");
            int innerGoBackIdx;
            // Text that is not an integer, such as abc, leaves goBackIdx unchanged.
            if (goBackIdxStr != null && goBackIdxStr.Trim() != string.Empty && int.TryParse(goBackIdxStr, out innerGoBackIdx))
            {
                goBackIdx = innerGoBackIdx;
            }
            return base.Gather();
        }
        #endregion
    }
}
