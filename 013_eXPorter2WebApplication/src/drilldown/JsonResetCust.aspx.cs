/*
 * Resets a user's drilldown customization from query parameters. If idSet is present, it resets
 * the chart at chartIdx within that drilldown set. Otherwise, if id is present, it resets that
 * single drilldown. With neither parameter the page does nothing. Both resets pass the current
 * user's name and drilldown flag. The static helpers build the matching query URLs.
 */
using System;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public partial class JsonResetCust : DrilldownUserFrm
    {
        #region events - delegation

        protected void Page_Load(object sender, EventArgs e)
        {
            string strIdSet = Request["idSet"];
            if (!string.IsNullOrEmpty(strIdSet))
            {
                // Non-numeric values throw FormatException, and when idSet is given, a missing
                // chartIdx makes int.Parse throw ArgumentNullException.
                int idSet = int.Parse(strIdSet);
                int chartIdx = int.Parse(Request["chartIdx"]);
                ResetDrilldownCust(idSet, chartIdx);
            }
            else
            {
                string strId = Request["id"];
                if (!string.IsNullOrEmpty(strId))
                {
                    int idDrilldown = int.Parse(strId);
                    ResetDrilldownCust(idDrilldown);
                }
            }
        }

        #endregion

        #region redirect address

        /// <summary>
        /// The address is relative, so it resolves against the folder of the page containing the
        /// link.
        /// </summary>
        public static string GetRedirectAddress_forLinkInDrilldownSet(int idDrilldownSet)
        {
            return string.Format("JsonResetCust.aspx?idSet={0}", idDrilldownSet);
        }

        public static string GetRedirectAddress_forLinkInDrilldown(int idDrilldown)
        {
            return string.Format("JsonResetCust.aspx?id={0}", idDrilldown);
        }

        #endregion

        private void ResetDrilldownCust(int idDrilldown)
        {
            DrilldownCustUtil.ResetDrilldownCust(idDrilldown, Current.user.UserName, Current.UserIsDrilldown());
        }

        private void ResetDrilldownCust(int idDrilldownSet, int chartIdx)
        {
            DrilldownCustUtil.ResetDrilldownCust(idDrilldownSet, chartIdx, Current.user.UserName, Current.UserIsDrilldown());
        }
    }
}
