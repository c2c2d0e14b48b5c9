/*
 * A serializable pairing of an item name with the import action chosen for it; the constructor
 * sets both public fields.
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication {
    [Serializable]
    internal class RowInfo {
        public string epName;
        public EReportItemImportAction action;

        public RowInfo(string epName, EReportItemImportAction action) {
            this.epName = epName;
            this.action = action;
        }
    }
}
