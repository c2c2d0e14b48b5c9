using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// A user's right to see a dashboard; the group form is UsergroupDash.
	/// </summary>
	[Table(Name="dbo.UserDash")]
	public class UserDash
	{
		private EntityRef<User> _User;
		private EntityRef<Dashboard> _Dashboard;

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DashboardName { get; set; }

		[Column(DbType="SmallDateTime NOT NULL")]
		public DateTime DateAssigned { get; set; }

		[Association(Name="User_UserDash", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.UserDashes.Add(r), (p, r) => p.UserDashes.Remove(r), p => UserName = p.UserName); }
		}

		[Association(Name="Dashboard_UserDash", Storage="_Dashboard", ThisKey="DashboardName", OtherKey="DashboardName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dashboard Dashboard
		{
			get { return _Dashboard.Entity; }
			set { EntityLink.Set(this, ref _Dashboard, value, (p, r) => p.UserDashes.Add(r), (p, r) => p.UserDashes.Remove(r), p => DashboardName = p.DashboardName); }
		}
	}

	/// <summary>
	/// A user's right to use a dictionary; the group form is UsergroupDict.
	/// </summary>
	[Table(Name="dbo.UserDict")]
	public class UserDict
	{
		private EntityRef<User> _User;
		private EntityRef<Dictionary> _Dictionary;

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName { get; set; }

		[Column(DbType="NVarChar(256) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string DictName { get; set; }

		[Column(DbType="SmallDateTime NOT NULL")]
		public DateTime DateAssigned { get; set; }

		[Association(Name="User_UserDict", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.UserDicts.Add(r), (p, r) => p.UserDicts.Remove(r), p => UserName = p.UserName); }
		}

		[Association(Name="Dictionary_UserDict", Storage="_Dictionary", ThisKey="DictName", OtherKey="DictName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dictionary Dictionary
		{
			get { return _Dictionary.Entity; }
			set { EntityLink.Set(this, ref _Dictionary, value, (p, r) => p.UserDicts.Add(r), (p, r) => p.UserDicts.Remove(r), p => DictName = p.DictName); }
		}
	}

	/// <summary>
	/// The dictionary a user works with by default: at most one per user.
	/// </summary>
	[Table(Name="dbo.UserDefDict")]
	public class UserDefDict
	{
		private EntityRef<User> _User;
		private EntityRef<Dictionary> _Dictionary;

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName { get; set; }

		[Column(DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string DictName { get; set; }

		[Association(Name="User_UserDefDict", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.UserDefDict = r, (p, r) => p.UserDefDict = null, p => UserName = p.UserName); }
		}

		[Association(Name="Dictionary_UserDefDict", Storage="_Dictionary", ThisKey="DictName", OtherKey="DictName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Dictionary Dictionary
		{
			get { return _Dictionary.Entity; }
			set { EntityLink.Set(this, ref _Dictionary, value, (p, r) => p.UserDefDicts.Add(r), (p, r) => p.UserDefDicts.Remove(r), p => DictName = p.DictName); }
		}
	}

	/// <summary>
	/// A user's right to open a drilldown; the group form is UsergroupDrilldown.
	/// </summary>
	[Table(Name="dbo.UserDrilldown")]
	public class UserDrilldown
	{
		private EntityRef<User> _User;
		private EntityRef<Drilldown> _Drilldown;

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUserDrilldown { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int IDDrilldown { get; set; }

		[Column(DbType="SmallDateTime NOT NULL")]
		public DateTime DateAssigned { get; set; }

		[Association(Name="User_UserDrilldown", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.UserDrilldowns.Add(r), (p, r) => p.UserDrilldowns.Remove(r), p => UserName = p.UserName); }
		}

		[Association(Name="Drilldown_UserDrilldown", Storage="_Drilldown", ThisKey="IDDrilldown", OtherKey="IDDrilldown", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Drilldown Drilldown
		{
			get { return _Drilldown.Entity; }
			set { EntityLink.Set(this, ref _Drilldown, value, (p, r) => p.UserDrilldowns.Add(r), (p, r) => p.UserDrilldowns.Remove(r), p => IDDrilldown = p.IDDrilldown); }
		}
	}

	/// <summary>
	/// A user's right to open a drilldown set; the group form is UsergroupDrilldownSet.
	/// </summary>
	[Table(Name="dbo.UserDrilldownSet")]
	public class UserDrilldownSet
	{
		private EntityRef<User> _User;
		private EntityRef<DrilldownSet> _DrilldownSet;

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUserDrilldownSet { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int IDDrilldownSet { get; set; }

		[Column(DbType="SmallDateTime NOT NULL")]
		public DateTime DateAssigned { get; set; }

		[Association(Name="User_UserDrilldownSet", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.UserDrilldownSets.Add(r), (p, r) => p.UserDrilldownSets.Remove(r), p => UserName = p.UserName); }
		}

		[Association(Name="DrilldownSet_UserDrilldownSet", Storage="_DrilldownSet", ThisKey="IDDrilldownSet", OtherKey="IDDrilldownSet", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public DrilldownSet DrilldownSet
		{
			get { return _DrilldownSet.Entity; }
			set { EntityLink.Set(this, ref _DrilldownSet, value, (p, r) => p.UserDrilldownSets.Add(r), (p, r) => p.UserDrilldownSets.Remove(r), p => IDDrilldownSet = p.IDDrilldownSet); }
		}
	}
}
