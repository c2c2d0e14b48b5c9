/*
 * Maps one row of the dbo.KpiResult table through LINQ to SQL and adds the calculations that fill
 * its derived columns. Column properties raise change notifications so a DataContext can track
 * edits, while the association properties and the EntitySet callbacks keep key fields and both
 * ends of each relation in step. CalcDiffValue compares AggrValue with TargetValue and with a
 * target pro-rated over the elapsed part of the time frame, counting scheduled runs when not every
 * weekday is ticked. CalcChangeValue and GetSiblingsWithinChart both find an earlier result of the
 * same KPI about one period back. The color members turn the stored differences into colors
 * through the first threshold configuration, and Close copies the full values into the smooth
 * ones.
 */
namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Collections.Generic;
    using System.Drawing;
    using eXPorter2Utils;
    using eXPorter2Common;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KpiResult")]
	public partial class KpiResult : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name goes out with every PropertyChanging
		/// event, so listeners learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KpiResultId;
		
		private int _KpiId;
		
		private System.Nullable<int> _LastKpiId;
		
		private System.Nullable<int> _KpiEPExecutionId;
		
		private System.DateTime _AggrTimeFrameStart;
		
		private System.DateTime _ExecutionDate;
		
		private decimal _AggrValue;
		
		private int _AggrFun;
		
		private bool _IsOpen;
		
		private string _UnitOfMeasure;
		
		private int _ProperPot;
		
		private int _ProperAggrFreq;
		
		private System.Nullable<decimal> _TargetValue;
		
		private System.Nullable<decimal> _TargetSmoothValue;
		
		private System.Nullable<decimal> _Difference;
		
		private System.Nullable<decimal> _DifferenceSmooth;
		
		private System.Nullable<decimal> _Change;
		
		private System.Nullable<decimal> _ChangePerc;
		
		private System.Nullable<System.DateTime> _PrevKpiResultExecDate;
		
		private System.Nullable<decimal> _PrevKpiResultAggrValue;
		
		private string _PrevKpiResultUnitOfMeasure;
		
		private System.Nullable<int> _PrevKpiResultId;
		
		private string _ColValueDesc;
		
		private string _ColDateDesc;
		
		private string _KpiName;
		
		/// <summary>
		/// Link rows whose KpiResultId equals this result's id; CanDrillInto and
		/// GetLowerKpiResultIds read this set.
		/// </summary>
		private EntitySet<KpiResultLowerKpiResult> _KpiResultLowerKpiResults;
		
		/// <summary>
		/// The same link type matched the other way round: rows whose LowerKpiResultId equals this
		/// result's id, so this result is the lower side of each link.
		/// </summary>
		private EntitySet<KpiResultLowerKpiResult> _KpiResultLowerKpiResults1;
		
		private EntitySet<KpiResultThresholdConf> _KpiResultThresholdConfs;
		
		/// <summary>
		/// The HasLoadedOrAssignedValue flag of this reference decides whether KpiEPExecutionId may
		/// still be set directly.
		/// </summary>
		private EntityRef<KpiEPExecution> _KpiEPExecution;
		
		/// <summary>
		/// The HasLoadedOrAssignedValue flag of this reference decides whether KpiId may still be
		/// set directly.
		/// </summary>
		private EntityRef<Kpi> _Kpi;
		
		#region Extensibility Method Declarations
		/// <summary>
		/// Partial methods left without a body are dropped by the language together with their
		/// calls. Each setter then costs only the two notifications unless another part of this
		/// partial class gives the hook a body.
		/// </summary>
		partial void OnCreated();
		partial void OnKpiResultIdChanging(int value);
		partial void OnKpiResultIdChanged();
		partial void OnKpiIdChanging(int value);
		partial void OnKpiIdChanged();
		partial void OnLastKpiIdChanging(System.Nullable<int> value);
		partial void OnLastKpiIdChanged();
		partial void OnKpiEPExecutionIdChanging(System.Nullable<int> value);
		partial void OnKpiEPExecutionIdChanged();
		partial void OnAggrTimeFrameStartChanging(System.DateTime value);
		partial void OnAggrTimeFrameStartChanged();
		partial void OnExecutionDateChanging(System.DateTime value);
		partial void OnExecutionDateChanged();
		partial void OnAggrValueChanging(decimal value);
		partial void OnAggrValueChanged();
		partial void OnAggrFunChanging(int value);
		partial void OnAggrFunChanged();
		partial void OnIsOpenChanging(bool value);
		partial void OnIsOpenChanged();
		partial void OnUnitOfMeasureChanging(string value);
		partial void OnUnitOfMeasureChanged();
		partial void OnProperPotChanging(int value);
		partial void OnProperPotChanged();
		partial void OnProperAggrFreqChanging(int value);
		partial void OnProperAggrFreqChanged();
		partial void OnTargetValueChanging(System.Nullable<decimal> value);
		partial void OnTargetValueChanged();
		partial void OnTargetSmoothValueChanging(System.Nullable<decimal> value);
		partial void OnTargetSmoothValueChanged();
		partial void OnDifferenceChanging(System.Nullable<decimal> value);
		partial void OnDifferenceChanged();
		partial void OnDifferenceSmoothChanging(System.Nullable<decimal> value);
		partial void OnDifferenceSmoothChanged();
		partial void OnChangeChanging(System.Nullable<decimal> value);
		partial void OnChangeChanged();
		partial void OnChangePercChanging(System.Nullable<decimal> value);
		partial void OnChangePercChanged();
		partial void OnPrevKpiResultExecDateChanging(System.Nullable<System.DateTime> value);
		partial void OnPrevKpiResultExecDateChanged();
		partial void OnPrevKpiResultAggrValueChanging(System.Nullable<decimal> value);
		partial void OnPrevKpiResultAggrValueChanged();
		partial void OnPrevKpiResultUnitOfMeasureChanging(string value);
		partial void OnPrevKpiResultUnitOfMeasureChanged();
		partial void OnPrevKpiResultIdChanging(System.Nullable<int> value);
		partial void OnPrevKpiResultIdChanged();
		partial void OnColValueDescChanging(string value);
		partial void OnColValueDescChanged();
		partial void OnColDateDescChanging(string value);
		partial void OnColDateDescChanged();
		partial void OnKpiNameChanging(string value);
		partial void OnKpiNameChanged();
		#endregion
		
		/// <summary>
		/// Each EntitySet gets attach and detach callbacks, so adding a child through the
		/// collection also points the child back at this result, and removing it clears that link.
		/// The EntityRefs start empty with HasLoadedOrAssignedValue false, and OnCreated runs last
		/// so a hook sees the sets ready.
		/// </summary>
		public KpiResult()
		{
			this._KpiResultLowerKpiResults = new EntitySet<KpiResultLowerKpiResult>(new Action<KpiResultLowerKpiResult>(this.attach_KpiResultLowerKpiResults), new Action<KpiResultLowerKpiResult>(this.detach_KpiResultLowerKpiResults));
			this._KpiResultLowerKpiResults1 = new EntitySet<KpiResultLowerKpiResult>(new Action<KpiResultLowerKpiResult>(this.attach_KpiResultLowerKpiResults1), new Action<KpiResultLowerKpiResult>(this.detach_KpiResultLowerKpiResults1));
			this._KpiResultThresholdConfs = new EntitySet<KpiResultThresholdConf>(new Action<KpiResultThresholdConf>(this.attach_KpiResultThresholdConfs), new Action<KpiResultThresholdConf>(this.detach_KpiResultThresholdConfs));
			this._KpiEPExecution = default(EntityRef<KpiEPExecution>);
			this._Kpi = default(EntityRef<Kpi>);
			OnCreated();
		}

		/// <summary>
		/// The database generates this identity key. AutoSync OnInsert copies the generated value
		/// back into the object after an insert, so the field holds its default 0 until then unless
		/// set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiResultId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiResultId
		{
			get
			{
				return this._KpiResultId;
			}
			set
			{
				// Every column setter follows this pattern. An equal value does nothing. Otherwise
				// PropertyChanging fires before the field is written, so a change tracker can keep
				// the old value, and PropertyChanged fires after the write.
				if ((this._KpiResultId != value))
				{
					this.OnKpiResultIdChanging(value);
					this.SendPropertyChanging();
					this._KpiResultId = value;
					this.SendPropertyChanged("KpiResultId");
					this.OnKpiResultIdChanged();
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
					// Once the Kpi reference is loaded or assigned, the key can only change by
					// assigning Kpi, which keeps the key and the object in step; setting KpiId
					// directly then throws.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastKpiId", DbType="Int")]
		public System.Nullable<int> LastKpiId
		{
			get
			{
				return this._LastKpiId;
			}
			set
			{
				if ((this._LastKpiId != value))
				{
					this.OnLastKpiIdChanging(value);
					this.SendPropertyChanging();
					this._LastKpiId = value;
					this.SendPropertyChanged("LastKpiId");
					this.OnLastKpiIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiEPExecutionId", DbType="Int")]
		public System.Nullable<int> KpiEPExecutionId
		{
			get
			{
				return this._KpiEPExecutionId;
			}
			set
			{
				if ((this._KpiEPExecutionId != value))
				{
					// The same guard as KpiId: after KpiEPExecution is loaded or assigned, this
					// key changes only through that reference.
					if (this._KpiEPExecution.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnKpiEPExecutionIdChanging(value);
					this.SendPropertyChanging();
					this._KpiEPExecutionId = value;
					this.SendPropertyChanged("KpiEPExecutionId");
					this.OnKpiEPExecutionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggrTimeFrameStart", DbType="DateTime NOT NULL")]
		public System.DateTime AggrTimeFrameStart
		{
			get
			{
				return this._AggrTimeFrameStart;
			}
			set
			{
				if ((this._AggrTimeFrameStart != value))
				{
					this.OnAggrTimeFrameStartChanging(value);
					this.SendPropertyChanging();
					this._AggrTimeFrameStart = value;
					this.SendPropertyChanged("AggrTimeFrameStart");
					this.OnAggrTimeFrameStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExecutionDate", DbType="DateTime NOT NULL")]
		public System.DateTime ExecutionDate
		{
			get
			{
				return this._ExecutionDate;
			}
			set
			{
				if ((this._ExecutionDate != value))
				{
					this.OnExecutionDateChanging(value);
					this.SendPropertyChanging();
					this._ExecutionDate = value;
					this.SendPropertyChanged("ExecutionDate");
					this.OnExecutionDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored with four decimal places; Difference, DifferenceSmooth, Change and ChangePerc are
		/// all computed from this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggrValue", DbType="Decimal(14,4) NOT NULL")]
		public decimal AggrValue
		{
			get
			{
				return this._AggrValue;
			}
			set
			{
				if ((this._AggrValue != value))
				{
					this.OnAggrValueChanging(value);
					this.SendPropertyChanging();
					this._AggrValue = value;
					this.SendPropertyChanged("AggrValue");
					this.OnAggrValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggrFun", DbType="Int NOT NULL")]
		public int AggrFun
		{
			get
			{
				return this._AggrFun;
			}
			set
			{
				if ((this._AggrFun != value))
				{
					this.OnAggrFunChanging(value);
					this.SendPropertyChanging();
					this._AggrFun = value;
					this.SendPropertyChanged("AggrFun");
					this.OnAggrFunChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOpen", DbType="Bit NOT NULL")]
		public bool IsOpen
		{
			get
			{
				return this._IsOpen;
			}
			set
			{
				if ((this._IsOpen != value))
				{
					this.OnIsOpenChanging(value);
					this.SendPropertyChanging();
					this._IsOpen = value;
					this.SendPropertyChanged("IsOpen");
					this.OnIsOpenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitOfMeasure", DbType="NVarChar(100)")]
		public string UnitOfMeasure
		{
			get
			{
				return this._UnitOfMeasure;
			}
			set
			{
				if ((this._UnitOfMeasure != value))
				{
					this.OnUnitOfMeasureChanging(value);
					this.SendPropertyChanging();
					this._UnitOfMeasure = value;
					this.SendPropertyChanged("UnitOfMeasure");
					this.OnUnitOfMeasureChanged();
				}
			}
		}
		
		/// <summary>
		/// Read as an EProperTimePeriod by CalcApproxPrevExecDateInfo and GetSiblingsWithinChart to
		/// set how far back the previous result is looked for.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProperPot", DbType="Int NOT NULL")]
		public int ProperPot
		{
			get
			{
				return this._ProperPot;
			}
			set
			{
				if ((this._ProperPot != value))
				{
					this.OnProperPotChanging(value);
					this.SendPropertyChanging();
					this._ProperPot = value;
					this.SendPropertyChanged("ProperPot");
					this.OnProperPotChanged();
				}
			}
		}
		
		/// <summary>
		/// Read as an EProperTimePeriod by GetTargetSmoothValue for the frame length and by
		/// GetSiblingsWithinChart for the chart point count.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProperAggrFreq", DbType="Int NOT NULL")]
		public int ProperAggrFreq
		{
			get
			{
				return this._ProperAggrFreq;
			}
			set
			{
				if ((this._ProperAggrFreq != value))
				{
					this.OnProperAggrFreqChanging(value);
					this.SendPropertyChanging();
					this._ProperAggrFreq = value;
					this.SendPropertyChanged("ProperAggrFreq");
					this.OnProperAggrFreqChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> TargetValue
		{
			get
			{
				return this._TargetValue;
			}
			set
			{
				if ((this._TargetValue != value))
				{
					this.OnTargetValueChanging(value);
					this.SendPropertyChanging();
					this._TargetValue = value;
					this.SendPropertyChanged("TargetValue");
					this.OnTargetValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetSmoothValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> TargetSmoothValue
		{
			get
			{
				return this._TargetSmoothValue;
			}
			set
			{
				if ((this._TargetSmoothValue != value))
				{
					this.OnTargetSmoothValueChanging(value);
					this.SendPropertyChanging();
					this._TargetSmoothValue = value;
					this.SendPropertyChanged("TargetSmoothValue");
					this.OnTargetSmoothValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Difference", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> Difference
		{
			get
			{
				return this._Difference;
			}
			set
			{
				if ((this._Difference != value))
				{
					this.OnDifferenceChanging(value);
					this.SendPropertyChanging();
					this._Difference = value;
					this.SendPropertyChanged("Difference");
					this.OnDifferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DifferenceSmooth", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> DifferenceSmooth
		{
			get
			{
				return this._DifferenceSmooth;
			}
			set
			{
				if ((this._DifferenceSmooth != value))
				{
					this.OnDifferenceSmoothChanging(value);
					this.SendPropertyChanging();
					this._DifferenceSmooth = value;
					this.SendPropertyChanged("DifferenceSmooth");
					this.OnDifferenceSmoothChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Change", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> Change
		{
			get
			{
				return this._Change;
			}
			set
			{
				if ((this._Change != value))
				{
					this.OnChangeChanging(value);
					this.SendPropertyChanging();
					this._Change = value;
					this.SendPropertyChanged("Change");
					this.OnChangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangePerc", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> ChangePerc
		{
			get
			{
				return this._ChangePerc;
			}
			set
			{
				if ((this._ChangePerc != value))
				{
					this.OnChangePercChanging(value);
					this.SendPropertyChanging();
					this._ChangePerc = value;
					this.SendPropertyChanged("ChangePerc");
					this.OnChangePercChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrevKpiResultExecDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PrevKpiResultExecDate
		{
			get
			{
				return this._PrevKpiResultExecDate;
			}
			set
			{
				if ((this._PrevKpiResultExecDate != value))
				{
					this.OnPrevKpiResultExecDateChanging(value);
					this.SendPropertyChanging();
					this._PrevKpiResultExecDate = value;
					this.SendPropertyChanged("PrevKpiResultExecDate");
					this.OnPrevKpiResultExecDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrevKpiResultAggrValue", DbType="Decimal(14,4)")]
		public System.Nullable<decimal> PrevKpiResultAggrValue
		{
			get
			{
				return this._PrevKpiResultAggrValue;
			}
			set
			{
				if ((this._PrevKpiResultAggrValue != value))
				{
					this.OnPrevKpiResultAggrValueChanging(value);
					this.SendPropertyChanging();
					this._PrevKpiResultAggrValue = value;
					this.SendPropertyChanged("PrevKpiResultAggrValue");
					this.OnPrevKpiResultAggrValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrevKpiResultUnitOfMeasure", DbType="NVarChar(100)")]
		public string PrevKpiResultUnitOfMeasure
		{
			get
			{
				return this._PrevKpiResultUnitOfMeasure;
			}
			set
			{
				if ((this._PrevKpiResultUnitOfMeasure != value))
				{
					this.OnPrevKpiResultUnitOfMeasureChanging(value);
					this.SendPropertyChanging();
					this._PrevKpiResultUnitOfMeasure = value;
					this.SendPropertyChanged("PrevKpiResultUnitOfMeasure");
					this.OnPrevKpiResultUnitOfMeasureChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrevKpiResultId", DbType="Int")]
		public System.Nullable<int> PrevKpiResultId
		{
			get
			{
				return this._PrevKpiResultId;
			}
			set
			{
				if ((this._PrevKpiResultId != value))
				{
					this.OnPrevKpiResultIdChanging(value);
					this.SendPropertyChanging();
					this._PrevKpiResultId = value;
					this.SendPropertyChanged("PrevKpiResultId");
					this.OnPrevKpiResultIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColValueDesc", DbType="NVarChar(100)")]
		public string ColValueDesc
		{
			get
			{
				return this._ColValueDesc;
			}
			set
			{
				if ((this._ColValueDesc != value))
				{
					this.OnColValueDescChanging(value);
					this.SendPropertyChanging();
					this._ColValueDesc = value;
					this.SendPropertyChanged("ColValueDesc");
					this.OnColValueDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColDateDesc", DbType="NVarChar(100)")]
		public string ColDateDesc
		{
			get
			{
				return this._ColDateDesc;
			}
			set
			{
				if ((this._ColDateDesc != value))
				{
					this.OnColDateDescChanging(value);
					this.SendPropertyChanging();
					this._ColDateDesc = value;
					this.SendPropertyChanged("ColDateDesc");
					this.OnColDateDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string KpiName
		{
			get
			{
				return this._KpiName;
			}
			set
			{
				if ((this._KpiName != value))
				{
					this.OnKpiNameChanging(value);
					this.SendPropertyChanging();
					this._KpiName = value;
					this.SendPropertyChanged("KpiName");
					this.OnKpiNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Assigning this property replaces the set's contents rather than the set object, so the
		/// attach and detach callbacks wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiResult_KpiResultLowerKpiResult", Storage="_KpiResultLowerKpiResults", ThisKey="KpiResultId", OtherKey="KpiResultId")]
		public EntitySet<KpiResultLowerKpiResult> KpiResultLowerKpiResults
		{
			get
			{
				return this._KpiResultLowerKpiResults;
			}
			set
			{
				this._KpiResultLowerKpiResults.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on LowerKpiResultId instead of KpiResultId, so it holds the links in which this
		/// result is the lower side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiResult_KpiResultLowerKpiResult1", Storage="_KpiResultLowerKpiResults1", ThisKey="KpiResultId", OtherKey="LowerKpiResultId")]
		public EntitySet<KpiResultLowerKpiResult> KpiResultLowerKpiResults1
		{
			get
			{
				return this._KpiResultLowerKpiResults1;
			}
			set
			{
				this._KpiResultLowerKpiResults1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiResult_KpiResultThresholdConf", Storage="_KpiResultThresholdConfs", ThisKey="KpiResultId", OtherKey="KpiResultId")]
		public EntitySet<KpiResultThresholdConf> KpiResultThresholdConfs
		{
			get
			{
				return this._KpiResultThresholdConfs;
			}
			set
			{
				this._KpiResultThresholdConfs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KpiEPExecution_KpiResult", Storage="_KpiEPExecution", ThisKey="KpiEPExecutionId", OtherKey="KpiEPExecutionId", IsForeignKey=true)]
		public KpiEPExecution KpiEPExecution
		{
			get
			{
				return this._KpiEPExecution.Entity;
			}
			set
			{
				// The body also runs when nothing was loaded or assigned yet, so a first
				// assignment, even of null, marks the reference as assigned.
				KpiEPExecution previousValue = this._KpiEPExecution.Entity;
				if (((previousValue != value) 
							|| (this._KpiEPExecution.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so any reentrant set of this property to null finds both values equal
						// and returns at once.
						this._KpiEPExecution.Entity = null;
						previousValue.KpiResults.Remove(this);
					}
					this._KpiEPExecution.Entity = value;
					if ((value != null))
					{
						value.KpiResults.Add(this);
						// The key field is written directly, bypassing the KpiEPExecutionId
						// setter, whose guard would throw now that the reference holds a value.
						this._KpiEPExecutionId = value.KpiEPExecutionId;
					}
					else
					{
						// With no execution, the nullable key goes back to null.
						this._KpiEPExecutionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("KpiEPExecution");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Kpi to null marks this result for deletion when the
		/// DataContext submits.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Kpi_KpiResult", Storage="_Kpi", ThisKey="KpiId", OtherKey="KpiId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						// Same ordering as in KpiEPExecution: clear first, then remove from the
						// old KPI's KpiResults.
						this._Kpi.Entity = null;
						previousValue.KpiResults.Remove(this);
					}
					this._Kpi.Entity = value;
					if ((value != null))
					{
						value.KpiResults.Add(this);
						this._KpiId = value.KpiId;
					}
					else
					{
						// A null Kpi sets KpiId to 0, because the non-nullable key has no null
						// value.
						this._KpiId = default(int);
					}
					this.SendPropertyChanged("Kpi");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field changes, always with the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates new arguments carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when an item is added to KpiResultLowerKpiResults. It notifies first, then sets
		/// the item's KpiResult to this result.
		/// </summary>
		private void attach_KpiResultLowerKpiResults(KpiResultLowerKpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult = this;
		}
		
		/// <summary>
		/// Called when an item leaves KpiResultLowerKpiResults; clearing the item's KpiResult cuts
		/// its link to this result.
		/// </summary>
		private void detach_KpiResultLowerKpiResults(KpiResultLowerKpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult = null;
		}
		
		/// <summary>
		/// Counterpart for the set matched on LowerKpiResultId, so it writes the item's KpiResult1
		/// rather than KpiResult.
		/// </summary>
		private void attach_KpiResultLowerKpiResults1(KpiResultLowerKpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult1 = this;
		}
		
		private void detach_KpiResultLowerKpiResults1(KpiResultLowerKpiResult entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult1 = null;
		}
		
		/// <summary>
		/// Ties an added threshold configuration back to this result; the color members read the
		/// first item of this set.
		/// </summary>
		private void attach_KpiResultThresholdConfs(KpiResultThresholdConf entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult = this;
		}
		
		private void detach_KpiResultThresholdConfs(KpiResultThresholdConf entity)
		{
			this.SendPropertyChanging();
			entity.KpiResult = null;
		}

		/// <summary>
		/// An empty string means no color: either Difference is null or the threshold lookup gives
		/// none. Only the first threshold configuration is consulted, and First throws if the set
		/// is empty while Difference has a value.
		/// </summary>
		public string DiffColor
		{
			get
			{
				int? color = Difference.HasValue ? KpiResultThresholdConfs.First().GetDiffColorInt((decimal)Difference) : null;
				return color.HasValue ? color.Value.IntColorToHex(true) : "";
			}
		}
		
		/// <summary>
		/// Same lookup as DiffColor, applied to the smoothed difference, so during an open frame it
		/// colors the gap against the pro-rated target.
		/// </summary>
		public string DiffSmoothColor
		{
			get
			{
				int? color = DifferenceSmooth.HasValue ? KpiResultThresholdConfs.First().GetDiffColorInt((decimal)DifferenceSmooth) : null;
				return color.HasValue ? color.Value.IntColorToHex(true) : "";
			}
		}

		/// <summary>
		/// Uses the change thresholds instead of the difference thresholds, applied to the absolute
		/// Change, not to ChangePerc.
		/// </summary>
		public string ChangeColor
		{
			get
			{
				int? color = Change.HasValue ? KpiResultThresholdConfs.First().GetChangeColorInt((decimal)Change) : null;
				return color.HasValue ? color.Value.IntColorToHex(true) : "";
			}
		}

		/// <summary>
		/// Gives the same color as ChangeColor, but as a Color. FromArgb reads the int as a 32-bit
		/// ARGB value, with alpha in the top byte.
		/// </summary>
		public Nullable<Color> GetChangeColor()
		{
			int? color = Change.HasValue ? KpiResultThresholdConfs.First().GetChangeColorInt((decimal)Change) : null;
			return color.HasValue ? Color.FromArgb(color.Value) : (Nullable<Color>)null;
		}
        
        /// <summary>
        /// Returns false whenever LastKpiId is null, and false when the result is already closed.
        /// Only an open result is then checked against the frame of the first KpiOnKpi of its KPI.
        /// The execution time must fall between the frame start and the frame end, both included.
        /// First throws if the KPI has no KpiOnKpi.
        /// </summary>
        public bool IsStillOpen(DateTime executionDateTime)
        {
            if (!this.LastKpiId.HasValue)
                return false;

            if (!this.IsOpen)
                return false;

            // The frame length here comes from the first KpiOnKpi's ProperAggrFreq, not from this
            // result's own ProperAggrFreq, which GetTargetSmoothValue uses.
            var kpiOnKpi = this.Kpi.KpiOnKpis.First();
            var properTimePeriod = (EProperTimePeriod)kpiOnKpi.ProperAggrFreq;
            DateTime timeFrameEnd = GetTimeFrameEnd(this.AggrTimeFrameStart, properTimePeriod);
            // The start is included and the end excluded, so an execution exactly at timeFrameEnd
            // counts as outside the frame.
            return executionDateTime >= this.AggrTimeFrameStart && executionDateTime < timeFrameEnd;
        }

        /// <summary>
        /// After closing, the smooth values equal the full ones, so DiffSmoothColor matches
        /// DiffColor. IsStillOpen returns false for as long as IsOpen stays false. Each assignment
        /// goes through its setter, so change tracking sees all three.
        /// </summary>
        public void Close()
        {
            this.DifferenceSmooth = this.Difference;
            this.TargetSmoothValue = this.TargetValue;
            this.IsOpen = false;
        }

        /// <summary>
        /// Passes true as the last argument of ScUtils.GenProperTimeFrameStart.
        /// GetSiblingsWithinChart passes false to the same helper to get the period start.
        /// </summary>
        private static DateTime GetTimeFrameEnd(DateTime aggrTimeFrameStart, EProperTimePeriod properAggrFreq)
        {
            return ScUtils.GenProperTimeFrameStart(properAggrFreq, aggrTimeFrameStart, true);
        }

        /// <summary>
        /// Example: AggrValue 70 and TargetValue 100 give Difference -30; if the pro-rated target
        /// is 40, DifferenceSmooth is 30. A null target clears both differences and leaves
        /// TargetSmoothValue as it was.
        /// </summary>
        public void CalcDiffValue()
        {
            if (this.TargetValue.HasValue)
            {
                this.Difference = this.AggrValue - this.TargetValue.Value;

                // TargetSmoothValue is recomputed on every call, so a value copied in by Close is
                // overwritten if this runs afterwards.
                this.TargetSmoothValue = this.GetTargetSmoothValue();

                if (this.TargetSmoothValue.HasValue)
                    this.DifferenceSmooth = this.AggrValue - this.TargetSmoothValue.Value;
                else
                    this.DifferenceSmooth = null;
            }
            else
            {
                this.Difference = null;
                this.DifferenceSmooth = null;
            }
        }

        /// <summary>
        /// Scales TargetValue by the share of the time frame already elapsed at ExecutionDate. The
        /// share is measured in ticks when the schedule runs every day, and in counted scheduled
        /// runs otherwise.
        /// </summary>
        private Nullable<decimal> GetTargetSmoothValue()
        {
            if (!TargetValue.HasValue)
                return null;

            decimal targetValue = this.TargetValue.Value;
            DateTime executionDateTime = this.ExecutionDate;
            DateTime timeFrameStart = this.AggrTimeFrameStart;
            EProperTimePeriod properAggrFreq = (EProperTimePeriod)this.ProperAggrFreq;
            DateTime timeFrameEnd = GetTimeFrameEnd(this.AggrTimeFrameStart, properAggrFreq);
            // Despite its name, kpiResult holds a Kpi. The loop follows KPI-on-KPI links down to
            // the first KPI that is not KPI based. Single throws unless each level has exactly one
            // KpiOnKpi.
            var kpiResult = this.Kpi;
            while (kpiResult.IsKpiBased)
            {
                kpiResult = kpiResult.KpiOnKpis.Single<KpiOnKpi>().BaseKpi;
            }
            // Single again demands exactly one KpiOnEP. The schedule is taken from the current
            // system LP of that entry's report EP.
            var curSystemLp = kpiResult.KpiOnEPs.Single<KpiOnEP>().Report.EP.GetCurSystemLP();
            // SingleOrDefault gives null when there is no daily definition, which counts as
            // running every day, and throws if there is more than one.
            var kpiLpDef = curSystemLp.KpiLPDailyDefs.SingleOrDefault<KpiLPDailyDef>();
            bool isAllDays = kpiLpDef == null ||
                (kpiLpDef.Monday && kpiLpDef.Tuesday && kpiLpDef.Wednesday && kpiLpDef.Thursday && kpiLpDef.Friday && kpiLpDef.Saturday && kpiLpDef.Sunday);

            decimal executionDiffFactor;

            // Example: for a 10-day frame with ExecutionDate 4 days after its start, the factor is
            // 0.4, so a target of 100 smooths to 40.
            if (isAllDays)
            {
                long ticksForTimeFrameTotalDiff = (timeFrameEnd - timeFrameStart).Ticks;
                long ticksForCurExecutionDiff = (executionDateTime - timeFrameStart).Ticks;
                executionDiffFactor = ((decimal)ticksForCurExecutionDiff / (decimal)ticksForTimeFrameTotalDiff);
            }
            else
            {
                // Both counts start at the frame start, so the factor is runs so far divided by
                // runs in the whole frame. As CalcScoresCountInDatesRange counts, 4 of 11 gives
                // about 0.364.
                int executionCountForTimeFrameTotal = this.CalcScoresCountInDatesRange(timeFrameStart, timeFrameEnd, kpiLpDef);
                int executionCountForCurExecutionDiff = CalcScoresCountInDatesRange(timeFrameStart, executionDateTime, kpiLpDef);
                executionDiffFactor = (decimal)executionCountForCurExecutionDiff / (decimal)executionCountForTimeFrameTotal;
            }

            // The factor has no bounds. An ExecutionDate past the frame end yields a factor above
            // 1 and a smoothed target above TargetValue.
            decimal targetSmoothValue = targetValue * executionDiffFactor;
            return targetSmoothValue;
        }

        /// <summary>
        /// Counts one for each scheduled run found from datetime1 onward, including the first run
        /// that lands after datetime2, so a range holding no run returns 1. Example with weekday
        /// runs at 19:00, from Monday 00:00 to Wednesday 12:00: Monday 19:00 gives 1, Tuesday 19:00
        /// gives 2, Wednesday 19:00 is past the end and gives 3.
        /// </summary>
        private int CalcScoresCountInDatesRange(DateTime datetime1, DateTime datetime2, KpiLPDailyDef kpiLPDailyDef)
        {
            int counter = 0;

            do
            {
                ++counter;
                datetime1 = CalcNextExecutionDate(datetime1, kpiLPDailyDef);
                if (datetime1 > datetime2)
                    break;
                // Moving one minute past the run just found is needed because
                // CalcNextExecutionDate leaves a time exactly at the run time unchanged. Without
                // this step the loop would find the same run forever.
                datetime1 = datetime1.AddMinutes(1.0);
            }
            while (true);
            return counter;
        }

        /// <summary>
        /// Moves datetime forward to the next scheduled run at the definition's hour and minute, on
        /// a ticked weekday. A time already past the run time goes to that time on the next day.
        /// With a run at 19:00, 21:30 plus 1440 minus 150 minutes gives 19:00 the next day. A time
        /// before the run time is moved forward to the run time on the same day, as the example in
        /// the method notes.
        /// </summary>
        private DateTime CalcNextExecutionDate(DateTime datetime, KpiLPDailyDef kpiLPDailyDef)
        {
            // With no weekday ticked, the weekday search below could never end, so this case
            // throws first.
            if (!kpiLPDailyDef.Monday && !kpiLPDailyDef.Tuesday && (!kpiLPDailyDef.Wednesday && !kpiLPDailyDef.Thursday) && (!kpiLPDailyDef.Friday && !kpiLPDailyDef.Saturday && !kpiLPDailyDef.Sunday))
                throw new Exception("At least one day of the week needs to be selected.");

            //Hour24 / Minute: 19:00 
            //datetime:        23:59 => round to 19:00
            //datetime:        00:00 => round to 19:00
            //datetime:        03:22 => round to 19:00
            //datetime:        11:36 => round to 19:00
            //datetime:        18:59 => round to 19:00
            //datetime:        19:00 => remains the same
            //datetime:        19:01 => round to the next datetime.

            int totalMinuteTimeForExecution = datetime.Hour * 60 + datetime.Minute;
            // Only hours and minutes are compared. Seconds and smaller parts of datetime carry
            // through unchanged, so 19:00:30 counts as on time and is returned as it is.
            int totalMinuteTimeForLP = kpiLPDailyDef.Hour24 * 60 + kpiLPDailyDef.Minute;
            if (totalMinuteTimeForExecution > totalMinuteTimeForLP)
            {
                int diffMinutes = totalMinuteTimeForExecution - totalMinuteTimeForLP;
                int minutesToAdd = 1440 - diffMinutes;
                datetime = datetime.AddMinutes((double)minutesToAdd);
            }
            else if (totalMinuteTimeForExecution < totalMinuteTimeForLP)
            {
                datetime = datetime.AddMinutes(totalMinuteTimeForLP - totalMinuteTimeForExecution);
            }
            // Steps forward one day at a time, keeping the time of day, until the weekday is
            // ticked. With at least one ticked day this takes at most six steps.
            while ((datetime.DayOfWeek == DayOfWeek.Monday && kpiLPDailyDef.Monday
                || datetime.DayOfWeek == DayOfWeek.Tuesday && kpiLPDailyDef.Tuesday
                || (datetime.DayOfWeek == DayOfWeek.Wednesday && kpiLPDailyDef.Wednesday
                || datetime.DayOfWeek == DayOfWeek.Thursday && kpiLPDailyDef.Thursday)
                || datetime.DayOfWeek == DayOfWeek.Friday && kpiLPDailyDef.Friday
                || datetime.DayOfWeek == DayOfWeek.Saturday && kpiLPDailyDef.Saturday
                || datetime.DayOfWeek == DayOfWeek.Sunday && kpiLPDailyDef.Sunday) == false)
                datetime = datetime.AddDays(1.0);
            return datetime;
        }

        /// <summary>
        /// Builds a window around the date one ProperPot period before ExecutionDate. The window is
        /// approxPrevExecDate, a latest acceptable date just under one unit after it, and a
        /// suggested earliest date just under one unit before it. GetPrevKpiResult uses these three
        /// values to pick the earlier result.
        /// </summary>
        private ApproxPrevExecDateInfo CalcApproxPrevExecDateInfo()
        {
            ETimeUnit eTimeUnit;
            int numOfTimeUnits;
            // Utils turns ProperPot into a unit and a count of that unit, which the switch below
            // applies.
            Utils.ConvertProperTimePeriodToTimeUnit((EProperTimePeriod)this.ProperPot, out eTimeUnit, out numOfTimeUnits);
            DateTime approxPrevExecDate;
            DateTime maxPrevExecDate;
            DateTime suggMinPrevExecDate;
            switch (eTimeUnit)
            {
                case ETimeUnit.Hr:
                    // Example: a 2-hour period with an execution at 10:00 gives approx 08:00, max
                    // 08:59 and suggested min 07:01.
                    approxPrevExecDate = this.ExecutionDate.AddHours((double)-numOfTimeUnits);
                    maxPrevExecDate = approxPrevExecDate.AddHours(1.0).AddMinutes(-1.0);
                    suggMinPrevExecDate = approxPrevExecDate.AddHours(-1.0).AddMinutes(1.0);
                    break;
                case ETimeUnit.Day:
                    // Example: a 1-day period with an execution at noon gives approx noon the day
                    // before, max 11:00 on the execution day and suggested min 13:00 two days
                    // back.
                    approxPrevExecDate = this.ExecutionDate.AddDays((double)-numOfTimeUnits);
                    maxPrevExecDate = approxPrevExecDate.AddDays(1.0).AddHours(-1.0);
                    suggMinPrevExecDate = approxPrevExecDate.AddDays(-1.0).AddHours(1.0);
                    break;
                case ETimeUnit.Wk:
                    // The window reaches six days either side of approx, so a weekly run delayed
                    // or early by up to six days is still found.
                    approxPrevExecDate = this.ExecutionDate.AddDays((double)(-numOfTimeUnits * 7));
                    maxPrevExecDate = approxPrevExecDate.AddDays(6.0);
                    suggMinPrevExecDate = approxPrevExecDate.AddDays(-6.0);
                    break;
                case ETimeUnit.Mon:
                    // Example: an execution on the 15th gives approx the 15th of the month before,
                    // max the 8th of the execution month and suggested min the 22nd two months
                    // back. AddMonths moves a day such as the 31st to the last day of a shorter
                    // month.
                    approxPrevExecDate = this.ExecutionDate.AddMonths(-numOfTimeUnits);
                    maxPrevExecDate = approxPrevExecDate.AddMonths(1).AddDays(-7.0);
                    suggMinPrevExecDate = approxPrevExecDate.AddMonths(-1).AddDays(7.0);
                    break;
                case ETimeUnit.Yr:
                    // The window reaches one month short of a full year on each side of approx.
                    approxPrevExecDate = this.ExecutionDate.AddYears(-numOfTimeUnits);
                    maxPrevExecDate = approxPrevExecDate.AddYears(1).AddMonths(-1);
                    suggMinPrevExecDate = approxPrevExecDate.AddYears(-1).AddMonths(1);
                    break;
                // Any other unit from the conversion throws here.
                default :
                    throw new Exception("Unknown ETimeUnit value.");
            }
            return new ApproxPrevExecDateInfo(approxPrevExecDate, maxPrevExecDate, suggMinPrevExecDate);
        }

        /// <summary>
        /// Returns null when no result of the same KPI lies at or before maxPrevExecDate. Otherwise
        /// it prefers results inside the suggested window, and falls back to the latest earlier
        /// one.
        /// </summary>
        private KpiResult GetPrevKpiResult()
        {
            var approxPrevExecDateInfo = CalcApproxPrevExecDateInfo();
            // The filter runs in memory over Kpi.KpiResults and is evaluated each time kpiResults
            // is enumerated; it is enumerated again for Any and for the chosen branch.
            var kpiResults = this.Kpi.KpiResults.Where<KpiResult>((Func<KpiResult, bool>)(r => r.ExecutionDate <= approxPrevExecDateInfo.maxPrevExecDate));
            KpiResult prevKpiResult = null;
            if (kpiResults.Any<KpiResult>())
            {
                var prevKpiResults = kpiResults.Where<KpiResult>((Func<KpiResult, bool>)(r => r.ExecutionDate >= approxPrevExecDateInfo.suggMinPrevExecDate));
                if (prevKpiResults.Any<KpiResult>())
                {
                    // The result nearest approxPrevExecDate by absolute distance in days wins. On
                    // a tie the earlier item in KpiResults order wins, because OrderBy keeps equal
                    // keys in their original order.
                    prevKpiResult = prevKpiResults.OrderBy<KpiResult, double>((Func<KpiResult, double>)(d => Math.Abs((d.ExecutionDate - approxPrevExecDateInfo.approxPrevExecDate).TotalDays))).First<KpiResult>();
                }
                else
                {
                    // With nothing inside the suggested window, the latest result at or before
                    // maxPrevExecDate is taken, however far back it is.
                    prevKpiResult = kpiResults.OrderByDescending<KpiResult, DateTime>((Func<KpiResult, DateTime>)(r => r.ExecutionDate)).First<KpiResult>();
                }
            }
            return prevKpiResult;
        }

        /// <summary>
        /// Copies the previous result's value, unit, date and id into this row, then derives the
        /// change. Without a previous result all six fields become null.
        /// </summary>
        public void CalcChangeValue()
        {
            KpiResult prevKpiResult = this.GetPrevKpiResult();

            if (prevKpiResult != null)
            {
                this.PrevKpiResultAggrValue = prevKpiResult.AggrValue;
                this.PrevKpiResultUnitOfMeasure = prevKpiResult.UnitOfMeasure;
                this.PrevKpiResultExecDate = prevKpiResult.ExecutionDate;
                this.PrevKpiResultId = prevKpiResult.KpiResultId;

                if (this.PrevKpiResultAggrValue.HasValue)
                {
                    // Example: AggrValue 120 against a previous 100 gives Change 20 and ChangePerc
                    // 120 / 100 × 100 − 100 = 20. A value of 80 gives -20 for both.
                    this.Change = this.AggrValue - this.PrevKpiResultAggrValue.Value;

                    // A previous value of zero would divide by zero, so the percentage is left
                    // null while Change is still set.
                    if (this.PrevKpiResultAggrValue.Value != 0)
                        this.ChangePerc = this.AggrValue / this.PrevKpiResultAggrValue.Value * 100 - 100;
                    else
                        this.ChangePerc = null;
                }
                else
                {
                    this.Change = null;
                    this.ChangePerc = null;
                }
            }
            else
            {
                this.PrevKpiResultAggrValue = null;
                this.PrevKpiResultUnitOfMeasure = null;
                this.PrevKpiResultExecDate = null;
                this.PrevKpiResultId = null;
                this.Change = null;
                this.ChangePerc = null;
            }
        }

        /// <summary>
        /// Returns enumeration of KPI result id's based on inner kpi's.
        /// </summary>
        public IEnumerable<int> GetLowerKpiResultIds()
        {
            // Each id is the LowerKpiResultId of a link where this result is the KpiResultId side.
            // The projection is lazy and reads the set when enumerated.
            return this.KpiResultLowerKpiResults.Select<KpiResultLowerKpiResult, int>((Func<KpiResultLowerKpiResult, int>)(rl => rl.LowerKpiResultId));
        }

        /// <summary>
        /// Approximate runs per year, counted on a 365-day year and 52 weeks. The integer divisions
        /// are exact, for example 12 / 4 is 3.
        /// </summary>
        private int GetNumberOfOccursInYear(EProperTimePeriod properTimePeriod)
        {
            switch (properTimePeriod)
            {
                case EProperTimePeriod.Hourly:
                    // 8760 is 24 × 365.
                    return 8760;
                case EProperTimePeriod.Twice_Daily:
                    return 2 * 365;
                case EProperTimePeriod.Three_Times_Daily:
                    return 3 * 365;
                case EProperTimePeriod.Four_Times_Daily:
                    return 4 * 365;
                case EProperTimePeriod.Six_Times_Daily:
                    return 6 * 365;
                case EProperTimePeriod.Eight_Times_Daily:
                    return 8 * 365;
                case EProperTimePeriod.Twelve_Times_Daily:
                    return 12 * 365;
                case EProperTimePeriod.Daily:
                    return 365;
                case EProperTimePeriod.Weekly:
                    return 52;
                case EProperTimePeriod.Monthly:
                    return 12;
                case EProperTimePeriod.Bi_Monthly:
                    return 12 / 2;
                case EProperTimePeriod.Quarterly:
                    return 12 / 3;
                case EProperTimePeriod.Tri_Annual:
                    return 12 / 4;
                case EProperTimePeriod.Semi_Annual:
                    return 12 / 6;
                case EProperTimePeriod.Annually:
                    return 1;
                default :
                    throw new Exception("Unknown EProperTimePeriod value.");
            }
        }

        /// <summary>
        /// Returns results of the same KPI, newest first, from the previous result found by
        /// GetPrevKpiResult up to this one. Through its out parameters it also returns the start of
        /// the current ProperPot period and the fewest chart points to show.
        /// </summary>
        public IEnumerable<KpiResult> GetSiblingsWithinChart(out DateTime outStartPotDate, out int minChartPointCount)
        {
            var properAggrFreq = (EProperTimePeriod)this.ProperAggrFreq;
            var occursInYearProperAggrFreq = GetNumberOfOccursInYear(properAggrFreq);
            var properPot = (EProperTimePeriod)this.ProperPot;
            var occursInYearProperPot = GetNumberOfOccursInYear(properPot);
            // Example: a Daily ProperAggrFreq (365) with a Monthly ProperPot (12) gives 365 / 12 ≈
            // 30.42, rounded up to 31, plus 1 for 32 points.
            minChartPointCount = (int)Math.Ceiling((decimal)occursInYearProperAggrFreq / (decimal)occursInYearProperPot) + 1;

            // The ProperPot period containing ExecutionDate, with false passed where
            // GetTimeFrameEnd passes true.
            outStartPotDate = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)this.ProperPot, this.ExecutionDate, false);

            KpiResult prevKpiResult = this.GetPrevKpiResult();
            if (prevKpiResult != null)
            {
                // Both bounds are inclusive, so this result and the previous one are both in the
                // sequence. The Where is lazy and reads Kpi.KpiResults only when the caller
                // enumerates it.
                return this.Kpi.KpiResults.OrderByDescending(r => r.ExecutionDate)
                    .Where(k => k.ExecutionDate <= this.ExecutionDate && k.ExecutionDate >= prevKpiResult.ExecutionDate);
            }
             
            // With no previous result, every result of the KPI up to and including this one is
            // returned.
            return this.Kpi.KpiResults.OrderByDescending(r => r.ExecutionDate)
                .Where(k => k.ExecutionDate <= this.ExecutionDate);
        }

        /// <summary>
        /// True exactly when GetLowerKpiResultIds would yield at least one id, since both read the
        /// same link set.
        /// </summary>
        public bool CanDrillInto()
        {
            return this.KpiResultLowerKpiResults.Any<KpiResultLowerKpiResult>();
        }
	}
}
