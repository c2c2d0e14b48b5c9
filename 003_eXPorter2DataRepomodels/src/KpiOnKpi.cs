/*
 * Maps one row of the dbo.KpiOnKpi table for LINQ to SQL. The row links a Kpi, reached through
 * KpiId, to a base Kpi, reached through BaseKpiId, and holds aggregation scheduling columns. Each
 * scalar setter raises PropertyChanging before a real change and PropertyChanged after it, and
 * change tracking listens to both. The two Kpi association setters keep both ends in step: they
 * move this row between the Kpis' KpiOnKpis or KpiOnKpis1 collections and copy the Kpi's key into
 * the matching id field. Once an association has been loaded or assigned, its id can no longer be
 * set directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KpiOnKpi")]
	public class KpiOnKpi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance, so changing notifications carry an empty property name:
		/// listeners learn that this row is about to change, but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KpiOnKpiId;
		
		private int _KpiId;
		
		private int _BaseKpiId;
		
		private int _ProperAggrFreq;
		
		private System.DateTime _NextAggrTimeFrameStart;
		
		private System.Nullable<int> _FamilyEPBasedKpiId;
		
		private System.Nullable<int> _FamilySimpleAF;
		
		/// <summary>
		/// Holds the Kpi matched through KpiId; the Kpi property reads and writes it.
		/// </summary>
		private EntityRef<Kpi> _Kpi;
		
		/// <summary>
		/// Holds the base Kpi matched through BaseKpiId; it is exposed as Kpi1 and through the
		/// BaseKpi alias.
		/// </summary>
		private EntityRef<Kpi> _Kpi1;

		/// <summary>
		/// Alias for Kpi1, so a write here goes through Kpi1's setter, which also updates BaseKpiId
		/// and the KpiOnKpis1 collections.
		/// </summary>
		public Kpi BaseKpi
        {
            get {
                return this.Kpi1;
            }
            set { 
                this.Kpi1 = value; 
            }
        }

		public KpiOnKpi()
		{
			// default(EntityRef<Kpi>) is an empty reference that has not been loaded or assigned,
			// so the first write to Kpi or Kpi1 always runs the body of the association setter.
			this._Kpi = default(EntityRef<Kpi>);
			this._Kpi1 = default(EntityRef<Kpi>);
		}
		
		/// <summary>
		/// The database identity fills this value, and AutoSync.OnInsert reads it back after an
		/// insert; a new row holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiOnKpiId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiOnKpiId
		{
			get
			{
				return this._KpiOnKpiId;
			}
			set
			{
				if ((this._KpiOnKpiId != value))
				{
					this.SendPropertyChanging();
					this._KpiOnKpiId = value;
					this.SendPropertyChanged("KpiOnKpiId");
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
					// Once the Kpi reference is loaded or assigned, KpiId can only change through
					// the Kpi property, so a direct change throws here. Writing the same value
					// returns before this check and does not throw.
					if (this._Kpi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._KpiId = value;
					this.SendPropertyChanged("KpiId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseKpiId", DbType="Int NOT NULL")]
		public int BaseKpiId
		{
			get
			{
				return this._BaseKpiId;
			}
			set
			{
				if ((this._BaseKpiId != value))
				{
					// Same rule as for KpiId, checked against the base Kpi reference.
					if (this._Kpi1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BaseKpiId = value;
					this.SendPropertyChanged("BaseKpiId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProperAggrFreq", DbType="Int NOT NULL")]
		public int ProperAggrFreq
		{
			get
			{
				return this._ProperAggrFreq;
			}
			set
			{
				if ((this._ProperAggrFreq != value))
				{
					this.SendPropertyChanging();
					this._ProperAggrFreq = value;
					this.SendPropertyChanged("ProperAggrFreq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextAggrTimeFrameStart", DbType="DateTime NOT NULL")]
		public System.DateTime NextAggrTimeFrameStart
		{
			get
			{
				return this._NextAggrTimeFrameStart;
			}
			set
			{
				if ((this._NextAggrTimeFrameStart != value))
				{
					this.SendPropertyChanging();
					this._NextAggrTimeFrameStart = value;
					this.SendPropertyChanged("NextAggrTimeFrameStart");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FamilyEPBasedKpiId", DbType="Int")]
		public System.Nullable<int> FamilyEPBasedKpiId
		{
			get
			{
				return this._FamilyEPBasedKpiId;
			}
			set
			{
				if ((this._FamilyEPBasedKpiId != value))
				{
					this.SendPropertyChanging();
					this._FamilyEPBasedKpiId = value;
					this.SendPropertyChanged("FamilyEPBasedKpiId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FamilySimpleAF", DbType="Int")]
		public System.Nullable<int> FamilySimpleAF
		{
			get
			{
				return this._FamilySimpleAF;
			}
			set
			{
				if ((this._FamilySimpleAF != value))
				{
					this.SendPropertyChanging();
					this._FamilySimpleAF = value;
					this.SendPropertyChanged("FamilySimpleAF");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this property to null marks the row for deletion when the
		/// DataContext submits its changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnKpi", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Kpi Kpi
		{
			get
			{
				return this._Kpi.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi.Entity;
				// The second test lets the first assignment run even when the old and new values
				// are both null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Kpi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Kpi.Entity = null;
						previousValue.KpiOnKpis.Remove(this);
					}
					this._Kpi.Entity = value;
					// Example: assigning a Kpi whose KpiId is 7 adds this row to that Kpi's
					// KpiOnKpis and writes 7 straight into _KpiId, bypassing the KpiId setter's
					// check. Assigning null sets _KpiId to 0.
					if ((value != null))
					{
						value.KpiOnKpis.Add(this);
						this._KpiId = value.KpiId;
					}
					else
					{
						this._KpiId = default(int);
					}
					this.SendPropertyChanged("Kpi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnKpi1", Storage="_Kpi1", ThisKey="BaseKpiId", OtherKey="KpiId", IsForeignKey=true)]
		public Kpi Kpi1
		{
			get
			{
				return this._Kpi1.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi1.Entity;
				// Mirrors the Kpi setter, but uses the KpiOnKpis1 collection and writes BaseKpiId;
				// no delete-on-null rule is declared for this association.
				if (((previousValue != value) 
							|| (this._Kpi1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Kpi1.Entity = null;
						previousValue.KpiOnKpis1.Remove(this);
					}
					this._Kpi1.Entity = value;
					if ((value != null))
					{
						value.KpiOnKpis1.Add(this);
						this._BaseKpiId = value.KpiId;
					}
					else
					{
						this._BaseKpiId = default(int);
					}
					this.SendPropertyChanged("Kpi1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before every real change so change tracking can record the original values; both
		/// raisers do nothing when no handler is attached.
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
