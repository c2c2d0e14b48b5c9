/*
 * Records tables added by a proposer step as schema and description pairs, kept in the order
 * AddedTable is called.
 */
using System.Collections.Generic;
using eXPorter2DataRepo;
using eXPorter2DataSets;

namespace eXPorter2Logic.tables
{
    public class TableProposerSummary
    {
        /// <summary>
        /// Only the constructor assigns the list, but any code holding a reference can still change
        /// its contents.
        /// </summary>
        public List<ResultAddedTable> resultAddedTables { get; private set; }

        public TableProposerSummary()
        {
            resultAddedTables = new List<ResultAddedTable>();
        }

        public void AddedTable(string dictTableSchema, string dictTableDesc)
        {
            resultAddedTables.Add(new ResultAddedTable(dictTableSchema, dictTableDesc));
        }
    }

    public class ResultAddedTable
    {
        public string dictTableSchema { get; private set; }
        public string dictTableDesc { get; private set; }

        public ResultAddedTable(string dictTableSchema, string dictTableDesc)
        {
            this.dictTableSchema = dictTableSchema;  this.dictTableDesc = dictTableDesc;
        }
    }
}
