/*
 * Maps one row of the dbo.Kpi table to an object for LINQ to SQL and adds rules for formatting,
 * initial import and access on top of it. Each column property raises PropertyChanging before it
 * writes and PropertyChanged after, so a tracking data context can see edits. Eight EntitySet
 * collections and one EntityRef hold the related rows. The attach and detach callbacks wired in
 * the constructor keep the child side's back-reference in step when items are added or removed.
 * Owner and User hold the same link in two forms, and only the User setter may change it once the
 * reference is loaded. The helper methods read these collections with First(), so they expect the
 * related rows to exist.
 */
namespace eXPorter2DataRepo.models
{
    using System.Data.SqlTypes;
    using System.Linq;
    using eXPorter2Common;
    using eXPorter2Utils;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Kpi")]
    public class Kpi : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name, passed to every PropertyChanging event,
        /// so listeners are told that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _KpiId;
        
        private string _Name;
        
        private bool _IsKpiBased;
        
        /// <summary>
        /// Holds an EAggrFun value as a plain int, so it can be mapped to an Int column;
        /// PrintAggrFun casts it back.
        /// </summary>
        private int _AggrFun;
        
        private string _UnitOfMeasure;
        
        /// <summary>
        /// Holds an EProperTimePeriod value as a plain int; PrintPOT casts it back.
        /// </summary>
        private int _ProperPot;
        
        private System.Nullable<decimal> _TargetValue;
        
        private bool _TargetValueIsFixed;
        
        private string _CreatorName;
        
        private System.DateTime _DateCreated;
        
        private string _ModificatorName;
        
        private System.DateTime _DateModified;
        
        private int _DecimalPlaces;
        
        private bool _InitialImportDone;
        
        private bool _InitialImportPossible;
        
        private bool _IsDemo;
        
        private bool _AllowModify;
        
        /// <summary>
        /// Foreign key to User.UserName; it is kept in step with _User by the User setter.
        /// </summary>
        private string _Owner;
        
        private EntitySet<KpiOnEP> _KpiOnEPs;

        /// <summary>
        /// Link rows whose KpiId is this KPI, the side read by GetAggrFreq and CanInit for a KPI
        /// built on other KPIs.
        /// </summary>
        private EntitySet<KpiOnKpi> _KpiOnKpis;

        /// <summary>
        /// Link rows whose BaseKpiId is this KPI, so it holds the KPIs that use this one as their
        /// base; DescendantKpiOnKpis exposes the same set.
        /// </summary>
        private EntitySet<KpiOnKpi> _KpiOnKpis1;
        
        private EntitySet<KpiThresholdConf> _KpiThresholdConfs;
        
        private EntitySet<ScorecardKpi> _ScorecardKpis;
        
        private EntitySet<KpiResult> _KpiResults;
        
        private EntitySet<UsergroupKpi> _UsergroupKpis;
        
        private EntitySet<UserKpi> _UserKpis;
        
        /// <summary>
        /// Lazy reference to the owning User, matched through Owner; its HasLoadedOrAssignedValue
        /// flag controls whether Owner may still be set directly.
        /// </summary>
        private EntityRef<User> _User;
        
    #region Extensibility Method Definitions

        /// <summary>
        /// The stored int is cast straight to the enum with no range check, and the enum value is
        /// handed to Utils for display text.
        /// </summary>
        public string PrintPOT()
        {
            // ReSharper disable once PossibleInvalidCastException
            return Utils.PrintTimePeriod((EProperTimePeriod) ProperPot);
        }

        public string PrintAggrFreq()
        {
            // Works out the period first, so it throws on the same empty collections that
            // GetAggrFreq does.
            return Utils.PrintTimePeriod(GetAggrFreq());
        }

        public string PrintAggrFun()
        {
            // ReSharper disable once PossibleInvalidCastException
            return Utils.PrintAggrFun((EAggrFun) AggrFun);
        }

        /// <summary>
        /// Formats the newest result: the KPI's own DecimalPlaces is combined with the unit stored
        /// on that result, not the KPI's UnitOfMeasure.
        /// </summary>
        public string PrintLatestValue()
        {
            // Sorting by ExecutionDate descending and taking the first gives the latest result;
            // FirstOrDefault yields null instead of throwing when there are no results.
            var latestResult =
                KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
            if (latestResult != null)
            {
                return Utils.PrintValue(latestResult.AggrValue, DecimalPlaces, latestResult.UnitOfMeasure);
            }
            // Returned as display text when KpiResults is empty.
            return "no result";
        }

        /// <summary>
        /// Hands the colour decision to the first threshold configuration; First() throws
        /// InvalidOperationException if the KPI has none.
        /// </summary>
        public int? GetDiffColorInt(decimal diffValue)
        {
            return KpiThresholdConfs.First().GetDiffColorInt(diffValue);
        }

        /// <summary>
        /// Same lookup as GetDiffColorInt, but for the change value; it also throws when no
        /// threshold configuration exists.
        /// </summary>
        public int? GetChangeColorInt(decimal changeValue)
        {
            return KpiThresholdConfs.First().GetChangeColorInt(changeValue);
        }

        /// <summary>
        /// Another name for KpiOnKpis1; the setter goes through that property, so Assign and its
        /// attach and detach callbacks still run.
        /// </summary>
        public EntitySet<KpiOnKpi> DescendantKpiOnKpis
        {
            get { return KpiOnKpis1; }
            set { KpiOnKpis1 = value; }
        }

        /// <summary>
        /// A KPI built on other KPIs takes its frequency from its first KpiOnKpi link, stored as a
        /// proper period. Any other KPI follows its first KpiOnEP through Report and EP to a simple
        /// period and converts that. Either branch throws if the collection it reads is empty.
        /// </summary>
        public EProperTimePeriod GetAggrFreq()
        {
            // ReSharper disable once PossibleInvalidCastException
            return IsKpiBased
                ? (EProperTimePeriod) KpiOnKpis.First().ProperAggrFreq
                // ReSharper disable once PossibleInvalidCastException
                : Utils.SimpleToProperTimePeriod((ESimpleTimePeriod) KpiOnEPs.First().Report.EP.SimpleTimePeriod);
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins. For example, InitialImportDone
        /// = true with InitialImportPossible = false returns AlreadyDone, not NotPossible. A KPI
        /// with no base links passes straight to IsPossible.
        /// </summary>
        public ECanInitKpi CanInit()
        {
            if (InitialImportDone)
            {
                return ECanInitKpi.AlreadyDone;
            }
            if (!InitialImportPossible)
            {
                return ECanInitKpi.NotPossible;
            }
            if (IsKpiBased)
            {
                // Only the first base link is checked; for a KPI built on other KPIs this throws
                // if KpiOnKpis is empty.
                var base1 = KpiOnKpis.First();
                // The base KPI counts as ready once it has at least one result of its own.
                var isReady = base1.BaseKpi.KpiResults.Any();
                if (!isReady)
                {
                    return ECanInitKpi.NotReadyYet;
                }
            }
            return ECanInitKpi.IsPossible;
        }

        /// <summary>
        /// Plain string equality on the user name, so the match is case-sensitive.
        /// </summary>
        private bool IsOwner(string username)
        {
            return Owner == username;
        }

        /// <summary>
        /// Access is granted to the owner, to anyone on a demo KPI, or to a user linked either
        /// directly through UserKpis or through membership of a linked user group.
        /// </summary>
        private bool HasAccessRight(string username)
        {
            if (IsOwner(username) || IsDemo)
            {
                return true;
            }
            // Both queries project to User objects so that their results can be combined by Union
            // below.
            var accessKpis = UserKpis
                .Where(ud => ud.User.UserName == username) // filter by user
                .Select(ud => ud.User); // take linked users

            // Flattens each linked user group into its member users before it filters by name.
            var accessUserGrps = UsergroupKpis
                .SelectMany(ugd => ugd.Usergroup.Users, (ugd, u) => new {ugd, u}) // from Usergroup select users
                .Where(c => c.u.UserName == username) // filter by username
                .Select(c => c.u); // take matching users

            // Union drops duplicates, so a user linked both directly and through a group counts
            // once; any match at all grants access.
            return accessKpis.Union(accessUserGrps).Count() > 0;
        }

        /// <summary>
        /// Returns whether the user may edit: the owner always may, and others need both access
        /// rights and AllowModify. Saving also requires a KPI that is not a demo. Example: on a
        /// demo KPI with AllowModify = true, any user gets access through IsDemo, so canEdit is
        /// true. With wantsToSaveChanges = true the result drops to false, even for the owner.
        /// </summary>
        public bool CanBeEditedBy(string username, bool wantsToSaveChanges)
        {
            var isOwner = IsOwner(username);
            var hasAccessRights = HasAccessRight(username);
            var allowModify = AllowModify;
            var canEdit = isOwner || (hasAccessRights && allowModify);
            if (wantsToSaveChanges)
            {
                return canEdit && !IsDemo;
            }
            return canEdit;
        }

        public bool CanBeDeletedBy(string username)
        {
            // Demo KPIs cannot be deleted by anyone, not even their owner.
            return !IsDemo && IsOwner(username);
        }
        
    #endregion
		
		/// <summary>
		/// Each EntitySet is given this entity's attach and detach callbacks, so adding or removing
		/// a child sets or clears that child's back-reference.
		/// </summary>
		public Kpi()
		{
			this._KpiOnEPs = new EntitySet<KpiOnEP>(new Action<KpiOnEP>(this.attach_KpiOnEPs), new Action<KpiOnEP>(this.detach_KpiOnEPs));
			this._KpiOnKpis = new EntitySet<KpiOnKpi>(new Action<KpiOnKpi>(this.attach_KpiOnKpis), new Action<KpiOnKpi>(this.detach_KpiOnKpis));
			this._KpiOnKpis1 = new EntitySet<KpiOnKpi>(new Action<KpiOnKpi>(this.attach_KpiOnKpis1), new Action<KpiOnKpi>(this.detach_KpiOnKpis1));
			this._KpiThresholdConfs = new EntitySet<KpiThresholdConf>(new Action<KpiThresholdConf>(this.attach_KpiThresholdConfs), new Action<KpiThresholdConf>(this.detach_KpiThresholdConfs));
			this._ScorecardKpis = new EntitySet<ScorecardKpi>(new Action<ScorecardKpi>(this.attach_ScorecardKpis), new Action<ScorecardKpi>(this.detach_ScorecardKpis));
			this._KpiResults = new EntitySet<KpiResult>(new Action<KpiResult>(this.attach_KpiResults), new Action<KpiResult>(this.detach_KpiResults));
			this._UsergroupKpis = new EntitySet<UsergroupKpi>(new Action<UsergroupKpi>(this.attach_UsergroupKpis), new Action<UsergroupKpi>(this.detach_UsergroupKpis));
			this._UserKpis = new EntitySet<UserKpi>(new Action<UserKpi>(this.attach_UserKpis), new Action<UserKpi>(this.detach_UserKpis));
			// Starts with no loaded or assigned user, which leaves the Owner setter free to accept
			// a value.
			this._User = default(EntityRef<User>);
		}

        /// <summary>
        /// The database assigns the identity value, and AutoSync.OnInsert reads it back into this
        /// property after an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int KpiId
        {
            get
            {
                return this._KpiId;
            }
            set
            {
                // Notifications fire only on a real change; the Changing event must come before
                // the write so a tracker can record the old value.
                if ((this._KpiId != value))
                {
                    this.SendPropertyChanging();
                    this._KpiId = value;
                    this.SendPropertyChanged("KpiId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Strings compare by value here, so assigning an equal string raises no events.
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsKpiBased", DbType="Bit NOT NULL")]
        public bool IsKpiBased
        {
            get
            {
                return this._IsKpiBased;
            }
            set
            {
                if ((this._IsKpiBased != value))
                {
                    this.SendPropertyChanging();
                    this._IsKpiBased = value;
                    this.SendPropertyChanged("IsKpiBased");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggrFun", DbType="Int NOT NULL")]
        public int AggrFun
        {
            get
            {
                return this._AggrFun;
            }
            set
            {
                if ((this._AggrFun != value))
                {
                    this.SendPropertyChanging();
                    this._AggrFun = value;
                    this.SendPropertyChanged("AggrFun");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitOfMeasure", DbType="NVarChar(100)")]
        public string UnitOfMeasure
        {
            get
            {
                return this._UnitOfMeasure;
            }
            set
            {
                if ((this._UnitOfMeasure != value))
                {
                    this.SendPropertyChanging();
                    this._UnitOfMeasure = value;
                    this.SendPropertyChanged("UnitOfMeasure");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProperPot", DbType="Int NOT NULL")]
        public int ProperPot
        {
            get
            {
                return this._ProperPot;
            }
            set
            {
                if ((this._ProperPot != value))
                {
                    this.SendPropertyChanging();
                    this._ProperPot = value;
                    this.SendPropertyChanged("ProperPot");
                }
            }
        }
        
        /// <summary>
        /// Nullable decimal column with up to four decimal places in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetValue", DbType="Decimal(14,4)")]
        public System.Nullable<decimal> TargetValue
        {
            get
            {
                return this._TargetValue;
            }
            set
            {
                // The lifted != treats null and 0 as different, so moving between them raises both
                // events.
                if ((this._TargetValue != value))
                {
                    this.SendPropertyChanging();
                    this._TargetValue = value;
                    this.SendPropertyChanged("TargetValue");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetValueIsFixed", DbType="Bit NOT NULL")]
        public bool TargetValueIsFixed
        {
            get
            {
                return this._TargetValueIsFixed;
            }
            set
            {
                if ((this._TargetValueIsFixed != value))
                {
                    this.SendPropertyChanging();
                    this._TargetValueIsFixed = value;
                    this.SendPropertyChanged("TargetValueIsFixed");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CreatorName
        {
            get
            {
                return this._CreatorName;
            }
            set
            {
                if ((this._CreatorName != value))
                {
                    this.SendPropertyChanging();
                    this._CreatorName = value;
                    this.SendPropertyChanged("CreatorName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL")]
        public System.DateTime DateCreated
        {
            get
            {
                return this._DateCreated;
            }
            set
            {
                if ((this._DateCreated != value))
                {
                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModificatorName", DbType="NVarChar(50)")]
        public string ModificatorName
        {
            get
            {
                return this._ModificatorName;
            }
            set
            {
                if ((this._ModificatorName != value))
                {
                    this.SendPropertyChanging();
                    this._ModificatorName = value;
                    this.SendPropertyChanged("ModificatorName");
                }
            }
        }
        
        /// <summary>
        /// Not nullable in the database, so it must be set before the row is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="DateTime NOT NULL")]
        public System.DateTime DateModified
        {
            get
            {
                return this._DateModified;
            }
            set
            {
                if ((this._DateModified != value))
                {
                    this.SendPropertyChanging();
                    this._DateModified = value;
                    this.SendPropertyChanged("DateModified");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlaces", DbType="Int NOT NULL")]
        public int DecimalPlaces
        {
            get
            {
                return this._DecimalPlaces;
            }
            set
            {
                if ((this._DecimalPlaces != value))
                {
                    this.SendPropertyChanging();
                    this._DecimalPlaces = value;
                    this.SendPropertyChanged("DecimalPlaces");
                }
            }
        }
        
        /// <summary>
        /// First check in CanInit: once this is set, the KPI reports AlreadyDone whatever the other
        /// flags say.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitialImportDone", DbType="Bit NOT NULL")]
        public bool InitialImportDone
        {
            get
            {
                return this._InitialImportDone;
            }
            set
            {
                if ((this._InitialImportDone != value))
                {
                    this.SendPropertyChanging();
                    this._InitialImportDone = value;
                    this.SendPropertyChanged("InitialImportDone");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitialImportPossible", DbType="Bit NOT NULL")]
        public bool InitialImportPossible
        {
            get
            {
                return this._InitialImportPossible;
            }
            set
            {
                if ((this._InitialImportPossible != value))
                {
                    this.SendPropertyChanging();
                    this._InitialImportPossible = value;
                    this.SendPropertyChanged("InitialImportPossible");
                }
            }
        }
        
        /// <summary>
        /// Feeds access checks: a demo KPI is open to every user, but it can't be saved or deleted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDemo", DbType="Bit NOT NULL")]
        public bool IsDemo
        {
            get
            {
                return this._IsDemo;
            }
            set
            {
                if ((this._IsDemo != value))
                {
                    this.SendPropertyChanging();
                    this._IsDemo = value;
                    this.SendPropertyChanged("IsDemo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowModify", DbType="Bit NOT NULL")]
        public bool AllowModify
        {
            get
            {
                return this._AllowModify;
            }
            set
            {
                if ((this._AllowModify != value))
                {
                    this.SendPropertyChanging();
                    this._AllowModify = value;
                    this.SendPropertyChanged("AllowModify");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Owner", DbType="NVarChar(50)")]
        public string Owner
        {
            get
            {
                return this._Owner;
            }
            set
            {
                // Setting Owner directly is blocked once the User reference has been loaded or
                // assigned, which forces changes through the User setter so the key and the
                // reference stay in step.
                if ((this._Owner != value))
                {
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._Owner = value;
                    this.SendPropertyChanged("Owner");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnEP", Storage="_KpiOnEPs", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<KpiOnEP> KpiOnEPs
        {
            get
            {
                return this._KpiOnEPs;
            }
            set
            {
                // Assign replaces the contents of the existing set instead of swapping the field,
                // so the attach and detach callbacks run for the items added and removed.
                this._KpiOnEPs.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnKpi", Storage="_KpiOnKpis", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<KpiOnKpi> KpiOnKpis
        {
            get
            {
                return this._KpiOnKpis;
            }
            set
            {
                this._KpiOnKpis.Assign(value);
            }
        }
        
        /// <summary>
        /// Joins on BaseKpiId instead of KpiId, which is what separates this set from KpiOnKpis.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnKpi1", Storage="_KpiOnKpis1", ThisKey="KpiId", OtherKey="BaseKpiId")]
        public EntitySet<KpiOnKpi> KpiOnKpis1
        {
            get
            {
                return this._KpiOnKpis1;
            }
            set
            {
                this._KpiOnKpis1.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiThresholdConf", Storage="_KpiThresholdConfs", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<KpiThresholdConf> KpiThresholdConfs
        {
            get
            {
                return this._KpiThresholdConfs;
            }
            set
            {
                this._KpiThresholdConfs.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_ScorecardKpi", Storage="_ScorecardKpis", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<ScorecardKpi> ScorecardKpis
        {
            get
            {
                return this._ScorecardKpis;
            }
            set
            {
                this._ScorecardKpis.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiResult", Storage="_KpiResults", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<KpiResult> KpiResults
        {
            get
            {
                return this._KpiResults;
            }
            set
            {
                this._KpiResults.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_UsergroupKpi", Storage="_UsergroupKpis", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<UsergroupKpi> UsergroupKpis
        {
            get
            {
                return this._UsergroupKpis;
            }
            set
            {
                this._UsergroupKpis.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_UserKpi", Storage="_UserKpis", ThisKey="KpiId", OtherKey="KpiId")]
        public EntitySet<UserKpi> UserKpis
        {
            get
            {
                return this._UserKpis;
            }
            set
            {
                this._UserKpis.Assign(value);
            }
        }
        
        /// <summary>
        /// Foreign key from Owner to User.UserName; with DeleteRule SET NULL, deleting the user
        /// clears Owner in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Kpi", Storage="_User", ThisKey="Owner", OtherKey="UserName", IsForeignKey=true, DeleteRule="SET NULL")]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                // Runs when the user differs or the reference was never loaded or assigned, so the
                // first assignment of the same user still goes through.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old user's collection is told. If
                        // that removal calls back into this setter with null, previousValue is
                        // then null and the reference counts as assigned, so the guard skips the
                        // block and does not repeat it.
                        this._User.Entity = null;
                        previousValue.Kpis.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.Kpis.Add(this);
                        // Writes the backing field directly, because the Owner setter would throw
                        // now that _User holds an assigned value.
                        this._Owner = value.UserName;
                    }
                    else
                    {
                        // Removing the user also clears the foreign key, so Owner becomes null.
                        this._Owner = default(string);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Uses the shared empty-name arguments; it is called before each write so a listener can
        /// capture the entity's state before it changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new arguments each time so that listeners receive the name of the property that
        /// changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Runs when an item is added to KpiOnEPs: it reports this entity as changing, then points
        /// the child's Kpi back at this KPI.
        /// </summary>
        private void attach_KpiOnEPs(KpiOnEP entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        /// <summary>
        /// Runs when an item is removed: it clears the child's Kpi reference so that the child no
        /// longer points here.
        /// </summary>
        private void detach_KpiOnEPs(KpiOnEP entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }

        private void attach_KpiOnKpis(KpiOnKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        private void detach_KpiOnKpis(KpiOnKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }

        /// <summary>
        /// Sets Kpi1, not Kpi, because in these rows this KPI is on the BaseKpiId side.
        /// </summary>
        private void attach_KpiOnKpis1(KpiOnKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi1 = this;
        }
        
        /// <summary>
        /// Clears only Kpi1, so the row's link to the KPI built on it is not touched.
        /// </summary>
        private void detach_KpiOnKpis1(KpiOnKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi1 = null;
        }
        
        /// <summary>
        /// Keeps the back-reference of each threshold configuration in step with KpiThresholdConfs,
        /// which the colour methods read.
        /// </summary>
        private void attach_KpiThresholdConfs(KpiThresholdConf entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        private void detach_KpiThresholdConfs(KpiThresholdConf entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }
        
        private void attach_ScorecardKpis(ScorecardKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        private void detach_ScorecardKpis(ScorecardKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }
        
        /// <summary>
        /// Keeps each result's Kpi pointing here, so results added through this set are tied to
        /// this KPI.
        /// </summary>
        private void attach_KpiResults(KpiResult entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        private void detach_KpiResults(KpiResult entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }
        
        /// <summary>
        /// Keeps the back-reference of each user-group link in step; HasAccessRight reads these
        /// links.
        /// </summary>
        private void attach_UsergroupKpis(UsergroupKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        private void detach_UsergroupKpis(UsergroupKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }
        
        /// <summary>
        /// Keeps the back-reference of each direct user link in step; HasAccessRight reads these
        /// links too.
        /// </summary>
        private void attach_UserKpis(UserKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = this;
        }
        
        /// <summary>
        /// Clears the child's Kpi when it leaves UserKpis, which ends that user's direct link to
        /// this KPI.
        /// </summary>
        private void detach_UserKpis(UserKpi entity)
        {
            this.SendPropertyChanging();
            entity.Kpi = null;
        }
    }
}
