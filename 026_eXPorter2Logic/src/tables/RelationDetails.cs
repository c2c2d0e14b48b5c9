using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2Logic.tables
{
    public class RelationDetails
    {
        public string dictColumnDescPrimary { get; private set; }           // s'utilitza per l'exportació
        public string dictColumnDescSecondary { get; private set; }         // s'utilitza per l'exportació
        public ERelationType relationType { get; private set; }
        public EOperator relOperator { get; private set; }                  // s'utilitza per l'exportació.
        public bool isAchievable { get; private set; }                      // s'utilitza per l'exportació.

        /// <summary>
        /// Aquest és un constructor copia que facilita la creació d'estructures Relation desde el Diccionari.
        /// </summary>
        public RelationDetails(dsViewReport.ViewReportRelationRow dr, Table tablePrimary, Table tableSecondary, Relation relation)
        {
            this.dictColumnDescPrimary = dr.PrimaryColumnName;
            this.dictColumnDescSecondary = dr.SecondaryColumnName;
            this.relationType = (ERelationType)dr.RelationType;
            this.relOperator = (EOperator)dr.Operator;

            // The relation is achievable only when both tables have the named column on their
            // side.
            this.isAchievable = tablePrimary.HasColumn(this.dictColumnDescPrimary) && 
                tableSecondary.HasColumn(this.dictColumnDescSecondary);

            this.relation = relation;

            // OrIsAchievable is applied to both tables, so a table marked achievable by an earlier
            // relation is not passed a false that would undo it by this one alone.
            tablePrimary.OrIsAchievable(this.isAchievable);
            tableSecondary.OrIsAchievable(this.isAchievable);
        }

        public readonly Relation relation;
    }
}
