/*
 * Details-page parameters: itemIdx is required and altIdx is optional. Gather returns false for a
 * missing or non-integer itemIdx and checks the base values only after that. Print appends both
 * values to the base query string.
 */
using System;
using System.Web;

namespace eXPorter2WebApplication {
	public class ProposeRelationsDetailsParams : ProposeRelationsParams {

		public int itemIdx;
		public int? altIdx = null;

		public override bool Gather() {
			string s;

			s = WebUtils.Request("itemIdx");
			if (s != null && s.Trim() != string.Empty) {
				int i;
				if (int.TryParse(s, out i))
					itemIdx = i;
				else
					return false;
			}
			else {
				return false;
			}

			s = WebUtils.Request("altIdx");
			if (s != null && s.Trim() != string.Empty) {
				int i;
				// A non-numeric altIdx is ignored and leaves altIdx null, unlike itemIdx.
				if (int.TryParse(s, out i))
					altIdx = i;
			}

			return base.Gather();
		}

		public override string Print() {
			string str = string.Format("{0}&itemIdx={1}", base.Print(), itemIdx);
			if (altIdx != null) {
				str += string.Format("&altIdx={0}", altIdx);
			}
			return str;
		}
	}


}
