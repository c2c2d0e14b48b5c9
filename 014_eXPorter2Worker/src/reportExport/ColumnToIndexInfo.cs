/*
 * Holds a column name and a uniqueness flag, both fixed in the constructor and read-only to other
 * code.
 */
namespace eXPorter2Worker.reportExport
{
    public class ColumnToIndexInfo
    {
        public string columnName { get; private set; }
        public bool isUnique { get; private set; }

        public ColumnToIndexInfo(string columnName, bool isUnique)
        {
            this.columnName = columnName;
            this.isUnique = isUnique;
        }
    }
}
