/*
 * Reads a required integer index from the request on top of the SaveEPParams fields. Gather
 * returns false when index is missing, blank or not an integer, and then base.Gather is not
 * called. Otherwise the result of base.Gather decides.
 */
using System;

namespace eXPorter2WebApplication
{
    public class LPsUsingEPParams : SaveEPParams
    {
        public int index;

        public override bool Gather()
        {
            string indexText = WebUtils.Request("index");
            if (indexText != null && indexText.Trim() != string.Empty)
            {
                int val;
                if (int.TryParse(indexText, out val))
                {
                    this.index = val;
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

            return base.Gather();
        }
    }
}
