/*
 * Reads the storeIdx request value into storeIdx. Gather returns false when the value is missing,
 * blank or not an integer, and true otherwise.
 */
using System;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
	public class OwnershipDrilldownSetSummaryParams : IGather
	{
		public int storeIdx;

		public bool Gather()
		{
			string sStoreIdx = WebUtils.Request("storeIdx");
			if (sStoreIdx != null && sStoreIdx.Trim() != string.Empty)
			{
				int storeIdxTemp;
				if (int.TryParse(sStoreIdx, out storeIdxTemp)) {
					storeIdx = storeIdxTemp;
				} else {
					return false;
				}
			} else {
				return false;
			}

			return true;
		}
	}
}
