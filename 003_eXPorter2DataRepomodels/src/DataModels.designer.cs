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
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VarRuntime")]
	public class VarRuntime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDVarRuntime;
		
		private string _Name;
		
		private byte _ColumnType;
		
		private string _ValueList;

		private System.Nullable<int> _IDDictColumn_value;

		private System.Nullable<int> _IDDictColumn_desc;
		
		private string _Description;
		
		private string _CreatorName;

		private System.DateTime _DateCreated;
		
		private string _OwnerName;
		
		private EntitySet<ComputedFieldVarRuntime> _ComputedFieldVarRuntimes;
		
		private EntitySet<LPVariable> _LPVariables;
		
		private EntitySet<ReportCriteria> _ReportCriterias;
		
		private EntitySet<ReportCriteria> _ReportCriterias1;
		
		private EntitySet<ReportCriteria> _ReportCriterias2;
		
		private EntitySet<VariableSequence> _VariableSequences;
		
		private EntitySet<ScheduleInstLPVariable> _ScheduleInstLPVariables;
		
		private EntitySet<ScheduleDefLPVar> _ScheduleDefLPVars;
		
		private EntityRef<DictColumn> _DictColumn;
		
		private EntityRef<DictColumn> _DictColumn1;
		
		private EntityRef<User> _User;
			
		public VarRuntime()
		{
			this._ComputedFieldVarRuntimes = new EntitySet<ComputedFieldVarRuntime>(new Action<ComputedFieldVarRuntime>(this.attach_ComputedFieldVarRuntimes), new Action<ComputedFieldVarRuntime>(this.detach_ComputedFieldVarRuntimes));
			this._LPVariables = new EntitySet<LPVariable>(new Action<LPVariable>(this.attach_LPVariables), new Action<LPVariable>(this.detach_LPVariables));
			this._ReportCriterias = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias), new Action<ReportCriteria>(this.detach_ReportCriterias));
			this._ReportCriterias1 = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias1), new Action<ReportCriteria>(this.detach_ReportCriterias1));
			this._ReportCriterias2 = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias2), new Action<ReportCriteria>(this.detach_ReportCriterias2));
			this._VariableSequences = new EntitySet<VariableSequence>(new Action<VariableSequence>(this.attach_VariableSequences), new Action<VariableSequence>(this.detach_VariableSequences));
			this._ScheduleInstLPVariables = new EntitySet<ScheduleInstLPVariable>(new Action<ScheduleInstLPVariable>(this.attach_ScheduleInstLPVariables), new Action<ScheduleInstLPVariable>(this.detach_ScheduleInstLPVariables));
			this._ScheduleDefLPVars = new EntitySet<ScheduleDefLPVar>(new Action<ScheduleDefLPVar>(this.attach_ScheduleDefLPVars), new Action<ScheduleDefLPVar>(this.detach_ScheduleDefLPVars));
			this._DictColumn = default(EntityRef<DictColumn>);
			this._DictColumn1 = default(EntityRef<DictColumn>);
			this._User = default(EntityRef<User>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntime", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDVarRuntime
		{
			get
			{
				return this._IDVarRuntime;
			}
			set
			{
				if ((this._IDVarRuntime != value))
				{
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnType", DbType="TinyInt NOT NULL")]
		public byte ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this.SendPropertyChanging();
					this._ColumnType = value;
					this.SendPropertyChanged("ColumnType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueList", DbType="NVarChar(3500)")]
		public string ValueList
		{
			get
			{
				return this._ValueList;
			}
			set
			{
				if ((this._ValueList != value))
				{
					this.SendPropertyChanging();
					this._ValueList = value;
					this.SendPropertyChanged("ValueList");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictColumn_value", DbType="Int")]
		public System.Nullable<int> IDDictColumn_value
		{
			get
			{
				return this._IDDictColumn_value;
			}
			set
			{
				if ((this._IDDictColumn_value != value))
				{
					if (this._DictColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDictColumn_value = value;
					this.SendPropertyChanged("IDDictColumn_value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictColumn_desc", DbType="Int")]
		public System.Nullable<int> IDDictColumn_desc
		{
			get
			{
				return this._IDDictColumn_desc;
			}
			set
			{
				if ((this._IDDictColumn_desc != value))
				{
					if (this._DictColumn1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDictColumn_desc = value;
					this.SendPropertyChanged("IDDictColumn_desc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OwnerName
		{
			get
			{
				return this._OwnerName;
			}
			set
			{
				if ((this._OwnerName != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OwnerName = value;
					this.SendPropertyChanged("OwnerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ComputedFieldVarRuntime", Storage="_ComputedFieldVarRuntimes", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<ComputedFieldVarRuntime> ComputedFieldVarRuntimes
		{
			get
			{
				return this._ComputedFieldVarRuntimes;
			}
			set
			{
				this._ComputedFieldVarRuntimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_LPVariable", Storage="_LPVariables", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<LPVariable> LPVariables
		{
			get
			{
				return this._LPVariables;
			}
			set
			{
				this._LPVariables.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ReportCriteria", Storage="_ReportCriterias", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<ReportCriteria> ReportCriterias
		{
			get
			{
				return this._ReportCriterias;
			}
			set
			{
				this._ReportCriterias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ReportCriteria1", Storage="_ReportCriterias1", ThisKey="IDVarRuntime", OtherKey="IDVarRuntimeMax")]
		public EntitySet<ReportCriteria> ReportCriterias1
		{
			get
			{
				return this._ReportCriterias1;
			}
			set
			{
				this._ReportCriterias1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ReportCriteria2", Storage="_ReportCriterias2", ThisKey="IDVarRuntime", OtherKey="IDVarRuntimeMin")]
		public EntitySet<ReportCriteria> ReportCriterias2
		{
			get
			{
				return this._ReportCriterias2;
			}
			set
			{
				this._ReportCriterias2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_VariableSequence", Storage="_VariableSequences", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<VariableSequence> VariableSequences
		{
			get
			{
				return this._VariableSequences;
			}
			set
			{
				this._VariableSequences.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ScheduleInstLPVariable", Storage="_ScheduleInstLPVariables", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<ScheduleInstLPVariable> ScheduleInstLPVariables
		{
			get
			{
				return this._ScheduleInstLPVariables;
			}
			set
			{
				this._ScheduleInstLPVariables.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ScheduleDefLPVar", Storage="_ScheduleDefLPVars", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime")]
		public EntitySet<ScheduleDefLPVar> ScheduleDefLPVars
		{
			get
			{
				return this._ScheduleDefLPVars;
			}
			set
			{
				this._ScheduleDefLPVars.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_VarRuntime", Storage="_DictColumn", ThisKey="IDDictColumn_value", OtherKey="IDDictColumn", IsForeignKey=true)]
		public DictColumn DictColumn
		{
			get
			{
				return this._DictColumn.Entity;
			}
			set
			{
				DictColumn previousValue = this._DictColumn.Entity;
				if (((previousValue != value) 
							|| (this._DictColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DictColumn.Entity = null;
						previousValue.VarRuntimes.Remove(this);
					}
					this._DictColumn.Entity = value;
					if ((value != null))
					{
						value.VarRuntimes.Add(this);
						this._IDDictColumn_value = value.IDDictColumn;
					}
					else
					{
						this._IDDictColumn_value = default(Nullable<int>);
					}
					this.SendPropertyChanged("DictColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_VarRuntime1", Storage="_DictColumn1", ThisKey="IDDictColumn_desc", OtherKey="IDDictColumn", IsForeignKey=true)]
		public DictColumn DictColumn1
		{
			get
			{
				return this._DictColumn1.Entity;
			}
			set
			{
				DictColumn previousValue = this._DictColumn1.Entity;
				if (((previousValue != value) 
							|| (this._DictColumn1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DictColumn1.Entity = null;
						previousValue.VarRuntimes1.Remove(this);
					}
					this._DictColumn1.Entity = value;
					if ((value != null))
					{
						value.VarRuntimes1.Add(this);
						this._IDDictColumn_desc = value.IDDictColumn;
					}
					else
					{
						this._IDDictColumn_desc = default(Nullable<int>);
					}
					this.SendPropertyChanged("DictColumn1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_VarRuntime", Storage="_User", ThisKey="OwnerName", OtherKey="UserName", IsForeignKey=true)]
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
						previousValue.VarRuntimes.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.VarRuntimes.Add(this);
						this._OwnerName = value.UserName;
					}
					else
					{
						this._OwnerName = default(string);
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
		
		private void attach_ComputedFieldVarRuntimes(ComputedFieldVarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_ComputedFieldVarRuntimes(ComputedFieldVarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
		
		private void attach_LPVariables(LPVariable entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_LPVariables(LPVariable entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
		
		private void attach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
		
		private void attach_ReportCriterias1(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime1 = this;
		}
		
		private void detach_ReportCriterias1(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime1 = null;
		}
		
		private void attach_ReportCriterias2(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime2 = this;
		}
		
		private void detach_ReportCriterias2(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime2 = null;
		}
		
		private void attach_VariableSequences(VariableSequence entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_VariableSequences(VariableSequence entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
		
		private void attach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
		
		private void attach_ScheduleDefLPVars(ScheduleDefLPVar entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = this;
		}
		
		private void detach_ScheduleDefLPVars(ScheduleDefLPVar entity)
		{
			this.SendPropertyChanging();
			entity.VarRuntime = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StartupTask")]
	public class StartupTask : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDStartupTask;
		
		private int _TaskType;
		
		private bool _Completed;
		
		private string _ErrorMsg;
			
		public StartupTask()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDStartupTask", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDStartupTask
		{
			get
			{
				return this._IDStartupTask;
			}
			set
			{
				if ((this._IDStartupTask != value))
				{
					this.SendPropertyChanging();
					this._IDStartupTask = value;
					this.SendPropertyChanged("IDStartupTask");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaskType", DbType="Int NOT NULL")]
		public int TaskType
		{
			get
			{
				return this._TaskType;
			}
			set
			{
				if ((this._TaskType != value))
				{
					this.SendPropertyChanging();
					this._TaskType = value;
					this.SendPropertyChanged("TaskType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Completed", DbType="Bit NOT NULL")]
		public bool Completed
		{
			get
			{
				return this._Completed;
			}
			set
			{
				if ((this._Completed != value))
				{
					this.SendPropertyChanging();
					this._Completed = value;
					this.SendPropertyChanged("Completed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorMsg", DbType="NVarChar(MAX)")]
		public string ErrorMsg
		{
			get
			{
				return this._ErrorMsg;
			}
			set
			{
				if ((this._ErrorMsg != value))
				{
					this.SendPropertyChanging();
					this._ErrorMsg = value;
					this.SendPropertyChanged("ErrorMsg");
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
}
#pragma warning restore 1591
