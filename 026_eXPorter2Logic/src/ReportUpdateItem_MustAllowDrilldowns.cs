/*
 * Reports a dependency that cannot be repaired: an EP that drilldowns already use must stay usable
 * in drilldowns. The item only describes the conflict. Repair does nothing and returns null, and
 * repairable is always false, so callers should show the text from Print instead.
 */
using System.Text;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic
{
	public class ReportUpdateItem_MustAllowDrilldowns : IReportUpdateItem
	{
		private dsDrilldown.DrilldownDataTable dtDrilldowns = null;

		public ReportUpdateItem_MustAllowDrilldowns(dsDrilldown.DrilldownDataTable dtDrilldowns)
		{
			this.dtDrilldowns = dtDrilldowns;
		}

		#region IReportUpdateItem Members

		public bool repairable
		{
			get { return false; }
		}

		public IRepairResult Repair(int idReport, string reportName, string dictName, bool isView)
		{
			return null;
		}

		public string Print()
		{
			StringBuilder result = new StringBuilder();
			result.AppendLine("This EP must be set to allow usage in Drilldowns, as there already exist Drilldowns using this EP: ");
			// Adds one line per drilldown row, giving its name and creator in quotes.
			foreach (dsDrilldown.DrilldownRow drDrilldown in dtDrilldowns)
			{
				result.AppendLine(string.Format("Name: \"{0}\", Creator: \"{1}\";", drDrilldown.Name, drDrilldown.CreatorName));
			}

			return result.ToString();
		}

		#endregion
	}

}
