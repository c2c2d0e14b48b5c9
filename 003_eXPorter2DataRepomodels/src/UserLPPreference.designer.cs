namespace eXPorter2DataRepo.models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserLPPreferences")]
	public partial class UserLPPreference : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UserName;
		
		private string _LPName;
		
		private bool _copy;
		
		private EntityRef<LP> _LP;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnLPNameChanging(string value);
    partial void OnLPNameChanged();
    partial void OncopyChanging(bool value);
    partial void OncopyChanged();
    #endregion
		
		public UserLPPreference()
		{
			this._LP = default(EntityRef<LP>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_copy", DbType="Bit NOT NULL")]
		public bool copy
		{
			get
			{
				return this._copy;
			}
			set
			{
				if ((this._copy != value))
				{
					this.OncopyChanging(value);
					this.SendPropertyChanging();
					this._copy = value;
					this.SendPropertyChanged("copy");
					this.OncopyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_UserLPPreference", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.UserLPPreferences.Remove(this);
					}
					this._LP.Entity = value;
					if ((value != null))
					{
						value.UserLPPreferences.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserLPPreference", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.UserLPPreferences.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserLPPreferences.Add(this);
						this._UserName = value.UserName;
					}
					else
					{
						this._UserName = default(string);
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
	}
}
#pragma warning restore 1591
