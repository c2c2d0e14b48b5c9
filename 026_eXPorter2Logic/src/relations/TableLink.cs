/*
 * Represents one link between two tables and the candidate routes of relations that could join
 * them. The constructor orders the pair by 'schema.description', so both argument orders give the
 * same table1 and table2. AddRoute keeps proposedRoute and selectedRoute on the best route so far,
 * and RemoveDuplicates drops routes covering the same set of tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.relations
{
	public class TableLink
	{
		// Properties
		public Table table1 { get; private set; }
		public Table table2 { get; private set; }
		public List<Route> routes { get; private set; }
		public Route proposedRoute { get; private set; }
		public Route selectedRoute = null;

		public int id = -1;
		public bool selected = true;

		// Constructor
		public TableLink(Table table1, Table table2)
		{
			string key1 = string.Format("{0}.{1}", table1.dictTableSchema, table1.dictTableDesc);
			string key2 = string.Format("{0}.{1}", table2.dictTableSchema, table2.dictTableDesc);

			// E.g. 'dbo.Orders' against 'dbo.Customers': the second key sorts first, so it becomes
			// table1.
			if (key1.CompareTo(key2) < 0)
			{
				this.table1 = table1;
				this.table2 = table2;
			}
			else
			{
				this.table1 = table2;
				this.table2 = table1;
			}

			this.routes = new List<Route>();
			this.proposedRoute = null;
			selectedRoute = null;
		}

		public bool existsInReport
		{
			get { return selectedRoute.existsInReport; }
		}

		public bool isAchievable
		{
			get { return selectedRoute.isAchievable; }
		}

		// .. ** .. //
		// All logic for selected routes...

		public void AddRoute(Route route)
		{
			routes.Add(route);

			bool noProposedRoute = proposedRoute == null;
			bool firstRouteLarger = proposedRoute != null && route.relations.Count < proposedRoute.relations.Count;

			// If there is no proposed route, use this way and overwrite proposed route with next found route.
			// With priorities:
			//   1. First unachieveable route
			//   2. If no proposed, first found
			//   3. Add smallest achievable/unachieveable routes
			if (noProposedRoute
				|| (!proposedRoute.isAchievable && route.isAchievable)
				|| (!proposedRoute.isAchievable && firstRouteLarger)
				|| (proposedRoute.isAchievable && firstRouteLarger && route.isAchievable))
			{
				// An unachievable proposal is replaced by any achievable route or by any route
				// with fewer relations. An achievable proposal is replaced only by a shorter
				// achievable route, so equal lengths keep the earlier one. Each replacement also
				// resets selectedRoute to the new proposal.
				proposedRoute = route;
				this.selectedRoute = route;
			}
		}

		public void RemoveDuplicates()
		{
			List<string> keys = new List<string>();
			List<Route> routesNoDupl = new List<Route>();

			foreach (Route route in routes)
			{
				List<int> reportTables = new List<int>();

				// Add ids
				foreach (Relation rel in route.relations)
				{
					reportTables.Add(rel.idDictTablePrimary);
					reportTables.Add(rel.idDictTableSecondary);
				}

				// Remove duplicates
				reportTables = reportTables.Distinct().ToList();
				reportTables.Sort();

				// The key is the sorted distinct table ids, so routes over the same tables in any
				// order collide, and only the first of them is kept.
				string key = eXPorter2Utils.Utils.ListToStringForSql(reportTables);

				if (!keys.Contains(key))
				{
					keys.Add(key);
					routesNoDupl.Add(route);
				}
			}

			routes = routesNoDupl;
		}

		public ESelState3 GetSelectionState()
		{
			if (!this.selected)
				return ESelState3.NoneSelected;
			else
				return ESelState3.AllSelected;
		}
	}
}
