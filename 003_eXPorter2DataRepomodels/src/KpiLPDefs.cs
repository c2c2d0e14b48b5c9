using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// When the KPI system LP runs once a day: at Hour24:Minute on the checked week days.
	/// Settings holds the settings row when this definition is the default.
	/// </summary>
	[Table(Name="dbo.KpiLPDailyDef")]
	public class KpiLPDailyDef
	{
		private EntityRef<LP> _LP;
		private EntitySet<Setting> _Settings;

		public KpiLPDailyDef()
		{
			_Settings = new EntitySet<Setting>(s => s.KpiLPDailyDef = this, s => s.KpiLPDailyDef = null);
		}

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiLPDailyDefId { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string LPName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Hour24 { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Minute { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Monday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Tuesday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Wednesday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Thursday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Friday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Saturday { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Sunday { get; set; }

		[Association(Name="LP_KpiLPDailyDef", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LP LP
		{
			get { return _LP.Entity; }
			set { EntityLink.Set(this, ref _LP, value, (p, r) => p.KpiLPDailyDefs.Add(r), (p, r) => p.KpiLPDailyDefs.Remove(r), p => LPName = p.LPName); }
		}

		[Association(Name="KpiLPDailyDef_Setting", Storage="_Settings", ThisKey="KpiLPDailyDefId", OtherKey="KpiLPDailyDefId")]
		public EntitySet<Setting> Settings
		{
			get { return _Settings; }
			set { _Settings.Assign(value); }
		}
	}

	/// <summary>
	/// When the KPI system LP runs once a week: at Hour24:Minute on DayOfWeek.
	/// </summary>
	[Table(Name="dbo.KpiLPWeeklyDef")]
	public class KpiLPWeeklyDef
	{
		private EntityRef<LP> _LP;
		private EntitySet<Setting> _Settings;

		public KpiLPWeeklyDef()
		{
			_Settings = new EntitySet<Setting>(s => s.KpiLPWeeklyDef = this, s => s.KpiLPWeeklyDef = null);
		}

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiLPWeeklyDefId { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string LPName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Hour24 { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Minute { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int DayOfWeek { get; set; }

		[Association(Name="LP_KpiLPWeeklyDef", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LP LP
		{
			get { return _LP.Entity; }
			set { EntityLink.Set(this, ref _LP, value, (p, r) => p.KpiLPWeeklyDefs.Add(r), (p, r) => p.KpiLPWeeklyDefs.Remove(r), p => LPName = p.LPName); }
		}

		[Association(Name="KpiLPWeeklyDef_Setting", Storage="_Settings", ThisKey="KpiLPWeeklyDefId", OtherKey="KpiLPWeeklyDefId")]
		public EntitySet<Setting> Settings
		{
			get { return _Settings; }
			set { _Settings.Assign(value); }
		}
	}

	/// <summary>
	/// When the KPI system LP runs once a month: at Hour24:Minute on DayOfMonth.
	/// </summary>
	[Table(Name="dbo.KpiLPMonthlyDef")]
	public class KpiLPMonthlyDef
	{
		private EntityRef<LP> _LP;
		private EntitySet<Setting> _Settings;

		public KpiLPMonthlyDef()
		{
			_Settings = new EntitySet<Setting>(s => s.KpiLPMonthlyDef = this, s => s.KpiLPMonthlyDef = null);
		}

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiLPMonthlyDefId { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string LPName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Hour24 { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Minute { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int DayOfMonth { get; set; }

		[Association(Name="LP_KpiLPMonthlyDef", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LP LP
		{
			get { return _LP.Entity; }
			set { EntityLink.Set(this, ref _LP, value, (p, r) => p.KpiLPMonthlyDefs.Add(r), (p, r) => p.KpiLPMonthlyDefs.Remove(r), p => LPName = p.LPName); }
		}

		[Association(Name="KpiLPMonthlyDef_Setting", Storage="_Settings", ThisKey="KpiLPMonthlyDefId", OtherKey="KpiLPMonthlyDefId")]
		public EntitySet<Setting> Settings
		{
			get { return _Settings; }
			set { _Settings.Assign(value); }
		}
	}
}
