/*
 * Adds an optional integer idSchedule to the designer parameters; it is parsed from the query
 * before the base class handles lp.
 */
using System;
using System.Web;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class LPSchedulerDetailsParams : LPDesignerParams
    {
        #region Public members
        public int? idSchedule = null;
        #endregion

        #region base override
        public override bool Gather()
        {
            string idScheduleStr = WebUtils.Request("idSchedule");
            int innerIdSchedule;
            // A missing, blank or non-integer value such as abc leaves idSchedule as it was, which
            // is null by default.
            if (idScheduleStr != null && idScheduleStr.Trim() != string.Empty && int.TryParse(idScheduleStr, out innerIdSchedule))
            {
                idSchedule = innerIdSchedule;
            }
            return base.Gather();
        }
        #endregion
    }
}
