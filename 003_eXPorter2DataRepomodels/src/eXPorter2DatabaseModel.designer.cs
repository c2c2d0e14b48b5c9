#pragma warning disable 1591

namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Settings")]
	public class Setting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _LicenseKey;
		
		private int _ADSynchronizationMode;
		
		private string _ADContainerPath;
		
		private string _LicenceAgreementUsername;
		
		private int _KpiLPDailyDefId;
		
		private int _KpiLPWeeklyDefId;
		
		private int _KpiLPMonthlyDefId;
		
		private int _SettingsId;
		
		private EntityRef<KpiLPMonthlyDef> _KpiLPMonthlyDef;
		
		private EntityRef<KpiLPWeeklyDef> _KpiLPWeeklyDef;
		
		private EntityRef<KpiLPDailyDef> _KpiLPDailyDef;

		public Setting()
		{
			this._KpiLPMonthlyDef = default(EntityRef<KpiLPMonthlyDef>);
			this._KpiLPWeeklyDef = default(EntityRef<KpiLPWeeklyDef>);
			this._KpiLPDailyDef = default(EntityRef<KpiLPDailyDef>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseKey", DbType="NVarChar(MAX)")]
		public string LicenseKey
		{
			get
			{
				return this._LicenseKey;
			}
			set
			{
				if ((this._LicenseKey != value))
				{
					this.SendPropertyChanging();
					this._LicenseKey = value;
					this.SendPropertyChanged("LicenseKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADSynchronizationMode", DbType="Int NOT NULL")]
		public int ADSynchronizationMode
		{
			get
			{
				return this._ADSynchronizationMode;
			}
			set
			{
				if ((this._ADSynchronizationMode != value))
				{
					this.SendPropertyChanging();
					this._ADSynchronizationMode = value;
					this.SendPropertyChanged("ADSynchronizationMode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADContainerPath", DbType="NVarChar(MAX)")]
		public string ADContainerPath
		{
			get
			{
				return this._ADContainerPath;
			}
			set
			{
				if ((this._ADContainerPath != value))
				{
					this.SendPropertyChanging();
					this._ADContainerPath = value;
					this.SendPropertyChanged("ADContainerPath");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenceAgreementUsername", DbType="NVarChar(50)")]
		public string LicenceAgreementUsername
		{
			get
			{
				return this._LicenceAgreementUsername;
			}
			set
			{
				if ((this._LicenceAgreementUsername != value))
				{
					this.SendPropertyChanging();
					this._LicenceAgreementUsername = value;
					this.SendPropertyChanged("LicenceAgreementUsername");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiLPDailyDefId", DbType="Int NOT NULL")]
		public int KpiLPDailyDefId
		{
			get
			{
				return this._KpiLPDailyDefId;
			}
			set
			{
				if ((this._KpiLPDailyDefId != value))
				{
					if (this._KpiLPDailyDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KpiLPDailyDefId = value;
					this.SendPropertyChanged("KpiLPDailyDefId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiLPWeeklyDefId", DbType="Int NOT NULL")]
		public int KpiLPWeeklyDefId
		{
			get
			{
				return this._KpiLPWeeklyDefId;
			}
			set
			{
				if ((this._KpiLPWeeklyDefId != value))
				{
					if (this._KpiLPWeeklyDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KpiLPWeeklyDefId = value;
					this.SendPropertyChanged("KpiLPWeeklyDefId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiLPMonthlyDefId", DbType="Int NOT NULL")]
		public int KpiLPMonthlyDefId
		{
			get
			{
				return this._KpiLPMonthlyDefId;
			}
			set
			{
				if ((this._KpiLPMonthlyDefId != value))
				{
					if (this._KpiLPMonthlyDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KpiLPMonthlyDefId = value;
					this.SendPropertyChanged("KpiLPMonthlyDefId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SettingsId
		{
			get
			{
				return this._SettingsId;
			}
			set
			{
				if ((this._SettingsId != value))
				{
					this.SendPropertyChanging();
					this._SettingsId = value;
					this.SendPropertyChanged("SettingsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiLPMonthlyDef_Setting", Storage="_KpiLPMonthlyDef", ThisKey="KpiLPMonthlyDefId", OtherKey="KpiLPMonthlyDefId", IsForeignKey=true)]
		public KpiLPMonthlyDef KpiLPMonthlyDef
		{
			get
			{
				return this._KpiLPMonthlyDef.Entity;
			}
			set
			{
				KpiLPMonthlyDef previousValue = this._KpiLPMonthlyDef.Entity;
				if (((previousValue != value) 
							|| (this._KpiLPMonthlyDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KpiLPMonthlyDef.Entity = null;
						previousValue.Settings.Remove(this);
					}
					this._KpiLPMonthlyDef.Entity = value;
					if ((value != null))
					{
						value.Settings.Add(this);
						this._KpiLPMonthlyDefId = value.KpiLPMonthlyDefId;
					}
					else
					{
						this._KpiLPMonthlyDefId = default(int);
					}
					this.SendPropertyChanged("KpiLPMonthlyDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiLPWeeklyDef_Setting", Storage="_KpiLPWeeklyDef", ThisKey="KpiLPWeeklyDefId", OtherKey="KpiLPWeeklyDefId", IsForeignKey=true)]
		public KpiLPWeeklyDef KpiLPWeeklyDef
		{
			get
			{
				return this._KpiLPWeeklyDef.Entity;
			}
			set
			{
				KpiLPWeeklyDef previousValue = this._KpiLPWeeklyDef.Entity;
				if (((previousValue != value) 
							|| (this._KpiLPWeeklyDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KpiLPWeeklyDef.Entity = null;
						previousValue.Settings.Remove(this);
					}
					this._KpiLPWeeklyDef.Entity = value;
					if ((value != null))
					{
						value.Settings.Add(this);
						this._KpiLPWeeklyDefId = value.KpiLPWeeklyDefId;
					}
					else
					{
						this._KpiLPWeeklyDefId = default(int);
					}
					this.SendPropertyChanged("KpiLPWeeklyDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiLPDailyDef_Setting", Storage="_KpiLPDailyDef", ThisKey="KpiLPDailyDefId", OtherKey="KpiLPDailyDefId", IsForeignKey=true)]
		public KpiLPDailyDef KpiLPDailyDef
		{
			get
			{
				return this._KpiLPDailyDef.Entity;
			}
			set
			{
				KpiLPDailyDef previousValue = this._KpiLPDailyDef.Entity;
				if (((previousValue != value) 
							|| (this._KpiLPDailyDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KpiLPDailyDef.Entity = null;
						previousValue.Settings.Remove(this);
					}
					this._KpiLPDailyDef.Entity = value;
					if ((value != null))
					{
						value.Settings.Add(this);
						this._KpiLPDailyDefId = value.KpiLPDailyDefId;
					}
					else
					{
						this._KpiLPDailyDefId = default(int);
					}
					this.SendPropertyChanged("KpiLPDailyDef");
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LP")]
	public class LP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _LPName;
		
		private string _Description;
		
		private string _LPTypeName;
		
		private bool _AllowModify;
		
		private string _CreatorName;
		
		private System.DateTime _DateCreated;
		
		private string _ModificatorName;
		
		private System.Nullable<System.DateTime> _DateModified;
		
		private System.Nullable<System.DateTime> _DateLastRun;
		
		private bool _IsSystemLP;
		
		private EntitySet<DashLP> _DashLPs;
		
		private EntitySet<LPLine> _LPLines;
		
		private EntityRef<OwnershipLP> _OwnershipLP;
		
		private EntitySet<UsergroupLP> _UsergroupLPs;
		
		private EntitySet<UserLastLPUsed> _UserLastLPUseds;
		
		private EntitySet<UserLP> _UserLPs;
		
		private EntitySet<UserLPPreference> _UserLPPreferences;
		
		private EntitySet<Schedule> _Schedules;
		
		private EntitySet<KpiLPMonthlyDef> _KpiLPMonthlyDefs;

		private EntitySet<KpiLPWeeklyDef> _KpiLPWeeklyDefs;

		private EntitySet<KpiLPDailyDef> _KpiLPDailyDefs;
		
		private EntityRef<LPType> _LPType;

		public LP()
		{
			this._DashLPs = new EntitySet<DashLP>(new Action<DashLP>(this.attach_DashLPs), new Action<DashLP>(this.detach_DashLPs));
			this._LPLines = new EntitySet<LPLine>(new Action<LPLine>(this.attach_LPLines), new Action<LPLine>(this.detach_LPLines));
			this._OwnershipLP = default(EntityRef<OwnershipLP>);
			this._UsergroupLPs = new EntitySet<UsergroupLP>(new Action<UsergroupLP>(this.attach_UsergroupLPs), new Action<UsergroupLP>(this.detach_UsergroupLPs));
			this._UserLastLPUseds = new EntitySet<UserLastLPUsed>(new Action<UserLastLPUsed>(this.attach_UserLastLPUseds), new Action<UserLastLPUsed>(this.detach_UserLastLPUseds));
			this._UserLPs = new EntitySet<UserLP>(new Action<UserLP>(this.attach_UserLPs), new Action<UserLP>(this.detach_UserLPs));
			this._UserLPPreferences = new EntitySet<UserLPPreference>(new Action<UserLPPreference>(this.attach_UserLPPreferences), new Action<UserLPPreference>(this.detach_UserLPPreferences));
			this._Schedules = new EntitySet<Schedule>(new Action<Schedule>(this.attach_Schedules), new Action<Schedule>(this.detach_Schedules));
			this._KpiLPMonthlyDefs = new EntitySet<KpiLPMonthlyDef>(new Action<KpiLPMonthlyDef>(this.attach_KpiLPMonthlyDefs), new Action<KpiLPMonthlyDef>(this.detach_KpiLPMonthlyDefs));
			this._KpiLPWeeklyDefs = new EntitySet<KpiLPWeeklyDef>(new Action<KpiLPWeeklyDef>(this.attach_KpiLPWeeklyDefs), new Action<KpiLPWeeklyDef>(this.detach_KpiLPWeeklyDefs));
			this._KpiLPDailyDefs = new EntitySet<KpiLPDailyDef>(new Action<KpiLPDailyDef>(this.attach_KpiLPDailyDefs), new Action<KpiLPDailyDef>(this.detach_KpiLPDailyDefs));
			this._LPType = default(EntityRef<LPType>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string LPName
		{
			get
			{
				return this._LPName;
			}
			set
			{
				if ((this._LPName != value))
				{
					this.SendPropertyChanging();
					this._LPName = value;
					this.SendPropertyChanged("LPName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(500)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPTypeName", DbType="NVarChar(50)")]
		public string LPTypeName
		{
			get
			{
				return this._LPTypeName;
			}
			set
			{
				if ((this._LPTypeName != value))
				{
					if (this._LPType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LPTypeName = value;
					this.SendPropertyChanged("LPTypeName");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatorName", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="SmallDateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DateModified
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateLastRun", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DateLastRun
		{
			get
			{
				return this._DateLastRun;
			}
			set
			{
				if ((this._DateLastRun != value))
				{
					this.SendPropertyChanging();
					this._DateLastRun = value;
					this.SendPropertyChanged("DateLastRun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystemLP", DbType="Bit NOT NULL")]
		public bool IsSystemLP
		{
			get
			{
				return this._IsSystemLP;
			}
			set
			{
				if ((this._IsSystemLP != value))
				{
					this.SendPropertyChanging();
					this._IsSystemLP = value;
					this.SendPropertyChanged("IsSystemLP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_DashLP", Storage="_DashLPs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<DashLP> DashLPs
		{
			get
			{
				return this._DashLPs;
			}
			set
			{
				this._DashLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_LPLine", Storage="_LPLines", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<LPLine> LPLines
		{
			get
			{
				return this._LPLines;
			}
			set
			{
				this._LPLines.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_OwnershipLP", Storage="_OwnershipLP", ThisKey="LPName", OtherKey="LPName", IsUnique=true, IsForeignKey=false)]
		public OwnershipLP OwnershipLP
		{
			get
			{
				return this._OwnershipLP.Entity;
			}
			set
			{
				OwnershipLP previousValue = this._OwnershipLP.Entity;
				if (((previousValue != value) 
							|| (this._OwnershipLP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OwnershipLP.Entity = null;
						previousValue.LP = null;
					}
					this._OwnershipLP.Entity = value;
					if ((value != null))
					{
						value.LP = this;
					}
					this.SendPropertyChanged("OwnershipLP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UsergroupLP", Storage="_UsergroupLPs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<UsergroupLP> UsergroupLPs
		{
			get
			{
				return this._UsergroupLPs;
			}
			set
			{
				this._UsergroupLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UserLastLPUsed", Storage="_UserLastLPUseds", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<UserLastLPUsed> UserLastLPUseds
		{
			get
			{
				return this._UserLastLPUseds;
			}
			set
			{
				this._UserLastLPUseds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UserLP", Storage="_UserLPs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<UserLP> UserLPs
		{
			get
			{
				return this._UserLPs;
			}
			set
			{
				this._UserLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UserLPPreference", Storage="_UserLPPreferences", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<UserLPPreference> UserLPPreferences
		{
			get
			{
				return this._UserLPPreferences;
			}
			set
			{
				this._UserLPPreferences.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_Schedule", Storage="_Schedules", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<Schedule> Schedules
		{
			get
			{
				return this._Schedules;
			}
			set
			{
				this._Schedules.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_KpiLPMonthlyDef", Storage="_KpiLPMonthlyDefs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<KpiLPMonthlyDef> KpiLPMonthlyDefs
		{
			get
			{
				return this._KpiLPMonthlyDefs;
			}
			set
			{
				this._KpiLPMonthlyDefs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_KpiLPWeeklyDef", Storage="_KpiLPWeeklyDefs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<KpiLPWeeklyDef> KpiLPWeeklyDefs
		{
			get
			{
				return this._KpiLPWeeklyDefs;
			}
			set
			{
				this._KpiLPWeeklyDefs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_KpiLPDailyDef", Storage="_KpiLPDailyDefs", ThisKey="LPName", OtherKey="LPName")]
		public EntitySet<KpiLPDailyDef> KpiLPDailyDefs
		{
			get
			{
				return this._KpiLPDailyDefs;
			}
			set
			{
				this._KpiLPDailyDefs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPType_LP", Storage="_LPType", ThisKey="LPTypeName", OtherKey="LPTypeName", IsForeignKey=true)]
		public LPType LPType
		{
			get
			{
				return this._LPType.Entity;
			}
			set
			{
				LPType previousValue = this._LPType.Entity;
				if (((previousValue != value) 
							|| (this._LPType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LPType.Entity = null;
						previousValue.LPs.Remove(this);
					}
					this._LPType.Entity = value;
					if ((value != null))
					{
						value.LPs.Add(this);
						this._LPTypeName = value.LPTypeName;
					}
					else
					{
						this._LPTypeName = default(string);
					}
					this.SendPropertyChanged("LPType");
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
		
		private void attach_DashLPs(DashLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_DashLPs(DashLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_LPLines(LPLine entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_LPLines(LPLine entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_UsergroupLPs(UsergroupLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_UsergroupLPs(UsergroupLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_UserLastLPUseds(UserLastLPUsed entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_UserLastLPUseds(UserLastLPUsed entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_UserLPs(UserLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_UserLPs(UserLP entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_UserLPPreferences(UserLPPreference entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_UserLPPreferences(UserLPPreference entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_KpiLPMonthlyDefs(KpiLPMonthlyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_KpiLPMonthlyDefs(KpiLPMonthlyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_KpiLPWeeklyDefs(KpiLPWeeklyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_KpiLPWeeklyDefs(KpiLPWeeklyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
		
		private void attach_KpiLPDailyDefs(KpiLPDailyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = this;
		}
		
		private void detach_KpiLPDailyDefs(KpiLPDailyDef entity)
		{
			this.SendPropertyChanging();
			entity.LP = null;
		}
	}
}
#pragma warning restore 1591
