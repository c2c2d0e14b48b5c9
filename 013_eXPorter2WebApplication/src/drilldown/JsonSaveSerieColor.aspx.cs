/*
 * Saves, for the current user, the colours of chart series, either for one chart of a drilldown
 * set (idSet and chartIdx) or for a single drilldown (id). When useDefaultColors is "1", a null
 * list is passed instead of colours. Otherwise serieCount values named color0, color1 and so on
 * are read. idSet wins over id, and neither present means nothing is saved. int.Parse throws on
 * missing or non-numeric serieCount, idSet, chartIdx or id.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonSaveSerieColor : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            List<string> colorList = null;
            // Only exactly "1" selects the defaults; any other value makes serieCount required.
            bool useDefaultColors = (Request["useDefaultColors"] == "1");
            if (!useDefaultColors)
            {
                int serieCount = int.Parse(Request["serieCount"]);
                // Limits the loop by the total number of request parameters: serieCount 1000 with
                // 20 parameters throws. A negative count skips the loop and gives an empty list.
                if (serieCount > Request.Params.Count)
                    throw new ArgumentOutOfRangeException("serieCount");
                colorList = new List<string>();
                // For serieCount 3, reads color0, color1 and color2 in order; a missing entry adds
                // null at its position, so list positions match series indices.
                for (int i = 0; i < serieCount; ++i)
                {
                    string color = Request["color" + i];
                    colorList.Add(color);
                }
            }
            // Checked after the colours are read, so a bad serieCount fails even when no id is
            // given.
            string tmp = Request["idSet"];
            if (!string.IsNullOrEmpty(tmp))
            {
                int idSet = int.Parse(tmp);
                int chartIdx = int.Parse(Request["chartIdx"]);
                this.SaveSerieColor(idSet, chartIdx, colorList);
            }
            else
            {
                tmp = Request["id"];
                if (!string.IsNullOrEmpty(tmp))
                {
                    int idDrilldown = int.Parse(tmp);
                    this.SaveSerieColor(idDrilldown, colorList);
                }
            }
        }

        #region Url factories

        /// <summary>
        /// Builds only the page and idSet; chartIdx, serieCount and the colours must be supplied
        /// separately.
        /// </summary>
        public static string GetRedirectAddress_forLinkInDrilldownSet(int idDrilldownSet)
        {
            string res = string.Format("JsonSaveSerieColor.aspx?idSet={0}", idDrilldownSet);
            return res;
        }

        public static string GetRedirectAddress_forLinkInDrilldown(int idDrilldown)
        {
            string res = string.Format("JsonSaveSerieColor.aspx?id={0}", idDrilldown);
            return res;
        }

        #endregion

        #region private void SaveSerieColor

        /// <summary>
        /// Single-drilldown case: keyed by drilldown id, user name and drilldown-user flag;
        /// colorList is null when defaults are requested.
        /// </summary>
        private void SaveSerieColor(int idDrilldown, List<string> colorList)
        {
            DrilldownCustUtil.SaveCustDrilldownSerieColor(
                idDrilldown,
                Current.user.UserName,
                Current.UserIsDrilldown(),
                colorList
                );
        }

        /// <summary>
        /// Set case: the chart index picks which chart of the set gets the colours.
        /// </summary>
        private void SaveSerieColor(int idDrilldownSet, int chartIdx, List<string> colorList)
        {
            DrilldownCustUtil.SaveCustDrilldownSerieColor(
                idDrilldownSet,
                chartIdx,
                Current.user.UserName,
                Current.UserIsDrilldown(),
                colorList
                );
        }

        #endregion
    }
}
