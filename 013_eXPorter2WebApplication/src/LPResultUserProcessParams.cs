/*
 * Reads the LP result page's query values. Gather fails only when lp is missing or whitespace.
 * copy, back and idScheduleInst are optional and stay null when absent or not parseable.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class LPResultUserProcessParams : IGather
    {
        public string lp;
        public bool? copy = null;
        public int? idScheduleInst = null;
        public string back;

        public bool Gather()
        {
            string newLp = WebUtils.Request("lp");
            if (!string.IsNullOrWhiteSpace(newLp))
            {
                this.lp = newLp;
            }
            else
            {
                return false;
            }
            string newCopy = WebUtils.Request("copy");
            if (!string.IsNullOrWhiteSpace(newCopy))
            {
                // Any non-empty value other than "1", such as "0" or "yes", sets copy to false.
                this.copy = newCopy == "1";
            }

            string back = WebUtils.Request("back");
            if (!string.IsNullOrWhiteSpace(back))
            {
                this.back = back;
            }

            string newIdScheduleInst = WebUtils.Request("idScheduleInst");
            int myIdScheduleInst;
            if (!string.IsNullOrEmpty(newIdScheduleInst) && int.TryParse(newIdScheduleInst, out myIdScheduleInst))
            {
                this.idScheduleInst = myIdScheduleInst;
            }

            return true;
        }
    }
}
