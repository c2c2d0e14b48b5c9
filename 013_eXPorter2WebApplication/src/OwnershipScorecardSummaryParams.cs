/*
 * Reads the required integer storeIdx from the request.
 */
using eXPorter2WebApplication;
using System;

namespace eXPorter2WebApplication
{
    public partial class OwnershipScorecardSummaryParams : IGather
    {
        public int storeIdx;

        /// <summary>
        /// Gather returns false when the value is missing, blank or not an integer, and then
        /// storeIdx keeps its previous value, zero by default. Callers should use storeIdx only
        /// after a true result.
        /// </summary>
        public bool Gather()
        {
            string indexStr = WebUtils.Request("storeIdx");
            if (indexStr != null && indexStr.Trim() != String.Empty)
            {
                int ind;
                bool ok = int.TryParse(indexStr, out ind);

                if (ok)
                {
                    this.storeIdx = ind;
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
        }//chiude Gather()
    }//chiude la classe
}//chiude il namespace
