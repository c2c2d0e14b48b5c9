namespace eXPorter2DataRepo.models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsergroupEP")]
	public partial class UsergroupEP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UsergroupName;
		
		private int _EPIDReport;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Report> _Report;
		
		private EntityRef<Usergroup> _Usergroup;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnUsergroupNameChanging(string value);
    partial void OnUsergroupNameChanged();
    partial void OnEPIDReportChanging(int value);
    partial void OnEPIDReportChanged();
    partial void OnDateAssignedChanging(System.DateTime value);
    partial void OnDateAssignedChanged();
    #endregion
		
		public UsergroupEP()
		{
			this._Report = default(EntityRef<Report>);
			this._Usergroup = default(EntityRef<Usergroup>);
			OnCreated();
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPIDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_UsergroupEP", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Report.Entity = null;
						previousValue.UsergroupEPs.Remove(this);
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.UsergroupEPs.Add(this);
						this._EPIDReport = value.IDReport;
					}
					else
					{
						this._EPIDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupEP", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.UsergroupEPs.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupEPs.Add(this);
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
