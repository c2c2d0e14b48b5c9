/*
 * Holds the link between a primary and a secondary dictionary table as one or more
 * RelationDetails, each built from a view-report relation row. It can tell which tables the link
 * touches and which table lies on the other side. Tables are looked up through the TabProvider on
 * each call rather than stored. isAchievable stays true only while every details entry added is
 * achievable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using eXPorter2DataSets;

namespace eXPorter2Logic.tables
{
    public class Relation
    {
        //constructor paramaters control variables
        public int idDictTablePrimary { get; private set; }
        public int idDictTableSecondary { get; private set; }
        public bool isAchievable { get; private set; }
        public List<RelationDetails> relationDetailsList { get; private set; }
        
        //auxiliary variables
        private TabProvider tabProvider;

        public Relation(eXPorter2DataSets.dsViewReport.ViewReportRelationRow dr, TabProvider tabProvider)
        {
            // tabProvider must be set before CreateRelationDetails runs, because that method uses
            // it to resolve both tables.
            this.tabProvider = tabProvider;

            this.idDictTablePrimary = dr.IDItemPrimary;
            this.idDictTableSecondary = dr.IDItemSecondary;
            
            RelationDetails rd = CreateRelationDetails(dr);
            this.relationDetailsList = new List<RelationDetails> { rd };

            // Starts from the first details entry; AddDetails can only lower it afterwards.
            this.isAchievable = this.relationDetailsList[0].isAchievable;
        }

        private RelationDetails CreateRelationDetails(eXPorter2DataSets.dsViewReport.ViewReportRelationRow dr)
        {
            RelationDetails rd = new RelationDetails(dr, this.tabProvider.GetTable(idDictTablePrimary), this.tabProvider.GetTable(idDictTableSecondary), this);
            return rd;
        }

        /// <summary>
        /// New relation details are added between two tables if there is none
        /// </summary>
        /// <param name="dr"></param>
        /// <returns>Added or existing relation details</returns>
        public RelationDetails AddDetails(eXPorter2DataSets.dsViewReport.ViewReportRelationRow dr)
        {
            RelationDetails newRelationDetails = CreateRelationDetails(dr);
            // Column description pairs match case-insensitively in either direction, so A-B and
            // b-a count as the same link. A new RelationDetails is built even when a match exists,
            // and in that case the existing entry is returned.
            RelationDetails foundDetails = this.relationDetailsList.Where(rd => rd.dictColumnDescPrimary.ToLower() == newRelationDetails.dictColumnDescPrimary.ToLower() && rd.dictColumnDescSecondary.ToLower() == newRelationDetails.dictColumnDescSecondary.ToLower() ||
               rd.dictColumnDescSecondary.ToLower() == newRelationDetails.dictColumnDescPrimary.ToLower() && rd.dictColumnDescPrimary.ToLower() == newRelationDetails.dictColumnDescSecondary.ToLower()).FirstOrDefault();
            if (foundDetails == null)
            {
                this.relationDetailsList.Add(newRelationDetails);

                this.isAchievable = this.isAchievable && newRelationDetails.isAchievable;
                return newRelationDetails;
            }
            return foundDetails;
        }

        public bool HasTable(Table table)
        {
            return table.idDictTable == this.idDictTablePrimary || table.idDictTable == this.idDictTableSecondary;
        }

        public Table GetRelatedTable(Table table)
        {
            // Any table whose id is not the primary id, including a table outside this relation,
            // gets the primary table back.
            if (table.idDictTable == this.idDictTablePrimary)
            {
                return GetTableSecondary();
            }
            else
            {
                return GetTablePrimary();
            }
        }

        public Table GetTablePrimary()
        {
            return this.tabProvider.GetTable(this.idDictTablePrimary);
        }

        public Table GetTableSecondary()
        {
            return this.tabProvider.GetTable(this.idDictTableSecondary);
        }

    }

}
