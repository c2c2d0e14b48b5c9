using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// The owner of a dictionary: one row per dictionary.
	/// </summary>
	[Table(Name="dbo.OwnershipDict")]
	public class OwnershipDict
	{
		private EntityRef<Dictionary> _Dictionary;
		private EntityRef<User> _User;

		[Column(DbType="NVarChar(256) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DictName { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Association(Name="Dictionary_OwnershipDict", Storage="_Dictionary", ThisKey="DictName", OtherKey="DictName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dictionary Dictionary
		{
			get { return _Dictionary.Entity; }
			set { EntityLink.Set(this, ref _Dictionary, value, (p, r) => p.OwnershipDict = r, (p, r) => p.OwnershipDict = null, p => DictName = p.DictName); }
		}

		[Association(Name="User_OwnershipDict", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.OwnershipDicts.Add(r), (p, r) => p.OwnershipDicts.Remove(r), p => UserName = p.UserName); }
		}
	}

	/// <summary>
	/// The owner of an EP (keyed by its report): one row per EP.
	/// </summary>
	[Table(Name="dbo.OwnershipEP")]
	public class OwnershipEP
	{
		private EntityRef<Report> _Report;
		private EntityRef<User> _User;

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EPIDReport { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Association(Name="Report_OwnershipEP", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Report Report
		{
			get { return _Report.Entity; }
			set { EntityLink.Set(this, ref _Report, value, (p, r) => p.OwnershipEP = r, (p, r) => p.OwnershipEP = null, p => EPIDReport = p.IDReport); }
		}

		[Association(Name="User_OwnershipEP", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.OwnershipEPs.Add(r), (p, r) => p.OwnershipEPs.Remove(r), p => UserName = p.UserName); }
		}
	}

	/// <summary>
	/// The owner of an LP: one row per LP.
	/// </summary>
	[Table(Name="dbo.OwnershipLP")]
	public class OwnershipLP
	{
		private EntityRef<LP> _LP;
		private EntityRef<User> _User;

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string LPName { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Association(Name="LP_OwnershipLP", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LP LP
		{
			get { return _LP.Entity; }
			set { EntityLink.Set(this, ref _LP, value, (p, r) => p.OwnershipLP = r, (p, r) => p.OwnershipLP = null, p => LPName = p.LPName); }
		}

		[Association(Name="User_OwnershipLP", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.OwnershipLPs.Add(r), (p, r) => p.OwnershipLPs.Remove(r), p => UserName = p.UserName); }
		}
	}
}
