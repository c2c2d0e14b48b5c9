/*
 * Stores a user's choice to show or hide a chart series, either for a single drilldown or for one
 * chart within a drilldown set. Page_Load reads the series index and visibility from the request.
 * It passes them, with the current user's name and drilldown flag, to DrilldownCustUtil.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.drilldown
{
    public partial class JsonSaveSerieVisibility : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int serieIdx = int.Parse(Request["serieIdx"]);
            // Only "1" means visible; any other value, or a missing one, hides the series.
            bool visible = Request["visible"] == "1";


            // idSet takes precedence over id, and with neither present nothing is saved. serieIdx
            // is parsed before this check, so it must always be sent, and chartIdx is also
            // required for sets.
            var idSet = Request["idSet"];
            if (!string.IsNullOrEmpty(idSet))
            {
                int idDrilldownSet = int.Parse(idSet);
                int chartIdx = int.Parse(Request["chartIdx"]);

                SaveSerieVisibility(idDrilldownSet, chartIdx, serieIdx, visible);
            }
            else
            {
                var id = Request["id"];
                if (!string.IsNullOrEmpty(id))
                {
                    int idDrilldown = int.Parse(id);
                    SaveSerieVisibility(idDrilldown, serieIdx, visible);
                }                
            }
        }

        /// <summary>
        /// These give only the id part of the query; serieIdx, visible and, for sets, chartIdx must
        /// be appended before the call.
        /// </summary>
        public static string GetRedirectAddress_forLinkInDrilldownSet(int idDrilldownSet)
        {
            return string.Format("JsonSaveSerieVisibility.aspx?idSet={0}", idDrilldownSet);
        }
        public static string GetRedirectAddress_forLinkInDrilldown(int idDrilldown)
        {
            return string.Format("JsonSaveSerieVisibility.aspx?id={0}", idDrilldown);
        }


        private void SaveSerieVisibility(int idDrilldown, int serieIdx, bool visible)
        {
            eXPorter2Logic.drilldown.DrilldownCustUtil.SaveCustDrilldownSerieVisibility(idDrilldown, eXPorter2Logic.Current.user.UserName, eXPorter2Logic.Current.UserIsDrilldown(), serieIdx, visible);
        }
        private void SaveSerieVisibility(int idDrilldownSet, int chartIdx, int serieIdx, bool visible)
        {
            eXPorter2Logic.drilldown.DrilldownCustUtil.SaveCustDrilldownSerieVisibility(idDrilldownSet, chartIdx, eXPorter2Logic.Current.user.UserName, eXPorter2Logic.Current.UserIsDrilldown(), serieIdx, visible);
        }
    }
}
