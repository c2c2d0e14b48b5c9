/*
 * Maps the dbo.UsergroupKpi link table, which assigns one KPI to a user group and stamps the
 * assignment date. The group side is keyed by name, UsergroupName, and the KPI side by KpiId. Each
 * key is reachable both as a plain column and as an entity reference. Setting a reference rewrites
 * the key field and moves this row from the old parent's UsergroupKpis collection to the new one.
 * While a reference is loaded or assigned, its plain key setter throws. Column changes fire
 * PropertyChanging first and PropertyChanged after the write, which a tracking DataContext needs
 * in order to keep original values.
 */
#pragma warning disable 1591

namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsergroupKpi")]
	public partial class UsergroupKpi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The empty-name argument shared by all PropertyChanging calls; it does not identify the
		/// column being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDUsergroupKpi;
		
		private string _UsergroupName;
		
		private int _KpiId;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Kpi> _Kpi;
		
		/// <summary>
		/// Holds the group object for the name key; HasLoadedOrAssignedValue on it decides whether
		/// UsergroupName may still be written directly.
		/// </summary>
		private EntityRef<Usergroup> _Usergroup;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDUsergroupKpiChanging(int value);
		partial void OnIDUsergroupKpiChanged();
		partial void OnUsergroupNameChanging(string value);
		partial void OnUsergroupNameChanged();
		partial void OnKpiIdChanging(int value);
		partial void OnKpiIdChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion

		public UsergroupKpi()
		{
			// Both references start with nothing loaded or assigned, so the first assignment of
			// either one goes through its whole setter body.
			this._Kpi = default(EntityRef<Kpi>);
			this._Usergroup = default(EntityRef<Usergroup>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies it back. Until
		/// then a new row reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDUsergroupKpi", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUsergroupKpi
		{
			get
			{
				return this._IDUsergroupKpi;
			}
			set
			{
				// Assigning the value already held is a no-op.
				if ((this._IDUsergroupKpi != value))
				{
					this.OnIDUsergroupKpiChanging(value);
					this.SendPropertyChanging();
					this._IDUsergroupKpi = value;
					this.SendPropertyChanged("IDUsergroupKpi");
					this.OnIDUsergroupKpiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					// With a group object attached, a direct name change would break the link, so
					// it throws. Assign Usergroup to move the row to another group.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiId", DbType="Int NOT NULL")]
		public int KpiId
		{
			get
			{
				return this._KpiId;
			}
			set
			{
				if ((this._KpiId != value))
				{
					// The KPI key is locked the same way once a Kpi object is loaded or assigned.
					if (this._Kpi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKpiIdChanging(value);
					this.SendPropertyChanging();
					this._KpiId = value;
					this.SendPropertyChanged("KpiId");
					this.OnKpiIdChanged();
				}
			}
		}
		
		/// <summary>
		/// smalldatetime keeps minute precision, so seconds are dropped on save. Its range excludes
		/// DateTime's default, so this must be set before saving.
		/// </summary>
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
		
		/// <summary>
		/// DeleteOnNull: clearing Kpi deletes this assignment row when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_UsergroupKpi", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Kpi Kpi
		{
			get
			{
				return this._Kpi.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi.Entity;
				// Example: the row is linked to KPI K1 and Kpi is set to K2. It leaves
				// K1.UsergroupKpis, joins K2.UsergroupKpis, and _KpiId becomes K2.KpiId.
				if (((previousValue != value) 
							|| (this._Kpi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old collection's Remove, so that
						// removal sees a row already unlinked from K1.
						this._Kpi.Entity = null;
						previousValue.UsergroupKpis.Remove(this);
					}
					this._Kpi.Entity = value;
					if ((value != null))
					{
						value.UsergroupKpis.Add(this);
						// The key is written to the field directly; the KpiId setter would throw
						// here because _Kpi is now assigned.
						this._KpiId = value.KpiId;
					}
					else
					{
						// A cleared KPI leaves a key of 0.
						this._KpiId = default(int);
					}
					this.SendPropertyChanged("Kpi");
				}
			}
		}
		
		/// <summary>
		/// Keyed by group name, not by a numeric id. Setting Usergroup to null marks the row for
		/// deletion at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupKpi", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				// The setter also runs while the reference is untouched, so assigning null the
				// first time still counts as an assignment.
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Detach first, then remove from the old group's UsergroupKpis, so the row
						// never points at a group whose collection no longer holds it.
						this._Usergroup.Entity = null;
						previousValue.UsergroupKpis.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupKpis.Add(this);
						// The name comes from the group object and goes straight into the field,
						// bypassing the UsergroupName guard. A null group leaves the name null.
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
				// Raised only when a handler is attached.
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
