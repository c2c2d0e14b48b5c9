/*
 * Saves, for the current user, whether a chart legend is shown at a given item level. The target
 * is either one chart of a drilldown set (idSet and chartIdx) or a single drilldown (id). idSet
 * wins when both are present, and nothing is saved when neither is. Values are read with
 * int.Parse, so a missing or non-numeric itemLevelIndex, idSet, chartIdx or id throws. The URL
 * factories add only the id parameter; the other values must come with the request as well.
 */
using System;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonSaveLegendVisibility : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Parsed before the target is chosen, so a bad itemLevelIndex fails even if no id is
            // given.
            int itemLevelIndex = int.Parse(Request["itemLevelIndex"]);
            // Only exactly "1" means shown; a missing value or "true" counts as hidden.
            bool showLegend = Request["showLegend"] == "1";

            string tmp = Request["idSet"];
            if (!string.IsNullOrEmpty(tmp))
            {
                int idSet = int.Parse(tmp);
                int chartIdx = int.Parse(Request["chartIdx"]);
                this.SaveLegendVisibility(idSet, chartIdx, itemLevelIndex, showLegend);
            }
            else
            {
                tmp = Request["id"];
                if (!string.IsNullOrEmpty(tmp))
                {
                    int idDrilldown = int.Parse(tmp);
                    this.SaveLegendVisibility(idDrilldown, itemLevelIndex, showLegend);
                }
            }
        }

        #region Url factories

        public static string GetRedirectAddress_forLinkInDrilldownSet(int idDrilldownSet)
        {
            string res = string.Format("JsonSaveLegendVisibility.aspx?idSet={0}", idDrilldownSet);
            return res;
        }

        public static string GetRedirectAddress_forLinkInDrilldown(int idDrilldown)
        {
            string res = string.Format("JsonSaveLegendVisibility.aspx?id={0}", idDrilldown);
            return res;
        }

        #endregion

        #region private void SaveLegendVisibility

        /// <summary>
        /// Single-drilldown case: keyed by drilldown id, user name and drilldown-user flag.
        /// </summary>
        private void SaveLegendVisibility(int idDrilldown, int itemLevelIndex, bool showLegend)
        {
            DrilldownCustUtil.SaveCustDrilldownLegendVisibility(
                idDrilldown,
                Current.user.UserName,
                Current.UserIsDrilldown(),
                itemLevelIndex,
                showLegend
                );
        }

        /// <summary>
        /// Set case: the chart index picks which chart of the set gets the setting.
        /// </summary>
        private void SaveLegendVisibility(int idDrilldownSet, int chartIdx, int itemLevelIndex, bool showLegend)
        {
            DrilldownCustUtil.SaveCustDrilldownLegendVisibility(
                idDrilldownSet,
                chartIdx,
                Current.user.UserName,
                Current.UserIsDrilldown(),
                itemLevelIndex,
                showLegend
                );
        }

        #endregion
    }
}
