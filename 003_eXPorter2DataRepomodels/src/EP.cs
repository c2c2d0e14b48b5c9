/*
 * Maps one row of the dbo.EP table for LINQ to SQL. The row is keyed by IDReport, which is also
 * its foreign key to a Report, and EPTypeName links it to an EPType. Every setter raises
 * PropertyChanging before a write and PropertyChanged after it, which lets a DataContext track
 * edits. The association setters keep both ends of each link and the copied key fields consistent.
 * The helper methods at the end walk from Report into its tables, columns, criteria, KPIs and LP
 * lines, so Report must be loaded or assigned before any of them is called.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using eXPorter2Common;
using eXPorter2DataRepo;

namespace eXPorter2DataRepo.models {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EP")]
	public class EP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call, so no allocation happens per change; listeners learn only that some property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReport;
		
		private string _EPName;
		
		private string _EPTypeName;
		
		private string _UserQuery;
		
		private string _Description;
		
		private bool _AllowModify;
		
		private string _DateTimeFormat;
		
		private bool _UsableInDrilldown;
		
		private System.Nullable<System.DateTime> _DateLastRun;
		
		private bool _IsHiddenFromMediumUsers;
		
		private bool _IsDemo;
		
		private int _SimpleTimePeriod;
		
		private EntitySet<VariableSequence> _VariableSequences;
		
		private EntityRef<EPType> _EPType;

		private EntityRef<Report> _Report;
		
		public EP()
		{
			// The attach and detach callbacks run whenever an item enters or leaves this set,
			// which keeps each VariableSequence's EP back-reference pointing at this entity.
			this._VariableSequences = new EntitySet<VariableSequence>(new Action<VariableSequence>(this.attach_VariableSequences), new Action<VariableSequence>(this.detach_VariableSequences));
			// A default EntityRef reports HasLoadedOrAssignedValue as false until the reference is
			// loaded or assigned, and the key setters below check that flag.
			this._EPType = default(EntityRef<EPType>);
			this._Report = default(EntityRef<Report>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Once a Report is attached, the key can only change through the Report
					// property; a direct change to a different ID throws, so the key and the
					// reference cannot disagree.
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Notifying before the write lets the change tracker capture the original
					// value.
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string EPName
		{
			get
			{
				return this._EPName;
			}
			set
			{
				if ((this._EPName != value))
				{
					this.SendPropertyChanging();
					this._EPName = value;
					this.SendPropertyChanged("EPName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPTypeName", DbType="NVarChar(50)")]
		public string EPTypeName
		{
			get
			{
				return this._EPTypeName;
			}
			set
			{
				if ((this._EPTypeName != value))
				{
					// This follows the same rule as IDReport: while an EPType is attached,
					// EPTypeName must be changed through the EPType property.
					if (this._EPType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EPTypeName = value;
					this.SendPropertyChanged("EPTypeName");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the optimistic concurrency comparison
		/// on updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserQuery", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string UserQuery
		{
			get
			{
				return this._UserQuery;
			}
			set
			{
				if ((this._UserQuery != value))
				{
					this.SendPropertyChanging();
					this._UserQuery = value;
					this.SendPropertyChanged("UserQuery");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTimeFormat", DbType="NVarChar(50)")]
		public string DateTimeFormat
		{
			get
			{
				return this._DateTimeFormat;
			}
			set
			{
				if ((this._DateTimeFormat != value))
				{
					this.SendPropertyChanging();
					this._DateTimeFormat = value;
					this.SendPropertyChanged("DateTimeFormat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsableInDrilldown", DbType="Bit NOT NULL")]
		public bool UsableInDrilldown
		{
			get
			{
				return this._UsableInDrilldown;
			}
			set
			{
				if ((this._UsableInDrilldown != value))
				{
					this.SendPropertyChanging();
					this._UsableInDrilldown = value;
					this.SendPropertyChanged("UsableInDrilldown");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateLastRun", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DateLastRun
		{
			get
			{
				return this._DateLastRun;
			}
			set
			{
				if ((this._DateLastRun != value))
				{
					this.SendPropertyChanging();
					this._DateLastRun = value;
					this.SendPropertyChanged("DateLastRun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHiddenFromMediumUsers", DbType="Bit NOT NULL")]
		public bool IsHiddenFromMediumUsers
		{
			get
			{
				return this._IsHiddenFromMediumUsers;
			}
			set
			{
				if ((this._IsHiddenFromMediumUsers != value))
				{
					this.SendPropertyChanging();
					this._IsHiddenFromMediumUsers = value;
					this.SendPropertyChanged("IsHiddenFromMediumUsers");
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
		
		/// <summary>
		/// The value is stored as a plain int and cast to ESimpleTimePeriod by
		/// PrintSimpleTimePeriod and GetNumberOfDaysInWeekExecByDailyKpiLP.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimpleTimePeriod", DbType="Int NOT NULL")]
		public int SimpleTimePeriod
		{
			get
			{
				return this._SimpleTimePeriod;
			}
			set
			{
				if ((this._SimpleTimePeriod != value))
				{
					this.SendPropertyChanging();
					this._SimpleTimePeriod = value;
					this.SendPropertyChanged("SimpleTimePeriod");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EP_VariableSequence", Storage="_VariableSequences", ThisKey="IDReport", OtherKey="IDReport")]
		public EntitySet<VariableSequence> VariableSequences
		{
			get
			{
				return this._VariableSequences;
			}
			set
			{
				// Assign refills the existing set rather than replacing it, so the attach and
				// detach callbacks fire for each item that moves in or out.
				this._VariableSequences.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EPType_EP", Storage="_EPType", ThisKey="EPTypeName", OtherKey="EPTypeName", IsForeignKey=true)]
		public EPType EPType
		{
			get
			{
				return this._EPType.Entity;
			}
			set
			{
				EPType previousValue = this._EPType.Entity;
				// The body also runs when the value is unchanged but nothing has been loaded yet,
				// so assigning null at that point still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._EPType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first. If removing this entity from the old
						// parent's collection calls back into this setter with null, the check
						// above then sees no change and returns.
						this._EPType.Entity = null;
						previousValue.EPs.Remove(this);
					}
					this._EPType.Entity = value;
					if ((value != null))
					{
						value.EPs.Add(this);
						// The foreign key is copied straight into the field. The EPTypeName setter
						// would throw here, because _EPType now holds a value.
						this._EPTypeName = value.EPTypeName;
					}
					else
					{
						// Detaching from an EPType also nulls the key.
						this._EPTypeName = default(string);
					}
					this.SendPropertyChanged("EPType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EP", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Report.Entity = null;
						// The link is one-to-one, so the old Report loses its EP and the new
						// Report's EP is set to this entity.
						previousValue.EP = null;
					}

					this._Report.Entity = value;
					if ((value != null))
					{
						value.EP = this;
						// The key is written to the field directly for the same reason as
						// _EPTypeName above. Setting Report to null resets IDReport to 0.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
		
		/// <summary>
		/// The notification runs before the back-reference is set, so the tracker records this
		/// entity as modified.
		/// </summary>
		private void attach_VariableSequences(VariableSequence entity)
		{
			this.SendPropertyChanging();
			entity.EP = this;
		}
		
		private void detach_VariableSequences(VariableSequence entity)
		{
			this.SendPropertyChanging();
			entity.EP = null;
		}

		/// <summary>
		/// Returns the aggregated columns from all of the report's tables: columns that are not
		/// excluded and whose GroupFunction is set and is not NONE. They are sorted by
		/// GroupByOrder. A column with a null GroupFunction is left out.
		/// </summary>
		public List<ReportColumn> GetValueColumns() {
			var valueCols = from rt in Report.ReportTables
							from rc in rt.ReportColumns
							where !rc.Exclude && rc.GroupFunction != null && rc.GroupFunction != (byte)EColumnFunction.NONE
							orderby rc.GroupByOrder
							select rc;
			return valueCols.ToList();
		}
		/// <summary>
		/// Returns the columns whose GroupFunction is exactly NONE, sorted by GroupByOrder. Unlike
		/// the value columns, Exclude is not tested here, so excluded columns are included.
		/// </summary>
		public List<ReportColumn> GetGroupColumns() {
			var valueCols = from rt in Report.ReportTables
							from rc in rt.ReportColumns
							where rc.GroupFunction != null && rc.GroupFunction == (byte)EColumnFunction.NONE
							orderby rc.GroupByOrder
							select rc;
			return valueCols.ToList();
		}
		/// <summary>
		/// Returns the selected, non-excluded columns in OutputSequence order.
		/// </summary>
		public List<ReportColumn> GetOutputColumns() {
			var valueCols = from rt in Report.ReportTables
							from rc in rt.ReportColumns
							where !rc.Exclude && rc.IsSelected
							orderby rc.OutputSequence
							select rc;
			return valueCols.ToList();
		}
		/// <summary>
		/// Builds a list that starts with the report's own dictionary. It then adds, for each
		/// runtime variable used by any criterion that has a DictColumn, the dictionary that owns
		/// that column. Duplicates are kept: two criteria whose variables use the report's own
		/// dictionary yield that dictionary three times.
		/// </summary>
		public List<Dictionary> GetDictionaries() {
			List<Dictionary> dictionaries = new List<Dictionary>();
			Report report = Report;
			dictionaries.Add(Report.Dictionary);
			var reportCrits = from rt in report.ReportTables
							  from rc in rt.ReportColumns
							  from crit in rc.ReportCriterias
							  select crit;
			List<VarRuntime> vars = new List<VarRuntime>();
			foreach (ReportCriteria crit in reportCrits) {
				// Each criterion can contribute up to three variables, and null slots are skipped.
				if (crit.VarRuntime != null) {
					vars.Add(crit.VarRuntime);
				}
				if (crit.VarRuntime1 != null) {
					vars.Add(crit.VarRuntime1);
				}
				if (crit.VarRuntime2 != null) {
					vars.Add(crit.VarRuntime2);
				}
			}
			foreach (VarRuntime var in vars) {
				if (var.DictColumn != null) {
					dictionaries.Add(var.DictColumn.DictTable.Dictionary);
				}
			}
			return dictionaries;
		}

		/// <summary>
		/// Manual maps to an empty string, and any integer outside the four known values throws.
		/// </summary>
		public string PrintSimpleTimePeriod()
		{
			switch ((eXPorter2Common.ESimpleTimePeriod)SimpleTimePeriod)
			{
				case eXPorter2Common.ESimpleTimePeriod.Manual:
					return "";
				case ESimpleTimePeriod.Daily:
					return "daily";
				case ESimpleTimePeriod.Weekly:
					return "weekly";
				case ESimpleTimePeriod.Monthly:
					return "monthly";
				default:
					throw new Exception("Unknown ESimpleTimePeriod value.");
			}
		}

		public List<Kpi> GetKpisUsingEP()
		{
			// One Kpi is returned per KpiOnEP link, so a Kpi linked twice appears twice.
			return Report.KpiOnEPs.Select(ke => ke.Kpi).ToList();
		}

		public LP GetCurSystemLP()
		{
			// SingleOrDefault returns null when no line parameter belongs to a system LP. It
			// throws when two or more do, even when both point to the same LP, because Select
			// yields one LP per link.
			LP curSystemLP = Report.LPLineParamEPs.Where(lpLineParamEP => lpLineParamEP.LPLine.LP.IsSystemLP).Select(lpLineParamEP =>
				lpLineParamEP.LPLine.LP).SingleOrDefault();
			return curSystemLP;
		}

		public int GetNumberOfDaysInWeekExecByDailyKpiLP()
		{
			// The checks run in order: the EP must be daily, it must belong to a system LP, and
			// that LP must have exactly one daily definition; otherwise the method throws.
			if (SimpleTimePeriod != (int)ESimpleTimePeriod.Daily)
			{
				throw new Exception("This EP is not added to a daily KPI LP.");
			}
			LP curSystemLP = GetCurSystemLP();
			if (curSystemLP == null)
			{
				throw new Exception("EP is not in any KPI LP.");
			}
			// SingleOrDefault throws if the LP has more than one daily definition.
			KpiLPDailyDef kpiLPDailyDef = curSystemLP.KpiLPDailyDefs.SingleOrDefault();
			if (kpiLPDailyDef == null)
			{
				throw new Exception("Daily KPI EP is added to a KPI LP, which is not scheduled daily.");
			}
			// Each weekday flag adds one; for example, Monday to Friday true with Saturday and
			// Sunday false gives 5.
			int daysInWeekExec = (kpiLPDailyDef.Monday ? 1 : 0) + (kpiLPDailyDef.Tuesday ? 1 : 0) +
								  (kpiLPDailyDef.Wednesday ? 1 : 0) + (kpiLPDailyDef.Thursday ? 1 : 0) +
								  (kpiLPDailyDef.Friday ? 1 : 0) + (kpiLPDailyDef.Saturday ? 1 : 0) +
								  (kpiLPDailyDef.Sunday ? 1 : 0);
			return daysInWeekExec;
		}

	}
	
}
#pragma warning restore 1591
