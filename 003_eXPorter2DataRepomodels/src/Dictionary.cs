/*
 * Maps rows of dbo.Dictionary, whose primary key is the DictName string rather than an identity
 * value. Every association here joins on DictName: five child collections and a one-to-one
 * OwnershipDict. Scalar setters skip equal values and otherwise run the Changing hook,
 * PropertyChanging, the store, PropertyChanged and the Changed hook in that order. The attach and
 * detach callbacks and the OwnershipDict setter set or clear the Dictionary reference on the other
 * side, so both ends stay linked.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dictionary")]
	public partial class Dictionary : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name is used for every
		/// PropertyChanging event, so no allocation happens per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key that the database does not generate, so it must be set before insert.
		/// Children match this dictionary only by this exact text.
		/// </summary>
		private string _DictName;
		
		private string _DSN;
		
		private string _CreatorName;
		
		/// <summary>
		/// Stored as SmallDateTime, which keeps whole minutes and has a narrower range than
		/// DateTime. DateTime's default value lies below that range, so this must be set before
		/// insert.
		/// </summary>
		private System.DateTime _DateCreated;
		
		private string _ModificatorName;
		
		/// <summary>
		/// Nullable, so null means no modification date has been stored.
		/// </summary>
		private System.Nullable<System.DateTime> _DateModified;
		
		private string _DriverName;
		
		private string _Username;
		
		/// <summary>
		/// Maps to a non-Unicode VarChar(512) column, unlike the NVarChar columns beside it.
		/// </summary>
		private string _Password;
		
		/// <summary>
		/// Tables that belong to this dictionary, joined on DictName.
		/// </summary>
		private EntitySet<DictTable> _DictTables;
		
		/// <summary>
		/// A single related OwnershipDict rather than a set. The association is unique and not a
		/// foreign key here, so the key column lives on the OwnershipDict side.
		/// </summary>
		private EntityRef<OwnershipDict> _OwnershipDict;
		
		private EntitySet<Report> _Reports;
		
		private EntitySet<UserDefDict> _UserDefDicts;
		
		private EntitySet<UserDict> _UserDicts;
		
		private EntitySet<UsergroupDict> _UsergroupDicts;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnDictNameChanging(string value);
		partial void OnDictNameChanged();
		partial void OnDSNChanging(string value);
		partial void OnDSNChanged();
		partial void OnCreatorNameChanging(string value);
		partial void OnCreatorNameChanged();
		partial void OnDateCreatedChanging(System.DateTime value);
		partial void OnDateCreatedChanged();
		partial void OnModificatorNameChanging(string value);
		partial void OnModificatorNameChanged();
		partial void OnDateModifiedChanging(System.Nullable<System.DateTime> value);
		partial void OnDateModifiedChanged();
		partial void OnDriverNameChanging(string value);
		partial void OnDriverNameChanged();
		partial void OnUsernameChanging(string value);
		partial void OnUsernameChanged();
		partial void OnPasswordChanging(string value);
		partial void OnPasswordChanged();
		#endregion
		
		/// <summary>
		/// Wires each of the four collections to its attach and detach callbacks. The one-to-one
		/// reference starts empty, and OnCreated runs last.
		/// </summary>
		public Dictionary()
		{
			this._DictTables = new EntitySet<DictTable>(new Action<DictTable>(this.attach_DictTables), new Action<DictTable>(this.detach_DictTables));
			this._OwnershipDict = default(EntityRef<OwnershipDict>);
			this._Reports = new EntitySet<Report>(new Action<Report>(this.attach_Reports), new Action<Report>(this.detach_Reports));
			this._UserDefDicts = new EntitySet<UserDefDict>(new Action<UserDefDict>(this.attach_UserDefDicts), new Action<UserDefDict>(this.detach_UserDefDicts));
			this._UserDicts = new EntitySet<UserDict>(new Action<UserDict>(this.attach_UserDicts), new Action<UserDict>(this.detach_UserDicts));
			this._UsergroupDicts = new EntitySet<UsergroupDict>(new Action<UsergroupDict>(this.attach_UsergroupDicts), new Action<UsergroupDict>(this.detach_UsergroupDicts));
			OnCreated();
		}
		
		/// <summary>
		/// CanBeNull=false together with IsPrimaryKey: this value identifies the row and links all
		/// five child collections and OwnershipDict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DictName", DbType="NVarChar(256) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DictName
		{
			get
			{
				return this._DictName;
			}
			set
			{
				// An equal name exits with no hooks or events. Nothing here updates children that
				// join on the old name.
				if ((this._DictName != value))
				{
					this.OnDictNameChanging(value);
					this.SendPropertyChanging();
					this._DictName = value;
					this.SendPropertyChanged("DictName");
					this.OnDictNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSN", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string DSN
		{
			get
			{
				return this._DSN;
			}
			set
			{
				if ((this._DSN != value))
				{
					this.OnDSNChanging(value);
					this.SendPropertyChanging();
					this._DSN = value;
					this.SendPropertyChanged("DSN");
					this.OnDSNChanged();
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
					this.OnCreatorNameChanging(value);
					this.SendPropertyChanging();
					this._CreatorName = value;
					this.SendPropertyChanged("CreatorName");
					this.OnCreatorNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, and the non-nullable DateTime field never holds null either.
		/// </summary>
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
					this.OnDateCreatedChanging(value);
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
					this.OnDateCreatedChanged();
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
					this.OnModificatorNameChanging(value);
					this.SendPropertyChanging();
					this._ModificatorName = value;
					this.SendPropertyChanged("ModificatorName");
					this.OnModificatorNameChanged();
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
				// Lifted nullable comparison: clearing a set date to null counts as a change and
				// fires the events.
				if ((this._DateModified != value))
				{
					this.OnDateModifiedChanging(value);
					this.SendPropertyChanging();
					this._DateModified = value;
					this.SendPropertyChanged("DateModified");
					this.OnDateModifiedChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL column; the setter itself does not reject null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DriverName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DriverName
		{
			get
			{
				return this._DriverName;
			}
			set
			{
				if ((this._DriverName != value))
				{
					this.OnDriverNameChanging(value);
					this.SendPropertyChanging();
					this._DriverName = value;
					this.SendPropertyChanged("DriverName");
					this.OnDriverNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NVarChar(50)")]
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				if ((this._Username != value))
				{
					this.OnUsernameChanging(value);
					this.SendPropertyChanging();
					this._Username = value;
					this.SendPropertyChanged("Username");
					this.OnUsernameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(512)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.OnPasswordChanging(value);
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
					this.OnPasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_DictTable", Storage="_DictTables", ThisKey="DictName", OtherKey="DictName")]
		public EntitySet<DictTable> DictTables
		{
			get
			{
				return this._DictTables;
			}
			set
			{
				this._DictTables.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one link whose foreign key lives on OwnershipDict. For that reason this setter
		/// copies no key and only sets the other side's Dictionary reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_OwnershipDict", Storage="_OwnershipDict", ThisKey="DictName", OtherKey="DictName", IsUnique=true, IsForeignKey=false)]
		public OwnershipDict OwnershipDict
		{
			get
			{
				return this._OwnershipDict.Entity;
			}
			set
			{
				OwnershipDict previousValue = this._OwnershipDict.Entity;
				// Also runs when nothing has been loaded, so a first assignment of null is
				// recorded.
				if (((previousValue != value) 
							|| (this._OwnershipDict.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The local reference is cleared first, so that when the old OwnershipDict
						// drops its Dictionary, any call back into this setter finds no previous
						// value.
						this._OwnershipDict.Entity = null;
						previousValue.Dictionary = null;
					}
					this._OwnershipDict.Entity = value;
					if ((value != null))
					{
						// Points the new OwnershipDict back at this dictionary, so that side's key
						// can follow.
						value.Dictionary = this;
					}
					this.SendPropertyChanged("OwnershipDict");
				}
			}
		}
		
		/// <summary>
		/// Reports joined on DictName. Assign replaces the contents of the existing set and keeps
		/// the same instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_Report", Storage="_Reports", ThisKey="DictName", OtherKey="DictName")]
		public EntitySet<Report> Reports
		{
			get
			{
				return this._Reports;
			}
			set
			{
				this._Reports.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_UserDefDict", Storage="_UserDefDicts", ThisKey="DictName", OtherKey="DictName")]
		public EntitySet<UserDefDict> UserDefDicts
		{
			get
			{
				return this._UserDefDicts;
			}
			set
			{
				this._UserDefDicts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_UserDict", Storage="_UserDicts", ThisKey="DictName", OtherKey="DictName")]
		public EntitySet<UserDict> UserDicts
		{
			get
			{
				return this._UserDicts;
			}
			set
			{
				this._UserDicts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dictionary_UsergroupDict", Storage="_UsergroupDicts", ThisKey="DictName", OtherKey="DictName")]
		public EntitySet<UsergroupDict> UsergroupDicts
		{
			get
			{
				return this._UsergroupDicts;
			}
			set
			{
				this._UsergroupDicts.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached; otherwise raises the event with the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args for each call so that handlers receive the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when a table is added to DictTables. The table's own Dictionary setter then takes
		/// over the link and the key.
		/// </summary>
		private void attach_DictTables(DictTable entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = this;
		}
		
		/// <summary>
		/// Called on removal. Clearing the child's Dictionary reference detaches it from this
		/// dictionary.
		/// </summary>
		private void detach_DictTables(DictTable entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = null;
		}
		
		/// <summary>
		/// Each child type follows the same pattern: raise PropertyChanging on this dictionary,
		/// then set the child's Dictionary to this on attach or to null on detach.
		/// </summary>
		private void attach_Reports(Report entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = this;
		}
		
		private void detach_Reports(Report entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = null;
		}
		
		private void attach_UserDefDicts(UserDefDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = this;
		}
		
		private void detach_UserDefDicts(UserDefDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = null;
		}
		
		private void attach_UserDicts(UserDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = this;
		}
		
		private void detach_UserDicts(UserDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = null;
		}
		
		/// <summary>
		/// Keeps usergroup links in step with UsergroupDicts in the same way as the other
		/// collections.
		/// </summary>
		private void attach_UsergroupDicts(UsergroupDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = this;
		}
		
		private void detach_UsergroupDicts(UsergroupDict entity)
		{
			this.SendPropertyChanging();
			entity.Dictionary = null;
		}
	}
}
#pragma warning restore 1591
