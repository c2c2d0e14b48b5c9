using eXPorter2DataRepo.models;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Worker.reportExport {
    public class GroupIDReportColumnList {
        /// <summary>
        /// When true, ids are reloaded from the database and the stored list is ignored.
        /// </summary>
        public bool readIdsFromDB { get; private set; }

        /// <summary>
        /// null values are not saved IDReportColumns (new ReportColumns not yet saved)
        /// </summary>
        private List<int?> idReportColumns = new List<int?>();

        private GroupIDReportColumnList(bool readIdsFromDB) {
            this.readIdsFromDB = readIdsFromDB;
        }

        /// <summary>
        /// Factory method that creates a GroupIDReportColumnList that will not use the contents
        /// provided by the frontend, but instead will reload them from the DB
        /// </summary>
        /// <returns>A column list that reads its data from the DB</returns>
        public static GroupIDReportColumnList CreateForSavedEP() {
            return new GroupIDReportColumnList(true);
        }

        /// <summary>
        /// The list is kept as given, so an entry left null marks a column that is not yet saved.
        /// </summary>
        public static GroupIDReportColumnList CreateForModifiedEP(List<int?> idReportColumns) {
            return new GroupIDReportColumnList(false) { idReportColumns = idReportColumns };
        }

        public bool areAllGroupColumnsSaved {
            get {
                // An empty list counts as all saved.
                foreach (int? v in idReportColumns) {
                    if (v == null) {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Returns null when any id is missing, so callers must check areAllGroupColumnsSaved or
        /// test for null.
        /// </summary>
        public List<int> GetIDReportColumns() {
            if (areAllGroupColumnsSaved) {
                List<int> res = new List<int>();
                foreach (int? v in idReportColumns) {
                    int v2 = (int)v;
                    res.Add(v2);
                }
                return res;
            } else {
                return null;
            }
        }
    }
}
