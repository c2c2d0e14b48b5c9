/*
 * Adds a required integer storeIdx to the relation parameters. Gather fails on a missing or
 * non-integer value before checking the base, and Print appends "&storeIdx=N".
 */
using System;
using System.Web;

namespace eXPorter2WebApplication {
	public class ProposeRelationsParams : RelationsParams {
		public int storeIdx;
		public override bool Gather() {
			string s;

			s = WebUtils.Request("storeIdx");
			if (s != null && s.Trim() != string.Empty) {
				int i;
				if (int.TryParse(s, out i))
					storeIdx = i;
				else
					return false;
			}
			else {
				return false;
			}

			return base.Gather();
		}

		public override string Print() {
			return string.Format("{0}&storeIdx={1}", base.Print(), storeIdx);
		}
	}
}
