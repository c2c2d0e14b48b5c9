/*
 * Designer parameters that also require an integer summaryStoreIdx from the request.
 */
using System;

namespace eXPorter2WebApplication
{
    public class ProposeTablesSummaryParams : EPDesignerParams
    {
        public int summaryStoreIdx;

        public override bool Gather()
        {
            string strSummaryIdx = WebUtils.Request("summaryStoreIdx");
            if (strSummaryIdx != null && strSummaryIdx.Trim() != string.Empty)
            {
                int val;
                if (int.TryParse(strSummaryIdx, out val))
                {
                    summaryStoreIdx = val;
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

            // This is reached only after summaryStoreIdx has parsed; a missing, blank or
            // non-integer value returns false without calling the base Gather.
            return base.Gather();
        }
    }
}
