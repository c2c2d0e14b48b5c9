/*
 * Maps one row of dbo.DrilldownSetCust for LINQ to SQL. Each row links a DrilldownSet to a user,
 * joined by UserName, and carries two optional settings, ThemeId and DisplayGridIdx. Scalar
 * setters raise PropertyChanging before a write and PropertyChanged after it, so a listening
 * DataContext can snapshot original values and track edits. The DrilldownSet and User properties
 * keep both sides of each link in step: they move this row between the parents' DrilldownSetCusts
 * collections and copy the parent's key into the foreign-key field. Once a parent reference is
 * loaded or assigned, its foreign-key property can no longer be set directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrilldownSetCust")]
	public class DrilldownSetCust : INotifyPropertyChanging, INotifyPropertyChanged
	{
	
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// event, so a write allocates nothing for that event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _IDDrilldownSetCust;

		private int _IDDrilldownSet;

		private string _UserName;

		private System.Nullable<int> _ThemeId;

		private System.Nullable<int> _DisplayGridIdx;

		/// <summary>
		/// Filled by the data context when the parent is loaded, or by the DrilldownSet setter; its
		/// HasLoadedOrAssignedValue flag guards the IDDrilldownSet setter.
		/// </summary>
		private EntityRef<DrilldownSet> _DrilldownSet;

		private EntityRef<User> _User;


		/// <summary>
		/// Both references start with no loaded or assigned value, so the foreign-key setters stay
		/// open until a parent is attached.
		/// </summary>
		public DrilldownSetCust()
		{
			this._DrilldownSet = default(EntityRef<DrilldownSet>);
			this._User = default(EntityRef<User>);
		}

		/// <summary>
		/// Identity key set by the database; AutoSync.OnInsert has the context copy the new value
		/// back after an insert, so an unsaved row reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownSetCust", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownSetCust
		{
			get
			{
				return this._IDDrilldownSetCust;
			}
			set
			{
				// An equal write returns early, so no events fire and the context records no
				// change.
				if ((this._IDDrilldownSetCust != value))
				{
					this.SendPropertyChanging();
					this._IDDrilldownSetCust = value;
					this.SendPropertyChanged("IDDrilldownSetCust");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownSet", DbType="Int NOT NULL")]
		public int IDDrilldownSet
		{
			get
			{
				return this._IDDrilldownSet;
			}
			set
			{
				if ((this._IDDrilldownSet != value))
				{
					// Once the parent reference holds a value, changing the raw key would make the
					// two disagree, so this throws; assign DrilldownSet instead, which updates the
					// key itself.
					if (this._DrilldownSet.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDrilldownSet = value;
					this.SendPropertyChanged("IDDrilldownSet");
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
					// Same rule as IDDrilldownSet: after User is loaded or assigned, change the
					// user through the User property.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThemeId", DbType="Int")]
		public System.Nullable<int> ThemeId
		{
			get
			{
				return this._ThemeId;
			}
			set
			{
				// Nullable comparison: null to 5 or 5 to null counts as a change, null to null
				// does not.
				if ((this._ThemeId != value))
				{
					this.SendPropertyChanging();
					this._ThemeId = value;
					this.SendPropertyChanged("ThemeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGridIdx", DbType="Int")]
		public System.Nullable<int> DisplayGridIdx
		{
			get
			{
				return this._DisplayGridIdx;
			}
			set
			{
				if ((this._DisplayGridIdx != value))
				{
					this.SendPropertyChanging();
					this._DisplayGridIdx = value;
					this.SendPropertyChanged("DisplayGridIdx");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes setting DrilldownSet to null mark this row for deletion on
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownSet_DrilldownSetCust", Storage="_DrilldownSet", ThisKey="IDDrilldownSet", OtherKey="IDDrilldownSet", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DrilldownSet DrilldownSet
		{
			get
			{
				return this._DrilldownSet.Entity;
			}
			set
			{
				DrilldownSet previousValue = this._DrilldownSet.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current Entity, for example null on a new object, so the reference becomes
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._DrilldownSet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared on this side before the old parent's collection is
						// touched.
						this._DrilldownSet.Entity = null;
						previousValue.DrilldownSetCusts.Remove(this);
					}
					this._DrilldownSet.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetCusts.Add(this);
						// Writes the backing field directly, bypassing the IDDrilldownSet setter,
						// which would now throw. Example: a parent with IDDrilldownSet 7 leaves
						// _IDDrilldownSet at 7.
						this._IDDrilldownSet = value.IDDrilldownSet;
					}
					else
					{
						// Detaching the parent resets the key to 0.
						this._IDDrilldownSet = default(int);
					}
					this.SendPropertyChanged("DrilldownSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownSetCust", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.DrilldownSetCusts.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetCusts.Add(this);
						// Copies the user's key the same way, bypassing the guarded UserName
						// setter.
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
		
		/// <summary>
		/// Runs before each field write and always passes the shared empty-name args; nothing is
		/// raised when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args on each call so that listeners receive the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
