/*
 * Reads the required index and exportType integers from the request. Gather returns false if
 * either value is missing, blank or not an integer, and returns true only when both parse.
 */
using System;
using System.Web;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class ExportWorkingParams : IGather
    {
        public int index;
        public EImportType exportType;
        
        #region IGather Members

        public bool Gather()
        {
            // index
            string strIndex = WebUtils.Request("index");
            if (strIndex != null && strIndex.Trim() != string.Empty)
            {
                int val;
                if (int.TryParse(strIndex, out val))
                {
                    // This is assigned before exportType is checked, so a false result can still
                    // leave index updated.
                    index = val;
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

            // exportType
            string strType = WebUtils.Request("exportType");
            if (strType != null && strType.Trim() != string.Empty)
            {
                int val;
                if (int.TryParse(strType, out val))
                {
                    // The integer is cast to EImportType as it is, e.g. exportType=2 gives
                    // (EImportType)2.
                    exportType = (EImportType)val;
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
