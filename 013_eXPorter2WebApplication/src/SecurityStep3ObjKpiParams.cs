/*
 * Reads the required idKpi query value. Gather returns true only when the value is present and
 * parses as an Int32; otherwise it returns false and leaves idKpi at 0. The private setter lets
 * only Gather change it.
 */
using System;
using System.Web;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjKpiParams : eXPorter2WebApplication.IGather
    {
        public int idKpi { get; private set; }

        public bool Gather()
        {
            string strIdKpi = WebUtils.Request("idKpi");
            if (!String.IsNullOrEmpty(strIdKpi))
            {
                int iKpi;
                // TryParse accepts surrounding spaces and a sign, so " 12" passes, while "12a" and
                // values outside the Int32 range fail.
                if (Int32.TryParse(strIdKpi, out iKpi))
                {
                    this.idKpi = iKpi;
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
    }
}
