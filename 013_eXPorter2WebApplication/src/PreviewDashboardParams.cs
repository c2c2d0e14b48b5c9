/*
 * Reads dashBoardIndex from the request. Gather returns false when the value is missing, blank or
 * not an integer, and true only after dashBoardIndex has been set.
 */
using System;
using System.Web;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class PreviewDashboardParams : IGather
    {
        public int? dashBoardIndex = null;
        
        public bool Gather()
        {
            string strId = WebUtils.Request("dashBoardIndex");
            if (strId != null && strId.Trim() != string.Empty)
            {
                int intOut;
                if (int.TryParse(strId, out intOut))
                {
                    dashBoardIndex = intOut;
                }
                else return false;
            }
            else return false;

            return true;
        }
    }
}
