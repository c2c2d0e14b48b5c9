/*
 * Reads the id and new request values for a monthly edit page. Gather succeeds when new is "1" or
 * when id holds an integer.
 */
using System;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class KpiLPMonthlyEditParams : IGather
    {
        public int? id = null;
        public bool addNew = false;

        public bool Gather()
        {
            string strIntID = WebUtils.Request("id");
            int intOut;
            if (strIntID != null && strIntID.Trim() != string.Empty)
            {
                // A blank or non-integer id leaves id null, so "id=abc" without "new=1" makes
                // Gather return false.
                if (int.TryParse(strIntID, out intOut)) id = intOut;
            }
            addNew = WebUtils.Request("new") == "1";
            return (addNew || id != null)? true:false;
        }
    }
}
