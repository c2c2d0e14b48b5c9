/*
 * Reads the storeIdx request value into the field and returns false when it is missing, blank or
 * not an int; otherwise it returns the base Gather result.
 */
using System;
using System.Web;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication
{
    public class DrilldownsUsingEPDelSummaryParams : DrilldownsUsingEPParams
	{
		public int storeIdx;

		public override bool Gather()
		{
			string _storeIdx = WebUtils.Request("storeIdx");
			if (_storeIdx != null && _storeIdx.Trim() != string.Empty)
			{
				int x;
				if (int.TryParse(_storeIdx, out x))
				{
					storeIdx = x;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}

			return base.Gather();
		}

	}

}
