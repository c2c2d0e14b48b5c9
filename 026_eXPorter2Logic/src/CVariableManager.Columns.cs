using System;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic
{
    public partial class CVariableManager
    {
        /// <summary>
        /// The dictionary column that a runtime variable names by table and column description.
        /// Null when no column is named (null, empty or "-1") or none matches.
        /// </summary>
        internal static ds1.DictColumnRow GetDictColumn(string dictName, string schemaName, string tableDesc, string columnDesc)
        {
            if (string.IsNullOrEmpty(columnDesc) || columnDesc == "-1")
                return null;
            using (DictTableTableAdapter adapter = AdapterManager.Create<DictTableTableAdapter>())
            {
                foreach (ds1.DictTableRow table in adapter.GetDataByDictionary(dictName))
                {
                    string tableSchema = table.IsNull("TableSchema") ? null : table.TableSchema;
                    if ((tableSchema ?? "") != (schemaName ?? "") || table.Description != tableDesc)
                        continue;
                    foreach (ds1.DictColumnRow column in CManagerDictColumns.GetColumns(dictName, tableSchema, table.TableName))
                    {
                        if (column.Description == columnDesc)
                            return column;
                    }
                }
            }
            return null;
        }

        public static int? GetDictColumnID(string dictName, string schemaName, string tableDesc, string columnDesc)
        {
            ds1.DictColumnRow column = GetDictColumn(dictName, schemaName, tableDesc, columnDesc);
            return column == null ? (int?)null : column.IDDictColumn;
        }
    }

    public partial class CVariableManager_User
    {
        /// <summary>
        /// The column's type as the driver of the active dictionary maps it.
        /// </summary>
        public static EColumnType? GetColumnType(string dictName, string schemaName, string tableDesc, string columnDesc)
        {
            ds1.DictColumnRow column = CVariableManager.GetDictColumn(dictName, schemaName, tableDesc, columnDesc);
            if (column == null)
                return null;
            return Current.anyDB.GetColumnType(column.DataType, column.IsMaxLengthNull() ? (int?)null : column.MaxLength);
        }
    }
}
