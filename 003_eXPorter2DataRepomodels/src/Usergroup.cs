/*
 * Maps a row of dbo.Usergroup for LINQ to SQL, keyed by UsergroupName. The group's permission rows
 * (dashboards, dicts, drilldowns, drilldown sets, EPs, LPs, Kpis and scorecards) and its users are
 * EntitySets joined on UsergroupName. The HasRightTo methods answer access questions by searching
 * those sets in memory. Each set is built with attach and detach callbacks that point the child's
 * Usergroup at this group or clear it, so adding or removing a child keeps both ends in step.
 * Setters and callbacks raise change notifications for change tracking.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ComponentModel;
namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Usergroup")]
	public class Usergroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance: changing notifications carry an empty property name, so
		/// listeners cannot tell which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UsergroupName;
		
		/// <summary>
		/// The constructor creates each EntitySet below once, and the field is never replaced
		/// afterwards; the property setters only change what a set contains.
		/// </summary>
		private EntitySet<UsergroupDash> _UsergroupDashes;
		
		private EntitySet<UsergroupDict> _UsergroupDicts;
		
		private EntitySet<UsergroupDrilldown> _UsergroupDrilldowns;
		
		private EntitySet<UsergroupDrilldownSet> _UsergroupDrilldownSets;
		
		private EntitySet<UsergroupEP> _UsergroupEPs;
		
		private EntitySet<UsergroupLP> _UsergroupLPs;
		
		private EntitySet<UsergroupKpi> _UsergroupKpis;
		
		private EntitySet<UsergroupScorecard> _UsergroupScorecards;
		
		private EntitySet<User> _Users;

        /// <summary>
        /// Case-insensitive match, done with ToLower on both sides over the loaded set in memory:
        /// 'Sales' and 'SALES' both become 'sales' and match. An empty set returns false without
        /// evaluating dictName, so a null name throws only when there is at least one entry to
        /// compare.
        /// </summary>
        public bool HasRightToDict(string dictName)
        {
            return UsergroupDicts.Where(d => d.DictName.ToLower() == dictName.ToLower()).Count() > 0;
        }

        /// <summary>
        /// Exact integer match on EPIDReport: true when at least one row holds the id, and false
        /// for an empty set.
        /// </summary>
        public bool HasRightToEP(int idReport)
        {
            return UsergroupEPs.Where(e => e.EPIDReport == idReport).Count() > 0;
        }

        /// <summary>
        /// Same case-insensitive rule as HasRightToDict, applied to LPName.
        /// </summary>
        public bool HasRightToLP(string lpName)
        {
            return UsergroupLPs.Where(d => d.LPName.ToLower() == lpName.ToLower()).Count() > 0;
        }

        /// <summary>
        /// Same case-insensitive rule, applied to DashboardName.
        /// </summary>
        public bool HasRightToDash(string dashName)
        {
            return UsergroupDashes.Where(d => d.DashboardName.ToLower() == dashName.ToLower()).Count() > 0;
        }

        /// <summary>
        /// Like HasRightToEP, the id checks count every matching row, so duplicate rows for one id
        /// give the same true as a single row.
        /// </summary>
        public bool HasRightToDrilldown(int idDrilldown)
        {
            return UsergroupDrilldowns.Where(d => d.IDDrilldown == idDrilldown).Count() > 0;
        }

        public bool HasRightToDrilldownSet(int idDrilldownSet)
        {
            return UsergroupDrilldownSets.Where(d => d.IDDrilldownSet == idDrilldownSet).Count() > 0;
        }

        public bool HasRightToKpi(int idKpi)
        {
            return UsergroupKpis.Where(d => d.KpiId == idKpi).Count() > 0;
        }

        public bool HasRightToScorecard(int idScorecard)
        {
            return UsergroupScorecards.Where(d => d.ScorecardId == idScorecard).Count() > 0;
        }

		/// <summary>
		/// Each set gets its own attach and detach pair, which the set calls when entities are
		/// added to it or removed from it.
		/// </summary>
		public Usergroup()
		{
			this._UsergroupDashes = new EntitySet<UsergroupDash>(new Action<UsergroupDash>(this.attach_UsergroupDashes), new Action<UsergroupDash>(this.detach_UsergroupDashes));
			this._UsergroupDicts = new EntitySet<UsergroupDict>(new Action<UsergroupDict>(this.attach_UsergroupDicts), new Action<UsergroupDict>(this.detach_UsergroupDicts));
			this._UsergroupDrilldowns = new EntitySet<UsergroupDrilldown>(new Action<UsergroupDrilldown>(this.attach_UsergroupDrilldowns), new Action<UsergroupDrilldown>(this.detach_UsergroupDrilldowns));
			this._UsergroupDrilldownSets = new EntitySet<UsergroupDrilldownSet>(new Action<UsergroupDrilldownSet>(this.attach_UsergroupDrilldownSets), new Action<UsergroupDrilldownSet>(this.detach_UsergroupDrilldownSets));
			this._UsergroupEPs = new EntitySet<UsergroupEP>(new Action<UsergroupEP>(this.attach_UsergroupEPs), new Action<UsergroupEP>(this.detach_UsergroupEPs));
			this._UsergroupLPs = new EntitySet<UsergroupLP>(new Action<UsergroupLP>(this.attach_UsergroupLPs), new Action<UsergroupLP>(this.detach_UsergroupLPs));
			this._UsergroupKpis = new EntitySet<UsergroupKpi>(new Action<UsergroupKpi>(this.attach_UsergroupKpis), new Action<UsergroupKpi>(this.detach_UsergroupKpis));
			this._UsergroupScorecards = new EntitySet<UsergroupScorecard>(new Action<UsergroupScorecard>(this.attach_UsergroupScorecards), new Action<UsergroupScorecard>(this.detach_UsergroupScorecards));
			this._Users = new EntitySet<User>(new Action<User>(this.attach_Users), new Action<User>(this.detach_Users));
		}
		
		/// <summary>
		/// Primary key and the join key for every association below, limited to 50 characters. The
		/// setter changes only this field and does not update the children joined on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UsergroupName
		{
			get
			{
				return this._UsergroupName;
			}
			set
			{
				if ((this._UsergroupName != value))
				{
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupDash", Storage="_UsergroupDashes", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupDash> UsergroupDashes
		{
			get
			{
				return this._UsergroupDashes;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the field, so the
				// callbacks registered in the constructor still run for the entities it adds and
				// removes.
				this._UsergroupDashes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupDict", Storage="_UsergroupDicts", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupDict> UsergroupDicts
		{
			get
			{
				return this._UsergroupDicts;
			}
			set
			{
				// Same in-place replacement for the dict rows.
				this._UsergroupDicts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupDrilldown", Storage="_UsergroupDrilldowns", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupDrilldown> UsergroupDrilldowns
		{
			get
			{
				return this._UsergroupDrilldowns;
			}
			set
			{
				// Same in-place replacement for the drilldown rows.
				this._UsergroupDrilldowns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupDrilldownSet", Storage="_UsergroupDrilldownSets", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupDrilldownSet> UsergroupDrilldownSets
		{
			get
			{
				return this._UsergroupDrilldownSets;
			}
			set
			{
				// Same in-place replacement for the drilldown set rows.
				this._UsergroupDrilldownSets.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupEP", Storage="_UsergroupEPs", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupEP> UsergroupEPs
		{
			get
			{
				return this._UsergroupEPs;
			}
			set
			{
				// Same in-place replacement for the EP rows; HasRightToEP searches whatever this
				// leaves in the set.
				this._UsergroupEPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupLP", Storage="_UsergroupLPs", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupLP> UsergroupLPs
		{
			get
			{
				return this._UsergroupLPs;
			}
			set
			{
				// Same in-place replacement for the LP rows.
				this._UsergroupLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupKpi", Storage="_UsergroupKpis", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupKpi> UsergroupKpis
		{
			get
			{
				return this._UsergroupKpis;
			}
			set
			{
				// Same in-place replacement for the Kpi rows.
				this._UsergroupKpis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupScorecard", Storage="_UsergroupScorecards", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<UsergroupScorecard> UsergroupScorecards
		{
			get
			{
				return this._UsergroupScorecards;
			}
			set
			{
				// Same in-place replacement for the scorecard rows.
				this._UsergroupScorecards.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_User", Storage="_Users", ThisKey="UsergroupName", OtherKey="UsergroupName")]
		public EntitySet<User> Users
		{
			get
			{
				return this._Users;
			}
			set
			{
				// Same in-place replacement for the users.
				this._Users.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before every change, including children added or removed, so change tracking can
		/// record this group's original state. Both raisers do nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the group first, then points the child's Usergroup at this
		/// group; the child's own setter handles its side of the link.
		/// </summary>
		private void attach_UsergroupDashes(UsergroupDash entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		/// <summary>
		/// Counterpart of attach: after the same notification it sets the child's Usergroup to
		/// null.
		/// </summary>
		private void detach_UsergroupDashes(UsergroupDash entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for dict rows, which HasRightToDict later searches.
		/// </summary>
		private void attach_UsergroupDicts(UsergroupDict entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupDicts(UsergroupDict entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for drilldown rows.
		/// </summary>
		private void attach_UsergroupDrilldowns(UsergroupDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupDrilldowns(UsergroupDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for drilldown set rows.
		/// </summary>
		private void attach_UsergroupDrilldownSets(UsergroupDrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupDrilldownSets(UsergroupDrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for EP rows.
		/// </summary>
		private void attach_UsergroupEPs(UsergroupEP entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupEPs(UsergroupEP entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for LP rows.
		/// </summary>
		private void attach_UsergroupLPs(UsergroupLP entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupLPs(UsergroupLP entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for Kpi rows.
		/// </summary>
		private void attach_UsergroupKpis(UsergroupKpi entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupKpis(UsergroupKpi entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for scorecard rows.
		/// </summary>
		private void attach_UsergroupScorecards(UsergroupScorecard entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_UsergroupScorecards(UsergroupScorecard entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
		
		/// <summary>
		/// Same attach pattern for users; detach_Users below sets the user's Usergroup to null.
		/// </summary>
		private void attach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = this;
		}
		
		private void detach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.Usergroup = null;
		}
	}
}
