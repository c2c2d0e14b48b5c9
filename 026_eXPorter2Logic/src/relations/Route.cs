/*
 * Represents a chain of relations from a start table to a last table. Each route is grown by
 * copying a shorter route and appending one relation. The copy takes new lists, so extending a
 * route leaves the route it came from unchanged. The achievable and in-report flags are true only
 * if they hold for every relation in the chain, and viaString names the tables passed between
 * start and end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Utils;
using System.Diagnostics.Contracts;

namespace eXPorter2Logic.relations
{
	public class Route
	{
		#region Properties

		public Table startTable { get; private set; }
		public Table lastTable { get; private set; }

		public List<Relation> relations { get; private set; }


		public bool isAchievable { get; private set; }
		public bool existsInReport { get; private set; }

		private List<RelationDetails> selectedRelationDetails;

		public string viaString { get; private set; }

		#endregion  //Properties

		#region Constructors

		/// <summary>
		/// A one-table route has no relations and counts as achievable and present in the report.
		/// </summary>
		public Route(Table table)
		{
			startTable = table;
			lastTable = table;
			relations = new List<Relation>();
			isAchievable = true;
			existsInReport = true;

			viaString = null;

			selectedRelationDetails = new List<RelationDetails>();
		}

		/// <summary>
		/// Every detail of the appended relation starts out selected, in addition to the details
		/// already selected on the route it extends.
		/// </summary>
		public Route(Route routeSoFar, Relation relation, Table lastTable)
		{
			startTable = routeSoFar.startTable;
			this.lastTable = lastTable;
			relations = new List<Relation>(routeSoFar.relations);
			relations.Add(relation);

			isAchievable = routeSoFar.isAchievable && relation.isAchievable;
			existsInReport = routeSoFar.existsInReport && relation.existsInReport;

			selectedRelationDetails = new List<RelationDetails>(routeSoFar.selectedRelationDetails);
			foreach (RelationDetails relationDetails in relation.relationDetailsList)
				selectedRelationDetails.Add(relationDetails);

			// The previous last table becomes an intermediate table only once the route has left
			// its start. For example, extending T0→T1 to T2 gives viaString "T1", or "schema.T1".
			// A leading "*" marks a table that is not added.
			if (routeSoFar.lastTable != routeSoFar.startTable)
			{
				string lastTableStr;
				if (string.IsNullOrEmpty(routeSoFar.lastTable.dictTableSchema))
					lastTableStr = string.Format("{0}{1}", ((routeSoFar.lastTable.added)?"":"*"), routeSoFar.lastTable.dictTableDesc);
				else
					lastTableStr = string.Format("{0}{1}.{2}", ((routeSoFar.lastTable.added) ? "" : "*"), routeSoFar.lastTable.dictTableSchema, routeSoFar.lastTable.dictTableDesc);

				viaString = string.IsNullOrEmpty(routeSoFar.viaString) ? lastTableStr : string.Format("{0}, {1}", routeSoFar.viaString, lastTableStr);
			}
			else
			{
				viaString = null;
			}
		}

		#endregion  //Constructors

		#region Methods

		#region RelationDetails

		public void UnselectAllRelationDetails()
		{
			this.selectedRelationDetails.Clear();
		}

		public void SelectRelationDetails(RelationDetails relationDetails)
		{
			this.selectedRelationDetails.Add(relationDetails);
		}

		public bool IsRelationDetailsSelected(RelationDetails relationDetails)
		{
			return selectedRelationDetails.Contains(relationDetails);
		}

		#endregion  //RelationDetails

		public bool HasTable(Table table)
		{
			foreach (Relation relation in relations)
			{
				if (relation.HasTable(table))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Orders routes by relation count, shortest first, for use with List.Sort.
		/// </summary>
		public static int CompareByLength(Route a, Route b)
		{
			return a.relations.Count.CompareTo(b.relations.Count);
		}

		#endregion  //Methods
	}
}
