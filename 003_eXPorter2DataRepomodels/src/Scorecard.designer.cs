using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models {
    public partial class Scorecard : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ScorecardId;
        private string _Name;
        private int _GraphType;
        private int? _BgColorInt;
        private int? _BorderColorInt;
        private int? _LineColorInt;
        private int? _TargetLineColorInt;
        private int? _FillColorInt;
        private int? _PointColorInt;
        private int _MarginPx;
        private int _BorderPx;
        private int _LinePx;
        private int _TargetLinePx;
        private int _PointRadius;
        private bool _ScaleForTarget;
        private string _CreatorName;
        private DateTime _DateCreated;
        private string _ModificatorName;
        private DateTime _DateModified;
        private string _SortColumn;
        private bool _SortOrderAsc;
        private bool _ColumnFittingOn;
        private bool _IsDemo;
        private bool _AllowModify;
        private string _Owner;
        private EntitySet<ScorecardColumn> _ScorecardColumns;
        private EntitySet<ScorecardKpi> _ScorecardKpis;
        private EntitySet<UsergroupScorecard> _UsergroupScorecards;
        private EntitySet<UserScorecard> _UserScorecards;
        private EntityRef<User> _User;

        public Scorecard()
        {
            this._ScorecardColumns = new EntitySet<ScorecardColumn>(new Action<ScorecardColumn>(this.attach_ScorecardColumns), new Action<ScorecardColumn>(this.detach_ScorecardColumns));
            this._ScorecardKpis = new EntitySet<ScorecardKpi>(new Action<ScorecardKpi>(this.attach_ScorecardKpis), new Action<ScorecardKpi>(this.detach_ScorecardKpis));
            this._UsergroupScorecards = new EntitySet<UsergroupScorecard>(new Action<UsergroupScorecard>(this.attach_UsergroupScorecards), new Action<UsergroupScorecard>(this.detach_UsergroupScorecards));
            this._UserScorecards = new EntitySet<UserScorecard>(new Action<UserScorecard>(this.attach_UserScorecards), new Action<UserScorecard>(this.detach_UserScorecards));
            this._User = default(EntityRef<User>);
        }

        [Column(Storage="_ScorecardId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ScorecardId
        {
            get { return this._ScorecardId; }
            set
            {
                if ((this._ScorecardId != value))
                {
                    this.SendPropertyChanging();
                    this._ScorecardId = value;
                    this.SendPropertyChanged("ScorecardId");
                }
            }
        }

        [Column(Storage="_Name", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage="_GraphType", DbType="Int NOT NULL")]
        public int GraphType
        {
            get { return this._GraphType; }
            set
            {
                if ((this._GraphType != value))
                {
                    this.SendPropertyChanging();
                    this._GraphType = value;
                    this.SendPropertyChanged("GraphType");
                }
            }
        }

        [Column(Storage="_BgColorInt", DbType="Int")]
        public int? BgColorInt
        {
            get { return this._BgColorInt; }
            set
            {
                if ((this._BgColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._BgColorInt = value;
                    this.SendPropertyChanged("BgColorInt");
                }
            }
        }

        [Column(Storage="_BorderColorInt", DbType="Int")]
        public int? BorderColorInt
        {
            get { return this._BorderColorInt; }
            set
            {
                if ((this._BorderColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._BorderColorInt = value;
                    this.SendPropertyChanged("BorderColorInt");
                }
            }
        }

        [Column(Storage="_LineColorInt", DbType="Int")]
        public int? LineColorInt
        {
            get { return this._LineColorInt; }
            set
            {
                if ((this._LineColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._LineColorInt = value;
                    this.SendPropertyChanged("LineColorInt");
                }
            }
        }

        [Column(Storage="_TargetLineColorInt", DbType="Int")]
        public int? TargetLineColorInt
        {
            get { return this._TargetLineColorInt; }
            set
            {
                if ((this._TargetLineColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._TargetLineColorInt = value;
                    this.SendPropertyChanged("TargetLineColorInt");
                }
            }
        }

        [Column(Storage="_FillColorInt", DbType="Int")]
        public int? FillColorInt
        {
            get { return this._FillColorInt; }
            set
            {
                if ((this._FillColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._FillColorInt = value;
                    this.SendPropertyChanged("FillColorInt");
                }
            }
        }

        [Column(Storage="_PointColorInt", DbType="Int")]
        public int? PointColorInt
        {
            get { return this._PointColorInt; }
            set
            {
                if ((this._PointColorInt != value))
                {
                    this.SendPropertyChanging();
                    this._PointColorInt = value;
                    this.SendPropertyChanged("PointColorInt");
                }
            }
        }

        [Column(Storage="_MarginPx", DbType="Int NOT NULL")]
        public int MarginPx
        {
            get { return this._MarginPx; }
            set
            {
                if ((this._MarginPx != value))
                {
                    this.SendPropertyChanging();
                    this._MarginPx = value;
                    this.SendPropertyChanged("MarginPx");
                }
            }
        }

        [Column(Storage="_BorderPx", DbType="Int NOT NULL")]
        public int BorderPx
        {
            get { return this._BorderPx; }
            set
            {
                if ((this._BorderPx != value))
                {
                    this.SendPropertyChanging();
                    this._BorderPx = value;
                    this.SendPropertyChanged("BorderPx");
                }
            }
        }

        [Column(Storage="_LinePx", DbType="Int NOT NULL")]
        public int LinePx
        {
            get { return this._LinePx; }
            set
            {
                if ((this._LinePx != value))
                {
                    this.SendPropertyChanging();
                    this._LinePx = value;
                    this.SendPropertyChanged("LinePx");
                }
            }
        }

        [Column(Storage="_TargetLinePx", DbType="Int NOT NULL")]
        public int TargetLinePx
        {
            get { return this._TargetLinePx; }
            set
            {
                if ((this._TargetLinePx != value))
                {
                    this.SendPropertyChanging();
                    this._TargetLinePx = value;
                    this.SendPropertyChanged("TargetLinePx");
                }
            }
        }

        [Column(Storage="_PointRadius", DbType="Int NOT NULL")]
        public int PointRadius
        {
            get { return this._PointRadius; }
            set
            {
                if ((this._PointRadius != value))
                {
                    this.SendPropertyChanging();
                    this._PointRadius = value;
                    this.SendPropertyChanged("PointRadius");
                }
            }
        }

        [Column(Storage="_ScaleForTarget", DbType="Bit NOT NULL")]
        public bool ScaleForTarget
        {
            get { return this._ScaleForTarget; }
            set
            {
                if ((this._ScaleForTarget != value))
                {
                    this.SendPropertyChanging();
                    this._ScaleForTarget = value;
                    this.SendPropertyChanged("ScaleForTarget");
                }
            }
        }

        [Column(Storage="_CreatorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CreatorName
        {
            get { return this._CreatorName; }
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

        [Column(Storage="_DateCreated", DbType="DateTime NOT NULL")]
        public DateTime DateCreated
        {
            get { return this._DateCreated; }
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

        [Column(Storage="_ModificatorName", DbType="NVarChar(50)")]
        public string ModificatorName
        {
            get { return this._ModificatorName; }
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

        [Column(Storage="_DateModified", DbType="DateTime NOT NULL")]
        public DateTime DateModified
        {
            get { return this._DateModified; }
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

        [Column(Storage="_SortColumn", DbType="NVarChar(100)")]
        public string SortColumn
        {
            get { return this._SortColumn; }
            set
            {
                if ((this._SortColumn != value))
                {
                    this.SendPropertyChanging();
                    this._SortColumn = value;
                    this.SendPropertyChanged("SortColumn");
                }
            }
        }

        [Column(Storage="_SortOrderAsc", DbType="Bit NOT NULL")]
        public bool SortOrderAsc
        {
            get { return this._SortOrderAsc; }
            set
            {
                if ((this._SortOrderAsc != value))
                {
                    this.SendPropertyChanging();
                    this._SortOrderAsc = value;
                    this.SendPropertyChanged("SortOrderAsc");
                }
            }
        }

        [Column(Storage="_ColumnFittingOn", DbType="Bit NOT NULL")]
        public bool ColumnFittingOn
        {
            get { return this._ColumnFittingOn; }
            set
            {
                if ((this._ColumnFittingOn != value))
                {
                    this.SendPropertyChanging();
                    this._ColumnFittingOn = value;
                    this.SendPropertyChanged("ColumnFittingOn");
                }
            }
        }

        [Column(Storage="_IsDemo", DbType="Bit NOT NULL")]
        public bool IsDemo
        {
            get { return this._IsDemo; }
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

        [Column(Storage="_AllowModify", DbType="Bit NOT NULL")]
        public bool AllowModify
        {
            get { return this._AllowModify; }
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

        [Column(Storage="_Owner", DbType="NVarChar(50)")]
        public string Owner
        {
            get { return this._Owner; }
            set
            {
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

        [Association(Name="Scorecard_ScorecardColumn", Storage="_ScorecardColumns", ThisKey="ScorecardId", OtherKey="ScorecardId")]
        public EntitySet<ScorecardColumn> ScorecardColumns
        {
            get { return this._ScorecardColumns; }
            set { this._ScorecardColumns.Assign(value); }
        }

        [Association(Name="Scorecard_ScorecardKpi", Storage="_ScorecardKpis", ThisKey="ScorecardId", OtherKey="ScorecardId")]
        public EntitySet<ScorecardKpi> ScorecardKpis
        {
            get { return this._ScorecardKpis; }
            set { this._ScorecardKpis.Assign(value); }
        }

        [Association(Name="Scorecard_UsergroupScorecard", Storage="_UsergroupScorecards", ThisKey="ScorecardId", OtherKey="ScorecardId")]
        public EntitySet<UsergroupScorecard> UsergroupScorecards
        {
            get { return this._UsergroupScorecards; }
            set { this._UsergroupScorecards.Assign(value); }
        }

        [Association(Name="Scorecard_UserScorecard", Storage="_UserScorecards", ThisKey="ScorecardId", OtherKey="ScorecardId")]
        public EntitySet<UserScorecard> UserScorecards
        {
            get { return this._UserScorecards; }
            set { this._UserScorecards.Assign(value); }
        }

        [Association(Name="User_Scorecard", Storage="_User", ThisKey="Owner", OtherKey="UserName", IsForeignKey=true, DeleteRule="SET NULL")]
        public User User
        {
            get { return this._User.Entity; }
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
                        previousValue.Scorecards.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.Scorecards.Add(this);
                        this._Owner = value.UserName;
                    }
                    else
                    {
                        this._Owner = default(string);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }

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

        private void attach_ScorecardColumns(ScorecardColumn entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = this;
        }

        private void detach_ScorecardColumns(ScorecardColumn entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = null;
        }

        private void attach_ScorecardKpis(ScorecardKpi entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = this;
        }

        private void detach_ScorecardKpis(ScorecardKpi entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = null;
        }

        private void attach_UsergroupScorecards(UsergroupScorecard entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = this;
        }

        private void detach_UsergroupScorecards(UsergroupScorecard entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = null;
        }

        private void attach_UserScorecards(UserScorecard entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = this;
        }

        private void detach_UserScorecards(UserScorecard entity)
        {
            this.SendPropertyChanging();
            entity.Scorecard = null;
        }
    }
}
