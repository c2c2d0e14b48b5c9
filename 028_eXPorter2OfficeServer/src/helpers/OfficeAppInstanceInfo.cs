/*
 * Two plain data holders whose read-only properties are set once by their constructors. One
 * describes an Office application window by caption, window handle, a list of process ids and an
 * entry time. The other pairs a local instance id with an optional second id.
 */
using System;
using eXPorter2Utils;
using System.Collections.Generic;
using System.Security.Principal;

namespace eXPorter2OfficeServer.helpers {
    class LocalOfficeAppInstanceInfo {
        public string caption { get; private set; }
        public int hwnd { get; private set; }
        /// <summary>
        /// The list is stored as given rather than copied, so later changes made by the caller show
        /// through.
        /// </summary>
        public List<int> possiblePids { get; private set; }
        public DateTime entryDateTime { get; private set; }

        public LocalOfficeAppInstanceInfo(string caption, int hwnd, List<int> possiblePids, DateTime entryDateTime) {
            this.caption = caption;
            this.hwnd = hwnd;
            this.possiblePids = possiblePids;
            this.entryDateTime = entryDateTime;
        }
    }

    class OfficeAppInstanceId {
        public int localOfficeAppInstanceId { get; private set; }

        /// <summary>
        /// Nullable, so an instance can be identified by its local id alone. It is set from the
        /// constructor parameter mdbOfficeAppInstanceId.
        /// </summary>
        public int? mdbExcelInstanceId { get; private set; }

        public OfficeAppInstanceId(int localOfficeAppInstanceId, int? mdbOfficeAppInstanceId) {
            this.localOfficeAppInstanceId = localOfficeAppInstanceId;
            this.mdbExcelInstanceId = mdbOfficeAppInstanceId;
        }
    }
}
