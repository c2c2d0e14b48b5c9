/*
 * Maps one row of dbo.DrilldownValueColumnCust, a per-user record tied to a DrilldownValueColumn
 * and to a User matched by UserName. Its Caption, IsVisible and Color fields may be null. Column
 * setters ignore equal values; otherwise they raise PropertyChanging, store the value, then raise
 * PropertyChanged, so the change tracker sees each edit. The two reference setters keep the raw
 * key fields and the parents' DrilldownValueColumnCusts collections in step. The raw key setters
 * refuse any change once the matching reference is loaded or assigned.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrilldownValueColumnCust")]
	public partial class DrilldownValueColumnCust : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// raising it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDDrilldownValueColumnCust;
		
		private int _IDDrilldownValueColumn;
		
		private string _UserName;
		
		private string _Caption;
		
		/// <summary>
		/// Nullable so that "not set" can be told apart from false.
		/// </summary>
		private System.Nullable<bool> _IsVisible;
		
		private string _Color;
		
		/// <summary>
		/// Both references start empty and unassigned; until one is loaded or assigned, its key
		/// field may be set directly.
		/// </summary>
		private EntityRef<DrilldownValueColumn> _DrilldownValueColumn;
		
		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks around each column change; calls to a partial method with no body are removed by the
    /// language.
    /// </summary>
    partial void OnCreated();
    partial void OnIDDrilldownValueColumnCustChanging(int value);
    partial void OnIDDrilldownValueColumnCustChanged();
    partial void OnIDDrilldownValueColumnChanging(int value);
    partial void OnIDDrilldownValueColumnChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnCaptionChanging(string value);
    partial void OnCaptionChanged();
    partial void OnIsVisibleChanging(System.Nullable<bool> value);
    partial void OnIsVisibleChanged();
    partial void OnColorChanging(string value);
    partial void OnColorChanged();
    #endregion

		public DrilldownValueColumnCust()
		{
			this._DrilldownValueColumn = default(EntityRef<DrilldownValueColumn>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database identity on insert and read back through AutoSync.OnInsert; 0
		/// until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownValueColumnCust", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownValueColumnCust
		{
			get
			{
				return this._IDDrilldownValueColumnCust;
			}
			set
			{
				if ((this._IDDrilldownValueColumnCust != value))
				{
					this.OnIDDrilldownValueColumnCustChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldownValueColumnCust = value;
					this.SendPropertyChanged("IDDrilldownValueColumnCust");
					this.OnIDDrilldownValueColumnCustChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownValueColumn", DbType="Int NOT NULL")]
		public int IDDrilldownValueColumn
		{
			get
			{
				return this._IDDrilldownValueColumn;
			}
			set
			{
				if ((this._IDDrilldownValueColumn != value))
				{
					// After the DrilldownValueColumn reference is loaded or assigned, this key
					// changes only through that reference, so a direct change throws.
					if (this._DrilldownValueColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDrilldownValueColumnChanging(value);
					this.SendPropertyChanging();
					this._IDDrilldownValueColumn = value;
					this.SendPropertyChanged("IDDrilldownValueColumn");
					this.OnIDDrilldownValueColumnChanged();
				}
			}
		}
		
		/// <summary>
		/// UserName is the key of the User link: NVarChar(50) NOT NULL, fixed here once User is
		/// loaded or assigned.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="NVarChar(150)")]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				if ((this._Caption != value))
				{
					this.OnCaptionChanging(value);
					this.SendPropertyChanging();
					this._Caption = value;
					this.SendPropertyChanged("Caption");
					this.OnCaptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit")]
		public System.Nullable<bool> IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				// != on Nullable<bool> treats null and false as different, so a change from null
				// to false raises the change events.
				if ((this._IsVisible != value))
				{
					this.OnIsVisibleChanging(value);
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
					this.OnIsVisibleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="NVarChar(50)")]
		public string Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				if ((this._Color != value))
				{
					this.OnColorChanging(value);
					this.SendPropertyChanging();
					this._Color = value;
					this.SendPropertyChanged("Color");
					this.OnColorChanged();
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this reference to null marks the row for deletion at the next
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownValueColumn_DrilldownValueColumnCust", Storage="_DrilldownValueColumn", ThisKey="IDDrilldownValueColumn", OtherKey="IDDrilldownValueColumn", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DrilldownValueColumn DrilldownValueColumn
		{
			get
			{
				return this._DrilldownValueColumn.Entity;
			}
			set
			{
				DrilldownValueColumn previousValue = this._DrilldownValueColumn.Entity;
				// Also runs for an unchanged value while the reference is still unassigned, so
				// that first assignment marks it as assigned.
				if (((previousValue != value) 
							|| (this._DrilldownValueColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the row is removed from the old parent's list, so a
						// callback that sets this property to null finds nothing to change and
						// stops.
						this._DrilldownValueColumn.Entity = null;
						previousValue.DrilldownValueColumnCusts.Remove(this);
					}
					this._DrilldownValueColumn.Entity = value;
					if ((value != null))
					{
						value.DrilldownValueColumnCusts.Add(this);
						// Writes the backing field directly, because the IDDrilldownValueColumn
						// setter would throw now that the reference is assigned.
						this._IDDrilldownValueColumn = value.IDDrilldownValueColumn;
					}
					else
					{
						this._IDDrilldownValueColumn = default(int);
					}
					this.SendPropertyChanged("DrilldownValueColumn");
				}
			}
		}
		
		/// <summary>
		/// The User link matches on UserName rather than on a numeric id; it also deletes the row
		/// when set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownValueColumnCust", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.DrilldownValueColumnCusts.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DrilldownValueColumnCusts.Add(this);
						// Copies the user's name into the key field directly, because the UserName
						// setter would throw once the reference is assigned.
						this._UserName = value.UserName;
					}
					else
					{
						// A null User clears UserName to null, and the row is then marked for
						// deletion on submit.
						this._UserName = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field or reference changes so that a tracker can record the state from
		/// before the edit.
		/// </summary>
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
