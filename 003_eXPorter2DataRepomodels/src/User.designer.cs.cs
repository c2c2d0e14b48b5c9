/*
 * Maps one row of the dbo.[User] table, keyed by UserName, as a LINQ to SQL entity that reports
 * its own edits. Each column property writes its backing field only when the new value differs,
 * raising PropertyChanging before the write and PropertyChanged after it, which a DataContext can
 * use to track changes. Child collections are EntitySets whose attach and detach callbacks set or
 * clear the child's User reference. The Usergroup and Dashboard references keep their key columns
 * and the other side's Users collection in step. The HasRightTo methods and CanUseLP answer access
 * questions by searching those collections in memory.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// Every property below names a private field in its Storage argument, so LINQ to SQL fills
	/// loaded rows through the fields and bypasses the setters and their events while
	/// materializing.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[User]")]
	public class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed on every PropertyChanging raise. Its PropertyName is
		/// empty, so a listener learns that something on this User is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key backing field. The scalar fields that follow each back one mapped column,
		/// and a new User starts with null strings, false flags, zero numbers and empty nullables
		/// until they are set or loaded.
		/// </summary>
		private string _UserName;
		
		private string _Password;
		
		private string _FullName;
		
		private string _Email;
		
		/// <summary>
		/// The Is... role flags are independent Bit columns. Setting one never alters another, and
		/// nothing in this class requires any particular combination of them.
		/// </summary>
		private bool _IsAdmin;
		
		private bool _IsDesigner;
		
		private bool _IsNonDesigner;
		
		private bool _IsDashDesigner;
		
		private bool _IsDashUser;
		
		private string _UsergroupName;

		/// <summary>
		/// Nullable value-type fields map columns that allow NULL. Null is kept apart from 0, so a
		/// TinyInt column with no value reads back as null rather than 0.
		/// </summary>
		private System.Nullable<byte> _LastRole;
		
		private System.Nullable<int> _Lang;
		
		private string _DefWorkbook;
		
		private string _DefSheet;
		
		private System.Nullable<int> _PreviewRecCount;
		
		/// <summary>
		/// Plain int for an Int NOT NULL column, so a new User holds 0 here until a value is
		/// assigned or loaded.
		/// </summary>
		private int _UserType;
		
		private System.Nullable<int> _RuntimeVarListLimit;
		
		private string _DashboardNameDef;
		
		private bool _AllowModifySQL;
		
		private bool _AllowInteractiveFileCopy;
		
		private string _SMSAddress;
		
		private string _CSSName;
		
		private short _PagesizeEPs;
		
		private short _PagesizeLPs;
		
		private short _PagesizeOutputs;
		
		private bool _ShowColDictName;
		
		private bool _ShowColRunVar;
		
		private bool _ShowColEPType;
		
		private bool _ShowColLPType;
		
		private bool _ShowColSize;
		
		private bool _ShowColType;
		
		private bool _ShowColDateMod;
		
		private bool _ShowColEPLastRun;
		
		private bool _ShowColLPLastRun;
		
		private bool _Active;
		
		private bool _ReplaceNullColumnsDef;
		
		private bool _TrimColumnsDef;
		
		private bool _CriteriasCIDef;
		
		private bool _TrimCriteriasDef;
		
		private bool _IsDrillDesigner;
		
		private bool _IsDrillUser;
		
		private bool _CountAllRowsInPreview;
		
		private bool _DisplayDemoDashboards;
		
		private bool _DisplayDemoDrilldowns;

		private bool _IsKpiDesigner;

		private bool _IsKpiUser;
		
		private bool _IsProDesigner;
		
		private bool _IsProUser; 
		
		private bool _DisplayDemoKpis;

		/// <summary>
		/// Each EntitySet field is created once in the constructor with this user's attach and
		/// detach callbacks and is never replaced afterwards. The association setters only reassign
		/// its contents.
		/// </summary>
		private EntitySet<DrilldownSetCust> _DrilldownSetCusts;
		
		private EntitySet<DrilldownSetItemCust> _DrilldownSetItemCusts;

		private EntitySet<FileCopy> _FileCopies;
		
		private EntitySet<OwnershipDashboard> _OwnershipDashboards;
		
		private EntitySet<OwnershipDict> _OwnershipDicts;
		
		private EntitySet<OwnershipEP> _OwnershipEPs;

		private EntitySet<OwnershipLP> _OwnershipLPs;

		private EntitySet<UserDash> _UserDashes;
		
		/// <summary>
		/// Reference to the single UserDefDict row that shares this UserName. Default means nothing
		/// has been loaded or assigned yet.
		/// </summary>
		private EntityRef<UserDefDict> _UserDefDict;

		private EntitySet<UserDict> _UserDicts;
		
		private EntitySet<UserDrilldown> _UserDrilldowns;

		private EntitySet<UserDrilldownSet> _UserDrilldownSets;

		private EntitySet<UserEP> _UserEPs;
		
		private EntitySet<UserLastLPUsed> _UserLastLPUseds;
		
		private EntitySet<UserLP> _UserLPs;
		
		private EntitySet<UserLPPreference> _UserLPPreferences;

		private EntitySet<UserReportPreference> _UserReportPreferences;
		
		private EntitySet<VarPredefined> _VarPredefineds;
		
		private EntitySet<VarRuntime> _VarRuntimes;

		private EntitySet<Schedule> _Schedules;

		private EntitySet<DrilldownSet> _DrilldownSets;

		private EntitySet<DrilldownLayerCust> _DrilldownLayerCusts;
		
		private EntitySet<DrilldownValueColumnCust> _DrilldownValueColumnCusts;
		
		private EntitySet<Drilldown> _Drilldowns;
		
		private EntitySet<DrilldownCust> _DrilldownCusts;

		private EntitySet<KpiHistoryColumn> _KpiHistoryColumns;

		private EntitySet<KpiHistory> _KpiHistories;

		private EntitySet<Kpi> _Kpis;

		private EntitySet<Scorecard> _Scorecards;

		private EntitySet<UserKpi> _UserKpis;

		private EntitySet<UserScorecard> _UserScorecards;

		/// <summary>
		/// Foreign-key references. Once either one holds a loaded or assigned value, the matching
		/// key setter (UsergroupName or DashboardNameDef) throws instead of changing the key.
		/// </summary>
		private EntityRef<Usergroup> _Usergroup;
		
		private EntityRef<Dashboard> _Dashboard;

		/// <summary>
		/// Returns true when any UserDicts entry's DictName equals dictName after both are
		/// lowercased with the current culture, so "Sales" matches "SALES". The filter runs in
		/// memory over the whole set, and Count() &gt; 0 counts every match rather than stopping at
		/// the first. An empty set gives false without ever calling ToLower on dictName. Otherwise,
		/// a null dictName or a null DictName in any row throws NullReferenceException.
		/// </summary>
		public bool HasRightToDict(string dictName)
		{
			return UserDicts.Where(d => d.DictName.ToLower() == dictName.ToLower()).Count() > 0;
		}

		/// <summary>
		/// Exact integer match of idReport against each UserEPs row's EPIDReport. Any one matching
		/// row is enough, and a set with no rows gives false.
		/// </summary>
		public bool HasRightToEP(int idReport)
		{
			return UserEPs.Where(e => e.EPIDReport == idReport).Count() > 0;
		}

		/// <summary>
		/// Same case-insensitive test as HasRightToDict, applied to UserLPs by LPName. It looks
		/// only at direct grants, while CanUseLP also accepts ownership and group grants.
		/// </summary>
		public bool HasRightToLP(string lpName)
		{
			return UserLPs.Where(d => d.LPName.ToLower() == lpName.ToLower()).Count() > 0;
		}

		/// <summary>
		/// Case-insensitive match on DashboardName within UserDashes. For example, a grant row for
		/// "Overview" makes HasRightToDash("overview") return true.
		/// </summary>
		public bool HasRightToDash(string dashName)
		{ 			
			return UserDashes.Where(d => d.DashboardName.ToLower() == dashName.ToLower()).Count() > 0;
		}

		/// <summary>
		/// Integer match on IDDrilldown within UserDrilldowns. Duplicate grant rows for the same id
		/// still just return true.
		/// </summary>
		public bool HasRightToDrilldown(int idDrilldown)
		{
			return UserDrilldowns.Where(d => d.IDDrilldown == idDrilldown).Count() > 0;
		}

		/// <summary>
		/// Integer match on IDDrilldownSet within UserDrilldownSets. It makes no check of
		/// UserDrilldowns, so a grant to a single drilldown does not count here.
		/// </summary>
		public bool HasRightToDrilldownSet(int idDrilldownSet)
		{
			return UserDrilldownSets.Where(d => d.IDDrilldownSet == idDrilldownSet).Count() > 0;
		}

		
		/// <summary>
		/// Integer match on KpiId within UserKpis. No rows means false.
		/// </summary>
		public bool HasRightToKpi(int idKpi)
		{
			return UserKpis.Where(d => d.KpiId == idKpi).Count() > 0;
		}
		
		/// <summary>
		/// Integer match on ScorecardId within UserScorecards, separate from the KPI grants checked
		/// above.
		/// </summary>
		public bool HasRightToScorecard(int idScorecard)
		{
			return UserScorecards.Where(d => d.ScorecardId == idScorecard).Count() > 0;
		}

		/// <summary>
		/// Grants access to a named LP from three sources, tried in order: a direct UserLPs row,
		/// then an OwnershipLPs row, then the user's group's UsergroupLPs. Each source compares
		/// names lowercased with the current culture. The first match returns true, and later sets
		/// are not enumerated. Example: a user with no UserLPs row for "Monthly" but an
		/// OwnershipLPs row for "monthly" gets true at the second check, without the group being
		/// read at all.
		/// </summary>
		public bool CanUseLP(string lpName) 
		{ 
			if (UserLPs.Where(d =>
				d.LPName.ToLower() == lpName.ToLower()
			).Count() > 0)
			{
				return true;
			}

			// Ownership counts as access even without an explicit grant row.
			if (OwnershipLPs.Where(d => 
				d.LPName.ToLower() == lpName.ToLower()
			).Count() > 0) 
			{ 
				return true; 
			}

			// The null check comes first, so a user with no group skips this step instead of
			// throwing when UsergroupLPs is read.
			if (Usergroup != null && Usergroup.UsergroupLPs.Where(d =>
				d.LPName.ToLower() == lpName.ToLower()
			).Count() > 0) 
			{ 
				return true; 
			}

			// Reached only when no direct grant, ownership row or group grant matched, including
			// when all three sets are empty.
			return false; 
		}


		/// <summary>
		/// Wires every EntitySet to its attach and detach callbacks, so adding or removing a child
		/// through the set keeps the child's User reference in step. EntityRef fields start at
		/// default, meaning no value is loaded or assigned. This leaves UsergroupName and
		/// DashboardNameDef writable until a reference is set or loaded.
		/// </summary>
		public User()
		{
			this._DrilldownSetCusts = new EntitySet<DrilldownSetCust>(new Action<DrilldownSetCust>(this.attach_DrilldownSetCusts), new Action<DrilldownSetCust>(this.detach_DrilldownSetCusts));
			this._DrilldownSetItemCusts = new EntitySet<DrilldownSetItemCust>(new Action<DrilldownSetItemCust>(this.attach_DrilldownSetItemCusts), new Action<DrilldownSetItemCust>(this.detach_DrilldownSetItemCusts));
			this._FileCopies = new EntitySet<FileCopy>(new Action<FileCopy>(this.attach_FileCopies), new Action<FileCopy>(this.detach_FileCopies));
			this._OwnershipDashboards = new EntitySet<OwnershipDashboard>(new Action<OwnershipDashboard>(this.attach_OwnershipDashboards), new Action<OwnershipDashboard>(this.detach_OwnershipDashboards));
			this._OwnershipDicts = new EntitySet<OwnershipDict>(new Action<OwnershipDict>(this.attach_OwnershipDicts), new Action<OwnershipDict>(this.detach_OwnershipDicts));
			this._OwnershipEPs = new EntitySet<OwnershipEP>(new Action<OwnershipEP>(this.attach_OwnershipEPs), new Action<OwnershipEP>(this.detach_OwnershipEPs));
			this._OwnershipLPs = new EntitySet<OwnershipLP>(new Action<OwnershipLP>(this.attach_OwnershipLPs), new Action<OwnershipLP>(this.detach_OwnershipLPs));
			this._UserDashes = new EntitySet<UserDash>(new Action<UserDash>(this.attach_UserDashes), new Action<UserDash>(this.detach_UserDashes));
			// A default EntityRef reports no loaded or assigned value, so the UserDefDict setter
			// will run even when first given null.
			this._UserDefDict = default(EntityRef<UserDefDict>);
			this._UserDicts = new EntitySet<UserDict>(new Action<UserDict>(this.attach_UserDicts), new Action<UserDict>(this.detach_UserDicts));
			this._UserDrilldowns = new EntitySet<UserDrilldown>(new Action<UserDrilldown>(this.attach_UserDrilldowns), new Action<UserDrilldown>(this.detach_UserDrilldowns));
			this._UserDrilldownSets = new EntitySet<UserDrilldownSet>(new Action<UserDrilldownSet>(this.attach_UserDrilldownSets), new Action<UserDrilldownSet>(this.detach_UserDrilldownSets));
			this._UserEPs = new EntitySet<UserEP>(new Action<UserEP>(this.attach_UserEPs), new Action<UserEP>(this.detach_UserEPs));
			this._UserLastLPUseds = new EntitySet<UserLastLPUsed>(new Action<UserLastLPUsed>(this.attach_UserLastLPUseds), new Action<UserLastLPUsed>(this.detach_UserLastLPUseds));
			this._UserLPs = new EntitySet<UserLP>(new Action<UserLP>(this.attach_UserLPs), new Action<UserLP>(this.detach_UserLPs));
			this._UserLPPreferences = new EntitySet<UserLPPreference>(new Action<UserLPPreference>(this.attach_UserLPPreferences), new Action<UserLPPreference>(this.detach_UserLPPreferences));
			this._UserReportPreferences = new EntitySet<UserReportPreference>(new Action<UserReportPreference>(this.attach_UserReportPreferences), new Action<UserReportPreference>(this.detach_UserReportPreferences));
			this._VarPredefineds = new EntitySet<VarPredefined>(new Action<VarPredefined>(this.attach_VarPredefineds), new Action<VarPredefined>(this.detach_VarPredefineds));
			this._VarRuntimes = new EntitySet<VarRuntime>(new Action<VarRuntime>(this.attach_VarRuntimes), new Action<VarRuntime>(this.detach_VarRuntimes));
			this._Schedules = new EntitySet<Schedule>(new Action<Schedule>(this.attach_Schedules), new Action<Schedule>(this.detach_Schedules));
			// DrilldownSets, Drilldowns, Kpis and Scorecards join on the child's Owner column
			// rather than UserName, as their Association attributes show. The callbacks are wired
			// the same way regardless.
			this._DrilldownSets = new EntitySet<DrilldownSet>(new Action<DrilldownSet>(this.attach_DrilldownSets), new Action<DrilldownSet>(this.detach_DrilldownSets));			
			this._DrilldownLayerCusts = new EntitySet<DrilldownLayerCust>(new Action<DrilldownLayerCust>(this.attach_DrilldownLayerCusts), new Action<DrilldownLayerCust>(this.detach_DrilldownLayerCusts));
			this._DrilldownValueColumnCusts = new EntitySet<DrilldownValueColumnCust>(new Action<DrilldownValueColumnCust>(this.attach_DrilldownValueColumnCusts), new Action<DrilldownValueColumnCust>(this.detach_DrilldownValueColumnCusts));
			this._Drilldowns = new EntitySet<Drilldown>(new Action<Drilldown>(this.attach_Drilldowns), new Action<Drilldown>(this.detach_Drilldowns));
			this._DrilldownCusts = new EntitySet<DrilldownCust>(new Action<DrilldownCust>(this.attach_DrilldownCusts), new Action<DrilldownCust>(this.detach_DrilldownCusts));
			this._KpiHistoryColumns = new EntitySet<KpiHistoryColumn>(new Action<KpiHistoryColumn>(this.attach_KpiHistoryColumns), new Action<KpiHistoryColumn>(this.detach_KpiHistoryColumns));
			this._KpiHistories = new EntitySet<KpiHistory>(new Action<KpiHistory>(this.attach_KpiHistories), new Action<KpiHistory>(this.detach_KpiHistories));
			this._Kpis = new EntitySet<Kpi>(new Action<Kpi>(this.attach_Kpis), new Action<Kpi>(this.detach_Kpis));
			this._Scorecards = new EntitySet<Scorecard>(new Action<Scorecard>(this.attach_Scorecards), new Action<Scorecard>(this.detach_Scorecards));
			this._UserKpis = new EntitySet<UserKpi>(new Action<UserKpi>(this.attach_UserKpis), new Action<UserKpi>(this.detach_UserKpis));
			this._UserScorecards = new EntitySet<UserScorecard>(new Action<UserScorecard>(this.attach_UserScorecards), new Action<UserScorecard>(this.detach_UserScorecards));
			// Both foreign-key references start empty. The first assignment to Usergroup or
			// Dashboard, even of null, stores into the EntityRef and marks it assigned, after
			// which the matching key setter throws.
			this._Usergroup = default(EntityRef<Usergroup>);
			this._Dashboard = default(EntityRef<Dashboard>);
		}
		
		/// <summary>
		/// Primary key, NVarChar(50) NOT NULL. The != test is ordinal string equality, so assigning
		/// identical text raises no events, while a change in letter case alone does count as a
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		/// <summary>
		/// Kept in a non-Unicode VarChar(512) NOT NULL column, unlike the NVarChar name columns.
		/// CanBeNull=false declares that the column holds no NULLs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(512) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		/// <summary>
		/// Mapped with CanBeNull=false like UserName and Password, whereas Email, SMSAddress and
		/// the NText columns below allow NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this.SendPropertyChanging();
					this._FullName = value;
					this.SendPropertyChanged("FullName");
				}
			}
		}
		
		/// <summary>
		/// Has neither NOT NULL nor CanBeNull=false, so null is an accepted value and is stored as
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(256)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps directly to bool. The setter raises nothing when the flag already has
		/// the requested value, so repeated assignments produce no change notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAdmin", DbType="Bit NOT NULL")]
		public bool IsAdmin
		{
			get
			{
				return this._IsAdmin;
			}
			set
			{
				if ((this._IsAdmin != value))
				{
					this.SendPropertyChanging();
					this._IsAdmin = value;
					this.SendPropertyChanged("IsAdmin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDesigner", DbType="Bit NOT NULL")]
		public bool IsDesigner
		{
			get
			{
				return this._IsDesigner;
			}
			set
			{
				if ((this._IsDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsDesigner = value;
					this.SendPropertyChanged("IsDesigner");
				}
			}
		}
		
		/// <summary>
		/// A separate column from IsDesigner. As far as this class is concerned, both may be true,
		/// or both false, at the same time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNonDesigner", DbType="Bit NOT NULL")]
		public bool IsNonDesigner
		{
			get
			{
				return this._IsNonDesigner;
			}
			set
			{
				if ((this._IsNonDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsNonDesigner = value;
					this.SendPropertyChanged("IsNonDesigner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDashDesigner", DbType="Bit NOT NULL")]
		public bool IsDashDesigner
		{
			get
			{
				return this._IsDashDesigner;
			}
			set
			{
				if ((this._IsDashDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsDashDesigner = value;
					this.SendPropertyChanged("IsDashDesigner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDashUser", DbType="Bit NOT NULL")]
		public bool IsDashUser
		{
			get
			{
				return this._IsDashUser;
			}
			set
			{
				if ((this._IsDashUser != value))
				{
					this.SendPropertyChanging();
					this._IsDashUser = value;
					this.SendPropertyChanged("IsDashUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsergroupName", DbType="NVarChar(50)")]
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
					// Once the Usergroup reference has been loaded or assigned, the key can change
					// only through the Usergroup setter, which writes _UsergroupName directly.
					// Writing here then throws ForeignKeyReferenceAlreadyHasValueException.
					// Example: on a new User, UsergroupName = "Sales" works, but after Usergroup
					// has been assigned, the same line throws.
					if (this._Usergroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison: going from null to 0, or from 0 to null, counts as a change, while
		/// going from null to null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastRole", DbType="TinyInt")]
		public System.Nullable<byte> LastRole
		{
			get
			{
				return this._LastRole;
			}
			set
			{
				if ((this._LastRole != value))
				{
					this.SendPropertyChanging();
					this._LastRole = value;
					this.SendPropertyChanged("LastRole");
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column. A null here means no value was stored, which is distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lang", DbType="Int")]
		public System.Nullable<int> Lang
		{
			get
			{
				return this._Lang;
			}
			set
			{
				if ((this._Lang != value))
				{
					this.SendPropertyChanging();
					this._Lang = value;
					this.SendPropertyChanged("Lang");
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare NText with =, so UpdateCheck.Never keeps this column out of
		/// the optimistic concurrency check that LINQ to SQL adds to UPDATE statements. As a
		/// result, concurrent edits to this column are not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefWorkbook", UpdateCheck=UpdateCheck.Never, DbType="NText")]
		public string DefWorkbook
		{
			get
			{
				return this._DefWorkbook;
			}
			set
			{
				if ((this._DefWorkbook != value))
				{
					this.SendPropertyChanging();
					this._DefWorkbook = value;
					this.SendPropertyChanged("DefWorkbook");
				}
			}
		}
		
		/// <summary>
		/// Same NText mapping and UpdateCheck.Never as DefWorkbook, so it is likewise left out of
		/// update conflict checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefSheet", UpdateCheck=UpdateCheck.Never, DbType="NText")]
		public string DefSheet
		{
			get
			{
				return this._DefSheet;
			}
			set
			{
				if ((this._DefSheet != value))
				{
					this.SendPropertyChanging();
					this._DefSheet = value;
					this.SendPropertyChanged("DefSheet");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so an unset count reads back as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreviewRecCount", DbType="Int")]
		public System.Nullable<int> PreviewRecCount
		{
			get
			{
				return this._PreviewRecCount;
			}
			set
			{
				if ((this._PreviewRecCount != value))
				{
					this.SendPropertyChanging();
					this._PreviewRecCount = value;
					this.SendPropertyChanged("PreviewRecCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserType", DbType="Int NOT NULL")]
		public int UserType
		{
			get
			{
				return this._UserType;
			}
			set
			{
				if ((this._UserType != value))
				{
					this.SendPropertyChanging();
					this._UserType = value;
					this.SendPropertyChanged("UserType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RuntimeVarListLimit", DbType="Int")]
		public System.Nullable<int> RuntimeVarListLimit
		{
			get
			{
				return this._RuntimeVarListLimit;
			}
			set
			{
				if ((this._RuntimeVarListLimit != value))
				{
					this.SendPropertyChanging();
					this._RuntimeVarListLimit = value;
					this.SendPropertyChanged("RuntimeVarListLimit");
				}
			}
		}
		
		/// <summary>
		/// Key column for the Dashboard association, matched against Dashboard.DashboardName. It is
		/// NVarChar(200) and nullable, so it may be null, in which case Dashboard stays empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DashboardNameDef", DbType="NVarChar(200)")]
		public string DashboardNameDef
		{
			get
			{
				return this._DashboardNameDef;
			}
			set
			{
				if ((this._DashboardNameDef != value))
				{
					// Same guard as UsergroupName. After the Dashboard reference is loaded or
					// assigned, changing the key here throws, and the Dashboard setter becomes the
					// only way to change it.
					if (this._Dashboard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DashboardNameDef = value;
					this.SendPropertyChanged("DashboardNameDef");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag that is false on a new User until it is set or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowModifySQL", DbType="Bit NOT NULL")]
		public bool AllowModifySQL
		{
			get
			{
				return this._AllowModifySQL;
			}
			set
			{
				if ((this._AllowModifySQL != value))
				{
					this.SendPropertyChanging();
					this._AllowModifySQL = value;
					this.SendPropertyChanged("AllowModifySQL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowInteractiveFileCopy", DbType="Bit NOT NULL")]
		public bool AllowInteractiveFileCopy
		{
			get
			{
				return this._AllowInteractiveFileCopy;
			}
			set
			{
				if ((this._AllowInteractiveFileCopy != value))
				{
					this.SendPropertyChanging();
					this._AllowInteractiveFileCopy = value;
					this.SendPropertyChanged("AllowInteractiveFileCopy");
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(256), the same size and nullability as Email.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSAddress", DbType="NVarChar(256)")]
		public string SMSAddress
		{
			get
			{
				return this._SMSAddress;
			}
			set
			{
				if ((this._SMSAddress != value))
				{
					this.SendPropertyChanging();
					this._SMSAddress = value;
					this.SendPropertyChanged("SMSAddress");
				}
			}
		}
		
		/// <summary>
		/// Another NText column, so it is excluded from update conflict checks just like
		/// DefWorkbook.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CSSName", UpdateCheck=UpdateCheck.Never, DbType="NText")]
		public string CSSName
		{
			get
			{
				return this._CSSName;
			}
			set
			{
				if ((this._CSSName != value))
				{
					this.SendPropertyChanging();
					this._CSSName = value;
					this.SendPropertyChanged("CSSName");
				}
			}
		}
		
		/// <summary>
		/// SmallInt NOT NULL maps to short, which limits values to -32768 through 32767. The same
		/// holds for the two page-size columns below. A new User holds 0 in each.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PagesizeEPs", DbType="SmallInt NOT NULL")]
		public short PagesizeEPs
		{
			get
			{
				return this._PagesizeEPs;
			}
			set
			{
				if ((this._PagesizeEPs != value))
				{
					this.SendPropertyChanging();
					this._PagesizeEPs = value;
					this.SendPropertyChanged("PagesizeEPs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PagesizeLPs", DbType="SmallInt NOT NULL")]
		public short PagesizeLPs
		{
			get
			{
				return this._PagesizeLPs;
			}
			set
			{
				if ((this._PagesizeLPs != value))
				{
					this.SendPropertyChanging();
					this._PagesizeLPs = value;
					this.SendPropertyChanged("PagesizeLPs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PagesizeOutputs", DbType="SmallInt NOT NULL")]
		public short PagesizeOutputs
		{
			get
			{
				return this._PagesizeOutputs;
			}
			set
			{
				if ((this._PagesizeOutputs != value))
				{
					this.SendPropertyChanging();
					this._PagesizeOutputs = value;
					this.SendPropertyChanged("PagesizeOutputs");
				}
			}
		}
		
		/// <summary>
		/// The ShowCol flags are separate Bit NOT NULL columns. Each setter behaves alike, and none
		/// of them reads or changes another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColDictName", DbType="Bit NOT NULL")]
		public bool ShowColDictName
		{
			get
			{
				return this._ShowColDictName;
			}
			set
			{
				if ((this._ShowColDictName != value))
				{
					this.SendPropertyChanging();
					this._ShowColDictName = value;
					this.SendPropertyChanged("ShowColDictName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColRunVar", DbType="Bit NOT NULL")]
		public bool ShowColRunVar
		{
			get
			{
				return this._ShowColRunVar;
			}
			set
			{
				if ((this._ShowColRunVar != value))
				{
					this.SendPropertyChanging();
					this._ShowColRunVar = value;
					this.SendPropertyChanged("ShowColRunVar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColEPType", DbType="Bit NOT NULL")]
		public bool ShowColEPType
		{
			get
			{
				return this._ShowColEPType;
			}
			set
			{
				if ((this._ShowColEPType != value))
				{
					this.SendPropertyChanging();
					this._ShowColEPType = value;
					this.SendPropertyChanged("ShowColEPType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColLPType", DbType="Bit NOT NULL")]
		public bool ShowColLPType
		{
			get
			{
				return this._ShowColLPType;
			}
			set
			{
				if ((this._ShowColLPType != value))
				{
					this.SendPropertyChanging();
					this._ShowColLPType = value;
					this.SendPropertyChanged("ShowColLPType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColSize", DbType="Bit NOT NULL")]
		public bool ShowColSize
		{
			get
			{
				return this._ShowColSize;
			}
			set
			{
				if ((this._ShowColSize != value))
				{
					this.SendPropertyChanging();
					this._ShowColSize = value;
					this.SendPropertyChanged("ShowColSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColType", DbType="Bit NOT NULL")]
		public bool ShowColType
		{
			get
			{
				return this._ShowColType;
			}
			set
			{
				if ((this._ShowColType != value))
				{
					this.SendPropertyChanging();
					this._ShowColType = value;
					this.SendPropertyChanged("ShowColType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColDateMod", DbType="Bit NOT NULL")]
		public bool ShowColDateMod
		{
			get
			{
				return this._ShowColDateMod;
			}
			set
			{
				if ((this._ShowColDateMod != value))
				{
					this.SendPropertyChanging();
					this._ShowColDateMod = value;
					this.SendPropertyChanged("ShowColDateMod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColEPLastRun", DbType="Bit NOT NULL")]
		public bool ShowColEPLastRun
		{
			get
			{
				return this._ShowColEPLastRun;
			}
			set
			{
				if ((this._ShowColEPLastRun != value))
				{
					this.SendPropertyChanging();
					this._ShowColEPLastRun = value;
					this.SendPropertyChanged("ShowColEPLastRun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowColLPLastRun", DbType="Bit NOT NULL")]
		public bool ShowColLPLastRun
		{
			get
			{
				return this._ShowColLPLastRun;
			}
			set
			{
				if ((this._ShowColLPLastRun != value))
				{
					this.SendPropertyChanging();
					this._ShowColLPLastRun = value;
					this.SendPropertyChanged("ShowColLPLastRun");
				}
			}
		}
		
		/// <summary>
		/// Stored like every other flag. Nothing in this class reads it, so HasRightTo and CanUseLP
		/// answer the same way whether it is true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}
		
		/// <summary>
		/// The ...Def flags are plain Bit NOT NULL columns that use the same change-only setter
		/// pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplaceNullColumnsDef", DbType="Bit NOT NULL")]
		public bool ReplaceNullColumnsDef
		{
			get
			{
				return this._ReplaceNullColumnsDef;
			}
			set
			{
				if ((this._ReplaceNullColumnsDef != value))
				{
					this.SendPropertyChanging();
					this._ReplaceNullColumnsDef = value;
					this.SendPropertyChanged("ReplaceNullColumnsDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrimColumnsDef", DbType="Bit NOT NULL")]
		public bool TrimColumnsDef
		{
			get
			{
				return this._TrimColumnsDef;
			}
			set
			{
				if ((this._TrimColumnsDef != value))
				{
					this.SendPropertyChanging();
					this._TrimColumnsDef = value;
					this.SendPropertyChanged("TrimColumnsDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriasCIDef", DbType="Bit NOT NULL")]
		public bool CriteriasCIDef
		{
			get
			{
				return this._CriteriasCIDef;
			}
			set
			{
				if ((this._CriteriasCIDef != value))
				{
					this.SendPropertyChanging();
					this._CriteriasCIDef = value;
					this.SendPropertyChanged("CriteriasCIDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrimCriteriasDef", DbType="Bit NOT NULL")]
		public bool TrimCriteriasDef
		{
			get
			{
				return this._TrimCriteriasDef;
			}
			set
			{
				if ((this._TrimCriteriasDef != value))
				{
					this.SendPropertyChanging();
					this._TrimCriteriasDef = value;
					this.SendPropertyChanged("TrimCriteriasDef");
				}
			}
		}
		
		/// <summary>
		/// IsDrillDesigner and IsDrillUser are independent of each other. Neither is consulted by
		/// HasRightToDrilldown or HasRightToDrilldownSet, which look only at grant rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDrillDesigner", DbType="Bit NOT NULL")]
		public bool IsDrillDesigner
		{
			get
			{
				return this._IsDrillDesigner;
			}
			set
			{
				if ((this._IsDrillDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsDrillDesigner = value;
					this.SendPropertyChanged("IsDrillDesigner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDrillUser", DbType="Bit NOT NULL")]
		public bool IsDrillUser
		{
			get
			{
				return this._IsDrillUser;
			}
			set
			{
				if ((this._IsDrillUser != value))
				{
					this.SendPropertyChanging();
					this._IsDrillUser = value;
					this.SendPropertyChanged("IsDrillUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRowsInPreview", DbType="Bit NOT NULL")]
		public bool CountAllRowsInPreview
		{
			get
			{
				return this._CountAllRowsInPreview;
			}
			set
			{
				if ((this._CountAllRowsInPreview != value))
				{
					this.SendPropertyChanging();
					this._CountAllRowsInPreview = value;
					this.SendPropertyChanged("CountAllRowsInPreview");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDemoDashboards", DbType="Bit NOT NULL")]
		public bool DisplayDemoDashboards
		{
			get
			{
				return this._DisplayDemoDashboards;
			}
			set
			{
				if ((this._DisplayDemoDashboards != value))
				{
					this.SendPropertyChanging();
					this._DisplayDemoDashboards = value;
					this.SendPropertyChanged("DisplayDemoDashboards");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDemoDrilldowns", DbType="Bit NOT NULL")]
		public bool DisplayDemoDrilldowns
		{
			get
			{
				return this._DisplayDemoDrilldowns;
			}
			set
			{
				if ((this._DisplayDemoDrilldowns != value))
				{
					this.SendPropertyChanging();
					this._DisplayDemoDrilldowns = value;
					this.SendPropertyChanged("DisplayDemoDrilldowns");
				}
			}
		}


		/// <summary>
		/// The KPI role flags are likewise not consulted by HasRightToKpi or HasRightToScorecard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsKpiDesigner", DbType="Bit NOT NULL")]
		public bool IsKpiDesigner
		{
			get
			{
				return this._IsKpiDesigner;
			}
			set
			{
				if ((this._IsKpiDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsKpiDesigner = value;
					this.SendPropertyChanged("IsKpiDesigner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsKpiUser", DbType="Bit NOT NULL")]
		public bool IsKpiUser
		{
			get
			{
				return this._IsKpiUser;
			}
			set
			{
				if ((this._IsKpiUser != value))
				{
					this.SendPropertyChanging();
					this._IsKpiUser = value;
					this.SendPropertyChanged("IsKpiUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsProDesigner", DbType="Bit NOT NULL")]
		public bool IsProDesigner
		{
			get
			{
				return this._IsProDesigner;
			}
			set
			{
				if ((this._IsProDesigner != value))
				{
					this.SendPropertyChanging();
					this._IsProDesigner = value;
					this.SendPropertyChanged("IsProDesigner");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsProUser", DbType="Bit NOT NULL")]
		public bool IsProUser
		{
			get
			{
				return this._IsProUser;
			}
			set
			{
				if ((this._IsProUser != value))
				{
					this.SendPropertyChanging();
					this._IsProUser = value;
					this.SendPropertyChanged("IsProUser");
				}
			}
		}
		
		/// <summary>
		/// Last mapped scalar column. A new Bit column follows the same pattern: a private field, a
		/// Column attribute naming that field as Storage, and a setter that raises both events only
		/// on change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDemoKpis", DbType="Bit NOT NULL")]
		public bool DisplayDemoKpis
		{
			get
			{
				return this._DisplayDemoKpis;
			}
			set
			{
				if ((this._DisplayDemoKpis != value))
				{
					this.SendPropertyChanging();
					this._DisplayDemoKpis = value;
					this.SendPropertyChanged("DisplayDemoKpis");
				}
			}
		}
		
		/// <summary>
		/// One-to-many association: the children are the rows whose UserName equals this user's
		/// UserName.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownSetCust", Storage="_DrilldownSetCusts", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<DrilldownSetCust> DrilldownSetCusts
		{
			get
			{
				return this._DrilldownSetCusts;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the field itself,
				// so the attach and detach callbacks wired in the constructor stay in place.
				this._DrilldownSetCusts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownSetItemCust", Storage="_DrilldownSetItemCusts", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<DrilldownSetItemCust> DrilldownSetItemCusts
		{
			get
			{
				return this._DrilldownSetItemCusts;
			}
			set
			{
				this._DrilldownSetItemCusts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_FileCopy", Storage="_FileCopies", ThisKey="UserName", OtherKey="UserName")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_OwnershipDashboard", Storage="_OwnershipDashboards", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<OwnershipDashboard> OwnershipDashboards
		{
			get
			{
				return this._OwnershipDashboards;
			}
			set
			{
				this._OwnershipDashboards.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_OwnershipDict", Storage="_OwnershipDicts", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<OwnershipDict> OwnershipDicts
		{
			get
			{
				return this._OwnershipDicts;
			}
			set
			{
				this._OwnershipDicts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_OwnershipEP", Storage="_OwnershipEPs", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<OwnershipEP> OwnershipEPs
		{
			get
			{
				return this._OwnershipEPs;
			}
			set
			{
				this._OwnershipEPs.Assign(value);
			}
		}
		
		/// <summary>
		/// OwnershipLPs is the second source that CanUseLP checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_OwnershipLP", Storage="_OwnershipLPs", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<OwnershipLP> OwnershipLPs
		{
			get
			{
				return this._OwnershipLPs;
			}
			set
			{
				this._OwnershipLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserDash", Storage="_UserDashes", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserDash> UserDashes
		{
			get
			{
				return this._UserDashes;
			}
			set
			{
				this._UserDashes.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one association with IsForeignKey=false, so the UserDefDict row holds the key and
		/// this side holds no key column of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserDefDict", Storage="_UserDefDict", ThisKey="UserName", OtherKey="UserName", IsUnique=true, IsForeignKey=false)]
		public UserDefDict UserDefDict
		{
			get
			{
				return this._UserDefDict.Entity;
			}
			set
			{
				UserDefDict previousValue = this._UserDefDict.Entity;
				// Runs when the value differs, or when nothing has been loaded or assigned yet. As
				// a result, even a first assignment of null goes through and marks the reference
				// as assigned.
				if (((previousValue != value) 
							|| (this._UserDefDict.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Example: replacing A with B first clears this side and A.User, then sets
					// this side to B and B.User to this user. When null is the new value, only the
					// clearing half runs.
					if ((previousValue != null))
					{
						this._UserDefDict.Entity = null;
						previousValue.User = null;
					}
					this._UserDefDict.Entity = value;
					if ((value != null))
					{
						value.User = this;
					}
					this.SendPropertyChanged("UserDefDict");
				}
			}
		}
		
		/// <summary>
		/// UserDicts is the set that HasRightToDict searches. Adding a row through this set runs
		/// attach_UserDicts.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserDict", Storage="_UserDicts", ThisKey="UserName", OtherKey="UserName")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserDrilldown", Storage="_UserDrilldowns", ThisKey="UserName", OtherKey="UserName")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserDrilldownSet", Storage="_UserDrilldownSets", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserDrilldownSet> UserDrilldownSets
		{
			get
			{
				return this._UserDrilldownSets;
			}
			set
			{
				this._UserDrilldownSets.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserEP", Storage="_UserEPs", ThisKey="UserName", OtherKey="UserName")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserLastLPUsed", Storage="_UserLastLPUseds", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserLastLPUsed> UserLastLPUseds
		{
			get
			{
				return this._UserLastLPUseds;
			}
			set
			{
				this._UserLastLPUseds.Assign(value);
			}
		}
		
		/// <summary>
		/// UserLPs is the first source that CanUseLP checks and the only one that HasRightToLP
		/// checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserLP", Storage="_UserLPs", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserLP> UserLPs
		{
			get
			{
				return this._UserLPs;
			}
			set
			{
				this._UserLPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserLPPreference", Storage="_UserLPPreferences", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserLPPreference> UserLPPreferences
		{
			get
			{
				return this._UserLPPreferences;
			}
			set
			{
				this._UserLPPreferences.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserReportPreference", Storage="_UserReportPreferences", ThisKey="UserName", OtherKey="UserName")]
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
		/// Joined on the child's OwnerName instead of UserName, as VarRuntimes below is too.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_VarPredefined", Storage="_VarPredefineds", ThisKey="UserName", OtherKey="OwnerName")]
		public EntitySet<VarPredefined> VarPredefineds
		{
			get
			{
				return this._VarPredefineds;
			}
			set
			{
				this._VarPredefineds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_VarRuntime", Storage="_VarRuntimes", ThisKey="UserName", OtherKey="OwnerName")]
		public EntitySet<VarRuntime> VarRuntimes
		{
			get
			{
				return this._VarRuntimes;
			}
			set
			{
				this._VarRuntimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Schedule", Storage="_Schedules", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<Schedule> Schedules
		{
			get
			{
				return this._Schedules;
			}
			set
			{
				this._Schedules.Assign(value);
			}
		}
				
		/// <summary>
		/// Joined on the child's Owner column. Drilldowns, Kpis and Scorecards use the same kind of
		/// key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownSet", Storage="_DrilldownSets", ThisKey="UserName", OtherKey="Owner")]
		public EntitySet<DrilldownSet> DrilldownSets
		{
			get
			{
				return this._DrilldownSets;
			}
			set
			{
				this._DrilldownSets.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownLayerCust", Storage="_DrilldownLayerCusts", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<DrilldownLayerCust> DrilldownLayerCusts
		{
			get
			{
				return this._DrilldownLayerCusts;
			}
			set
			{
				this._DrilldownLayerCusts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownValueColumnCust", Storage="_DrilldownValueColumnCusts", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<DrilldownValueColumnCust> DrilldownValueColumnCusts
		{
			get
			{
				return this._DrilldownValueColumnCusts;
			}
			set
			{
				this._DrilldownValueColumnCusts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Drilldown", Storage="_Drilldowns", ThisKey="UserName", OtherKey="Owner")]
		public EntitySet<Drilldown> Drilldowns
		{
			get
			{
				return this._Drilldowns;
			}
			set
			{
				this._Drilldowns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_DrilldownCust", Storage="_DrilldownCusts", ThisKey="UserName", OtherKey="UserName")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_KpiHistoryColumn", Storage="_KpiHistoryColumns", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<KpiHistoryColumn> KpiHistoryColumns
		{
			get
			{
				return this._KpiHistoryColumns;
			}
			set
			{
				this._KpiHistoryColumns.Assign(value);
			}
		}
			
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_KpiHistory", Storage="_KpiHistories", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<KpiHistory> KpiHistories
		{
			get
			{
				return this._KpiHistories;
			}
			set
			{
				this._KpiHistories.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Kpi", Storage="_Kpis", ThisKey="UserName", OtherKey="Owner")]
		public EntitySet<Kpi> Kpis
		{
			get
			{
				return this._Kpis;
			}
			set
			{
				this._Kpis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Scorecard", Storage="_Scorecards", ThisKey="UserName", OtherKey="Owner")]
		public EntitySet<Scorecard> Scorecards
		{
			get
			{
				return this._Scorecards;
			}
			set
			{
				this._Scorecards.Assign(value);
			}
		}

		
		/// <summary>
		/// UserKpis is the set that HasRightToKpi searches.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserKpi", Storage="_UserKpis", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserKpi> UserKpis
		{
			get
			{
				return this._UserKpis;
			}
			set
			{
				this._UserKpis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserScorecard", Storage="_UserScorecards", ThisKey="UserName", OtherKey="UserName")]
		public EntitySet<UserScorecard> UserScorecards
		{
			get
			{
				return this._UserScorecards;
			}
			set
			{
				this._UserScorecards.Assign(value);
			}
		}


		/// <summary>
		/// IsForeignKey=true, so this side holds the key in UsergroupName, and the setter keeps
		/// that key and both groups' Users collections consistent with the reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_User", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true)]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				// The same run condition as UserDefDict, so assigning null to a fresh User still
				// marks the reference as assigned and locks the UsergroupName setter.
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The user is removed from the old group's Users before being added to the new
					// group's, so at no point does it sit in both collections.
					if ((previousValue != null))
					{
						this._Usergroup.Entity = null;
						previousValue.Users.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						// Copies the key into the field directly, bypassing the UsergroupName
						// setter, which would throw now that the reference is assigned. Example:
						// moving a user from group A to group B removes it from A.Users, adds it
						// to B.Users and sets UsergroupName to B's name. Only a Usergroup change
						// event is raised; no separate UsergroupName event follows.
						this._UsergroupName = value.UsergroupName;
					}
					else
					{
						// Clearing the group also clears the key to null.
						this._UsergroupName = default(string);
					}
					this.SendPropertyChanged("Usergroup");
				}
			}
		}
		
		/// <summary>
		/// Same two-sided update as Usergroup, with DashboardNameDef as the key and
		/// Dashboard.DashboardName as its source.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Dashboard_User", Storage="_Dashboard", ThisKey="DashboardNameDef", OtherKey="DashboardName", IsForeignKey=true)]
		public Dashboard Dashboard
		{
			get
			{
				return this._Dashboard.Entity;
			}
			set
			{
				Dashboard previousValue = this._Dashboard.Entity;
				if (((previousValue != value) 
							|| (this._Dashboard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Dashboard.Entity = null;
						previousValue.Users.Remove(this);
					}
					this._Dashboard.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						// Direct field write, for the same reason as in the Usergroup setter: the
						// guarded DashboardNameDef setter would throw here.
						this._DashboardNameDef = value.DashboardName;
					}
					else
					{
						this._DashboardNameDef = default(string);
					}
					this.SendPropertyChanged("Dashboard");
				}
			}
		}
		
		/// <summary>
		/// Raised with an empty property name before any change, including when a child is attached
		/// to or detached from one of the sets.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a scalar or reference property changes, carrying that property's name. The
		/// attach and detach callbacks do not raise it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each mutation. It does nothing when no handler has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new event args on every raise, carrying the name passed as a string literal
		/// from the setter. Renaming a property therefore means updating that literal too.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet add callback for DrilldownSetCusts. It raises this user's PropertyChanging,
		/// then points the child's User at this user. Every attach_ method below follows this same
		/// shape.
		/// </summary>
		private void attach_DrilldownSetCusts(DrilldownSetCust entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Matching remove callback. It raises PropertyChanging, then clears the child's User.
		/// Every detach_ method below follows this same shape.
		/// </summary>
		private void detach_DrilldownSetCusts(DrilldownSetCust entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_DrilldownSetItemCusts(DrilldownSetItemCust entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DrilldownSetItemCusts(DrilldownSetItemCust entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_FileCopies(FileCopy entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_FileCopies(FileCopy entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_OwnershipDashboards(OwnershipDashboard entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_OwnershipDashboards(OwnershipDashboard entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_OwnershipDicts(OwnershipDict entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_OwnershipDicts(OwnershipDict entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_OwnershipEPs(OwnershipEP entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_OwnershipEPs(OwnershipEP entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_OwnershipLPs(OwnershipLP entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_OwnershipLPs(OwnershipLP entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserDashes(UserDash entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserDashes(UserDash entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Runs when a UserDict is added to UserDicts. The added row is already part of the set, so
		/// HasRightToDict sees it before anything is saved.
		/// </summary>
		private void attach_UserDicts(UserDict entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserDicts(UserDict entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserDrilldowns(UserDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserDrilldowns(UserDrilldown entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserDrilldownSets(UserDrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserDrilldownSets(UserDrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserEPs(UserEP entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserEPs(UserEP entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserLastLPUseds(UserLastLPUsed entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserLastLPUseds(UserLastLPUsed entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserLPs(UserLP entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserLPs(UserLP entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserLPPreferences(UserLPPreference entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserLPPreferences(UserLPPreference entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserReportPreferences(UserReportPreference entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserReportPreferences(UserReportPreference entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Sets the child's User here even though this association joins on OwnerName rather than
		/// UserName.
		/// </summary>
		private void attach_VarPredefineds(VarPredefined entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_VarPredefineds(VarPredefined entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_VarRuntimes(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_VarRuntimes(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// This association is joined on Owner, yet the callback still targets the child's User
		/// property, just as for Drilldowns, Kpis and Scorecards.
		/// </summary>
		private void attach_DrilldownSets(DrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DrilldownSets(DrilldownSet entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_DrilldownLayerCusts(DrilldownLayerCust entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DrilldownLayerCusts(DrilldownLayerCust entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_DrilldownValueColumnCusts(DrilldownValueColumnCust entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DrilldownValueColumnCusts(DrilldownValueColumnCust entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Drilldowns(Drilldown entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Drilldowns(Drilldown entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_DrilldownCusts(DrilldownCust entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DrilldownCusts(DrilldownCust entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

		private void attach_KpiHistoryColumns(KpiHistoryColumn entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_KpiHistoryColumns(KpiHistoryColumn entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

		private void attach_KpiHistories(KpiHistory entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_KpiHistories(KpiHistory entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Kpis(Kpi entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Kpis(Kpi entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Scorecards(Scorecard entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Scorecards(Scorecard entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserKpis(UserKpi entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserKpis(UserKpi entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Last attach and detach pair. A new child collection needs its own pair, a field, an
		/// association property and a line in the constructor.
		/// </summary>
		private void attach_UserScorecards(UserScorecard entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Clears the child's User when it leaves UserScorecards. Once removed from the set, that
		/// row no longer counts in HasRightToScorecard.
		/// </summary>
		private void detach_UserScorecards(UserScorecard entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
