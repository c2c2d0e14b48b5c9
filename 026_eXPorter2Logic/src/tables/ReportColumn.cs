/*
 * Wraps a single dictionary column description that only the constructor sets.
 */
namespace eXPorter2Logic.tables {
    public class ReportColumn {
        public string dictColumnDesc { get; private set; }

        public ReportColumn(string dictColumnDesc) {
            this.dictColumnDesc = dictColumnDesc;
        }
    }
}
