/*
 * LINQ to SQL entity for a row of dbo.DrilldownSetItem, which ties a DrilldownSet to a Drilldown
 * with a default Sequence and owns per-user DrilldownSetItemCust rows. Every setter raises
 * PropertyChanging before writing and PropertyChanged after, so a DataContext can track edits. The
 * two parent reference setters keep both ends linked: they leave the old parent's
 * DrilldownSetItems, join the new one's, and copy its key. GetSequence reads a user's row through
 * GetCust and otherwise falls back to Sequence, while GetOrCreateCust adds a missing row to the
 * child EntitySet.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;

namespace eXPorter2DataRepo.models
{
	/// <summary>
    /// This class defines the properties of DrilldownSetItem table
    /// </summary>
	[Table(Name="dbo.DrilldownSetItem")]
	public class DrilldownSetItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so that event never names the
		/// property that changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _IDDrilldownSetItem;

		private int _IDDrilldownSet;

		private int _IDDrilldown;

		private int _Sequence;

		private EntitySet<DrilldownSetItemCust> _DrilldownSetItemCusts;

		private EntityRef<DrilldownSet> _DrilldownSet;

		private EntityRef<Drilldown> _Drilldown;

        #region Addon Functions
        /// <summary>
        /// Gets the cust.
        /// </summary>
        /// <returns>The cust.</returns>
        /// <param name="username">Username.</param>
        public DrilldownSetItemCust GetOrCreateCust(string username)
        {
            DrilldownSetItemCust cust = GetCust(username);
            if (cust == null)
            {
                // The new row is linked both ways. Adding it to the EntitySet also runs
                // attach_DrilldownSetItemCusts, and nothing reaches the database until the
                // DataContext submits.
                cust = new DrilldownSetItemCust();
                cust.DrilldownSetItem = this;
                cust.UserName = username;
                DrilldownSetItemCusts.Add(cust);
            }
            return cust;
        }


        /// <summary>
        /// Gets the Cust.
        /// </summary>
        /// <returns>The Cust.</returns>
        /// <param name="username">Username.</param>
        public DrilldownSetItemCust GetCust(string username)
        {
            // SingleOrDefault returns null when no row has this username and throws when more than
            // one does, so each username may appear at most once per item.
            var cust = DrilldownSetItemCusts
                .Where(c => c.UserName == username)
                .SingleOrDefault();
            return cust;
        }
        /// <summary>
        /// Gets the sequence.
        /// </summary>
        /// <returns>The sequence.</returns>
        /// <param name="username">Username.</param>
        public int GetSequence(string username)
        {
            // Per-user value wins. If Sequence is 3 and the user's row has 7, the result is 7; a
            // user with no row gets 3.
            DrilldownSetItemCust cust = GetCust(username);
            if (cust != null)
            {
                return cust.Sequence;
            }
            return Sequence;
        }
        #endregion
		


		public DrilldownSetItem()
		{
			// The callbacks make adding or removing a row in DrilldownSetItemCusts set or clear
			// that row's DrilldownSetItem.
			this._DrilldownSetItemCusts = new EntitySet<DrilldownSetItemCust>(new Action<DrilldownSetItemCust>(this.attach_DrilldownSetItemCusts), new Action<DrilldownSetItemCust>(this.detach_DrilldownSetItemCusts));
			this._DrilldownSet = default(EntityRef<DrilldownSet>);
			this._Drilldown = default(EntityRef<Drilldown>);
		}

		/// <summary>
		/// The database generates the identity key, and AutoSync.OnInsert copies it back into this
		/// object after the insert.
		/// </summary>
		[Column(Storage="_IDDrilldownSetItem", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDrilldownSetItem
		{
			get
			{
				return this._IDDrilldownSetItem;
			}
			set
			{
				if ((this._IDDrilldownSetItem != value))
				{
					this.SendPropertyChanging();
					this._IDDrilldownSetItem = value;
					this.SendPropertyChanged("IDDrilldownSetItem");
				}
			}
		}
		
		[Column(Storage="_IDDrilldownSet", DbType="Int NOT NULL")]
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
					// Once the DrilldownSet reference is loaded or assigned, the raw key can't be
					// changed here; the key then follows the DrilldownSet property.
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
		
		[Column(Storage="_IDDrilldown", DbType="Int NOT NULL")]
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
					if (this._Drilldown.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDrilldown = value;
					this.SendPropertyChanged("IDDrilldown");
				}
			}
		}
		
		/// <summary>
		/// Default order, used by GetSequence for users who have no DrilldownSetItemCust row.
		/// </summary>
		[Column(Storage="_Sequence", DbType="Int NOT NULL")]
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
		
		[Association(Name="DrilldownSetItem_DrilldownSetItemCust", Storage="_DrilldownSetItemCusts", ThisKey="IDDrilldownSetItem", OtherKey="IDDrilldownSetItem")]
		public EntitySet<DrilldownSetItemCust> DrilldownSetItemCusts
		{
			get
			{
				return this._DrilldownSetItemCusts;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet, so the instance and its
				// attach and detach callbacks stay the same.
				this._DrilldownSetItemCusts.Assign(value);
			}
		}
		
		[Association(Name="DrilldownSet_DrilldownSetItem", Storage="_DrilldownSet", ThisKey="IDDrilldownSet", OtherKey="IDDrilldownSet", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public DrilldownSet DrilldownSet
		{
			get
			{
				return this._DrilldownSet.Entity;
			}
			set
			{
				DrilldownSet previousValue = this._DrilldownSet.Entity;
				// The body runs when the value differs, or when the reference was never loaded or
				// assigned, so even a first assignment of null is recorded.
				if (((previousValue != value) 
							|| (this._DrilldownSet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The item leaves the old set's DrilldownSetItems before it joins the new
					// set's. Writing _IDDrilldownSet directly skips the key setter and its
					// exception.
					if ((previousValue != null))
					{
						this._DrilldownSet.Entity = null;
						previousValue.DrilldownSetItems.Remove(this);
					}
					this._DrilldownSet.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetItems.Add(this);
						this._IDDrilldownSet = value.IDDrilldownSet;
					}
					else
					{
						// With no parent the key drops to 0. DeleteOnNull=true makes LINQ to SQL
						// delete the orphaned row on submit.
						this._IDDrilldownSet = default(int);
					}
					this.SendPropertyChanged("DrilldownSet");
				}
			}
		}
		
		[Association(Name="Drilldown_DrilldownSetItem", Storage="_Drilldown", ThisKey="IDDrilldown", OtherKey="IDDrilldown", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Drilldown Drilldown
		{
			get
			{
				return this._Drilldown.Entity;
			}
			set
			{
				// Same steps as DrilldownSet, applied to the Drilldown reference and the
				// _IDDrilldown key.
				Drilldown previousValue = this._Drilldown.Entity;
				if (((previousValue != value) 
							|| (this._Drilldown.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Drilldown.Entity = null;
						previousValue.DrilldownSetItems.Remove(this);
					}
					this._Drilldown.Entity = value;
					if ((value != null))
					{
						value.DrilldownSetItems.Add(this);
						this._IDDrilldown = value.IDDrilldown;
					}
					else
					{
						this._IDDrilldown = default(int);
					}
					this.SendPropertyChanged("Drilldown");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, so the change tracker can keep the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the change and carries the property name, unlike the changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_DrilldownSetItemCusts(DrilldownSetItemCust entity)
		{
			this.SendPropertyChanging();
			entity.DrilldownSetItem = this;
		}
		
		/// <summary>
		/// Clears the back-reference of a row removed from DrilldownSetItemCusts.
		/// </summary>
		private void detach_DrilldownSetItemCusts(DrilldownSetItemCust entity)
		{
			this.SendPropertyChanging();
			entity.DrilldownSetItem = null;
		}
	}
}
