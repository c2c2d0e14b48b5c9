/*
 * Adds optional filters to the maintain-schedules parameters: an LP name, a start and end date,
 * and a schedule instance id, each read from the request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class SchedulesListingUserProcessParams : MaintainSchedulesUserProcessParams
    {
        public string lpName;
        public DateTime? startDate;
        public DateTime? endDate;
        public int? idScheduleInst;
         
        /// <summary>
        /// The local variables shadow the fields of the same name, so results are stored through
        /// this. Every filter is optional: a missing, blank or unparsable value leaves its field
        /// unchanged and does not make Gather fail, and only base.Gather decides the result.
        /// </summary>
        public override bool Gather()
        {
            string lpName = WebUtils.Request("lpName");
            if (lpName != null && lpName.Trim() != string.Empty)
            {
                this.lpName = lpName;
            }

            string startDate = WebUtils.Request("startDate");
            if (startDate != null && startDate.Trim() != string.Empty)
            {
                // A date that ParseDateTime cannot read comes back without a value and is ignored.
                DateTime? date = eXPorter2Utils.CConverting.ParseDateTime(startDate);
                if (date.HasValue)
                {
                    this.startDate = date;
                }
            }

            string endDate = WebUtils.Request("endDate");
            if (endDate != null && endDate.Trim() != string.Empty)
            {
                DateTime? date = eXPorter2Utils.CConverting.ParseDateTime(endDate);
                if (date.HasValue)
                {
                    this.endDate = date;
                }
            }

            string idScheduleInst = WebUtils.Request("idScheduleInst");
            if (idScheduleInst != null && idScheduleInst.Trim() != string.Empty)
            {
                int val;
                // A non-integer id is skipped, leaving idScheduleInst as it was.
                if (int.TryParse(idScheduleInst, out val)) this.idScheduleInst = val;
            }

            return base.Gather();
        }
    }
}
