/*
 * Represents a relation between two dictionary tables, identified by their table ids, together
 * with the list of column pairings that make it up. Tables are not held directly; they are looked
 * up by id through the shared TabAndRelProvider, which also hands out relation and details ids.
 * isAchievable and existsInReport are the AND of those of all the details, so one detail without
 * the flag clears it for the whole relation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Logic.relations;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2Logic.relations
{
    public class Relation
    {
        public readonly int relationId;

        public int idDictTablePrimary { get; private set; }
        public int idDictTableSecondary { get; private set; }

        /// <summary>
        /// Relation.isAchievable (is_valid in DB) == true==>  at least reverse relation exists in eXPorter2 database
        /// relation that is achievable is possible to store into database
        /// </summary>
        public bool isAchievable { get; private set; }

        /// <summary>
        /// Relation.existsInReport == true==> relation already exists in report
        /// </summary>
        public bool existsInReport { get; private set; }

        public List<RelationDetails> relationDetailsList { get; private set; }

        private TabAndRelProvider tabAndRelProvider;

        public Relation(dsViewReport.ViewReportRelationRow dr, bool existsInReport, TabAndRelProvider tabAndRelProvider)
        {
            this.tabAndRelProvider = tabAndRelProvider;
            // A fresh id is drawn for every Relation built, so two relations over the same tables
            // still get different ids.
            this.relationId = tabAndRelProvider.GetNewRelationId();

            // Both ids must be set before CreateRelationDetails runs, because it resolves the two
            // tables by these ids.
            this.idDictTablePrimary = dr.IDItemPrimary;
            this.idDictTableSecondary = dr.IDItemSecondary;

            RelationDetails newRelationDetails = this.CreateRelationDetails(dr, existsInReport);
            this.relationDetailsList = new List<RelationDetails> { newRelationDetails };

            // With a single detail the relation copies its flags; AddDetails can only narrow them
            // later.
            this.isAchievable = this.relationDetailsList[0].isAchievable;
            this.existsInReport = this.relationDetailsList[0].existsInReport;
        }


        RelationDetails CreateRelationDetails(dsViewReport.ViewReportRelationRow dr, bool existsInReport)
        {
            int relationDetailsId = tabAndRelProvider.GetNewRelDetailsId();

            RelationDetails newRelationDetails =
                new RelationDetails(dr, existsInReport, relationDetailsId, this.tabAndRelProvider.GetTable(this.idDictTablePrimary), this.tabAndRelProvider.GetTable(this.idDictTableSecondary), this);

            return newRelationDetails;
        }

        /// <summary>
        /// Add new relation details if relation details row is not defined in this contextual table f
        /// if this relation details row (dr) is already defined in this contextual table , return existing
        /// Relation details (mention about "already defined" Relation details)
        /// </summary>
        public RelationDetails AddDetails(dsViewReport.ViewReportRelationRow dr, bool existsInReport)
        {
            // The candidate is built, drawing a new details id, before the duplicate check. An id
            // is therefore used up even when the row turns out to be a duplicate.
            RelationDetails newRelationDetails = this.CreateRelationDetails(dr, existsInReport);

            // A row counts as already defined when its two column descriptions match an existing
            // detail case-insensitively, in either order. For example, an existing pair
            // (CustomerId, Id) matches a new pair (id, customerid).
            RelationDetails alreadyDefinedRelationDetails =
                this.relationDetailsList
                .Where(rd =>
                                (rd.dictColumnDescPrimary.ToLower() == newRelationDetails.dictColumnDescPrimary.ToLower() &&
                                 rd.dictColumnDescSecondary.ToLower() == newRelationDetails.dictColumnDescSecondary.ToLower())
                               ||
                               (rd.dictColumnDescSecondary.ToLower() == newRelationDetails.dictColumnDescPrimary.ToLower() &&
                               rd.dictColumnDescPrimary.ToLower() == newRelationDetails.dictColumnDescSecondary.ToLower()))
                .FirstOrDefault();

            if (alreadyDefinedRelationDetails == null)
            {
                this.relationDetailsList.Add(newRelationDetails);
                // Flags only go from true to false here: true && false gives false, and no later
                // detail can set them back.
                this.isAchievable = this.isAchievable && newRelationDetails.isAchievable;
                this.existsInReport = this.existsInReport && newRelationDetails.existsInReport;

                return newRelationDetails;
            }
            else
            {
                return alreadyDefinedRelationDetails;
            }
        }

        public bool HasTable(Table table)
        {
            return (table.idDictTable == this.idDictTablePrimary || table.idDictTable == this.idDictTableSecondary);
        }

        public Table GetRelatedTable(Table table)
        {
            // Any table that is not the primary, including one on neither side, gets the primary
            // back. The answer is meaningful only when HasTable is true.
            if (table.idDictTable == this.idDictTablePrimary)
            {
                return this.GetTableSecondary();
            }
            return this.GetTablePrimary();
        }

        public Table GetTablePrimary()
        {
            return this.tabAndRelProvider.GetTable(this.idDictTablePrimary);
        }

        public Table GetTableSecondary()
        {
            return this.tabAndRelProvider.GetTable(this.idDictTableSecondary);
        }
    }
}
