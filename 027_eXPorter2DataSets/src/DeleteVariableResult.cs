using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using eXPorter2DataSets.dsDependencyTableAdapters;

namespace eXPorter2DataSets{
	/// <summary>
	/// SubClass dedicated to returning the result of a Variable Delete
	/// The variable is being used by a criteria in other reports.
	/// We return a list of the reports
	/// </summary>
	public class DeleteVariableResult_Criteria : DeleteVariableResult {
		dsDependency.DEP_Variable_ReportDataTable dtDep;
		/// <summary>
		/// Leaves dtDep null, which gives the current-report message.
		/// </summary>
		public DeleteVariableResult_Criteria() { }
		public DeleteVariableResult_Criteria(dsDependency.DEP_Variable_ReportDataTable dtDep) { this.dtDep = dtDep; }

		public override string PrintForJS() {
			// A null table means the dependency lies in the current report, so no report list can
			// be printed.
			if (dtDep != null) {
				StringBuilder ret = new StringBuilder("This variable cannot be removed, as it is used by criterias in the following reports:");
				// An empty table still returns the heading with no reports under it.
				foreach (dsDependency.DEP_Variable_ReportRow row in dtDep) {
					/*[EP] / [View] ReportName, Dictionary: DictName"*/
					ret.Append("\r\n");
					// A null EPName marks the row as a view, so the view name is printed instead;
					// the dictionary name is printed either way.
					if (!row.IsEPNameNull()) {
						ret.Append(String.Format("[EP] {0}, Dictionary: {1}", row.EPName, row.DictName));
					}
					else {
						ret.Append(String.Format("[View] {0}, Dictionary: {1}", row.ViewName, row.DictName));
					}
				}
				return ret.ToString();
			}
			else return "This variable cannot be removed, as it is used by criterias in the current report.";
		}
	}

	/// <summary>
	/// SubClass dedicated to returning the result of a Variable Delete
	/// The variable is being used by Computed Fields in other reports or in the current report.
	/// We return a list of the reports or of the Computed Fields
	/// </summary>
	public class DeleteVariableResult_CF : DeleteVariableResult {
		dsDependency.DEP_Variable_ReportDataTable dtDep;
		List<string> cfNameList;
		public DeleteVariableResult_CF(dsDependency.DEP_Variable_ReportDataTable dtDep) { this.dtDep = dtDep; }
		public DeleteVariableResult_CF(List<string> cfNameList) { this.cfNameList = cfNameList; }

		public override string PrintForJS() {
			if (dtDep != null) {
				StringBuilder ret = new StringBuilder("This variable cannot be removed, as it is used by Computed Fields in the following reports:");
				foreach (dsDependency.DEP_Variable_ReportRow row in dtDep) {
					/*[EP] / [View] ReportName*/
					ret.Append("\r\n");

					if (!row.IsEPNameNull()) {
						ret.Append(String.Format("[EP] {0}", row.EPName));
					}
					else {
						ret.Append(String.Format("[View] {0}", row.ViewName));
					}
				}

				return ret.ToString();
			}

			else {
				StringBuilder ret = new StringBuilder("This variable cannot be removed, as it is used by the following Computed Fields in the current report:");
				foreach (string cfName in cfNameList) {
					// Each name starts on a new line, so the heading never ends with a stray
					// break.
					ret.Append("\r\n");
					ret.Append(cfName);
				}

				return ret.ToString();
			}
		}
	}
}
