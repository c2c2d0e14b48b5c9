/*
 * Records what a relation proposal changed: tables added, and relations added or deleted, each in
 * its own list in call order. The lists start empty. The properties have private setters but
 * return the live lists. Entries are appended without any duplicate check.
 */
using System.Collections.Generic;

namespace eXPorter2Logic.relations
{
    public class RelationProposerSummary
    {
        public List<ResultAddedTable> resultAddedTables { get; private set; }
        public List<ResultRelation> resultAddedRelations { get; private set; }
        public List<ResultRelation> resultDeletedRelations { get; private set; }

        public RelationProposerSummary()
        {
            this.resultAddedTables = new List<ResultAddedTable>();
            this.resultAddedRelations = new List<ResultRelation>();
            this.resultDeletedRelations = new List<ResultRelation>();
        }

        /// <summary>
        /// Each call appends one entry, so two calls with the same values record two entries.
        /// </summary>
        public void AddedTable(string dictTableSchema, string dictTableDesc)
        {
            this.resultAddedTables.Add(new ResultAddedTable(dictTableSchema, dictTableDesc));
        }

        public void AddedRelation(string tableDesc1, string tableDesc2, string columnDesc1, string columnDesc2, eXPorter2Common.EOperator relOperator, eXPorter2Common.ERelationType relType)
        {
            this.resultAddedRelations.Add(new ResultRelation(tableDesc1, tableDesc2, columnDesc1, columnDesc2, relOperator,relType));
        }

        public void DeletedRelation(string tableDesc1, string tableDesc2, string columnDesc1, string columnDesc2, eXPorter2Common.EOperator relOperator, eXPorter2Common.ERelationType relType)
        {
            this.resultDeletedRelations.Add(new ResultRelation(tableDesc1, tableDesc2, columnDesc1, columnDesc2,relOperator,relType));
        }
    }

    /// <summary>
    /// Record of one added table: its schema and description, fixed at construction.
    /// </summary>
    public class ResultAddedTable
    {
        public string dictTableSchema { get; private set; }
        public string dictTableDesc { get; private set; }

        public ResultAddedTable(string dictTableSchema, string dictTableDesc)
        {
            this.dictTableSchema = dictTableSchema;
            this.dictTableDesc = dictTableDesc;
        }
    }

    /// <summary>
    /// Record of one added or deleted relation: both table descriptions, the paired column
    /// descriptions, the operator and the relation type, all fixed at construction.
    /// </summary>
    public class ResultRelation
    {
        public string tableDesc1 { get; private set; }
        public string tableDesc2 { get; private set; }
        public string columnDesc1 { get; private set; }
        public string columnDesc2 { get; private set; }
        public eXPorter2Common.EOperator relOperator { get; private set; }
        public eXPorter2Common.ERelationType relationType { get; private set; }

        public ResultRelation(string tableDesc1, string tableDesc2, string columnDesc1, string columnDesc2, eXPorter2Common.EOperator relOperator, eXPorter2Common.ERelationType relationType)
        {
            this.tableDesc1 = tableDesc1;
            this.tableDesc2 = tableDesc2;
            this.columnDesc1 = columnDesc1;
            this.columnDesc2 = columnDesc2;
            this.relOperator = relOperator;
            this.relationType = relationType;
        }
    }

}
