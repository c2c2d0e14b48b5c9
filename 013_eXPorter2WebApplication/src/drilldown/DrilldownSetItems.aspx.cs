/*
 * Item-selection step of the drilldown set editor. Next reads the chosen drilldowns and grid
 * display mode from the embedded control, stores them in the edit state and moves to the save page
 * with the same state index. Cancel discards the edit state and returns to the drilldown sets tab.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using eXPorter2Logic.drilldown;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.drilldown
{
    public class DrilldownSetItems : DrillDownSetEditFrm
    {
        protected DrilldownSetItemsCtrl DrilldownSetItemsCtrl1;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnNext;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The index query value picks the edit state the page works on; for example, 3 gives
        /// ~/drilldown/DrilldownSetItems.aspx?index=3.
        /// </summary>
        public static String GetRedirectAddress(int stateIndex)
        {
            return String.Format("~/drilldown/DrilldownSetItems.aspx?index={0}", stateIndex);
        }

        protected void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                List<Drilldown> selectedDrills;
                eXPorter2Common.EDisplayGrid displayGrid;
                DrilldownSetItemsCtrl1.FetchData(out selectedDrills, out displayGrid);

                drilldownSetEditState.SelectDrilldowns(selectedDrills, displayGrid);
                Response.Redirect(SaveDrilldownSet.GetRedirectAddress(stateIndex));
            }
            catch (NoDDEditStateException)
            {
                // When a NoDDEditStateException is raised, the user lands on the drilldown sets
                // tab instead of the save step.
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel ends on the drilldown sets tab whether or not an edit state exists.
                drilldownSetEditState.Cancel();
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
            }
        }

    }
}
