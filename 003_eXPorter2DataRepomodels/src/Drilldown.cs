/*
 * Maps one row of dbo.Drilldown to an object for LINQ to SQL, and adds rules on top of it for who
 * may see, edit and delete it and for settings that differ per user. Each mapped property setter
 * raises PropertyChanging and PropertyChanged only when the value really changes, so a DataContext
 * can track edits. The five EntitySet collections and the User reference keep both ends of each
 * relation in step through the attach and detach callbacks and the User setter. HasAccessRight
 * feeds CanBeEditedBy. GetCust feeds the Get* methods, which prefer a user's DrilldownCust row
 * over the drilldown's own defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Drilldown")]
	public class Drilldown : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared static instance with an empty property name, so each PropertyChanging notice
		/// from this class names no property and allocates nothing new.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Each EntitySet gets this entity's attach and detach callbacks. They run when an item is
		/// added to or removed from the set, and they point the item's Drilldown back at this
		/// object or at null.
		/// </summary>
		public Drilldown()
		{
			this._DrilldownSetItems = new EntitySet<DrilldownSetItem>(new Action<DrilldownSetItem>(this.attach_DrilldownSetItems), new Action<DrilldownSetItem>(this.detach_DrilldownSetItems));
			this._UserDrilldowns = new EntitySet<UserDrilldown>(new Action<UserDrilldown>(this.attach_UserDrilldowns), new Action<UserDrilldown>(this.detach_UserDrilldowns));
			this._UsergroupDrilldowns = new EntitySet<UsergroupDrilldown>(new Action<UsergroupDrilldown>(this.attach_UsergroupDrilldowns), new Action<UsergroupDrilldown>(this.detach_UsergroupDrilldowns));
			this._DrilldownLayers = new EntitySet<DrilldownLayer>(new Action<DrilldownLayer>(this.attach_DrilldownLayers), new Action<DrilldownLayer>(this.detach_DrilldownLayers));
			this._DrilldownCusts = new EntitySet<DrilldownCust>(new Action<DrilldownCust>(this.attach_DrilldownCusts), new Action<DrilldownCust>(this.detach_DrilldownCusts));
			this._User = default(EntityRef<User>);
		}
		
		private int _IDDrilldown;
		
		private string _Name;
		
		private string _Summary;
		
		private string _CreatorName;
		
		private System.DateTime _DateCreated;
		
		private string _ModificatorName;
		
		private System.Nullable<System.DateTime> _DateModified;
		
		private int _ThemeId;
		
		private string _Owner;
		
		private bool _AllowModify;
		
		private bool _IsDemo;
		
		private int _DecimalPlaces;
		
		private int _ThousandSep;
		
		private bool _DefineValueColumnColors;
		
		private EntitySet<DrilldownSetItem> _DrilldownSetItems;

		private EntitySet<UserDrilldown> _UserDrilldowns;

		private EntitySet<UsergroupDrilldown> _UsergroupDrilldowns;

		private EntitySet<DrilldownLayer> _DrilldownLayers;

		private EntitySet<DrilldownCust> _DrilldownCusts;

		private EntityRef<User> _User;

		/// <summary>
		/// The database fills this on insert and it is read back because of AutoSync.OnInsert, so a
		/// newly constructed Drilldown holds 0 here until it is inserted, unless it is set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldown", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldown
		{
			get
			{
				return this._IDDrilldown;
			}
			set
			{
				if ((this._IDDrilldown != value))
				{
					this.SendPropertyChanging();
					this._IDDrilldown = value;
					this.SendPropertyChanged("IDDrilldown");
				}
			}
		}

		/// <summary>
		/// The setter itself checks neither null nor the 150-character limit; only the column
		/// mapping carries those limits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="NVarChar(MAX)")]
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				if ((this._Summary != value))
				{
					this.SendPropertyChanging();
					this._Summary = value;
					this.SendPropertyChanged("Summary");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="DateTime")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThemeId", DbType="Int NOT NULL")]
		public int ThemeId
		{
			get
			{
				return this._ThemeId;
			}
			set
			{
				if ((this._ThemeId != value))
				{
					this.SendPropertyChanging();
					this._ThemeId = value;
					this.SendPropertyChanged("ThemeId");
				}
			}
		}

		/// <summary>
		/// Owner is the foreign key behind User. Once User has been loaded or assigned, setting
		/// Owner directly throws ForeignKeyReferenceAlreadyHasValueException. Change the owner by
		/// assigning User instead, which writes _Owner itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Owner", DbType="NVarChar(50)")]
		public string Owner
		{
			get
			{
				return this._Owner;
			}
			set
			{
				if ((this._Owner != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Owner = value;
					this.SendPropertyChanged("Owner");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDemo", DbType="Bit NOT NULL")]
		public bool IsDemo
		{
			get
			{
				return this._IsDemo;
			}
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalPlaces", DbType="Int NOT NULL")]
		public int DecimalPlaces
		{
			get
			{
				return this._DecimalPlaces;
			}
			set
			{
				if ((this._DecimalPlaces != value))
				{
					this.SendPropertyChanging();
					this._DecimalPlaces = value;
					this.SendPropertyChanged("DecimalPlaces");
				}
			}
		}

		/// <summary>
		/// Stored as a plain int; GetThousandSep casts it to EThousandSep without checking that the
		/// number is a defined member.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThousandSep", DbType="Int NOT NULL")]
		public int ThousandSep
		{
			get
			{
				return this._ThousandSep;
			}
			set
			{
				if ((this._ThousandSep != value))
				{
					this.SendPropertyChanging();
					this._ThousandSep = value;
					this.SendPropertyChanged("ThousandSep");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefineValueColumnColors", DbType="Bit NOT NULL")]
		public bool DefineValueColumnColors
		{
			get
			{
				return this._DefineValueColumnColors;
			}
			set
			{
				if ((this._DefineValueColumnColors != value))
				{
					this.SendPropertyChanging();
					this._DefineValueColumnColors = value;
					this.SendPropertyChanged("DefineValueColumnColors");
				}
			}
		}

		/// <summary>
		/// Holds the child rows whose IDDrilldown equals this entity's. Assigning a collection
		/// replaces the contents through Assign, so the set object itself is never swapped and its
		/// attach and detach callbacks stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_DrilldownSetItem", Storage="_DrilldownSetItems", ThisKey="IDDrilldown", OtherKey="IDDrilldown")]
		public EntitySet<DrilldownSetItem> DrilldownSetItems
		{
			get
			{
				return this._DrilldownSetItems;
			}
			set
			{
				this._DrilldownSetItems.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_UserDrilldown", Storage="_UserDrilldowns", ThisKey="IDDrilldown", OtherKey="IDDrilldown")]
		public EntitySet<UserDrilldown> UserDrilldowns
		{
			get
			{
				return this._UserDrilldowns;
			}
			set
			{
				this._UserDrilldowns.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_UsergroupDrilldown", Storage="_UsergroupDrilldowns", ThisKey="IDDrilldown", OtherKey="IDDrilldown")]
		public EntitySet<UsergroupDrilldown> UsergroupDrilldowns
		{
			get
			{
				return this._UsergroupDrilldowns;
			}
			set
			{
				this._UsergroupDrilldowns.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_DrilldownLayer", Storage="_DrilldownLayers", ThisKey="IDDrilldown", OtherKey="IDDrilldown")]
		public EntitySet<DrilldownLayer> DrilldownLayers
		{
			get
			{
				return this._DrilldownLayers;
			}
			set
			{
				this._DrilldownLayers.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Drilldown_DrilldownCust", Storage="_DrilldownCusts", ThisKey="IDDrilldown", OtherKey="IDDrilldown")]
		public EntitySet<DrilldownCust> DrilldownCusts
		{
			get
			{
				return this._DrilldownCusts;
			}
			set
			{
				this._DrilldownCusts.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Drilldown", Storage="_User", ThisKey="Owner", OtherKey="UserName", IsForeignKey=true, DeleteRule="SET NULL")]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// The second test lets a first assignment through even when the old and new values
				// are both null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Our side is cleared before this drilldown is removed from the old user's
					// Drilldowns. The new user is then linked and gets this drilldown added to its
					// collection, so both ends agree.
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.Drilldowns.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Drilldowns.Add(this);
						// This writes the field rather than the Owner property, because the Owner
						// setter would throw now that _User holds a value.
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

		/// <summary>
		/// Raised before a change is written, with no property name. The attach and detach
		/// callbacks call it too, so editing a child collection also marks this entity as changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raised after the change, carrying the property's name; each call creates a new args
		/// object.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// _DrilldownSetItems calls this when an item is added. The remaining attach and detach
		/// methods follow the same pattern for their own sets, and each detach sets the
		/// back-reference to null.
		/// </summary>
		private void attach_DrilldownSetItems(DrilldownSetItem entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = this;
		}

		private void detach_DrilldownSetItems(DrilldownSetItem entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = null;
		}

		private void attach_UserDrilldowns(UserDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = this;
		}

		private void detach_UserDrilldowns(UserDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = null;
		}

		private void attach_UsergroupDrilldowns(UsergroupDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = this;
		}

		private void detach_UsergroupDrilldowns(UsergroupDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = null;
		}

		private void attach_DrilldownLayers(DrilldownLayer entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = this;
		}

		private void detach_DrilldownLayers(DrilldownLayer entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = null;
		}

		private void attach_DrilldownCusts(DrilldownCust entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = this;
		}

		/// <summary>
		/// For DrilldownCust, setting Drilldown to null clears its IDDrilldown. Because that
		/// association has DeleteOnNull, removing a customization from DrilldownCusts also marks it
		/// for deletion.
		/// </summary>
		private void detach_DrilldownCusts(DrilldownCust entity)
		{
			this.SendPropertyChanging();
			entity.Drilldown = null;
		}


		/// <summary>
		/// Uses string ==, an ordinal, case-sensitive comparison; a null username matches only when
		/// Owner is null.
		/// </summary>
		private bool IsOwner(string username)
		{
			return Owner == username;
		}

		private bool HasAccessRight(string username)
		{
			//one of the drilldown owners (the creator and shared users AND users of shared usergroups)
			var users = IsOwner(username) || IsDemo;
			// The cheap cases are checked first: the owner, or any user at all on a demo
			// drilldown, gets true without walking the related sets.
			if (users)
				return true;

			// Both queries run with LINQ to Objects over the EntitySet contents. They go from each
			// UserDrilldown to its User, and from each UsergroupDrilldown through its Usergroup to
			// that group's Users.
			var usersFound = UserDrilldowns.Where(ud => ud.User.UserName == username).Select(ud => ud.User);
			var groupUsersFound = from ugd in UsergroupDrilldowns
								  from u in ugd.Usergroup.Users
								  where u.UserName == username
								  select u;

			// Union drops duplicates, so a user found both directly and through a group counts
			// once. Only any match matters: one group hit and no direct hit gives Count 1 and
			// true.
			var result = usersFound.Union(groupUsersFound).Count() > 0;
			return result;
		}

		/// <summary>
		/// Worked case: a non-owner with access on a drilldown whose AllowModify is true gets
		/// result true. If that drilldown is a demo, the same call with wantsToSaveChanges true
		/// returns false. The owner passes whatever AllowModify is, except when saving a demo.
		/// </summary>
		public bool CanBeEditedBy(string username, bool wantsToSaveChanges)
		{
			//one of the allowmodify users
			var isOwner = IsOwner(username);
			var hasAccessRight = HasAccessRight(username);
			var allowModify = AllowModify;
			var result = isOwner || (hasAccessRight && allowModify);

			// With wantsToSaveChanges set, a demo drilldown always yields false, even for its
			// owner.
			if (wantsToSaveChanges)
				return !IsDemo && result;
			return result;
		}

		/// <summary>
		/// A demo drilldown cannot be deleted even by its owner.
		/// </summary>
		public bool CanBeDeletedBy(string username)
		{
			//only the creator can delete
			return !IsDemo && IsOwner(username);
		}

		/// <summary>
		/// Returns the user's existing customization, or adds a new one to DrilldownCusts. A new
		/// row starts with ThemeId 0, DecimalPlaces 0, ThousandSep 0 and DefineValueColumnColors
		/// false. From then on the Get* methods return those values for that user instead of the
		/// drilldown's own, until the caller sets them.
		/// </summary>
		public DrilldownCust GetOrCreateCust(string username)
		{
			var cust = GetCust(username);
			if (cust == null)
			{
				// Drilldown is set before UserName. Setting UserName works here because the new
				// row's User reference has no value yet, so its setter does not throw.
				cust = new DrilldownCust{Drilldown = this, UserName = username};
				DrilldownCusts.Add(cust);
			}
			return cust;
		}

		public DrilldownCust GetCust(string username)
		{
			// SingleOrDefault yields null when the user has no row, and throws
			// InvalidOperationException if two rows share the username.
			var cust = DrilldownCusts.Where(c => c.UserName == username).SingleOrDefault();
			return cust;
		}
		
		/// <summary>
		/// A customization row wins outright; otherwise the drilldown's default is used. For
		/// example, with drilldown ThemeId 3 and a user row holding ThemeId 5, this returns 5, and
		/// 3 for a user without a row. The three getters below resolve the same way, each with its
		/// own GetCust lookup.
		/// </summary>
		public int GetThemeId(string username)
		{
			var cust = GetCust(username);
            if (cust != null)
                return cust.ThemeId;
            return ThemeId;
		}

        public int GetDecimalPlaces(string username)
        {
            var cust = GetCust(username);
            if (cust != null)
                return cust.DecimalPlaces;
            return DecimalPlaces;
        }

        /// <summary>
        /// The int is cast straight to EThousandSep, so an out-of-range number becomes an undefined
        /// enum value rather than an error.
        /// </summary>
        public EThousandSep GetThousandSep(string username)
        {
            var cust = GetCust(username);
            if (cust != null)
                return (EThousandSep)cust.ThousandSep;
            return (EThousandSep)ThousandSep;
        }

        public bool GetDefineValueColumnColors(string username)
        {
            var cust = GetCust(username);
            if (cust != null)
                return cust.DefineValueColumnColors;
            return DefineValueColumnColors;
        }
	}
}
