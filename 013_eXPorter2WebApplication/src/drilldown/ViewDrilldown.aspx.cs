/*
 * Forwards a request to DisplayDrilldown. id takes precedence over idSet, maximized counts only
 * when it is exactly "1", and with neither id nor idSet the page does nothing.
 */
using System;

namespace eXPorter2WebApplication.drilldown
{
	public partial class ViewDrilldown : DrilldownUserFrm
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			string id = Request["id"];
			string idSet = Request["idSet"];
			string maximized = Request["maximized"];

			bool isMax = maximized == "1";

			if (!string.IsNullOrEmpty(id))
			{
				int idDrill = int.Parse(id);
				string url = DisplayDrilldown.GetRedirectAddress_Drilldown(idDrill, isMax);
				Response.Redirect(url);
			}
			else if (!string.IsNullOrEmpty(idSet))
			{
				int idDrillSet = int.Parse(idSet);
				string url = DisplayDrilldown.GetRedirectAddress_DrilldownSet(idDrillSet, isMax);
				Response.Redirect(url);
			}
		}
	}
}
