/*
 * Reads storeIdx from the request for OwnershipKpiSummary. Gather fails when the value is missing,
 * blank or not a 32-bit integer, and storeIdx is assigned only when it parses.
 */
using System;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class OwnershipKpiSummaryParams : IGather
    {
        #region Variables and Properties

        public int storeIdx;

        #endregion

        #region IGather Members

        public bool Gather()
        {
            String strStoreIdx = WebUtils.Request("storeIdx");
            if (strStoreIdx != null && strStoreIdx.Trim() != string.Empty)
            {
                Int32 numIdx;
                // Values such as "12" pass; "abc" or "99999999999" fail parsing and Gather returns
                // false.
                if (Int32.TryParse(strStoreIdx, out numIdx))
                {
                    this.storeIdx = numIdx;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
