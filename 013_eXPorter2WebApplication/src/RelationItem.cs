/*
 * Flattens a Route into display rows, one per RelationDetails. It walks the relations in order
 * from the route's start table, so each row names its tables in route direction. Items are built
 * only through CreateList and are read-only afterwards. GetSelectionState turns a row's flags into
 * a three-state checkbox value, and GetJoinTypeText gives the join label.
 */
using eXPorter2Common;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Web;

namespace eXPorter2WebApplication
{
    public class RelationItem
    {
        public int id { get; private set; }
        public int posInRoute { get; private set; }
        public bool selected { get; private set; }
        public bool existsInReport { get; private set; }
        public bool isAchievable { get; private set; }

        public string tableSchema1 { get; private set; }
        public string tableDesc1 { get; private set; }
        public string column1 { get; private set; }
        public string tableSchema2 { get; private set; }
        public string tableDesc2 { get; private set; }
        public string column2 { get; private set; }
        public string relOperator { get; private set; }
        public string relJoin { get; private set; }

        public RelationDetails relationDetails { get; private set; }

        /// <summary>
        /// The constructor is private so that every item comes from CreateList, with all properties
        /// set together.
        /// </summary>
        private RelationItem() { }

        /// <summary>
        /// useGlobalSelection takes each detail's global selected flag instead of the route's own
        /// selection.
        /// </summary>
        public static List<RelationItem> CreateList(Route route, bool useGlobalSelection)
        {
            List<RelationItem> items = new List<RelationItem>();

            Table previousTable = route.startTable;
            
            foreach (Relation relation in route.relations)
            {
                // if current previousTable is the FIRST table in the Route
                // the FIRST table will be in DictTable1 and SECOND table in DictTable2 in relation
                // so we need to know which one is the FIRST table in the current route.

                Table currentTable = relation.GetRelatedTable(previousTable);

                foreach (RelationDetails relDetails in relation.relationDetailsList)
                {
                    RelationItem item = new RelationItem()
                    {
                        id = relDetails.relDetailsId,
                        posInRoute = route.relations.IndexOf(relation) * 1000 + relation.relationDetailsList.IndexOf(relDetails),
                        selected = useGlobalSelection ? relDetails.selectedGlobally : route.IsRelationDetailsSelected(relDetails),
                        existsInReport = relDetails.existsInReport,
                        isAchievable = relDetails.isAchievable,
                        tableSchema1 = previousTable.dictTableSchema,
                        tableDesc1 = previousTable.added ? previousTable.dictTableDesc : string.Format("*{0}", previousTable.dictTableDesc),
                        column1 = relDetails.dictColumnDescPrimary,
                        relOperator = CRelationDetails.EOperatorToString(relDetails.relOperator),
                        tableSchema2 = currentTable.dictTableSchema,
                        tableDesc2 = currentTable.added ? currentTable.dictTableDesc : string.Format("*{0}", currentTable.dictTableDesc),
                        column2 = relDetails.dictColumnDescSecondary,
                        relJoin = RelationItem.GetJoinTypeText(relDetails.relationType),
                        relationDetails = relDetails
                    };

                    items.Add(item);
                }
                // The table reached by this relation becomes the left side of the next one, which
                // is how the chain follows the route.
                previousTable = currentTable;
            }

            return items;
        }

        public static string GetJoinTypeText(ERelationType relationType)
        {
            switch (relationType)
            {
                case ERelationType.InnerJoin: return "Inner Join";                
                case ERelationType.LeftJoin: return "Left Join";                
                case ERelationType.RightJoin: return "Right Join"; 
                case ERelationType.FullJoin: return "Full Join";                
                // A join type outside the four listed ones throws instead of returning a label.
                default: throw new Exception("Unknown ERelationType value.");
            }
        }

        /// <summary>
        /// Rows already in the report are checked or unchecked purely by selected. Other rows are
        /// Inactive when not achievable, even if selected, and otherwise follow selected.
        /// </summary>
        public ESelState3 GetSelectionState()
        {
            if (!existsInReport)
            {
                if (!isAchievable)
                {
                    return ESelState3.Inactive;
                }
                else if (!selected)
                {
                    return ESelState3.Unchecked;
                }
                else
                {
                    return ESelState3.Checked;
                }
            }
            else
            {
                if (!selected)
                {
                    return ESelState3.Unchecked;
                }
                else
                {
                    return ESelState3.Checked;
                }
            }
        }
    }
}
