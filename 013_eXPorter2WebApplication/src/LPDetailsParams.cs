/*
 * Reads the "lp" and optional "copy" values from the request. Gather fails when "lp" is blank. The
 * copy flag stays null when it is not given.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class LPDetailsParams : IGather
    {
        public string lp;

        public bool Gather()
        {
            string strLp = WebUtils.Request("lp");
            if (strLp != null && strLp.Trim() != string.Empty)
                lp = strLp;
            else
                return false;//enforce 'lp' presence

            string strCopy = WebUtils.Request("copy");
            if (strCopy != null && strCopy.Trim() != string.Empty)
            {
                // Only "1" means true; any other non-blank value means false.
                copy = strCopy == "1";
            }

            return true;
        }

        public bool? copy = null;
    }
}
