using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	/// <summary>
	/// A process an LP step can run: a program, or a function (FuncName) of a class (ClassName)
	/// in a DLL when IsDLL is set. SystemProcId marks the processes that come with the product.
	/// </summary>
	[Table(Name="dbo.Process")]
	public class Process
	{
		private EntitySet<LPLineParamSystemProc> _LPLineParamSystemProcs;
		private EntitySet<ProcessParam> _ProcessParams;

		public Process()
		{
			_LPLineParamSystemProcs = new EntitySet<LPLineParamSystemProc>(e => e.Process = this, e => e.Process = null);
			_ProcessParams = new EntitySet<ProcessParam>(e => e.Process = this, e => e.Process = null);
		}

		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDProcess { get; set; }

		[Column(DbType="Int")]
		public int? SystemProcId { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string Name { get; set; }

		[Column(DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string ProgramName { get; set; }

		[Column(DbType="NVarChar(200)")]
		public string ClassName { get; set; }

		[Column(DbType="NVarChar(200)")]
		public string FuncName { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool IsDLL { get; set; }

		[Column(DbType="NVarChar(50)")]
		public string CreatorName { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool CreatesLink { get; set; }

		[Association(Name="Process_LPLineParamSystemProc", Storage="_LPLineParamSystemProcs", ThisKey="IDProcess", OtherKey="IDProcess")]
		public EntitySet<LPLineParamSystemProc> LPLineParamSystemProcs
		{
			get { return _LPLineParamSystemProcs; }
			set { _LPLineParamSystemProcs.Assign(value); }
		}

		[Association(Name="Process_ProcessParam", Storage="_ProcessParams", ThisKey="IDProcess", OtherKey="IDProcess")]
		public EntitySet<ProcessParam> ProcessParams
		{
			get { return _ProcessParams; }
			set { _ProcessParams.Assign(value); }
		}
	}

	/// <summary>
	/// A parameter of a process, in its place (Sequence) in the process's parameter list.
	/// </summary>
	[Table(Name="dbo.ProcessParam")]
	public class ProcessParam
	{
		private EntityRef<Process> _Process;

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDProcess { get; set; }

		[Column(DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short Sequence { get; set; }

		[Column(DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string Name { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool Required { get; set; }

		[Column(DbType="NVarChar(MAX)")]
		public string DefaultValue { get; set; }

		[Column(DbType="NVarChar(500)")]
		public string ExtFilter { get; set; }

		[Association(Name="Process_ProcessParam", Storage="_Process", ThisKey="IDProcess", OtherKey="IDProcess", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public Process Process
		{
			get { return _Process.Entity; }
			set { EntityLink.Set(this, ref _Process, value, (p, r) => p.ProcessParams.Add(r), (p, r) => p.ProcessParams.Remove(r), p => IDProcess = p.IDProcess); }
		}
	}
}
