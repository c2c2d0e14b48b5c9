/*
 * Groups tables linked through relations, starting from one table.
 */
using System.Collections.Generic;
using eXPorter2Logic.relations;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Utils;


namespace eXPorter2Logic.relations
{
    public class TableSet
    {
        public List<Table> tables { get; private set; }

        public TableSet(Table table)
        {
            this.tables = new List<Table> { table };
        }

        /// <summary>
        /// Appends newTable only when IsRelated is true for at least one current member, and
        /// returns whether it did.
        /// </summary>
        public bool AddIfPossible(Table newTable)
        {
            bool added = false;
            foreach (Table table in this.tables)
            {
                if (table.IsRelated(newTable))
                {
                    added = true;
                    break;
                }
            }
            if (added)
            {
                this.tables.Add(newTable);
            }
            return added;
        }
    }
}
