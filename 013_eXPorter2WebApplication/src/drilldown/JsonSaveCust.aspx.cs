/*
 * Saves one user's customised layout of a drilldown set, taking the item positions and the chosen
 * display grid from the request. Nothing is saved when idSet is absent or empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public partial class JsonSaveCust: DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string idSet = this.Request["idSet"];
            if (!String.IsNullOrEmpty(idSet))
            {
                int idDrilldownSet = Int32.Parse(idSet);
                this.SaveCust(idDrilldownSet);
            }
        }

        public static string GetRedirectAddress_forLink(int idDrilldownSet)
        {
            return String.Format("JsonSaveCust.aspx?idSet={0}", idDrilldownSet);
        }

        /// <summary>
        /// Request must come with this keys: pos [string].
        /// </summary>
        /// <param name="idDrilldownSet"></param>
        private void SaveCust(int idDrilldownSet)
        {
            string pos = this.Request["pos"] ?? "";
            // pos is a comma list of id:position pairs; "12:0,7:1" gives (12,0) and (7,1), empty
            // entries are dropped, and a missing pos yields an empty list.
            string[] posStrings = pos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            List<eXPorter2Logic.drilldown.HlpDrilldownSetItemPos> posList = new List<eXPorter2Logic.drilldown.HlpDrilldownSetItemPos>();
            
            foreach (string s in posStrings)
            {
                // An entry without a colon or with a non-numeric part throws before anything is
                // saved.
                string[] keyValue = s.Split(new char[] { ':' });
                int idDrilldown = Int32.Parse(keyValue[0]);
                int position = Int32.Parse(keyValue[1]);

                posList.Add(new eXPorter2Logic.drilldown.HlpDrilldownSetItemPos(idDrilldown, position));
            }

            eXPorter2Logic.drilldown.DrilldownCustUtil.SaveCustDrilldownSetItemsLayout(idDrilldownSet, Current.user.UserName, Current.UserIsDrilldown(), posList);

            // This is read only after the layout call has run, so a missing or non-numeric
            // displayGridIdx throws after the positions were already passed on.
            int displayGridIdx = Int32.Parse(this.Request["displayGridIdx"]);
            eXPorter2Logic.drilldown.DrilldownCustUtil.SaveCustDrilldownSetDisplayGrid(idDrilldownSet, Current.user.UserName, Current.UserIsDrilldown(), displayGridIdx);


        }


    }


}
