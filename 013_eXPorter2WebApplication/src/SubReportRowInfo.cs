using System;
using eXPorter2Common;

namespace eXPorter2WebApplication {
    /// <summary>
    /// The user's choice for one row of the sub-report import grid. Serializable because the
    /// choices are kept in view state.
    /// </summary>
    [Serializable]
    internal class SubReportRowInfo {
        public string reportName;
        public EReportItemImportAction action;

        public SubReportRowInfo(string reportName, EReportItemImportAction action) {
            this.reportName = reportName;
            this.action = action;
        }
    }
}
