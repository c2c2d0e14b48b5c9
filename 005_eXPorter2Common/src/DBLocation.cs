/*
 * Points at a dictionary table and its value and description columns. IsEmpty tells whether the
 * required parts are filled in.
 */
using System;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class DBLocation
    {
        public string dictName;
        public string schemaName;
        public string tableDesc;
        public string columnDescForValue;
        public string columnDescForDesc;

        public DBLocation(String dictName, String schemaName, String tableDesc, String columnDescForValue, String columnDescForDesc)
        {
            this.dictName = dictName;
            this.schemaName = schemaName;
            this.tableDesc = tableDesc;
            this.columnDescForValue = columnDescForValue;
            this.columnDescForDesc = columnDescForDesc;
        }

        /// <summary>
        /// Returns true if any of dictName, tableDesc or columnDescForValue is null, empty or "-1".
        /// schemaName and columnDescForDesc are not checked. For example, dictName "d1" with
        /// tableDesc "-1" is empty.
        /// </summary>
        public bool IsEmpty()
        {
            return (String.IsNullOrEmpty(dictName) || dictName == "-1"
                || String.IsNullOrEmpty(tableDesc) || tableDesc == "-1"
                || String.IsNullOrEmpty(columnDescForValue) || columnDescForValue == "-1");
        }
    }
}
