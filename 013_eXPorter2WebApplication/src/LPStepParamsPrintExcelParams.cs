/*
 * Query parameters for an Excel print step. back is required; path and index are optional and stay
 * null when absent, or for index when it is not an integer. The LP designer parameters are then
 * gathered by the base class.
 */
using System;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication {
	public class LPStepParamsPrintExcelParams : LPDesignerParams {
		public string back = null;
		public string path = null;
		public int? index = null;

		public override bool Gather() {
			string strBack = WebUtils.Request("back");
			if (strBack != null && strBack.Trim() != string.Empty) {
				back = strBack;
			} else {
				return false;
			}

			string sPath = WebUtils.Request("path");
			if (sPath != null && sPath.Trim() != string.Empty) {
				path = sPath;
			}

			string strIndex = WebUtils.Request("index");
			int number;
			// Example: index=abc leaves index null without failing Gather, whereas a missing back
			// does fail it.
			if (strIndex != null && strIndex.Trim() != string.Empty && int.TryParse(strIndex, out number)) {
				index = number;
			}

			return base.Gather();

		}

	}
}
