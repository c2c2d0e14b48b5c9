/*
 * Serves the first step of customizing a drilldown path, whose state is kept by a per-user
 * provider and keyed by the "index" query value. DrillPathCustFrm parses that value for its
 * subclasses. Next has DrillPathLevels1 fetch its level data and then moves to the save step with
 * the same index. Cancel and remove-customization both return to the drilldowns tab. Each handler
 * also falls back to that tab when a NoDDEditStateException is thrown.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public abstract class DrillPathCustFrm : DrilldownUserFrm
    {
        /// <summary>
        /// Reports whether "index" parses as an integer, without throwing.
        /// </summary>
        protected bool hasDrilldownCustState { get { int stateIndex; return int.TryParse(this.Request["index"], out stateIndex); } }
        /// <summary>
        /// Throws when "index" is missing or is not an integer.
        /// </summary>
        public int stateIndex { get { int i; if (int.TryParse(this.Request["index"], out i)) { return i;} throw new Exception("No index supplied."); } }

        /// <summary>
        /// Looks up the state again on every access rather than caching it.
        /// </summary>
        public DrilldownCustState drilldownCustState { get { return DrilldownCustStateProvider.userInstance.Get(this.stateIndex); } }
    }

    public class DrillPathLevelsCust : DrillPathCustFrm
    {
        protected DrillPathLevelsCtrl DrillPathLevels1;
        protected Button btnCancel;
        protected Button btnRemoveCust;
        protected Button btnNext;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public static string GetRedirectAddress(int stateIndex) { return string.Format("~/drilldown/DrillPathLevelsCust.aspx?index={0}", stateIndex); }

        /// <summary>
        /// Cancel is called through DrilldownEditOrCustState, so the stored state must be of that
        /// type.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            { 
                 ((DrilldownEditOrCustState)this.drilldownCustState).Cancel();
                 this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }catch (NoDDEditStateException)
            { 
                 this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }

        protected void btnRemoveCust_Click(object sender, EventArgs e)
        {
            try
            {
                this.drilldownCustState.RemoveCust();
                this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
            catch (NoDDEditStateException)
            {
                this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }

        protected void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Fetches the level data before redirecting to the save step with the same state
                // index.
                this.DrillPathLevels1.FetchData();
                this.Response.Redirect(SaveDrilldownCust.GetRedirectAddress(this.stateIndex));
            }
            catch (NoDDEditStateException)
            {
                this.Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }
    }

}
