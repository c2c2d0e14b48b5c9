/*
 * Reads the optional fromLpIdx request parameter.
 */
using System;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public partial class OwnershipEPParams : IGather
    {
        //parametri aggiuntivi
        public int? fromLpIdx = null;


        /// <summary>
        /// Gather always returns true. fromLpIdx stays null when the value is absent, blank or not
        /// an integer, so callers must check it for null.
        /// </summary>
        public bool Gather()
        {

            {
                string fromLpIdxStr = WebUtils.Request("fromLpIdx");

                if (fromLpIdxStr != null && fromLpIdxStr.Trim() != String.Empty)
                {
                    int ind;
                    bool ok = int.TryParse(fromLpIdxStr, out ind);

                    if (ok)
                    {
                        this.fromLpIdx = ind;
                    }
                }
            }

            return true;
        }//chiude Gather()
    }
}
