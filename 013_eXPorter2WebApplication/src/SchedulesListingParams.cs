/*
 * Adds the listing filter lpName, an optional startDate and endDate, and an optional
 * idScheduleInst to the schedule-maintenance parameters. Gather reads these values first, then
 * chains through MaintainSchedulesParams and LPDesignerParams and returns the result of that
 * chain.
 */
using System;
using System.Web;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class SchedulesListingParams : MaintainSchedulesParams
    {
        #region Public members
        /// <summary>
        /// This is a different value from the lp parameter that LPDesignerParams stores in
        /// DesignerParamsManager.
        /// </summary>
        public string lpName;
        public DateTime? startDate = null;
        public DateTime? endDate = null;
        public int? idScheduleInst = null;
    #endregion

        #region base override
        public override bool Gather()
        {
            string lpNameStr = WebUtils.Request("lpName");
            if (lpNameStr != null && lpNameStr.Trim() != string.Empty)
            {
                lpName = lpNameStr;
            }
            string startDateStr = WebUtils.Request("startDate");
            DateTime? innerStartDate;
            if (startDateStr != null && startDateStr.Trim() != string.Empty)
            {
                // When CConverting.ParseDateTime returns null the date keeps its previous value,
                // which is null by default. endDate below follows the same rule.
                innerStartDate = CConverting.ParseDateTime(startDateStr);
                if (innerStartDate != null)
                {
                    startDate = innerStartDate;
                }
            }
            string endDateStr = WebUtils.Request("endDate");
            DateTime? innerEndDate;
            if (endDateStr != null && endDateStr.Trim() != string.Empty)
            {
                innerEndDate = CConverting.ParseDateTime(endDateStr);
                if (innerEndDate != null)
                {
                    endDate = innerEndDate;
                }
            }
            string idScheduleInstStr = WebUtils.Request("idScheduleInst");
            int innerIdScheduleInst;
            // Non-integer text leaves idScheduleInst null.
            if (idScheduleInstStr != null && idScheduleInstStr.Trim() != string.Empty && int.TryParse(idScheduleInstStr, out innerIdScheduleInst))
            {
                idScheduleInst = innerIdScheduleInst;
            }
            return base.Gather();
        }
        #endregion
    }
}
