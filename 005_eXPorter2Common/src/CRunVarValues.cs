/*
 * Holds parallel arrays of values and display texts and turns them into a two-column DataTable,
 * optionally capped at a maximum row count.
 */
using System;

using System.Runtime.Serialization;                // for DataMember
using System.Data;
using System.Linq;
using System.Web;
using eXPorter2Common;

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class CRunVarValues
    {
        public string[] valueArray;
        public string[] displayArray;

        public CRunVarValues(string[] valueArray, string[] displayArray)
        {
            this.valueArray = valueArray;
            this.displayArray = displayArray;
        }

        public DataTable GetDataTable(int? maxCount)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("valueArray");
            dt.Columns.Add("displayArray");

            // Only a positive cap limits the rows. For example, with 8 values, maxCount 5 gives 5
            // rows, while maxCount null, 0 or -3 gives all 8.
            int count = (maxCount.HasValue && maxCount.Value > 0 ? Math.Min(valueArray.Length, maxCount.Value) : valueArray.Length);

            for (int i = 0; i < count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["valueArray"] = valueArray[i];
                // The same index reads displayArray, so it must be at least as long as the row
                // count used, or an IndexOutOfRangeException is thrown.
                dr["displayArray"] = displayArray[i];
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
