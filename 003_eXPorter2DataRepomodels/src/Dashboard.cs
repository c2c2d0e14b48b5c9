/*
 * Maps one row of the dbo.Dashboard table for LINQ to SQL and keeps the in-memory graph of related
 * rows consistent as it changes. Each scalar property setter raises PropertyChanging before it
 * writes and PropertyChanged after, which is how a DataContext tracking this object learns which
 * columns to update. Every relationship uses DashboardName as this side's key. Five are EntitySet
 * collections whose add and remove callbacks point each child back at this dashboard, and the
 * DashType reference copies its key into DashTypeName. The partial methods at the end are hooks
 * that another part of the class may implement; the compiler drops any left unimplemented,
 * together with their calls.
 */
namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dashboard")]
    public partial class Dashboard : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is passed with every changing notification, so no allocation happens
        /// per property write. It names no property, so listeners learn only that the object is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private string _DashboardName;
        private string _DashTypeName;
        private short _ColumnsCount;
        private string _Summary;
        private System.Nullable<int> _DashletBGColour;
        private System.Nullable<int> _DashletFGColour;
        private string _CreatorName;
        private System.DateTime _DateCreated;
        private string _ModificatorName;
        private System.Nullable<System.DateTime> _DateModified;
        private bool _AllowMultipleInstances;
        private bool _AllowRefresh;
        private bool _IsDemo;
        /// <summary>
        /// The child collections are keyed on DashboardName. The constructor creates each one with
        /// this object's attach and detach callbacks, so adding or removing an item also updates
        /// the item's own back-reference.
        /// </summary>
        private EntitySet<Dashlet> _Dashlets;
        private EntitySet<DashLP> _DashLPs;
        /// <summary>
        /// Single references start as default EntityRef values. These hold nothing and report
        /// HasLoadedOrAssignedValue as false until a load or an assignment fills them.
        /// </summary>
        private EntityRef<OwnershipDashboard> _OwnershipDashboard;
        private EntitySet<UserDash> _UserDashes;
        private EntitySet<UsergroupDash> _UsergroupDashes;
        private EntitySet<User> _Users;
        private EntityRef<DashType> _DashType;

        /// <summary>
        /// Wires every collection to its callback pair before any caller can touch it. References
        /// are left empty, so the first assignment to OwnershipDashboard or DashType passes the
        /// setter's change test even when the value is null.
        /// </summary>
        public Dashboard()
        {
            this._Dashlets = new EntitySet<Dashlet>(new Action<Dashlet>(this.attach_Dashlets), new Action<Dashlet>(this.detach_Dashlets));
            this._DashLPs = new EntitySet<DashLP>(new Action<DashLP>(this.attach_DashLPs), new Action<DashLP>(this.detach_DashLPs));
            this._OwnershipDashboard = default(EntityRef<OwnershipDashboard>);
            this._UserDashes = new EntitySet<UserDash>(new Action<UserDash>(this.attach_UserDashes), new Action<UserDash>(this.detach_UserDashes));
            this._UsergroupDashes = new EntitySet<UsergroupDash>(new Action<UsergroupDash>(this.attach_UsergroupDashes), new Action<UsergroupDash>(this.detach_UsergroupDashes));
            this._Users = new EntitySet<User>(new Action<User>(this.attach_Users), new Action<User>(this.detach_Users));
            this._DashType = default(EntityRef<DashType>);
        }

        /// <summary>
        /// Primary key of at most 200 characters, never null. Every association below matches rows
        /// by this value: children hold it in their DashboardName column, and users hold it in
        /// DashboardNameDef.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string DashboardName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashboardName;
            }
            [DebuggerNonUserCode()]
            set
            {
                // String inequality compares by value, so writing the same text again does nothing
                // and raises no events. A tracking context therefore does not mark the row as
                // changed.
                if ((this._DashboardName != value))
                {
                    // Order matters here. The hook sees the new value while the field still holds
                    // the old one, and PropertyChanging fires before the write so a tracking
                    // context can capture the original values first.
                    this.OnDashboardNameChanging(value);
                    this.SendPropertyChanging();
                    this._DashboardName = value;
                    this.SendPropertyChanged("DashboardName");
                    this.OnDashboardNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashTypeName", DbType="NVarChar(50)")]
        public string DashTypeName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashTypeName;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DashTypeName != value))
                {
                    // Once the DashType reference has been loaded or set, the key may only change
                    // through the DashType property. Writing the column directly throws
                    // ForeignKeyReferenceAlreadyHasValueException, so the key and the referenced
                    // object cannot disagree.
                    if (this._DashType.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnDashTypeNameChanging(value);
                    this.SendPropertyChanging();
                    this._DashTypeName = value;
                    this.SendPropertyChanged("DashTypeName");
                    this.OnDashTypeNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnsCount", DbType="SmallInt NOT NULL")]
        public short ColumnsCount
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._ColumnsCount;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._ColumnsCount != value))
                {
                    this.OnColumnsCountChanging(value);
                    this.SendPropertyChanging();
                    this._ColumnsCount = value;
                    this.SendPropertyChanged("ColumnsCount");
                    this.OnColumnsCountChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="NVarChar(500)")]
        public string Summary
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Summary;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._Summary != value))
                {
                    this.OnSummaryChanging(value);
                    this.SendPropertyChanging();
                    this._Summary = value;
                    this.SendPropertyChanged("Summary");
                    this.OnSummaryChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashletBGColour", DbType="Int")]
        public System.Nullable<int> DashletBGColour
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashletBGColour;
            }
            [DebuggerNonUserCode()]
            set
            {
                // Nullable ints use lifted comparison: null against null counts as equal and
                // raises nothing, while null against 0 counts as a change.
                if ((this._DashletBGColour != value))
                {
                    this.OnDashletBGColourChanging(value);
                    this.SendPropertyChanging();
                    this._DashletBGColour = value;
                    this.SendPropertyChanged("DashletBGColour");
                    this.OnDashletBGColourChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashletFGColour", DbType="Int")]
        public System.Nullable<int> DashletFGColour
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashletFGColour;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DashletFGColour != value))
                {
                    this.OnDashletFGColourChanging(value);
                    this.SendPropertyChanging();
                    this._DashletFGColour = value;
                    this.SendPropertyChanged("DashletFGColour");
                    this.OnDashletFGColourChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatorName", DbType="NVarChar(50)")]
        public string CreatorName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._CreatorName;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._CreatorName != value))
                {
                    this.OnCreatorNameChanging(value);
                    this.SendPropertyChanging();
                    this._CreatorName = value;
                    this.SendPropertyChanged("CreatorName");
                    this.OnCreatorNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="SmallDateTime NOT NULL")]
        public System.DateTime DateCreated
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DateCreated;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DateCreated != value))
                {
                    this.OnDateCreatedChanging(value);
                    this.SendPropertyChanging();
                    this._DateCreated = value;
                    this.SendPropertyChanged("DateCreated");
                    this.OnDateCreatedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModificatorName", DbType="NVarChar(50)")]
        public string ModificatorName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._ModificatorName;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._ModificatorName != value))
                {
                    this.OnModificatorNameChanging(value);
                    this.SendPropertyChanging();
                    this._ModificatorName = value;
                    this.SendPropertyChanged("ModificatorName");
                    this.OnModificatorNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> DateModified
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DateModified;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DateModified != value))
                {
                    this.OnDateModifiedChanging(value);
                    this.SendPropertyChanging();
                    this._DateModified = value;
                    this.SendPropertyChanged("DateModified");
                    this.OnDateModifiedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowMultipleInstances", DbType="Bit NOT NULL")]
        public bool AllowMultipleInstances
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._AllowMultipleInstances;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._AllowMultipleInstances != value))
                {
                    this.OnAllowMultipleInstancesChanging(value);
                    this.SendPropertyChanging();
                    this._AllowMultipleInstances = value;
                    this.SendPropertyChanged("AllowMultipleInstances");
                    this.OnAllowMultipleInstancesChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowRefresh", DbType="Bit NOT NULL")]
        public bool AllowRefresh
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._AllowRefresh;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._AllowRefresh != value))
                {
                    this.OnAllowRefreshChanging(value);
                    this.SendPropertyChanging();
                    this._AllowRefresh = value;
                    this.SendPropertyChanged("AllowRefresh");
                    this.OnAllowRefreshChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDemo", DbType="Bit NOT NULL")]
        public bool IsDemo
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._IsDemo;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._IsDemo != value))
                {
                    this.OnIsDemoChanging(value);
                    this.SendPropertyChanging();
                    this._IsDemo = value;
                    this.SendPropertyChanged("IsDemo");
                    this.OnIsDemoChanged();
                }
            }
        }

        /// <summary>
        /// One-to-many: the Dashlet rows whose DashboardName equals this row's DashboardName.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_Dashlet", Storage="_Dashlets", ThisKey="DashboardName", OtherKey="DashboardName")]
        public EntitySet<Dashlet> Dashlets
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Dashlets;
            }
            [DebuggerNonUserCode()]
            set
            {
                // Assign replaces the contents of the existing set rather than the set object. The
                // attach and detach callbacks therefore still run for items that enter or leave.
                this._Dashlets.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_DashLP", Storage="_DashLPs", ThisKey="DashboardName", OtherKey="DashboardName")]
        public EntitySet<DashLP> DashLPs
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashLPs;
            }
            [DebuggerNonUserCode()]
            set
            {
                this._DashLPs.Assign(value);
            }
        }

        /// <summary>
        /// One-to-one with IsForeignKey false: the key column lives on the OwnershipDashboard side.
        /// Unlike DashType, this setter copies no key into this row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_OwnershipDashboard", Storage="_OwnershipDashboard", ThisKey="DashboardName", OtherKey="DashboardName", IsUnique=true, IsForeignKey=false)]
        public OwnershipDashboard OwnershipDashboard
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._OwnershipDashboard.Entity;
            }
            [DebuggerNonUserCode()]
            set
            {
                OwnershipDashboard previousValue = this._OwnershipDashboard.Entity;
                // The second test lets the first assignment through even when old and new values
                // are both null, so an explicit null marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._OwnershipDashboard.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The stored entity is cleared before the old owner is told. If that
                        // owner's Dashboard setter calls back here with null, it finds nothing
                        // left to undo.
                        this._OwnershipDashboard.Entity = null;
                        previousValue.Dashboard = null;
                    }
                    this._OwnershipDashboard.Entity = value;
                    if ((value != null))
                    {
                        // Points the new object back at this dashboard, so both ends of the
                        // one-to-one link agree.
                        value.Dashboard = this;
                    }
                    this.SendPropertyChanged("OwnershipDashboard");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_UserDash", Storage="_UserDashes", ThisKey="DashboardName", OtherKey="DashboardName")]
        public EntitySet<UserDash> UserDashes
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._UserDashes;
            }
            [DebuggerNonUserCode()]
            set
            {
                this._UserDashes.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_UsergroupDash", Storage="_UsergroupDashes", ThisKey="DashboardName", OtherKey="DashboardName")]
        public EntitySet<UsergroupDash> UsergroupDashes
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._UsergroupDashes;
            }
            [DebuggerNonUserCode()]
            set
            {
                this._UsergroupDashes.Assign(value);
            }
        }

        /// <summary>
        /// Users link through their DashboardNameDef column rather than a DashboardName column.
        /// Membership here means a user whose DashboardNameDef equals this DashboardName.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_User", Storage="_Users", ThisKey="DashboardName", OtherKey="DashboardNameDef")]
        public EntitySet<User> Users
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Users;
            }
            [DebuggerNonUserCode()]
            set
            {
                this._Users.Assign(value);
            }
        }

        /// <summary>
        /// Many-to-one, and this side holds the key: DashTypeName in this row carries the
        /// DashType's DashTypeName.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DashType_Dashboard", Storage="_DashType", ThisKey="DashTypeName", OtherKey="DashTypeName", IsForeignKey=true)]
        public DashType DashType
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DashType.Entity;
            }
            [DebuggerNonUserCode()]
            set
            {
                DashType previousValue = this._DashType.Entity;
                if (((previousValue != value) 
                            || (this._DashType.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this dashboard is removed from the old
                        // type's collection. A callback from that removal into this setter then
                        // sees no previous value and does not repeat the removal.
                        this._DashType.Entity = null;
                        previousValue.Dashboards.Remove(this);
                    }
                    this._DashType.Entity = value;
                    if ((value != null))
                    {
                        value.Dashboards.Add(this);
                        // The key field is written directly because the DashTypeName setter would
                        // throw now that the reference holds a value. For example, assigning a
                        // DashType whose DashTypeName is "Grid" stores "Grid" here, and assigning
                        // null stores null. Only the DashType change is announced, not a separate
                        // DashTypeName one.
                        this._DashTypeName = value.DashTypeName;
                    }
                    else
                    {
                        this._DashTypeName = default(string);
                    }
                    this.SendPropertyChanged("DashType");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared arguments. It is called before each scalar write
        /// and from every attach and detach callback, so adding or removing a child also marks this
        /// dashboard as about to change.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object is built on each call because it carries the property
                // name, unlike the changing notification.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the Dashlets set when an item is added. It raises PropertyChanging on this
        /// dashboard, then sets the item's Dashboard reference to this object.
        /// </summary>
        private void attach_Dashlets(Dashlet entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = this;
        }

        /// <summary>
        /// Called when an item leaves Dashlets; it announces the change here and clears the item's
        /// Dashboard reference to null.
        /// </summary>
        private void detach_Dashlets(Dashlet entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = null;
        }

        /// <summary>
        /// The remaining attach and detach pairs repeat the dashlet pattern for their own item
        /// types.
        /// </summary>
        private void attach_DashLPs(DashLP entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = this;
        }

        private void detach_DashLPs(DashLP entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = null;
        }

        private void attach_UserDashes(UserDash entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = this;
        }

        private void detach_UserDashes(UserDash entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = null;
        }

        private void attach_UsergroupDashes(UsergroupDash entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = this;
        }

        private void detach_UsergroupDashes(UsergroupDash entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = null;
        }

        private void attach_Users(User entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = this;
        }

        private void detach_Users(User entity)
        {
            this.SendPropertyChanging();
            entity.Dashboard = null;
        }
        #region Extensibility Method Definitions

        /// <summary>
        /// These hooks are for other parts of this partial class. A partial method with no
        /// implementation, and every call to it, is removed by the compiler.
        /// </summary>
        partial void OnLoaded();

        partial void OnValidate(ChangeAction action);

        partial void OnCreated();

        /// <summary>
        /// Each property has two hooks. The Changing hook receives the new value before the field
        /// is written, and the Changed hook runs after PropertyChanged has been raised.
        /// </summary>
        partial void OnDashboardNameChanging(string value);

        partial void OnDashboardNameChanged();

        partial void OnDashTypeNameChanging(string value);

        partial void OnDashTypeNameChanged();

        partial void OnColumnsCountChanging(short value);

        partial void OnColumnsCountChanged();

        partial void OnSummaryChanging(string value);

        partial void OnSummaryChanged();

        partial void OnDashletBGColourChanging(System.Nullable<int> value);

        partial void OnDashletBGColourChanged();

        partial void OnDashletFGColourChanging(System.Nullable<int> value);

        partial void OnDashletFGColourChanged();

        partial void OnCreatorNameChanging(string value);

        partial void OnCreatorNameChanged();

        partial void OnDateCreatedChanging(System.DateTime value);

        partial void OnDateCreatedChanged();

        partial void OnModificatorNameChanging(string value);

        partial void OnModificatorNameChanged();

        partial void OnDateModifiedChanging(System.Nullable<System.DateTime> value);

        partial void OnDateModifiedChanged();

        partial void OnAllowMultipleInstancesChanging(bool value);

        partial void OnAllowMultipleInstancesChanged();

        partial void OnAllowRefreshChanging(bool value);

        partial void OnAllowRefreshChanged();

        partial void OnIsDemoChanging(bool value);

        partial void OnIsDemoChanged();
        #endregion
    }
}
