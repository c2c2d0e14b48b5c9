using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// Settings for sending SMS through an e-mail gateway (one row); Password, SmtpUsername and
	/// SmtpPassword are stored encrypted.
	/// </summary>
	[Table(Name="dbo.SMSViaEmailSettings")]
	public class SMSViaEmailSetting
	{
		[Column(DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AddressFrom { get; set; }

		[Column(DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AddressTo { get; set; }

		[Column(DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Password { get; set; }

		[Column(DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SmtpAddress { get; set; }

		[Column(DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string SmtpUsername { get; set; }

		[Column(DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string SmtpPassword { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Port { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool SSL { get; set; }
	}

	/// <summary>
	/// The CSV export options of an EP (keyed by its report).
	/// </summary>
	[Table(Name="dbo.EPCSV")]
	public class EPCSV
	{
		private EntityRef<Report> _Report;

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EPIDReport { get; set; }

		[Column(DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DestFolder { get; set; }

		[Column(DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Filename { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool IncludeHeaders { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ColumnDelimiter { get; set; }

		[Column(DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string OutputFileCopyFormula { get; set; }

		[Association(Name="Report_EPCSV", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Report Report
		{
			get { return _Report.Entity; }
			set { EntityLink.Set(this, ref _Report, value, (p, r) => p.EPCSV = r, (p, r) => p.EPCSV = null, p => EPIDReport = p.IDReport); }
		}
	}

	/// <summary>
	/// One column of a user's KPI history grid: its type, place, width and whether it is hidden.
	/// </summary>
	[Table(Name="dbo.KpiHistoryColumn")]
	public class KpiHistoryColumn
	{
		private EntityRef<User> _User;

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiHistoryColumnId { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int ColumnType { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Sequence { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool IsHidden { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Width { get; set; }

		[Association(Name="User_KpiHistoryColumn", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.KpiHistoryColumns.Add(r), (p, r) => p.KpiHistoryColumns.Remove(r), p => UserName = p.UserName); }
		}
	}

	/// <summary>
	/// A database role the product's users are given; IsDefault marks the role given by default.
	/// </summary>
	[Table(Name="dbo.UserRole")]
	public class UserRole
	{
		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RoleName { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool IsDefault { get; set; }
	}
}
