/*
 * Maps one row of dbo.ScorecardKpi for LINQ to SQL: a link that places one KPI on one scorecard
 * through two foreign keys. Each key has a reference property whose setter moves this row between
 * the parents' ScorecardKpis lists and copies the parent's key. A direct key write throws once the
 * matching reference is loaded or assigned. Both references use DeleteOnNull, so setting either
 * one to null marks the link row for deletion at submit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	#region ScorecardKpi_CT

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScorecardKpi")]
	public partial class ScorecardKpi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One empty-name argument is reused for all changing events, which avoids an allocation
		/// per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScorecardKpiId;
		
		private int _ScorecardId;
		
		private int _KpiId;
		
		private EntityRef<Kpi> _Kpi;
		
		private EntityRef<Scorecard> _Scorecard;

        #region ScorecardKpi_CT

        public ScorecardKpi()
		{
			this._Kpi = default(EntityRef<Kpi>);
			this._Scorecard = default(EntityRef<Scorecard>);
			OnCreated();
		}

        #endregion

        #region Properties ScorecardKpi_CT

        /// <summary>
        /// The database produces this IDENTITY key and it is read back after insert, so it is 0
        /// until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScorecardKpiId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScorecardKpiId
		{
			get
			{
				return this._ScorecardKpiId;
			}
			set
			{
				if ((this._ScorecardKpiId != value))
				{
					this.OnScorecardKpiIdChanging(value);
					this.SendPropertyChanging();
					this._ScorecardKpiId = value;
					this.SendPropertyChanged("ScorecardKpiId");
					this.OnScorecardKpiIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScorecardId", DbType="Int NOT NULL")]
		public int ScorecardId
		{
			get
			{
				return this._ScorecardId;
			}
			set
			{
				if ((this._ScorecardId != value))
				{
					// This key is locked once Scorecard is loaded or assigned; assign Scorecard to
					// change the link.
					if (this._Scorecard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnScorecardIdChanging(value);
					this.SendPropertyChanging();
					this._ScorecardId = value;
					this.SendPropertyChanged("ScorecardId");
					this.OnScorecardIdChanged();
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
					// The KPI key has the same lock against the Kpi reference.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_ScorecardKpi", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Kpi Kpi
		{
			get
			{
				return this._Kpi.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi.Entity;
				// This also runs when the reference was never loaded or assigned, so assigning
				// null to a fresh link records the assignment and sets KpiId to 0.
				if (((previousValue != value) 
							|| (this._Kpi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is set to null before Remove, so a re-entrant call with
						// null does nothing further here.
						this._Kpi.Entity = null;
						previousValue.ScorecardKpis.Remove(this);
					}
					this._Kpi.Entity = value;
					if ((value != null))
					{
						value.ScorecardKpis.Add(this);
						// The key is copied into the field, bypassing the KpiId setter's lock and
						// events. For example, a Kpi with KpiId 12 gives this link KpiId 12.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scorecard_ScorecardKpi", Storage="_Scorecard", ThisKey="ScorecardId", OtherKey="ScorecardId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Scorecard Scorecard
		{
			get
			{
				return this._Scorecard.Entity;
			}
			set
			{
				Scorecard previousValue = this._Scorecard.Entity;
				if (((previousValue != value) 
							|| (this._Scorecard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Scorecard.Entity = null;
						// Kpi and Scorecard both keep this row in a list named ScorecardKpis, each
						// on its own parent type.
						previousValue.ScorecardKpis.Remove(this);
					}
					this._Scorecard.Entity = value;
					if ((value != null))
					{
						value.ScorecardKpis.Add(this);
						this._ScorecardId = value.ScorecardId;
					}
					else
					{
						// Clearing the scorecard writes 0, which is also what the key holds before
						// any assignment.
						this._ScorecardId = default(int);
					}
					this.SendPropertyChanged("Scorecard");
				}
			}
		}

        #endregion

        #region Partial Methods ScorecardKpi_CT

        partial void OnCreated();
		
		partial void OnScorecardKpiIdChanging(int value);
		
		partial void OnScorecardKpiIdChanged();
		
		partial void OnScorecardIdChanging(int value);
		
		partial void OnScorecardIdChanged();
		
		partial void OnKpiIdChanging(int value);
		
		partial void OnKpiIdChanged();

        #endregion

        #region INotifyPropertyChanging Members ScorecardKpi_CT

        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised before every write, including reference moves, so a subscribed tracker can keep
		/// the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        #endregion

        #region INotifyPropertyChanged Members ScorecardKpi_CT

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

    #endregion

}
