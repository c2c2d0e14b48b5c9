/*
 * Collects the report id and two optional flags from the request. Gather returns false when
 * idReport is missing, blank or not an integer. suppressHeaders and copy become true only for "1",
 * false for any other non-blank value, and stay null when absent.
 */
using System;
using eXPorter2Common;
using eXPorter2Logic;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class EPDetailsParams : IGather
    {
        public int idReport;

        public bool Gather()
        {
            string idReportStr = WebUtils.Request("idReport");
            if (idReportStr != null && idReportStr.Trim() != String.Empty)
            {
                int id = 0;
                if (int.TryParse(idReportStr, out id))
                    this.idReport = id;
                else
                    return false;
            }
            else
                return false;

            string suppressHeadersStr = WebUtils.Request("suppressHeaders");
            if (suppressHeadersStr != null && suppressHeadersStr.Trim() != String.Empty)
            {
                this.suppressHeaders = (suppressHeadersStr == "1");
            }

            string copyStr = WebUtils.Request("copy");
            if (copyStr != null && copyStr.Trim() != String.Empty)
            {
                this.copy = (copyStr == "1");
            }
            
            return true;
        }

        public bool? suppressHeaders = null;
        public bool? copy = null;        
    }
}
