/*
 * Maps one row of dbo.KpiOnEP for LINQ to SQL, linking one KPI to a report, a report column and an
 * optional second report column held in IDReportColumnDate. Each foreign key has a matching
 * reference property. Its setter moves this row between the parents' collections and copies the
 * parent's key, while a direct key write throws once that reference is loaded or assigned. Column
 * setters skip equal values and otherwise raise PropertyChanging before the write and
 * PropertyChanged after it. ReportColumnDate is a second name for ReportColumn1 and goes through
 * the same setter.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	#region KpiOnEP_CT

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KpiOnEP")]
	public partial class KpiOnEP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This shared argument with an empty name is reused for every changing event, so raising
		/// the event allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KpiOnEPId;
		
		private int _KpiId;
		
		private int _IDReport;
		
		private int _IDReportColumn;
		
		private System.Nullable<int> _IDReportColumnDate;
		
		private EntityRef<Report> _Report;

		/// <summary>
		/// This is the first of two references to ReportColumn; it follows IDReportColumn and is
		/// listed in the column's KpiOnEPs collection.
		/// </summary>
		private EntityRef<ReportColumn> _ReportColumn;

		/// <summary>
		/// This second reference follows the nullable IDReportColumnDate and is listed in the
		/// column's separate KpiOnEPs1 collection, so one column can hold rows in both roles.
		/// </summary>
		private EntityRef<ReportColumn> _ReportColumn1;

		private EntityRef<Kpi> _Kpi;

        #region KpiOnEP_CT

        public KpiOnEP()
		{
			this._Report = default(EntityRef<Report>);
			this._ReportColumn = default(EntityRef<ReportColumn>);
			this._ReportColumn1 = default(EntityRef<ReportColumn>);
			this._Kpi = default(EntityRef<Kpi>);
			OnCreated();
		}

        #endregion

        #region Properties KpiOnEP_CT

        /// <summary>
        /// The database generates this IDENTITY key: it is left out of inserts and read back
        /// afterwards, so it stays 0 on a new row until submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiOnEPId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiOnEPId
		{
			get
			{
				return this._KpiOnEPId;
			}
			set
			{
				if ((this._KpiOnEPId != value))
				{
					this.OnKpiOnEPIdChanging(value);
					this.SendPropertyChanging();
					this._KpiOnEPId = value;
					this.SendPropertyChanged("KpiOnEPId");
					this.OnKpiOnEPIdChanged();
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
					// The KPI key is locked once the Kpi reference is loaded or assigned. To
					// change it, assign Kpi instead, which writes the field without this check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL")]
		public int IDReport
		{
			get
			{
				return this._IDReport;
			}
			set
			{
				if ((this._IDReport != value))
				{
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportChanging(value);
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
					this.OnIDReportChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumn", DbType="Int NOT NULL")]
		public int IDReportColumn
		{
			get
			{
				return this._IDReportColumn;
			}
			set
			{
				if ((this._IDReportColumn != value))
				{
					if (this._ReportColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportColumnChanging(value);
					this.SendPropertyChanging();
					this._IDReportColumn = value;
					this.SendPropertyChanged("IDReportColumn");
					this.OnIDReportColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumnDate", DbType="Int")]
		public System.Nullable<int> IDReportColumnDate
		{
			get
			{
				return this._IDReportColumnDate;
			}
			set
			{
				if ((this._IDReportColumnDate != value))
				{
					// The optional date column key has the same lock. Setting it to null over a
					// number counts as a change, because the nullable != compares whether a value
					// is present as well as the value itself.
					if (this._ReportColumn1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportColumnDateChanging(value);
					this.SendPropertyChanging();
					this._IDReportColumnDate = value;
					this.SendPropertyChanged("IDReportColumnDate");
					this.OnIDReportColumnDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the Kpi link, this one has no DeleteOnNull, so setting Report to null resets
		/// IDReport to 0 without marking this row for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_KpiOnEP", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				// This runs when the reference differs or has never been loaded or assigned, so a
				// first assignment of null still takes effect and sets IDReport to 0.
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Setting the reference to null before Remove makes any re-entrant call
						// with null do nothing on this side.
						this._Report.Entity = null;
						previousValue.KpiOnEPs.Remove(this);
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.KpiOnEPs.Add(this);
						this._IDReport = value.IDReport;
					}
					else
					{
						this._IDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_KpiOnEP", Storage="_ReportColumn", ThisKey="IDReportColumn", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn
		{
			get
			{
				return this._ReportColumn.Entity;
			}
			set
			{
				ReportColumn previousValue = this._ReportColumn.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportColumn.Entity = null;
						previousValue.KpiOnEPs.Remove(this);
					}
					this._ReportColumn.Entity = value;
					if ((value != null))
					{
						// The row joins the new column's list and copies its key. For example, a
						// column with IDReportColumn 7 makes this row's IDReportColumn 7, with no
						// IDReportColumn events.
						value.KpiOnEPs.Add(this);
						this._IDReportColumn = value.IDReportColumn;
					}
					else
					{
						this._IDReportColumn = default(int);
					}
					this.SendPropertyChanged("ReportColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_KpiOnEP1", Storage="_ReportColumn1", ThisKey="IDReportColumnDate", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn1
		{
			get
			{
				return this._ReportColumn1.Entity;
			}
			set
			{
				ReportColumn previousValue = this._ReportColumn1.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportColumn1.Entity = null;
						// The date role uses the column's KpiOnEPs1 list, not KpiOnEPs, so moving
						// the date column leaves the main column link untouched.
						previousValue.KpiOnEPs1.Remove(this);
					}
					this._ReportColumn1.Entity = value;
					if ((value != null))
					{
						value.KpiOnEPs1.Add(this);
						// The date key takes the column's IDReportColumn, which is the OtherKey
						// named in the attribute.
						this._IDReportColumnDate = value.IDReportColumn;
					}
					else
					{
						// Clearing the date column stores null, not 0, which matches the nullable
						// Int column.
						this._IDReportColumnDate = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReportColumn1");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Kpi to null marks this row for deletion at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiOnEP", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Kpi Kpi
		{
			get
			{
				return this._Kpi.Entity;
			}
			set
			{
				Kpi previousValue = this._Kpi.Entity;
				if (((previousValue != value) 
							|| (this._Kpi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Kpi.Entity = null;
						previousValue.KpiOnEPs.Remove(this);
					}
					this._Kpi.Entity = value;
					if ((value != null))
					{
						value.KpiOnEPs.Add(this);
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

        #endregion

        #region Partial Methods KpiOnEP_CT

        /// <summary>
        /// These are optional hooks; without an implementing part, the calls do nothing.
        /// </summary>
        partial void OnCreated();
		
		partial void OnKpiOnEPIdChanging(int value);
		
		partial void OnKpiOnEPIdChanged();
		
		partial void OnKpiIdChanging(int value);
		
		partial void OnKpiIdChanged();
		
		partial void OnIDReportChanging(int value);
		
		partial void OnIDReportChanged();
		
		partial void OnIDReportColumnChanging(int value);
		
		partial void OnIDReportColumnChanged();
		
		partial void OnIDReportColumnDateChanging(System.Nullable<int> value);
		
		partial void OnIDReportColumnDateChanged();

        #endregion

        #region INotifyPropertyChanging Members KpiOnEP_CT

        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised before every write, including reference and list moves, so a subscribed tracker
		/// can keep the earlier values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        #endregion

        #region INotifyPropertyChanged Members KpiOnEP_CT

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// This alias over ReportColumn1 has no storage of its own. It delegates both ways, so the
		/// list moves and key copying happen in one setter only. It has no mapping attribute, so
		/// LINQ to SQL does not know it as a column or an association.
		/// </summary>
		public ReportColumn ReportColumnDate
		{
			get
			{
				return this.ReportColumn1;
			}
			set
			{
				this.ReportColumn1 = value;
			}
		}
	}

    #endregion

}
