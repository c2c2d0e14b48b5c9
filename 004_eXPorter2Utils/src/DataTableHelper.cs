using System;
using System.Linq;
using System.Data;

namespace eXPorter2Utils
{
    public class DataTableHelper
    {
        //n.b. x.Equals(y) works in .NET when both x and y are DBNull, .Equals returns true, but we safeguard for both DBNull
        private static bool ColumnEqual(object A, object B)
        {
            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
            {
                return true;
            }
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
            {
                return false;
            }

            return (A.Equals(B));  // value type standard comparison
        }

        /// <summary>
        /// Returns a one-column table of the distinct values of fieldName in ascending order. An
        /// empty source gives an empty table.
        /// </summary>
        public static DataTable SelectDistinct(DataTable sourceTable, string fieldName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(fieldName, sourceTable.Columns[fieldName].DataType);

            object lastValue = null;
            // The empty filter selects every row. Sorting puts equal values next to each other, so
            // comparing each row with the previous one removes duplicates.
            foreach (DataRow dr in sourceTable.Select("", fieldName))
            {
                // lastValue is null only before the first row, because row values are DBNull
                // rather than null. All DBNull rows collapse into one entry.
                if (lastValue == null || !(ColumnEqual(lastValue, dr[fieldName])))
                {
                    lastValue = dr[fieldName];
                    dt.Rows.Add(new object[] { lastValue });
                }
            }
            return dt;
        }
    }

}
