using System;
using System.Collections.Generic;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
        /// <summary>
        /// First step of drill-down set customization; the selection is stored in the state and the
        /// save page follows.
        /// </summary>
        public class DrilldownSetItemsCust : DrilldownSetCustFrm
        {
                protected DrilldownSetItemsCtrl DrilldownSetItemsCtrl1;

    protected System.Web.UI.WebControls.Button btnCancel;
    protected System.Web.UI.WebControls.Button btnRemoveCust;
    protected System.Web.UI.WebControls.Button btnNext;


		/// <summary>
		/// Nothing is bound here; the items control fills itself.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{

		}

		//static
		public static string GetRedirectAddress(int stateIndex)
		{
			return "~/drilldown/DrilldownSetItemsCust.aspx?index=" + stateIndex;
		}


		protected void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				drilldownSetCustState.Cancel();
				//go back to the Drilldowns' open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
			}
		}

		protected void btnRemoveCust_Click(object sender, EventArgs e)
		{
			try
			{
				//remove cust
				drilldownSetCustState.RemoveCust();

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
			}
		}

		protected void btnNext_Click(object sender, EventArgs e)
		{
			try
			{
				List<eXPorter2DataRepo.models.Drilldown> selectedDrilldowns;
				EDisplayGrid gridToUpdate;
				// The control returns both the selected drill-downs and which grid they came from;
				// the state needs both.
				DrilldownSetItemsCtrl1.FetchData(out selectedDrilldowns, out gridToUpdate);
				drilldownSetCustState.SelectDrilldowns(selectedDrilldowns, gridToUpdate);


				//go forward to save drilldown set
				Response.Redirect(SaveDrilldownSetCust.GetRedirectAddress(stateIndex));
			}
			catch (eXPorter2Logic.drilldown.NoDDEditStateException /*ex*/)
			{
				//do not save

				//go back to the Drilldown's open page
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldownSets));
			}
		}
	}
}
