/*
 * Holds one CF entry copied from a dictionary view row, compares entries by value, and prints one
 * as a bracketed table and column with a sign and a value.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2DataSets;

    public class CFInfo
    {
        private string tableSchema { get; set; }
        private string tableName { get; set; }
        private string columnName { get; set; }
        private short cfOperation { get; set; }
        private double cfValue { get; set; }

        public CFInfo(dsViewDict.ViewCFsRow drCf)
        {
            // A missing schema becomes an empty string, which Print relies on when choosing
            // between the two-part and the three-part form.
            this.tableSchema = drCf.TableSchema ?? "";
            this.tableName = drCf.TableName;
            this.columnName = drCf.ColumnName;
            this.cfOperation = drCf.CFOperation;
            this.cfValue = drCf.CFValue;
        }
        public override bool Equals(object obj)
        {
            CFInfo other = obj as CFInfo;
            // All five fields must match; the double is compared with ==, so 0.0 and -0.0 count as
            // equal.
            return other != null
                && this.tableSchema == other.tableSchema
                && this.tableName == other.tableName
                && this.columnName == other.columnName
                && this.cfOperation == other.cfOperation
                && this.cfValue == other.cfValue;
        }
        public override int GetHashCode()
        {
            // The hash is built from the same fields that Equals compares, so equal CFInfo objects
            // share a hash code.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (this.tableSchema == null ? 0 : this.tableSchema.GetHashCode());
                hash = hash * 31 + (this.tableName == null ? 0 : this.tableName.GetHashCode());
                hash = hash * 31 + (this.columnName == null ? 0 : this.columnName.GetHashCode());
                hash = hash * 31 + this.cfOperation.GetHashCode();
                // Zero maps to 0, so 0.0 and -0.0, which Equals treats as equal, also hash alike.
                hash = hash * 31 + (this.cfValue == 0 ? 0 : this.cfValue.GetHashCode());
                return hash;
            }
        }
        public string Print()
        {
            EDictCFOperation operation = (EDictCFOperation)this.cfOperation;
            string sign;
            if (operation == EDictCFOperation.division)
            {
                sign = "/";
            }
            else if (operation == EDictCFOperation.addition)
            {
                sign = "+";
            }
            else if (operation == EDictCFOperation.multiplication)
            {
                sign = "*";
            }
            else
            {
                // Any operation other than division, addition or multiplication prints as a minus
                // sign.
                sign = "-";
            }
            // Example: schema s, table T, column C, multiplication and 1.5 give [s].[T].[C] *
            // 1.50; with an empty schema the result is [T].[C] * 1.50. The value uses the current
            // culture's decimal separator.
            if (this.tableSchema.Length > 0)
            {
                return string.Format("[{0}].[{1}].[{2}] {3} {4}", this.tableSchema, this.tableName, this.columnName, sign, this.cfValue.ToString("0.00"));
            }
            return string.Format("[{0}].[{1}] {2} {3}", this.tableName, this.columnName, sign, this.cfValue.ToString("0.00"));
        }
    }
}
