/*
 * Reads the dashletIndex and level query values on top of the dashboard parameters. Gather returns
 * false as soon as either value is missing, blank or not an integer, and defers to the base Gather
 * only when both parse.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication {
    public class DashboardLevelParams : DashboardParams {
        public int dashletIndex ;
        public int level = 0;

        /// <summary>
        /// Example: dashletIndex=3&amp;level=abc stores 3 in dashletIndex and then returns false. A
        /// failed Gather can therefore leave some fields already changed.
        /// </summary>
        public override bool Gather() {
            string strDashletIndex = WebUtils.Request("dashletIndex");

            int auxInt;
            if (strDashletIndex != null && strDashletIndex.Trim() != string.Empty) {
                if (int.TryParse(strDashletIndex, out auxInt)) {
                    this.dashletIndex = auxInt;
                } else {
                    return false;
                }
            } else {
                return false;
            }

            string strLevel = WebUtils.Request("level");
            if (strLevel != null && strLevel.Trim() != string.Empty) {
                int auxIntLevel;
                if (int.TryParse(strLevel, out auxIntLevel)) {
                    this.level = auxIntLevel;
                } else {
                    return false;
                }
            } else {
                return false;
            }

            return base.Gather();
        }
    }
}
