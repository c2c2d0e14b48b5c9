using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// A predefined variable: a named value (VarValue) of a column type, owned by OwnerName.
	/// Criteria and computed fields refer to it by IDVarPredefined.
	/// </summary>
	[Table(Name="dbo.VarPredefined")]
	public class VarPredefined
	{
		private EntityRef<User> _User;
		private EntitySet<ComputedFieldVarPredefined> _ComputedFieldVarPredefineds;
		private EntitySet<ReportCriteria> _ReportCriterias;
		private EntitySet<ReportCriteria> _ReportCriterias1;
		private EntitySet<ReportCriteria> _ReportCriterias2;

		public VarPredefined()
		{
			_ComputedFieldVarPredefineds = new EntitySet<ComputedFieldVarPredefined>(e => e.VarPredefined = this, e => e.VarPredefined = null);
			_ReportCriterias = new EntitySet<ReportCriteria>(e => e.VarPredefined = this, e => e.VarPredefined = null);
			_ReportCriterias1 = new EntitySet<ReportCriteria>(e => e.VarPredefined1 = this, e => e.VarPredefined1 = null);
			_ReportCriterias2 = new EntitySet<ReportCriteria>(e => e.VarPredefined2 = this, e => e.VarPredefined2 = null);
		}

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDVarPredefined { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name { get; set; }

		[Column(DbType="TinyInt NOT NULL")]
		public byte ColumnType { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool SystemVariable { get; set; }

		[Column(DbType="NVarChar(3500)")]
		public string VarValue { get; set; }

		[Column(DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Description { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CreatorName { get; set; }

		[Column(DbType="SmallDateTime NOT NULL")]
		public DateTime DateCreated { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OwnerName { get; set; }

		[Association(Name="User_VarPredefined", Storage="_User", ThisKey="OwnerName", OtherKey="UserName", IsForeignKey=true)]
		public User User
		{
			get { return _User.Entity; }
			set { EntityLink.Set(this, ref _User, value, (p, r) => p.VarPredefineds.Add(r), (p, r) => p.VarPredefineds.Remove(r), p => OwnerName = p.UserName); }
		}

		[Association(Name="VarPredefined_ComputedFieldVarPredefined", Storage="_ComputedFieldVarPredefineds", ThisKey="IDVarPredefined", OtherKey="IDVarPredefined")]
		public EntitySet<ComputedFieldVarPredefined> ComputedFieldVarPredefineds
		{
			get { return _ComputedFieldVarPredefineds; }
			set { _ComputedFieldVarPredefineds.Assign(value); }
		}

		[Association(Name="VarPredefined_ReportCriteria", Storage="_ReportCriterias", ThisKey="IDVarPredefined", OtherKey="IDVarPredefined")]
		public EntitySet<ReportCriteria> ReportCriterias
		{
			get { return _ReportCriterias; }
			set { _ReportCriterias.Assign(value); }
		}

		[Association(Name="VarPredefined_ReportCriteria1", Storage="_ReportCriterias1", ThisKey="IDVarPredefined", OtherKey="IDVarPredefinedMax")]
		public EntitySet<ReportCriteria> ReportCriterias1
		{
			get { return _ReportCriterias1; }
			set { _ReportCriterias1.Assign(value); }
		}

		[Association(Name="VarPredefined_ReportCriteria2", Storage="_ReportCriterias2", ThisKey="IDVarPredefined", OtherKey="IDVarPredefinedMin")]
		public EntitySet<ReportCriteria> ReportCriterias2
		{
			get { return _ReportCriterias2; }
			set { _ReportCriterias2.Assign(value); }
		}
	}

	/// <summary>
	/// The position (Sequence) of a runtime variable in an EP's list of variables.
	/// </summary>
	[Table(Name="dbo.VariableSequence")]
	public class VariableSequence
	{
		private EntityRef<EP> _EP;
		private EntityRef<VarRuntime> _VarRuntime;

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDReport { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDVarRuntime { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Sequence { get; set; }

		[Association(Name="EP_VariableSequence", Storage="_EP", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public EP EP
		{
			get { return _EP.Entity; }
			set { EntityLink.Set(this, ref _EP, value, (p, r) => p.VariableSequences.Add(r), (p, r) => p.VariableSequences.Remove(r), p => IDReport = p.IDReport); }
		}

		[Association(Name="VarRuntime_VariableSequence", Storage="_VarRuntime", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public VarRuntime VarRuntime
		{
			get { return _VarRuntime.Entity; }
			set { EntityLink.Set(this, ref _VarRuntime, value, (p, r) => p.VariableSequences.Add(r), (p, r) => p.VariableSequences.Remove(r), p => IDVarRuntime = p.IDVarRuntime); }
		}
	}
}
