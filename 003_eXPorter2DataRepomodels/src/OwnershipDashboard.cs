/*
 * Maps a row of dbo.OwnershipDashboard, which ties one Dashboard to one User. DashboardName is the
 * primary key and links one-to-one to Dashboard, while UserName links to a User, who may own many
 * rows through OwnershipDashboards. Each key can be written directly only until its reference is
 * loaded or assigned. After that, the Dashboard and User setters copy the key from the assigned
 * entity and update the other side's back-reference or collection. Scalar setters run the equality
 * check, Changing hook, PropertyChanging, store, PropertyChanged and Changed hook in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OwnershipDashboard")]
	public partial class OwnershipDashboard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the primary key, limited to 200 characters. It is also the foreign key to
		/// Dashboard, so each dashboard has at most one row.
		/// </summary>
		private string _DashboardName;
		
		/// <summary>
		/// This is the foreign key to User, limited to 50 characters. It is not part of the key, so
		/// many rows may name the same user.
		/// </summary>
		private string _UserName;
		
		private EntityRef<Dashboard> _Dashboard;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnDashboardNameChanging(string value);
    partial void OnDashboardNameChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    #endregion
		
		public OwnershipDashboard()
		{
			this._Dashboard = default(EntityRef<Dashboard>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardName", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DashboardName
		{
			get
			{
				return this._DashboardName;
			}
			set
			{
				// String inequality is ordinal and case-sensitive. For example, changing "Sales"
				// to "sales" counts as a change and raises events.
				if ((this._DashboardName != value))
				{
					// Once a Dashboard is present, the name must change through Dashboard; a
					// direct write throws ForeignKeyReferenceAlreadyHasValueException.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					// This setter is guarded the same way by the User reference.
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
		
		/// <summary>
		/// Setting Dashboard to null marks this row for deletion on submit. Deleting the dashboard
		/// in the database cascades to this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_OwnershipDashboard", Storage="_Dashboard", ThisKey="DashboardName", OtherKey="DashboardName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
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
						// Dashboard holds a single reference to this row, so that reference is
						// cleared rather than removed from a list.
						previousValue.OwnershipDashboard = null;
					}
					this._Dashboard.Entity = value;
					if ((value != null))
					{
						value.OwnershipDashboard = this;
						// The name is copied without the DashboardName setter, so no exception or
						// DashboardName event fires.
						this._DashboardName = value.DashboardName;
					}
					else
					{
						// When Dashboard is null the key becomes null, not an empty string.
						this._DashboardName = default(string);
					}
					this.SendPropertyChanged("Dashboard");
				}
			}
		}
		
		/// <summary>
		/// This association has no DeleteOnNull. Setting User to null keeps the row and sets
		/// UserName to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_OwnershipDashboard", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true)]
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
						// This row leaves the old user's OwnershipDashboards before being added to
						// the new user's.
						previousValue.OwnershipDashboards.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.OwnershipDashboards.Add(this);
						// For example, assigning a User named "ops" adds this row to that user's
						// collection and sets _UserName to "ops".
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
