using eXPorter2Common;
using System;

namespace eXPorter2OfficeServer.helpers {
    // Array of objects, represents single Excel row.
    internal abstract class CExcelRow {
        /// <summary>
        /// CExcelRowSet.AddRow reads this, so it must be set before the row is added.
        /// </summary>
        public int rowIndex;
        public short outline;

        // rowIndex is set later, when this class is already
        // stored in an array of CExcelRows.
        public CExcelRow() {
            // -1 means no outline level has been assigned.
            this.outline = -1;
        }

        // Access to array length is faster than Count
        // property on Dictionary.
        public object[] arr;

        // Can be null
        public ClipInfo clipInfo;
    }
}
