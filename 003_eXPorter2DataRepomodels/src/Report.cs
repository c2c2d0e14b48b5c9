/*
 * Maps one row of the dbo.Report table to an object for LINQ to SQL: the report's scalar settings,
 * such as its query texts and trim and null flags, plus links to related rows. Each scalar setter
 * changes its field only when the new value differs, raising PropertyChanging before and
 * PropertyChanged after, and a change-tracking DataContext uses these events to learn that the
 * entity changed. One-to-many links are EntitySets whose attach and detach callbacks set or clear
 * each child's Report. One-to-one links are EntityRefs whose setters unlink the old partner and
 * link the new one both ways, while the Dictionary reference is the only foreign-key side and
 * keeps DictName in step with it.
 */
namespace eXPorter2DataRepo.models
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;


	/// <summary>
	/// Columns and associations are declared by attributes on the properties, and each Storage
	/// value names the private field the mapper reads and writes directly, bypassing the setters.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Report")]
	public class Report : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every changing notice: its property name is empty, so
		/// listeners learn only that some property of this object is about to change, not which
		/// one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReport;
		
		private string _DictName;
		
		private string _CreatorName;
		
		private System.DateTime _DateCreated;
		
		private string _ModificatorName;
		
		private System.Nullable<System.DateTime> _DateModified;
		
		private bool _UseDistinct;
		
		private string _Query;

		private string _QueryForUseInUserQuery;
		
		private bool _ReplaceNullColumns;
		
		private bool _TrimColumns;
		
		private bool _CriteriasCI;
		
		private bool _TrimCriterias;
		
		private string _QueryForDrilldown;
		
		/// <summary>
		/// EntitySet fields hold child collections and EntityRef fields hold single partners; both
		/// are created in the constructor before any property is touched.
		/// </summary>
		private EntitySet<ComputedField> _ComputedFields;
		
		private EntityRef<View> _View;
		
		private EntityRef<EPExcel> _EPExcel;

		private EntityRef<EPHTML> _EPHTML;
		
		private EntityRef<EPSQLServer> _EPSQLServer;
		
		private EntityRef<EPText> _EPText;
		
		private EntityRef<EPXML> _EPXML;
		
		private EntitySet<FileCopy> _FileCopies;
		
		private EntitySet<LPLineParamEP> _LPLineParamEPs;
		
		private EntityRef<OwnershipEP> _OwnershipEP;
		
		private EntitySet<ReportTable> _ReportTables;
		
		private EntitySet<UserEP> _UserEPs;
		
		private EntitySet<UsergroupEP> _UsergroupEPs;
		
		private EntitySet<UserReportPreference> _UserReportPreferences;
		
		private EntityRef<EPAccess> _EPAccess;
		
		private EntityRef<EP> _EP;
		
		private EntityRef<EPCSV> _EPCSV;
		
		private EntitySet<KpiOnEP> _KpiOnEPs;
		
		private EntitySet<KpiEPExecution> _KpiEPExecutions;
		
		private EntityRef<Dictionary> _Dictionary;
		
		public Report()
		{
			// Each EntitySet gets an attach and a detach callback, so adding a child to the set
			// points that child's Report at this object and removing it clears the link, keeping
			// both directions consistent without callers doing it.
			this._ComputedFields = new EntitySet<ComputedField>(new Action<ComputedField>(this.attach_ComputedFields), new Action<ComputedField>(this.detach_ComputedFields));
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
            // which the association setters and the DictName guard below test.
            this._View = default(EntityRef<View>);
            this._EPExcel = default(EntityRef<EPExcel>);
			this._EPHTML = default(EntityRef<EPHTML>);
			this._EPSQLServer = default(EntityRef<EPSQLServer>);
			this._EPText = default(EntityRef<EPText>);
			this._EPXML = default(EntityRef<EPXML>);
			this._FileCopies = new EntitySet<FileCopy>(new Action<FileCopy>(this.attach_FileCopies), new Action<FileCopy>(this.detach_FileCopies));
			this._LPLineParamEPs = new EntitySet<LPLineParamEP>(new Action<LPLineParamEP>(this.attach_LPLineParamEPs), new Action<LPLineParamEP>(this.detach_LPLineParamEPs));
            this._OwnershipEP = default(EntityRef<OwnershipEP>);
			this._ReportTables = new EntitySet<ReportTable>(new Action<ReportTable>(this.attach_ReportTables), new Action<ReportTable>(this.detach_ReportTables));
			this._UserEPs = new EntitySet<UserEP>(new Action<UserEP>(this.attach_UserEPs), new Action<UserEP>(this.detach_UserEPs));
			this._UsergroupEPs = new EntitySet<UsergroupEP>(new Action<UsergroupEP>(this.attach_UsergroupEPs), new Action<UsergroupEP>(this.detach_UsergroupEPs));
			this._UserReportPreferences = new EntitySet<UserReportPreference>(new Action<UserReportPreference>(this.attach_UserReportPreferences), new Action<UserReportPreference>(this.detach_UserReportPreferences));
			this._EPAccess = default(EntityRef<EPAccess>);
			this._EP = default(EntityRef<EP>);
			this._EPCSV = default(EntityRef<EPCSV>);
			this._KpiOnEPs = new EntitySet<KpiOnEP>(new Action<KpiOnEP>(this.attach_KpiOnEPs), new Action<KpiOnEP>(this.detach_KpiOnEPs));
			this._KpiEPExecutions = new EntitySet<KpiEPExecution>(new Action<KpiEPExecution>(this.attach_KpiEPExecutions), new Action<KpiEPExecution>(this.detach_KpiEPExecutions));
            this._Dictionary = default(EntityRef<Dictionary>);
		}
		
		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert reads the new value back
		/// into _IDReport after an insert, so a new unsaved Report holds 0. Most child associations
		/// match their key column to this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDReport
		{
			get
			{
				return this._IDReport;
			}
			set
			{
				// Equal values return without raising either event, so assigning the current value
				// again does not mark the entity as changed.
				if ((this._IDReport != value))
				{
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DictName", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string DictName
		{
			get
			{
				return this._DictName;
			}
			set
			{
				if ((this._DictName != value))
				{
					// While a Dictionary is loaded or assigned, the key can change only through
					// the Dictionary property, and changing it here throws. Assigning the same
					// name passes the equality test first and does not throw.
					if (this._Dictionary.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DictName = value;
					this.SendPropertyChanged("DictName");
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
					this.SendPropertyChanging();
					this._CreatorName = value;
					this.SendPropertyChanged("CreatorName");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime stores minutes only, within a range starting in 1900, so a default
		/// DateTime of year 1 left on a new object cannot be stored when saved.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DateModified
		{
			get
			{
				return this._DateModified;
			}
			set
			{
				// The comparison on Nullable<DateTime> is lifted: null against null counts as
				// equal and raises nothing, while null against any date counts as a change.
				if ((this._DateModified != value))
				{
					this.SendPropertyChanging();
					this._DateModified = value;
					this.SendPropertyChanged("DateModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseDistinct", DbType="Bit NOT NULL")]
		public bool UseDistinct
		{
			get
			{
				return this._UseDistinct;
			}
			set
			{
				if ((this._UseDistinct != value))
				{
					this.SendPropertyChanging();
					this._UseDistinct = value;
					this.SendPropertyChanged("UseDistinct");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this large text column out of the optimistic concurrency check
		/// on update, so a concurrent change to it alone raises no conflict on save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Query", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Query
		{
			get
			{
				return this._Query;
			}
			set
			{
				if ((this._Query != value))
				{
					this.SendPropertyChanging();
					this._Query = value;
					this.SendPropertyChanged("Query");
				}
			}
		}

        /// <summary>
        /// Same update rule as Query, but mapped to a Text column rather than NText.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_QueryForUseInUserQuery", DbType = "Text", UpdateCheck = UpdateCheck.Never)]
        public string QueryForUseInUserQuery
        {
            get
            {
                return this._QueryForUseInUserQuery;
            }
            set
            {
                if ((this._QueryForUseInUserQuery != value))
                {
                    this.SendPropertyChanging();
                    this._QueryForUseInUserQuery = value;
                    this.SendPropertyChanged("QueryForUseInUserQuery");
                }
            }
        }

		/// <summary>
		/// This and the other Bit NOT NULL flags start as false on a new object, and that value is
		/// what gets stored unless a setter changes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplaceNullColumns", DbType="Bit NOT NULL")]
		public bool ReplaceNullColumns
		{
			get
			{
				return this._ReplaceNullColumns;
			}
			set
			{
				if ((this._ReplaceNullColumns != value))
				{
					this.SendPropertyChanging();
					this._ReplaceNullColumns = value;
					this.SendPropertyChanged("ReplaceNullColumns");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrimColumns", DbType="Bit NOT NULL")]
		public bool TrimColumns
		{
			get
			{
				return this._TrimColumns;
			}
			set
			{
				if ((this._TrimColumns != value))
				{
					this.SendPropertyChanging();
					this._TrimColumns = value;
					this.SendPropertyChanged("TrimColumns");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriasCI", DbType="Bit NOT NULL")]
		public bool CriteriasCI
		{
			get
			{
				return this._CriteriasCI;
			}
			set
			{
				if ((this._CriteriasCI != value))
				{
					this.SendPropertyChanging();
					this._CriteriasCI = value;
					this.SendPropertyChanged("CriteriasCI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrimCriterias", DbType="Bit NOT NULL")]
		public bool TrimCriterias
		{
			get
			{
				return this._TrimCriterias;
			}
			set
			{
				if ((this._TrimCriterias != value))
				{
					this.SendPropertyChanging();
					this._TrimCriterias = value;
					this.SendPropertyChanged("TrimCriterias");
				}
			}
		}
		
		/// <summary>
		/// Excluded from the concurrency check on update, like Query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryForDrilldown", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string QueryForDrilldown
		{
			get
			{
				return this._QueryForDrilldown;
			}
			set
			{
				if ((this._QueryForDrilldown != value))
				{
					this.SendPropertyChanging();
					this._QueryForDrilldown = value;
					this.SendPropertyChanged("QueryForDrilldown");
				}
			}
		}

        /// <summary>
        /// One-to-many: ComputedField rows whose IDReport equals this report's IDReport.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_ComputedField", Storage="_ComputedFields", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<ComputedField> ComputedFields
		{
			get
			{
				return this._ComputedFields;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing the
				// field, so the callbacks wired in the constructor stay in force.
				this._ComputedFields.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one, with the key held on the View side as its IDReport; IsForeignKey false means
		/// this report has no key column to rewrite when the partner changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_View", Storage="_View", ThisKey="IDReport", OtherKey="IDReport", IsUnique=true, IsForeignKey=false)]
		public View View
		{
			get
			{
				return this._View.Entity;
			}
			set
			{
				View previousValue = this._View.Entity;
				// Passes when the partner differs or when nothing has been loaded or assigned yet,
				// so even a first assignment of null is recorded and raises the events.
				if (((previousValue != value) 
							|| (this._View.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old partner is dropped from this side first, then its back-reference is
					// cleared, and only then is the new partner stored and pointed back here.
					// Example: replacing View A with View B leaves A.Report null and B.Report set
					// to this report.
					if ((previousValue != null))
					{
						this._View.Entity = null;
						previousValue.Report = null;
					}
					this._View.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("View");
				}
			}
		}
        
        /// <summary>
        /// One-to-one, matched on EPIDReport on the partner's side; the setter repeats the
        /// unlink-then-link steps used for View.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Report_EPExcel", Storage = "_EPExcel", ThisKey = "IDReport", OtherKey = "EPIDReport", IsUnique = true, IsForeignKey = false)]
        public EPExcel EPExcel
		{
			get
			{
				return this._EPExcel.Entity;
			}
			set
			{
				EPExcel previousValue = this._EPExcel.Entity;
				if (((previousValue != value) 
							|| (this._EPExcel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPExcel.Entity = null;
						previousValue.Report = null;
					}
					this._EPExcel.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPExcel");
				}
			}
		}
		
		/// <summary>
		/// Same one-to-one pattern as EPExcel, keyed on the partner's EPIDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPHTML", Storage="_EPHTML", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPHTML EPHTML
		{
			get
			{
				return this._EPHTML.Entity;
			}
			set
			{
				EPHTML previousValue = this._EPHTML.Entity;
				if (((previousValue != value) 
							|| (this._EPHTML.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPHTML.Entity = null;
						previousValue.Report = null;
					}
					this._EPHTML.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPHTML");
				}
			}
		}
		
		/// <summary>
		/// Same one-to-one pattern, keyed on the partner's EPIDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPSQLServer", Storage="_EPSQLServer", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPSQLServer EPSQLServer
		{
			get
			{
				return this._EPSQLServer.Entity;
			}
			set
			{
				EPSQLServer previousValue = this._EPSQLServer.Entity;
				if (((previousValue != value) 
							|| (this._EPSQLServer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPSQLServer.Entity = null;
						previousValue.Report = null;
					}
					this._EPSQLServer.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPSQLServer");
				}
			}
		}
		
		/// <summary>
		/// Same one-to-one pattern, keyed on the partner's EPIDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPText", Storage="_EPText", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPText EPText
		{
			get
			{
				return this._EPText.Entity;
			}
			set
			{
				EPText previousValue = this._EPText.Entity;
				if (((previousValue != value) 
							|| (this._EPText.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPText.Entity = null;
						previousValue.Report = null;
					}
					this._EPText.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPText");
				}
			}
		}
		
		/// <summary>
		/// Same one-to-one pattern, keyed on the partner's EPIDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPXML", Storage="_EPXML", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPXML EPXML
		{
			get
			{
				return this._EPXML.Entity;
			}
			set
			{
				EPXML previousValue = this._EPXML.Entity;
				if (((previousValue != value) 
							|| (this._EPXML.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPXML.Entity = null;
						previousValue.Report = null;
					}
					this._EPXML.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPXML");
				}
			}
		}
		
		/// <summary>
		/// One-to-many, but the children match this report's IDReport against their EPIDReport
		/// column rather than an IDReport column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_FileCopy", Storage="_FileCopies", ThisKey="IDReport", OtherKey="EPIDReport")]
		public EntitySet<FileCopy> FileCopies
		{
			get
			{
				return this._FileCopies;
			}
			set
			{
				this._FileCopies.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many on the children's IDReport; Assign in the setter keeps the attach and detach
		/// callbacks in force.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_LPLineParamEP", Storage="_LPLineParamEPs", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<LPLineParamEP> LPLineParamEPs
		{
			get
			{
				return this._LPLineParamEPs;
			}
			set
			{
				this._LPLineParamEPs.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one on the partner's EPIDReport, with the same unlink-then-link setter as View.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_OwnershipEP", Storage="_OwnershipEP", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public OwnershipEP OwnershipEP
		{
			get
			{
				return this._OwnershipEP.Entity;
			}
			set
			{
				OwnershipEP previousValue = this._OwnershipEP.Entity;
				if (((previousValue != value) 
							|| (this._OwnershipEP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OwnershipEP.Entity = null;
						previousValue.Report = null;
					}
					this._OwnershipEP.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("OwnershipEP");
				}
			}
		}
		
		/// <summary>
		/// One-to-many on the children's IDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_ReportTable", Storage="_ReportTables", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<ReportTable> ReportTables
		{
			get
			{
				return this._ReportTables;
			}
			set
			{
				this._ReportTables.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many matched on the children's EPIDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_UserEP", Storage="_UserEPs", ThisKey="IDReport", OtherKey="EPIDReport")]
		public EntitySet<UserEP> UserEPs
		{
			get
			{
				return this._UserEPs;
			}
			set
			{
				this._UserEPs.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many matched on the children's EPIDReport, like UserEPs.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_UsergroupEP", Storage="_UsergroupEPs", ThisKey="IDReport", OtherKey="EPIDReport")]
		public EntitySet<UsergroupEP> UsergroupEPs
		{
			get
			{
				return this._UsergroupEPs;
			}
			set
			{
				this._UsergroupEPs.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many on the children's IDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_UserReportPreference", Storage="_UserReportPreferences", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<UserReportPreference> UserReportPreferences
		{
			get
			{
				return this._UserReportPreferences;
			}
			set
			{
				this._UserReportPreferences.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one on the partner's EPIDReport, same setter steps as View.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPAccess", Storage="_EPAccess", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPAccess EPAccess
		{
			get
			{
				return this._EPAccess.Entity;
			}
			set
			{
				EPAccess previousValue = this._EPAccess.Entity;
				if (((previousValue != value) 
							|| (this._EPAccess.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPAccess.Entity = null;
						previousValue.Report = null;
					}
					this._EPAccess.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPAccess");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other EP-prefixed partners, EP matches this report's key against an IDReport
		/// column on its side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EP", Storage="_EP", ThisKey="IDReport", OtherKey="IDReport", IsUnique=true, IsForeignKey=false)]
		public EP EP
		{
			get
			{
				return this._EP.Entity;
			}
			set
			{
				EP previousValue = this._EP.Entity;
				if (((previousValue != value) 
							|| (this._EP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EP.Entity = null;
						previousValue.Report = null;
					}
					this._EP.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPCSV", Storage="_EPCSV", ThisKey="IDReport", OtherKey="EPIDReport", IsUnique=true, IsForeignKey=false)]
		public EPCSV EPCSV
		{
			get
			{
				return this._EPCSV.Entity;
			}
			set
			{
				EPCSV previousValue = this._EPCSV.Entity;
				if (((previousValue != value) 
							|| (this._EPCSV.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EPCSV.Entity = null;
						previousValue.Report = null;
					}
					this._EPCSV.Entity = value;
					if ((value != null))
					{
						value.Report = this;
					}
					this.SendPropertyChanged("EPCSV");
				}
			}
		}
		
		/// <summary>
		/// One-to-many on the children's IDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_KpiOnEP", Storage="_KpiOnEPs", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<KpiOnEP> KpiOnEPs
		{
			get
			{
				return this._KpiOnEPs;
			}
			set
			{
				this._KpiOnEPs.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-many on the children's IDReport.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_KpiEPExecution", Storage="_KpiEPExecutions", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<KpiEPExecution> KpiEPExecutions
		{
			get
			{
				return this._KpiEPExecutions;
			}
			set
			{
				this._KpiEPExecutions.Assign(value);
			}
		}
		
        /// <summary>
        /// The only association whose key lives on this report: DictName here must equal the
        /// Dictionary's DictName, so assigning the entity also rewrites the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Dictionary_Report", Storage = "_Dictionary", ThisKey = "DictName", OtherKey = "DictName", IsForeignKey = true)]
        public Dictionary Dictionary
		{
			get
			{
				return this._Dictionary.Entity;
			}
			set
			{
				Dictionary previousValue = this._Dictionary.Entity;
				if (((previousValue != value) 
							|| (this._Dictionary.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Dictionary.Entity = null;
						// Removing this report from the old Dictionary's Reports and adding it to
						// the new one keeps that side's collection in step; the local reference is
						// already cleared when the removal runs.
						previousValue.Reports.Remove(this);
					}
					this._Dictionary.Entity = value;
					if ((value != null))
					{
						value.Reports.Add(this);
						// Writes the field, not the DictName property, because the reference now
						// holds an assigned value and that setter would throw. Example: assigning
						// a Dictionary whose DictName is "Sales" sets DictName to "Sales" and
						// raises only a "Dictionary" change notice.
						this._DictName = value.DictName;
					}
					else
					{
						// Clearing the Dictionary also clears the key to null, which the NOT NULL
						// DictName column cannot store.
						this._DictName = default(string);
					}
					this.SendPropertyChanged("Dictionary");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a value changes, always with the shared empty-name args, and does nothing
		/// when no one subscribes. Being virtual, a derived class can change how the notice goes
		/// out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after a value changes, carrying the property's name in a new args object each
		/// time; with no subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the ComputedFields set when a child is added: the changing notice goes out
		/// before the child's Report is pointed at this report.
		/// </summary>
		private void attach_ComputedFields(ComputedField entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set: the changing notice goes out, then the child's
		/// Report is cleared.
		/// </summary>
		private void detach_ComputedFields(ComputedField entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		
		/// <summary>
		/// Attach callback for FileCopies, same order as for ComputedFields: notice first, then
		/// link.
		/// </summary>
		private void attach_FileCopies(FileCopy entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		/// <summary>
		/// Detach callback for FileCopies: notice first, then the child's Report is cleared.
		/// </summary>
		private void detach_FileCopies(FileCopy entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for LPLineParamEPs, linking the added child back to this report.
		/// </summary>
		private void attach_LPLineParamEPs(LPLineParamEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_LPLineParamEPs(LPLineParamEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for ReportTables, linking the added child back to this report.
		/// </summary>
		private void attach_ReportTables(ReportTable entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_ReportTables(ReportTable entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for UserEPs, linking the added child back to this report.
		/// </summary>
		private void attach_UserEPs(UserEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_UserEPs(UserEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for UsergroupEPs, linking the added child back to this report.
		/// </summary>
		private void attach_UsergroupEPs(UsergroupEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_UsergroupEPs(UsergroupEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for UserReportPreferences, linking the added child back to this report.
		/// </summary>
		private void attach_UserReportPreferences(UserReportPreference entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_UserReportPreferences(UserReportPreference entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for KpiOnEPs, linking the added child back to this report.
		/// </summary>
		private void attach_KpiOnEPs(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		private void detach_KpiOnEPs(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
		
		/// <summary>
		/// Attach callback for KpiEPExecutions, linking the added child back to this report.
		/// </summary>
		private void attach_KpiEPExecutions(KpiEPExecution entity)
		{
			this.SendPropertyChanging();
			entity.Report = this;
		}
		
		/// <summary>
		/// Detach callback for KpiEPExecutions: notice first, then the removed child's Report is
		/// cleared.
		/// </summary>
		private void detach_KpiEPExecutions(KpiEPExecution entity)
		{
			this.SendPropertyChanging();
			entity.Report = null;
		}
	}
}
#pragma warning restore 1591
