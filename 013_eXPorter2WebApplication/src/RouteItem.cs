/*
 * Wraps relation table links as grid rows. CreateList turns each TableLink into a RouteItem in
 * input order, and the private constructor makes that the only way to build one. The id, both
 * table print names and the via text are copied once at creation. The selection, report and
 * reachability flags and GetSelectionState are read from the wrapped link on every access, so they
 * follow later changes to it.
 */
using System.Collections.Generic;
using System.Web;
using eXPorter2Logic.relations;

namespace eXPorter2WebApplication
{
    public class RouteItem
    {
        private TableLink tableLink;

        public int id { get; private set; }
        public string dictTable1 { get; private set; }
        public string dictTable2 { get; private set; }
        public string via { get; private set; }

        private RouteItem(TableLink tableLink)
        {
            this.tableLink = tableLink;

            this.id = tableLink.id;
            this.dictTable1 = tableLink.table1.PrintName();
            this.dictTable2 = tableLink.table2.PrintName();
            this.via = tableLink.selectedRoute.viaString;
        }
        public static List<RouteItem> CreateList(List<TableLink> tableLinks)
        {
            List<RouteItem> list = new List<RouteItem>();
            foreach (TableLink tl in tableLinks)
            {
                var rItem = new RouteItem(tl);
                list.Add(rItem);
            }
            return list;
        }

        public bool selected
        {
            get { return tableLink.selected; }
        }

        public bool existsInReport
        {
            get { return tableLink.existsInReport; }
        }

        public bool isAchievable
        {
            get { return tableLink.isAchievable; }
        }

        public eXPorter2Common.ESelState3 GetSelectionState()
        {
            return tableLink.GetSelectionState();
        }
    }
}
