/*
 * Maps five SQL Server link tables to LINQ to SQL entity classes, each joining a user or usergroup
 * to a report, dashboard, dictionary, drilldown or drilldown set. Every class keeps scalar
 * foreign-key fields beside EntityRef references and keeps them in step: setting an association
 * copies the related key into the backing field and moves this object between the old and new
 * parent's collections. The scalar key setters refuse any change once their reference has been
 * loaded or assigned. Every change is announced through PropertyChanging before and
 * PropertyChanged after, wrapped by optional partial hooks. Three classes use composite natural
 * keys, and two use a database identity key that is read back on insert.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections.Generic;

namespace eXPorter2DataRepo.models
{
	[Table(Name="dbo.UserEP")]
	public partial class UserEP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is shared by every UserEP for each PropertyChanging raise. Its
		/// property name is String.Empty, so listeners learn only that the object is about to
		/// change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the user half of the composite key. The User setter writes it directly so it
		/// always matches the referenced User's UserName.
		/// </summary>
		private string _UserName;
		
		/// <summary>
		/// This is the report half of the key. The Report setter writes it directly, so it can
		/// change with no "EPIDReport" notification, only "Report".
		/// </summary>
		private int _EPIDReport;
		
		private System.DateTime _DateAssigned;
		
		/// <summary>
		/// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false. That
		/// flag is what the key setters check.
		/// </summary>
		private EntityRef<Report> _Report;
		
		private EntityRef<User> _User;

		#region Extensibility Method Definitions
		/// <summary>
		/// When no other part of this partial class implements one of these hooks, the language
		/// removes both the declaration and every call to it, so the calls in the constructor and
		/// setters cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnUserNameChanging(string value);
		partial void OnUserNameChanged();
		partial void OnEPIDReportChanging(int value);
		partial void OnEPIDReportChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion		
		public UserEP()
		{
			// Both references start unloaded and unassigned, so UserName and EPIDReport can still
			// be set directly until an association is touched.
			this._Report = default(EntityRef<Report>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}	
		/// <summary>
		/// Together with EPIDReport this forms the primary key, so each user and report pair maps
		/// to one row. The column is limited to 50 characters and rejects null.
		/// </summary>
		[Column(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				// String != compares text, so assigning an equal string raises no events and runs
				// no hooks.
				if ((this._UserName != value))
				{
					// Once User is loaded or assigned, that reference owns the key. Changing the
					// raw name would let them disagree, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException; relink through User instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The order is: Changing hook, PropertyChanging while the old value is still
					// stored, the write, PropertyChanged, then the Changed hook. Changing
					// listeners can therefore still read the old value.
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[Column(Storage="_EPIDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EPIDReport
		{
			get
			{
				return this._EPIDReport;
			}
			set
			{
				if ((this._EPIDReport != value))
				{
					// This applies the same guard as UserName, but against the Report reference.
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEPIDReportChanging(value);
					this.SendPropertyChanging();
					this._EPIDReport = value;
					this.SendPropertyChanged("EPIDReport");
					this.OnEPIDReportChanged();
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime keeps minute precision and a narrower range than DateTime.
		/// default(DateTime) lies outside that range, so this must be set before the row is
		/// inserted.
		/// </summary>
		[Column(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// EPIDReport here matches IDReport on Report, and IsForeignKey marks this side as holding
		/// the key. With DeleteOnNull, LINQ to SQL deletes this row on submit when the reference is
		/// set to null, instead of leaving it without a report.
		/// </summary>
		[Association(Name="Report_UserEP", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				// The body runs when the reference changes, and also on the first assignment even
				// if it is null, because that first assignment is what marks the EntityRef as
				// assigned.
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					// Only the untargeted PropertyChanging is raised here; the EPIDReport hooks
					// never run for changes made through this path.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before leaving the old report's UserEPs. If that
						// removal reaches back into this setter, it finds no previous value and
						// does not remove again.
						this._Report.Entity = null;
						previousValue.UserEPs.Remove(this);
					}
					// The entity is stored before joining the new collection. If Add calls this
					// setter back with the same report, previousValue equals value and the ref is
					// already assigned, so the nested call does nothing.
					this._Report.Entity = value;
					if ((value != null))
					{
						value.UserEPs.Add(this);
						// This writes the backing field, because the EPIDReport setter would now
						// throw. For example, a report with IDReport 42 leaves EPIDReport at 42.
						this._EPIDReport = value.IDReport;
					}
					else
					{
						// Clearing the report resets the key to 0. With DeleteOnNull set, the row
						// is then removed at submit.
						this._EPIDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		/// <summary>
		/// This has the same shape as Report, linking UserName to User.UserName.
		/// </summary>
		[Association(Name="User_UserEP", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						// The ref is cleared first for the same reentrancy reason as in Report.
						previousValue.UserEPs.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserEPs.Add(this);
						// For example, assigning a User whose UserName is "ops" sets UserName to
						// "ops" without running its setter or guard.
						this._UserName = value.UserName;
					}
					else
					{
						// The key becomes null even though its column is NOT NULL, so either a new
						// User must be set or the row must be deleted before submit.
						this._UserName = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracking listens to this event to learn that an entity is about to
		/// be modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This does nothing when there are no subscribers. It is virtual, so a subclass can
		/// intercept every pending change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates new args carrying the name, such as "DateAssigned" or "User", so
		/// unlike PropertyChanging, listeners know which property moved.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    [Table(Name = "dbo.UsergroupDash")]
    public partial class UsergroupDash : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// This is shared across all UsergroupDash instances and carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The two name fields form the composite key. Each is overwritten by its association
        /// setter.
        /// </summary>
        private string _UsergroupName;

        private string _DashboardName;

        private System.DateTime _DateAssigned;

        /// <summary>
        /// Both references start empty and unassigned, which is what lets the name setters run
        /// freely at first.
        /// </summary>
        private EntityRef<Usergroup> _Usergroup;

        private EntityRef<Dashboard> _Dashboard;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnUsergroupNameChanging(string value);
        partial void OnUsergroupNameChanged();
        partial void OnDashboardNameChanging(string value);
        partial void OnDashboardNameChanged();
        partial void OnDateAssignedChanging(System.DateTime value);
        partial void OnDateAssignedChanged();
        #endregion
        public UsergroupDash()
        {
            // Until either association is used, the scalar names can be filled directly, for
            // example when building a row from plain values.
            this._Usergroup = default(EntityRef<Usergroup>);
            this._Dashboard = default(EntityRef<Dashboard>);
            OnCreated();
        }
        /// <summary>
        /// This is one half of the primary key, with a maximum of 50 characters and not null.
        /// </summary>
        [Column(Storage = "_UsergroupName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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
                    // Once Usergroup is loaded or assigned, the key can only change through that
                    // reference.
                    if (this._Usergroup.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnUsergroupNameChanging(value);
                    this.SendPropertyChanging();
                    this._UsergroupName = value;
                    this.SendPropertyChanged("UsergroupName");
                    this.OnUsergroupNameChanged();
                }
            }
        }

        /// <summary>
        /// This is the other key half and allows up to 200 characters. A usergroup and dashboard
        /// pair appears at most once.
        /// </summary>
        [Column(Storage = "_DashboardName", DbType = "NVarChar(200) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string DashboardName
        {
            get
            {
                return this._DashboardName;
            }
            set
            {
                if ((this._DashboardName != value))
                {
                    // This is guarded by the Dashboard reference the same way.
                    if (this._Dashboard.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnDashboardNameChanging(value);
                    this.SendPropertyChanging();
                    this._DashboardName = value;
                    this.SendPropertyChanged("DashboardName");
                    this.OnDashboardNameChanged();
                }
            }
        }

        /// <summary>
        /// This needs a valid SmallDateTime before insert, just as in UserEP.
        /// </summary>
        [Column(Storage = "_DateAssigned", DbType = "SmallDateTime NOT NULL")]
        public System.DateTime DateAssigned
        {
            get
            {
                return this._DateAssigned;
            }
            set
            {
                if ((this._DateAssigned != value))
                {
                    this.OnDateAssignedChanging(value);
                    this.SendPropertyChanging();
                    this._DateAssigned = value;
                    this.SendPropertyChanged("DateAssigned");
                    this.OnDateAssignedChanged();
                }
            }
        }

        /// <summary>
        /// This joins on UsergroupName at both ends. Setting the reference to null marks the row
        /// for deletion at submit.
        /// </summary>
        [Association(Name = "Usergroup_UsergroupDash", Storage = "_Usergroup", ThisKey = "UsergroupName", OtherKey = "UsergroupName", IsForeignKey = true, DeleteRule = "CASCADE", DeleteOnNull = true)]
        public Usergroup Usergroup
        {
            get
            {
                return this._Usergroup.Entity;
            }
            set
            {
                Usergroup previousValue = this._Usergroup.Entity;
                // A first assignment of null still runs, marking the ref as assigned and clearing
                // UsergroupName.
                if (((previousValue != value)
                            || (this._Usergroup.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Usergroup.Entity = null;
                        // This runs after the ref is cleared, so any callback from the old group's
                        // collection sees null and stops.
                        previousValue.UsergroupDashes.Remove(this);
                    }
                    this._Usergroup.Entity = value;
                    if ((value != null))
                    {
                        value.UsergroupDashes.Add(this);
                        // This copies the group's name into the key without the guarded setter.
                        this._UsergroupName = value.UsergroupName;
                    }
                    else
                    {
                        this._UsergroupName = default(string);
                    }
                    this.SendPropertyChanged("Usergroup");
                }
            }
        }

        /// <summary>
        /// This joins DashboardName to Dashboard.DashboardName.
        /// </summary>
        [Association(Name = "Dashboard_UsergroupDash", Storage = "_Dashboard", ThisKey = "DashboardName", OtherKey = "DashboardName", IsForeignKey = true, DeleteRule = "CASCADE", DeleteOnNull = true)]
        public Dashboard Dashboard
        {
            get
            {
                return this._Dashboard.Entity;
            }
            set
            {
                Dashboard previousValue = this._Dashboard.Entity;
                if (((previousValue != value)
                            || (this._Dashboard.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Dashboard.Entity = null;
                        // The row leaves the previous dashboard's UsergroupDashes only after its
                        // own ref is emptied.
                        previousValue.UsergroupDashes.Remove(this);
                    }
                    this._Dashboard.Entity = value;
                    if ((value != null))
                    {
                        value.UsergroupDashes.Add(this);
                        // For example, a dashboard named "Sales" sets DashboardName to "Sales".
                        this._DashboardName = value.DashboardName;
                    }
                    else
                    {
                        // Clearing the dashboard nulls the key half. DeleteOnNull then deletes the
                        // row at submit.
                        this._DashboardName = default(string);
                    }
                    this.SendPropertyChanged("Dashboard");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A listener that needs the old value must read it here, because the field has not yet
        /// been written.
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
    }
	
	[Table(Name="dbo.UsergroupDict")]
	public partial class UsergroupDict : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is one instance for the whole class, reused for each PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This field and _DictName form the primary key; each is written by its association
		/// setter.
		/// </summary>
		private string _UsergroupName;
		
		private string _DictName;
		
		private System.DateTime _DateAssigned;
		
		/// <summary>
		/// The Dictionary reference is owned by the DictName key once loaded or assigned.
		/// </summary>
		private EntityRef<Dictionary> _Dictionary;
		
		private EntityRef<Usergroup> _Usergroup;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnUsergroupNameChanging(string value);
		partial void OnUsergroupNameChanged();
		partial void OnDictNameChanging(string value);
		partial void OnDictNameChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion		
		/// <summary>
		/// The constructor resets the references and then runs OnCreated, so any hook
		/// implementation sees both references empty.
		/// </summary>
		public UsergroupDict()
		{
			this._Dictionary = default(EntityRef<Dictionary>);
			this._Usergroup = default(EntityRef<Usergroup>);
			OnCreated();
		}	
		/// <summary>
		/// This is a key half of at most 50 characters, not null.
		/// </summary>
		[Column(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					if (this._Usergroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUsergroupNameChanging(value);
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
					this.OnUsergroupNameChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a key half of at most 256 characters. Each usergroup and dictionary pair occurs
		/// once.
		/// </summary>
		[Column(Storage="_DictName", DbType="NVarChar(256) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DictName
		{
			get
			{
				return this._DictName;
			}
			set
			{
				if ((this._DictName != value))
				{
					// This throws once Dictionary is loaded or assigned; set Dictionary instead to
					// relink.
					if (this._Dictionary.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDictNameChanging(value);
					this.SendPropertyChanging();
					this._DictName = value;
					this.SendPropertyChanged("DictName");
					this.OnDictNameChanged();
				}
			}
		}
		
		/// <summary>
		/// This must hold a value within the SmallDateTime range before insert.
		/// </summary>
		[Column(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// This joins on DictName. Setting the reference to null deletes this link row at submit.
		/// </summary>
		[Association(Name="Dictionary_UsergroupDict", Storage="_Dictionary", ThisKey="DictName", OtherKey="DictName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dictionary Dictionary
		{
			get
			{
				return this._Dictionary.Entity;
			}
			set
			{
				Dictionary previousValue = this._Dictionary.Entity;
				// Reassigning the same loaded dictionary is a no-op and raises no events.
				if (((previousValue != value) 
							|| (this._Dictionary.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Dictionary.Entity = null;
						// The ref is emptied before removal so that a callback does not repeat the
						// removal.
						previousValue.UsergroupDicts.Remove(this);
					}
					this._Dictionary.Entity = value;
					if ((value != null))
					{
						value.UsergroupDicts.Add(this);
						// For example, a dictionary named "Regions" sets DictName to "Regions"
						// directly.
						this._DictName = value.DictName;
					}
					else
					{
						// Clearing the dictionary nulls DictName, which matches DeleteOnNull
						// removing the row.
						this._DictName = default(string);
					}
					this.SendPropertyChanged("Dictionary");
				}
			}
		}
		
		/// <summary>
		/// This has the same shape as Dictionary, keyed by UsergroupName.
		/// </summary>
		[Association(Name="Usergroup_UsergroupDict", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usergroup.Entity = null;
						previousValue.UsergroupDicts.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupDicts.Add(this);
						// The key is copied from the group without the guarded setter.
						this._UsergroupName = value.UsergroupName;
					}
					else
					{
						this._UsergroupName = default(string);
					}
					this.SendPropertyChanged("Usergroup");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This sends the shared nameless args, or does nothing when nobody listens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call sends new args naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[Table(Name="dbo.UsergroupDrilldown")]
	public partial class UsergroupDrilldown : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is shared by all UsergroupDrilldown instances for PropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the sole primary key, assigned by the database. It is 0 on a new object until
		/// inserted.
		/// </summary>
		private int _IDUsergroupDrilldown;
		
		/// <summary>
		/// Unlike the composite-key tables, the names here are not part of the key, so this mapping
		/// alone does not make a usergroup and drilldown pair unique.
		/// </summary>
		private string _UsergroupName;

		/// <summary>
		/// This is written directly by the Drilldown setter when that reference is set.
		/// </summary>
		private int _IDDrilldown;

		private System.DateTime _DateAssigned;

		private EntityRef<Usergroup> _Usergroup;
		
		private EntityRef<Drilldown> _Drilldown;

		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks also cover the identity key, which the other key setters do not guard.
		/// </summary>
		partial void OnCreated();
		partial void OnIDUsergroupDrilldownChanging(int value);
		partial void OnIDUsergroupDrilldownChanged();
		partial void OnUsergroupNameChanging(string value);
		partial void OnUsergroupNameChanged();
		partial void OnIDDrilldownChanging(int value);
		partial void OnIDDrilldownChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion		
		public UsergroupDrilldown()
		{
			// Both references start unassigned, so UsergroupName and IDDrilldown can be set
			// directly at first.
			this._Usergroup = default(EntityRef<Usergroup>);
			this._Drilldown = default(EntityRef<Drilldown>);
			OnCreated();
		}	
		/// <summary>
		/// IsDbGenerated means LINQ to SQL leaves the value to the database on insert.
		/// AutoSync.OnInsert reads the new value back into this property afterwards.
		/// </summary>
		[Column(Storage="_IDUsergroupDrilldown", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUsergroupDrilldown
		{
			get
			{
				return this._IDUsergroupDrilldown;
			}
			set
			{
				// There is no association guard here, because this column is not a foreign key.
				if ((this._IDUsergroupDrilldown != value))
				{
					this.OnIDUsergroupDrilldownChanging(value);
					this.SendPropertyChanging();
					this._IDUsergroupDrilldown = value;
					this.SendPropertyChanged("IDUsergroupDrilldown");
					this.OnIDUsergroupDrilldownChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a plain not-null column of up to 50 characters, but it is still guarded by its
		/// reference.
		/// </summary>
		[Column(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					if (this._Usergroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUsergroupNameChanging(value);
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
					this.OnUsergroupNameChanged();
				}
			}
		}
		
		[Column(Storage="_IDDrilldown", DbType="Int NOT NULL")]
		public int IDDrilldown
		{
			get
			{
				return this._IDDrilldown;
			}
			set
			{
				if ((this._IDDrilldown != value))
				{
					// This throws once Drilldown is loaded or assigned; relink through Drilldown.
					if (this._Drilldown.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDrilldownChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldown = value;
					this.SendPropertyChanged("IDDrilldown");
					this.OnIDDrilldownChanged();
				}
			}
		}
		
		/// <summary>
		/// As in the other link classes, this must be within the SmallDateTime range before insert.
		/// </summary>
		[Column(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// Setting this reference to null deletes the row at submit.
		/// </summary>
		[Association(Name="Usergroup_UsergroupDrilldown", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usergroup.Entity = null;
						// The previous group's collection is updated after this ref is emptied,
						// which blocks a repeat removal.
						previousValue.UsergroupDrilldowns.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupDrilldowns.Add(this);
						this._UsergroupName = value.UsergroupName;
					}
					else
					{
						this._UsergroupName = default(string);
					}
					this.SendPropertyChanged("Usergroup");
				}
			}
		}
		
		/// <summary>
		/// This joins IDDrilldown to Drilldown.IDDrilldown, and this side holds the foreign key.
		/// </summary>
		[Association(Name="Drilldown_UsergroupDrilldown", Storage="_Drilldown", ThisKey="IDDrilldown", OtherKey="IDDrilldown", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Drilldown Drilldown
		{
			get
			{
				return this._Drilldown.Entity;
			}
			set
			{
				Drilldown previousValue = this._Drilldown.Entity;
				// This runs on any change of reference, and on the first assignment even when it
				// is null.
				if (((previousValue != value) 
							|| (this._Drilldown.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drilldown.Entity = null;
						previousValue.UsergroupDrilldowns.Remove(this);
					}
					this._Drilldown.Entity = value;
					if ((value != null))
					{
						value.UsergroupDrilldowns.Add(this);
						// For example, a drilldown with IDDrilldown 15 sets IDDrilldown to 15
						// without its setter or an "IDDrilldown" event.
						this._IDDrilldown = value.IDDrilldown;
					}
					else
					{
						// Clearing the drilldown resets the key to 0, and DeleteOnNull then
						// removes the row.
						this._IDDrilldown = default(int);
					}
					this.SendPropertyChanged("Drilldown");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracking can use this event to learn that the entity is about to be
		/// edited.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
	}
	
	[Table(Name="dbo.UsergroupDrilldownSet")]
	public partial class UsergroupDrilldownSet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is shared across UsergroupDrilldownSet instances and carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This identity key is filled by the database on insert and read back because of
		/// AutoSync.OnInsert.
		/// </summary>
		private int _IDUsergroupDrilldownSet;
		
		/// <summary>
		/// This field and _IDDrilldownSet are plain foreign-key columns; neither is part of the
		/// primary key.
		/// </summary>
		private string _UsergroupName;
		
		private int _IDDrilldownSet;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Usergroup> _Usergroup;
		
		private EntityRef<DrilldownSet> _DrilldownSet;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIDUsergroupDrilldownSetChanging(int value);
		partial void OnIDUsergroupDrilldownSetChanged();
		partial void OnUsergroupNameChanging(string value);
		partial void OnUsergroupNameChanged();
		partial void OnIDDrilldownSetChanging(int value);
		partial void OnIDDrilldownSetChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion		
		public UsergroupDrilldownSet()
		{
			// With both refs unassigned, the scalar foreign keys can be set directly until an
			// association is used.
			this._Usergroup = default(EntityRef<Usergroup>);
			this._DrilldownSet = default(EntityRef<DrilldownSet>);
			OnCreated();
		}	
		/// <summary>
		/// Give this value no meaning before insert; it is still the default 0 on new objects.
		/// </summary>
		[Column(Storage="_IDUsergroupDrilldownSet", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUsergroupDrilldownSet
		{
			get
			{
				return this._IDUsergroupDrilldownSet;
			}
			set
			{
				if ((this._IDUsergroupDrilldownSet != value))
				{
					this.OnIDUsergroupDrilldownSetChanging(value);
					this.SendPropertyChanging();
					this._IDUsergroupDrilldownSet = value;
					this.SendPropertyChanged("IDUsergroupDrilldownSet");
					this.OnIDUsergroupDrilldownSetChanged();
				}
			}
		}
		
		/// <summary>
		/// This is guarded by the Usergroup reference like the other name columns.
		/// </summary>
		[Column(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					if (this._Usergroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUsergroupNameChanging(value);
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
					this.OnUsergroupNameChanged();
				}
			}
		}
		
		/// <summary>
		/// This is an int foreign key to DrilldownSet and carries no uniqueness rule in this
		/// mapping.
		/// </summary>
		[Column(Storage="_IDDrilldownSet", DbType="Int NOT NULL")]
		public int IDDrilldownSet
		{
			get
			{
				return this._IDDrilldownSet;
			}
			set
			{
				if ((this._IDDrilldownSet != value))
				{
					// This throws once DrilldownSet is loaded or assigned; relink through that
					// property.
					if (this._DrilldownSet.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDrilldownSetChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldownSet = value;
					this.SendPropertyChanged("IDDrilldownSet");
					this.OnIDDrilldownSetChanged();
				}
			}
		}
		
		/// <summary>
		/// Like every DateAssigned here, this must be set to a SmallDateTime-range value before
		/// insert.
		/// </summary>
		[Column(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// This joins UsergroupName at both ends. A null reference deletes the row at submit.
		/// </summary>
		[Association(Name="Usergroup_UsergroupDrilldownSet", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usergroup.Entity = null;
						// This leaves the old group's UsergroupDrilldownSets only after the ref is
						// emptied.
						previousValue.UsergroupDrilldownSets.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupDrilldownSets.Add(this);
						// The group's name is copied into the backing key.
						this._UsergroupName = value.UsergroupName;
					}
					else
					{
						this._UsergroupName = default(string);
					}
					this.SendPropertyChanged("Usergroup");
				}
			}
		}
		
		/// <summary>
		/// This joins IDDrilldownSet to DrilldownSet.IDDrilldownSet.
		/// </summary>
		[Association(Name="DrilldownSet_UsergroupDrilldownSet", Storage="_DrilldownSet", ThisKey="IDDrilldownSet", OtherKey="IDDrilldownSet", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public DrilldownSet DrilldownSet
		{
			get
			{
				return this._DrilldownSet.Entity;
			}
			set
			{
				DrilldownSet previousValue = this._DrilldownSet.Entity;
				if (((previousValue != value) 
							|| (this._DrilldownSet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DrilldownSet.Entity = null;
						// The ref is cleared before removal, for the same reentrancy reason as the
						// other associations.
						previousValue.UsergroupDrilldownSets.Remove(this);
					}
					this._DrilldownSet.Entity = value;
					if ((value != null))
					{
						value.UsergroupDrilldownSets.Add(this);
						// For example, a set with IDDrilldownSet 8 makes IDDrilldownSet 8, with
						// only a "DrilldownSet" notification.
						this._IDDrilldownSet = value.IDDrilldownSet;
					}
					else
					{
						// A null set resets the key to 0, so the row must gain a new set or be
						// deleted at submit.
						this._IDDrilldownSet = default(int);
					}
					this.SendPropertyChanged("DrilldownSet");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This raises the shared nameless args before a field is overwritten.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This raises PropertyChanged with the given name after the write, or does nothing with no
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
