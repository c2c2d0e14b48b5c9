/*
 * Represents one column pair of a relation between a primary and a secondary table, built from a
 * ViewReportRelationRow. It keeps the two column names, the relation type and operator, and
 * whether the relation already exists in the report. It also records whether the detail is
 * achievable, which means both tables have the named columns, and that value together with
 * existsInReport decides its starting selection.
 */
using eXPorter2Utils;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2Common;

namespace eXPorter2Logic.relations
{
    public class RelationDetails
    {
        public readonly int relDetailsId;

        public string dictColumnDescPrimary { get; private set; }
        public string dictColumnDescSecondary { get; private set; }
        public ERelationType relationType { get; private set; }
        public EOperator relOperator { get; private set; }
        public bool existsInReport { get; private set; }

        public bool isAchievable { get; private set; }
        public readonly Relation relation;

        public RelationDetails(ViewReportRelationRow dr, bool existsInReport, int relDetailsId, Table tablePrimary, Table tableSecondary, Relation relation)
        {
            this.relDetailsId = relDetailsId;
            this.dictColumnDescPrimary = dr.PrimaryColumnName;
            this.dictColumnDescSecondary = dr.SecondaryColumnName;
            // The raw row values are cast straight to the enums, so a stored number that no member
            // defines still becomes an enum value.
            this.relationType = (ERelationType)dr.RelationType;
            this.relOperator = (EOperator)dr.Operator;
            this.existsInReport = existsInReport;
            // Each column name is checked against the table on its own side: the primary name
            // against the primary table, the secondary name against the secondary table.
            this.isAchievable = tablePrimary.HasColumn(dictColumnDescPrimary) && tableSecondary.HasColumn(dictColumnDescSecondary);
            // Runs after isAchievable and existsInReport are assigned: a detail starts selected when it
            // is already in the report or cannot be achieved.
            if (!isAchievable || this.existsInReport) selectedGlobally = true;
            this.relation = relation;
        }

        /// <summary>
        /// A public field that callers can change after construction; it stays false unless the
        /// constructor sets it.
        /// </summary>
        public bool selectedGlobally;
    }
}
