/*
 * Levels step of the drill-path editing wizard, whose state comes from the DrillPathEditFrm base
 * through stateIndex and drilldownEditState. Back goes to the sequence step, and Next stores the
 * levels and moves to the save step. Apply stores them and reloads this step, and Cancel discards
 * the edit.
 */
using System;
using System.Data.Sql;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic.drilldown;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.drilldown
{
	public class DrillPathLevels : DrillPathEditFrm
	{
		protected DrillPathLevelsCtrl DrillPathLevels1;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Button btnBack;
		protected System.Web.UI.WebControls.Button btnApply;
		protected System.Web.UI.WebControls.Button btnNext;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// For stateIndex 4 this gives "~/drilldown/DrillPathLevels.aspx?index=4".
		/// </summary>
		public static string GetRedirectAddress(int stateIndex)
		{
			return String.Format("~/drilldown/DrillPathLevels.aspx?index={0}", stateIndex);
		}

        protected void btnCancel_Click(object sender, EventArgs e)
        {
			try
			{
				((DrilldownEditOrCustState)drilldownEditState).Cancel();
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
			catch(NoDDEditStateException)
			{
				// NoDDEditStateException means no edit state exists for this index. The Cancel,
				// Next and Apply handlers then fall back to the drilldowns tab.
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

        protected void btnNext_Click(object sender, EventArgs e)
        {
			try
			{
                // FetchData runs before the redirect so the levels entered on this page are stored
                // before leaving it.
                DrillPathLevels1.FetchData();
				Response.Redirect(SaveDrilldown.GetRedirectAddress(stateIndex));
			}
			catch(NoDDEditStateException)
			{
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

        protected void btnApply_Click(object sender, EventArgs e)
        {
			try
			{
                DrillPathLevels1.FetchData();
				Response.Redirect(GetRedirectAddress(stateIndex));
			}
			catch(NoDDEditStateException)
			{
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

        protected void btnBack_Click(object sender, EventArgs e)
        {
			Response.Redirect(DrillPathSequence.GetRedirectAddress(stateIndex));
		}
	}
}
