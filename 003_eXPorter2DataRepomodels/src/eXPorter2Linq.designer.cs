namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScheduleInstResults")]
	public class ScheduleInstResult : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDScheduleInst;
		
		private bool _Successful;
		
		private string _MessageHtml;
		
		private string _FilenamesXml;
		
		private EntityRef<ScheduleInst> _ScheduleInst;

		public ScheduleInstResult()
		{
			this._ScheduleInst = default(EntityRef<ScheduleInst>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDScheduleInst", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDScheduleInst
		{
			get
			{
				return this._IDScheduleInst;
			}
			set
			{
				if ((this._IDScheduleInst != value))
				{
					if (this._ScheduleInst.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDScheduleInst = value;
					this.SendPropertyChanged("IDScheduleInst");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Successful", DbType="Bit NOT NULL")]
		public bool Successful
		{
			get
			{
				return this._Successful;
			}
			set
			{
				if ((this._Successful != value))
				{
					this.SendPropertyChanging();
					this._Successful = value;
					this.SendPropertyChanged("Successful");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageHtml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MessageHtml
		{
			get
			{
				return this._MessageHtml;
			}
			set
			{
				if ((this._MessageHtml != value))
				{
					this.SendPropertyChanging();
					this._MessageHtml = value;
					this.SendPropertyChanged("MessageHtml");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FilenamesXml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string FilenamesXml
		{
			get
			{
				return this._FilenamesXml;
			}
			set
			{
				if ((this._FilenamesXml != value))
				{
					this.SendPropertyChanging();
					this._FilenamesXml = value;
					this.SendPropertyChanged("FilenamesXml");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleInst_ScheduleInstResult", Storage="_ScheduleInst", ThisKey="IDScheduleInst", OtherKey="IDScheduleInst", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public ScheduleInst ScheduleInst
		{
			get
			{
				return this._ScheduleInst.Entity;
			}
			set
			{
				ScheduleInst previousValue = this._ScheduleInst.Entity;
				if (((previousValue != value) 
							|| (this._ScheduleInst.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScheduleInst.Entity = null;
						previousValue.ScheduleInstResult = null;
					}
					this._ScheduleInst.Entity = value;
					if ((value != null))
					{
						value.ScheduleInstResult = this;
						this._IDScheduleInst = value.IDScheduleInst;
					}
					else
					{
						this._IDScheduleInst = default(int);
					}
					this.SendPropertyChanged("ScheduleInst");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScheduleDefLPVar")]
	public class ScheduleDefLPVar : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDScheduleDefLPVar;
		
		private int _IDSchedule;
		
		private int _IDLPLine;
		
		private int _IDVarRuntime;
		
		private string _Value;
		
		private System.Nullable<int> _IDLPLineCopy;
		
		private System.Nullable<int> _IDVarRuntimeCopy;
		
		private EntityRef<LPLine> _LPLine;

		private EntityRef<Schedule> _Schedule;

		private EntityRef<VarRuntime> _VarRuntime;

		public ScheduleDefLPVar()
		{
			this._LPLine = default(EntityRef<LPLine>);
			this._Schedule = default(EntityRef<Schedule>);
			this._VarRuntime = default(EntityRef<VarRuntime>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDScheduleDefLPVar", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDScheduleDefLPVar
		{
			get
			{
				return this._IDScheduleDefLPVar;
			}
			set
			{
				if ((this._IDScheduleDefLPVar != value))
				{
					this.SendPropertyChanging();
					this._IDScheduleDefLPVar = value;
					this.SendPropertyChanged("IDScheduleDefLPVar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDSchedule", DbType="Int NOT NULL")]
		public int IDSchedule
		{
			get
			{
				return this._IDSchedule;
			}
			set
			{
				if ((this._IDSchedule != value))
				{
					if (this._Schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDSchedule = value;
					this.SendPropertyChanged("IDSchedule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL")]
		public int IDLPLine
		{
			get
			{
				return this._IDLPLine;
			}
			set
			{
				if ((this._IDLPLine != value))
				{
					if (this._LPLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDLPLine = value;
					this.SendPropertyChanged("IDLPLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntime", DbType="Int NOT NULL")]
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
					if (this._VarRuntime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(MAX)")]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLineCopy", DbType="Int")]
		public System.Nullable<int> IDLPLineCopy
		{
			get
			{
				return this._IDLPLineCopy;
			}
			set
			{
				if ((this._IDLPLineCopy != value))
				{
					this.SendPropertyChanging();
					this._IDLPLineCopy = value;
					this.SendPropertyChanged("IDLPLineCopy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntimeCopy", DbType="Int")]
		public System.Nullable<int> IDVarRuntimeCopy
		{
			get
			{
				return this._IDVarRuntimeCopy;
			}
			set
			{
				if ((this._IDVarRuntimeCopy != value))
				{
					this.SendPropertyChanging();
					this._IDVarRuntimeCopy = value;
					this.SendPropertyChanged("IDVarRuntimeCopy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_ScheduleDefLPVar", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true)]
		public LPLine LPLine
		{
			get
			{
				return this._LPLine.Entity;
			}
			set
			{
				LPLine previousValue = this._LPLine.Entity;
				if (((previousValue != value) 
							|| (this._LPLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LPLine.Entity = null;
						previousValue.ScheduleDefLPVars.Remove(this);
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						value.ScheduleDefLPVars.Add(this);
						this._IDLPLine = value.IDLPLine;
					}
					else
					{
						this._IDLPLine = default(int);
					}
					this.SendPropertyChanged("LPLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleDefLPVar", Storage="_Schedule", ThisKey="IDSchedule", OtherKey="IDSchedule", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Schedule Schedule
		{
			get
			{
				return this._Schedule.Entity;
			}
			set
			{
				Schedule previousValue = this._Schedule.Entity;
				if (((previousValue != value) 
							|| (this._Schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Schedule.Entity = null;
						previousValue.ScheduleDefLPVars.Remove(this);
					}
					this._Schedule.Entity = value;
					if ((value != null))
					{
						value.ScheduleDefLPVars.Add(this);
						this._IDSchedule = value.IDSchedule;
					}
					else
					{
						this._IDSchedule = default(int);
					}
					this.SendPropertyChanged("Schedule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ScheduleDefLPVar", Storage="_VarRuntime", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime", IsForeignKey=true)]
		public VarRuntime VarRuntime
		{
			get
			{
				return this._VarRuntime.Entity;
			}
			set
			{
				VarRuntime previousValue = this._VarRuntime.Entity;
				if (((previousValue != value) 
							|| (this._VarRuntime.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VarRuntime.Entity = null;
						previousValue.ScheduleDefLPVars.Remove(this);
					}
					this._VarRuntime.Entity = value;
					if ((value != null))
					{
						value.ScheduleDefLPVars.Add(this);
						this._IDVarRuntime = value.IDVarRuntime;
					}
					else
					{
						this._IDVarRuntime = default(int);
					}
					this.SendPropertyChanged("VarRuntime");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScheduleExpand")]
	public class ScheduleExpand : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDSchedule;
		
		private System.Nullable<System.DateTime> _LastExpandDate;
		
		private System.Nullable<System.DateTime> _LastExpandedInstDate;
		
		private EntityRef<Schedule> _Schedule;

		public ScheduleExpand()
		{
			this._Schedule = default(EntityRef<Schedule>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDSchedule", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDSchedule
		{
			get
			{
				return this._IDSchedule;
			}
			set
			{
				if ((this._IDSchedule != value))
				{
					if (this._Schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDSchedule = value;
					this.SendPropertyChanged("IDSchedule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastExpandDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastExpandDate
		{
			get
			{
				return this._LastExpandDate;
			}
			set
			{
				if ((this._LastExpandDate != value))
				{
					this.SendPropertyChanging();
					this._LastExpandDate = value;
					this.SendPropertyChanged("LastExpandDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastExpandedInstDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastExpandedInstDate
		{
			get
			{
				return this._LastExpandedInstDate;
			}
			set
			{
				if ((this._LastExpandedInstDate != value))
				{
					this.SendPropertyChanging();
					this._LastExpandedInstDate = value;
					this.SendPropertyChanged("LastExpandedInstDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleExpand", Storage="_Schedule", ThisKey="IDSchedule", OtherKey="IDSchedule", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Schedule Schedule
		{
			get
			{
				return this._Schedule.Entity;
			}
			set
			{
				Schedule previousValue = this._Schedule.Entity;
				if (((previousValue != value) 
							|| (this._Schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Schedule.Entity = null;
						previousValue.ScheduleExpand = null;
					}
					this._Schedule.Entity = value;
					if ((value != null))
					{
						value.ScheduleExpand = this;
						this._IDSchedule = value.IDSchedule;
					}
					else
					{
						this._IDSchedule = default(int);
					}
					this.SendPropertyChanged("Schedule");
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
