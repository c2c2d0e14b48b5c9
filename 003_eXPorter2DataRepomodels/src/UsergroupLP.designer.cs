namespace eXPorter2DataRepo.models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsergroupLP")]
	public partial class UsergroupLP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UsergroupName;
		
		private string _LPName;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Usergroup> _Usergroup;
		
		private EntityRef<LP> _LP;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnUsergroupNameChanging(string value);
    partial void OnUsergroupNameChanged();
    partial void OnLPNameChanging(string value);
    partial void OnLPNameChanged();
    partial void OnDateAssignedChanging(System.DateTime value);
    partial void OnDateAssignedChanged();
    #endregion
		
		public UsergroupLP()
		{
			this._Usergroup = default(EntityRef<Usergroup>);
			this._LP = default(EntityRef<LP>);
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
					if (this._LP.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLPNameChanging(value);
					this.SendPropertyChanging();
					this._LPName = value;
					this.SendPropertyChanged("LPName");
					this.OnLPNameChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupLP", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.UsergroupLPs.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupLPs.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UsergroupLP", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public LP LP
		{
			get
			{
				return this._LP.Entity;
			}
			set
			{
				LP previousValue = this._LP.Entity;
				if (((previousValue != value) 
							|| (this._LP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LP.Entity = null;
						previousValue.UsergroupLPs.Remove(this);
					}
					this._LP.Entity = value;
					if ((value != null))
					{
						value.UsergroupLPs.Add(this);
						this._LPName = value.LPName;
					}
					else
					{
						this._LPName = default(string);
					}
					this.SendPropertyChanged("LP");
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
