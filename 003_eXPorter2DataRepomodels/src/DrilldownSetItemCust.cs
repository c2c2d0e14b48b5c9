/*
 * Maps one row of dbo.DrilldownSetItemCust for LINQ to SQL. Each row gives a DrilldownSetItem a
 * required Sequence number for one user, joined by UserName. Scalar setters raise PropertyChanging
 * before and PropertyChanged after a real change, which lets a listening DataContext track edits.
 * The DrilldownSetItem and User properties keep both ends of each link consistent by moving this
 * row between the parents' DrilldownSetItemCusts collections and copying the parent key into the
 * foreign-key field. While a parent reference is loaded or assigned, setting its raw key throws.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DrilldownSetItemCust")]
	public class DrilldownSetItemCust : INotifyPropertyChanging, INotifyPropertyChanged
	{
	
		/// <summary>
		/// Shared empty-name args reused for every PropertyChanging event, so that event costs no
		/// allocation per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _IDDrilldownSetItemCust;

		private int _IDDrilldownSetItem;

		private string _UserName;

		private int _Sequence;

		/// <summary>
		/// Set when the context loads the parent or when the DrilldownSetItem setter runs; its
		/// assigned state blocks direct writes to IDDrilldownSetItem.
		/// </summary>
		private EntityRef<DrilldownSetItem> _DrilldownSetItem;

		private EntityRef<User> _User;


		public DrilldownSetItemCust()
		{
			this._DrilldownSetItem = default(EntityRef<DrilldownSetItem>);
			this._User = default(EntityRef<User>);
		}

		/// <summary>
		/// Database identity key; AutoSync.OnInsert copies the generated value back after insert,
		/// so a new row reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownSetItemCust", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownSetItemCust
		{
			get
			{
				return this._IDDrilldownSetItemCust;
			}
			set
			{
				if ((this._IDDrilldownSetItemCust != value))
				{
					this.SendPropertyChanging();
					this._IDDrilldownSetItemCust = value;
					this.SendPropertyChanged("IDDrilldownSetItemCust");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDrilldownSetItem", DbType="Int NOT NULL")]
		public int IDDrilldownSetItem
		{
			get
			{
				return this._IDDrilldownSetItem;
			}
			set
			{
				// Unchanged values skip the events entirely.
				if ((this._IDDrilldownSetItem != value))
				{
					// Changing the key while the reference holds a parent would split them apart,
					// so this throws; reassign DrilldownSetItem instead.
					if (this._DrilldownSetItem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDrilldownSetItem = value;
					this.SendPropertyChanged("IDDrilldownSetItem");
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
					// Same guard for the user link: change users through the User property once it
					// is loaded or assigned.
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
		
		/// <summary>
		/// Not nullable in the database, so a new object saves 0 unless this is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int NOT NULL")]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting DrilldownSetItem to null marks this row for deletion on
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DrilldownSetItem_DrilldownSetItemCust", Storage="_DrilldownSetItem", ThisKey="IDDrilldownSetItem", OtherKey="IDDrilldownSetItem", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DrilldownSetItem DrilldownSetItem
		{
			get
			{
				return this._DrilldownSetItem.Entity;
			}
			set
			{
				DrilldownSetItem previousValue = this._DrilldownSetItem.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment through even when it
				// matches the current Entity, so the reference gets marked as assigned.
				if (((previousValue != value) 
							|| (this._DrilldownSetItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old parent's collection is updated.
						this._DrilldownSetItem.Entity = null;
						previousValue.DrilldownSetItemCusts.Remove(this);
					}
					this._DrilldownSetItem.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetItemCusts.Add(this);
						// Writes the field directly because the guarded IDDrilldownSetItem setter
						// would throw at this point. Example: attaching an item with key 12 sets
						// _IDDrilldownSetItem to 12.
						this._IDDrilldownSetItem = value.IDDrilldownSetItem;
					}
					else
					{
						// Detaching resets the key to 0.
						this._IDDrilldownSetItem = default(int);
					}
					this.SendPropertyChanged("DrilldownSetItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownSetItemCust", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						previousValue.DrilldownSetItemCusts.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetItemCusts.Add(this);
						// Copies the user's key directly, bypassing the guarded UserName setter.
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
		/// Raised before each field write with the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates args that carry the changed property's name.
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
