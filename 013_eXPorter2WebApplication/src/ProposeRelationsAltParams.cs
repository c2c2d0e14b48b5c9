/*
 * Extends the propose-relations parameters with a required itemIdx request value. Gather returns
 * false when itemIdx is missing, blank or non-numeric, and in that case base.Gather is never
 * called.
 */
using System;

namespace eXPorter2WebApplication
{
    public class ProposeRelationsAltParams : ProposeRelationsParams
    {
        public int itemIdx;

        public override bool Gather()
        {
            string tmp = WebUtils.Request("itemIdx");
            if (tmp != null && tmp.Trim() != string.Empty)
            {
                int tmpX;
                if (int.TryParse(tmp, out tmpX))
                {
                    this.itemIdx = tmpX;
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

        public override string Print()
        {
            // For example, a base string "a=1" with itemIdx 5 gives "a=1&itemIdx=5".
            return string.Format("{0}&itemIdx={1}", base.Print(), this.itemIdx);
        }
    }
}
