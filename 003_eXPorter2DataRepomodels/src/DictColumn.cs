/*
 * Maps rows of the dbo.DictColumn table to objects that LINQ to SQL can load, track and save.
 * Every scalar setter ignores an equal value; otherwise it calls its partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged and calls its Changed hook, so a
 * DataContext learns of the edit before it lands. Six EntitySet collections hold child rows that
 * point back at this column, and one EntityRef holds the owning DictTable. The attach and detach
 * callbacks and the DictTable setter keep both ends of each link in step. The IDDictTable key and
 * the DictTable reference share state, so the raw key is locked once the reference has a value.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DictColumn")]
	public partial class DictColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is passed on every PropertyChanging
		/// event, so no object is allocated per change. Subscribers therefore cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key produced by an identity column. AutoSync.OnInsert copies the generated value
		/// back after insert, so a new object holds 0 here until changes are submitted.
		/// </summary>
		private int _IDDictColumn;
		
		/// <summary>
		/// Foreign key to the owning DictTable. The DictTable setter writes this field directly, so
		/// the two stay consistent.
		/// </summary>
		private int _IDDictTable;
		
		private string _Name;
		
		private int _DataType;
		
		private string _Description;
		
		private System.Nullable<int> _MaxLength;
		
		private bool _Selected;
		
		private int _Sequence;
		
		private System.Nullable<short> _CFOperation;
		
		private System.Nullable<double> _CFValue;
		
		/// <summary>
		/// Child criteria rows whose IDDictColumn equals this column's key.
		/// </summary>
		private EntitySet<DictCriteria> _DictCriterias;
		
		/// <summary>
		/// DictRelationDetail is linked twice through different keys: this set matches
		/// IDColumnPrimary and _DictRelationDetails1 matches IDColumnSecondary. One detail row can
		/// appear in a set on two different columns.
		/// </summary>
		private EntitySet<DictRelationDetail> _DictRelationDetails;
		
		private EntitySet<DictRelationDetail> _DictRelationDetails1;
		
		private EntitySet<ReportColumn> _ReportColumns;
		
		/// <summary>
		/// VarRuntime is also linked twice: this set joins on IDDictColumn_value and _VarRuntimes1
		/// joins on IDDictColumn_desc.
		/// </summary>
		private EntitySet<VarRuntime> _VarRuntimes;
		
		private EntitySet<VarRuntime> _VarRuntimes1;
		
		/// <summary>
		/// Starts empty, with HasLoadedOrAssignedValue false. It becomes true once the table is
		/// loaded or assigned, and from then on IDDictTable can no longer be set directly.
		/// </summary>
		private EntityRef<DictTable> _DictTable;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial methods that no other part of the class implements are dropped by the compiler
		/// along with their calls, so these hooks cost nothing unless implemented.
		/// </summary>
		partial void OnCreated();
		partial void OnIDDictColumnChanging(int value);
		partial void OnIDDictColumnChanged();
		partial void OnIDDictTableChanging(int value);
		partial void OnIDDictTableChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnDataTypeChanging(int value);
		partial void OnDataTypeChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnMaxLengthChanging(System.Nullable<int> value);
		partial void OnMaxLengthChanged();
		partial void OnSelectedChanging(bool value);
		partial void OnSelectedChanged();
		partial void OnSequenceChanging(int value);
		partial void OnSequenceChanged();
		partial void OnCFOperationChanging(System.Nullable<short> value);
		partial void OnCFOperationChanged();
		partial void OnCFValueChanging(System.Nullable<double> value);
		partial void OnCFValueChanged();
		#endregion
		
		/// <summary>
		/// Wires each EntitySet to its own attach and detach callbacks, so adding or removing a
		/// child sets or clears the child's back reference. OnCreated runs last, so an
		/// implementation of it sees every collection already built.
		/// </summary>
		public DictColumn()
		{
			this._DictCriterias = new EntitySet<DictCriteria>(new Action<DictCriteria>(this.attach_DictCriterias), new Action<DictCriteria>(this.detach_DictCriterias));
			this._DictRelationDetails = new EntitySet<DictRelationDetail>(new Action<DictRelationDetail>(this.attach_DictRelationDetails), new Action<DictRelationDetail>(this.detach_DictRelationDetails));
			this._DictRelationDetails1 = new EntitySet<DictRelationDetail>(new Action<DictRelationDetail>(this.attach_DictRelationDetails1), new Action<DictRelationDetail>(this.detach_DictRelationDetails1));
			this._ReportColumns = new EntitySet<ReportColumn>(new Action<ReportColumn>(this.attach_ReportColumns), new Action<ReportColumn>(this.detach_ReportColumns));
			this._VarRuntimes = new EntitySet<VarRuntime>(new Action<VarRuntime>(this.attach_VarRuntimes), new Action<VarRuntime>(this.detach_VarRuntimes));
			this._VarRuntimes1 = new EntitySet<VarRuntime>(new Action<VarRuntime>(this.attach_VarRuntimes1), new Action<VarRuntime>(this.detach_VarRuntimes1));
			this._DictTable = default(EntityRef<DictTable>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictColumn", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDictColumn
		{
			get
			{
				return this._IDDictColumn;
			}
			set
			{
				// An equal value returns at once: no hooks run, no events fire and the entity is
				// not marked as changed.
				if ((this._IDDictColumn != value))
				{
					// The Changing hook runs before PropertyChanging, so a hook that throws
					// rejects the value before the change tracker records anything.
					this.OnIDDictColumnChanging(value);
					this.SendPropertyChanging();
					this._IDDictColumn = value;
					this.SendPropertyChanged("IDDictColumn");
					this.OnIDDictColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictTable", DbType="Int NOT NULL")]
		public int IDDictTable
		{
			get
			{
				return this._IDDictTable;
			}
			set
			{
				if ((this._IDDictTable != value))
				{
					// Once the DictTable reference is loaded or assigned, a different raw key
					// would disagree with it, so this throws
					// ForeignKeyReferenceAlreadyHasValueException. To move the column, assign
					// DictTable instead. Setting the same key again never reaches this check.
					if (this._DictTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDictTableChanging(value);
					this.SendPropertyChanging();
					this._IDDictTable = value;
					this.SendPropertyChanged("IDDictTable");
					this.OnIDDictTableChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, but the setter does not check for null; the 256 length limit is
		/// likewise only declared in DbType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares text, not instances, so assigning an equal string built
				// elsewhere raises no events.
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataType", DbType="Int NOT NULL")]
		public int DataType
		{
			get
			{
				return this._DataType;
			}
			set
			{
				if ((this._DataType != value))
				{
					this.OnDataTypeChanging(value);
					this.SendPropertyChanging();
					this._DataType = value;
					this.SendPropertyChanged("DataType");
					this.OnDataTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxLength", DbType="Int")]
		public System.Nullable<int> MaxLength
		{
			get
			{
				return this._MaxLength;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal, while null
				// against 5 counts as different and fires the events.
				if ((this._MaxLength != value))
				{
					this.OnMaxLengthChanging(value);
					this.SendPropertyChanging();
					this._MaxLength = value;
					this.SendPropertyChanged("MaxLength");
					this.OnMaxLengthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Selected", DbType="Bit NOT NULL")]
		public bool Selected
		{
			get
			{
				return this._Selected;
			}
			set
			{
				if ((this._Selected != value))
				{
					this.OnSelectedChanging(value);
					this.SendPropertyChanging();
					this._Selected = value;
					this.SendPropertyChanged("Selected");
					this.OnSelectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int NOT NULL")]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this.OnSequenceChanging(value);
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
					this.OnSequenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CFOperation", DbType="SmallInt")]
		public System.Nullable<short> CFOperation
		{
			get
			{
				return this._CFOperation;
			}
			set
			{
				if ((this._CFOperation != value))
				{
					this.OnCFOperationChanging(value);
					this.SendPropertyChanging();
					this._CFOperation = value;
					this.SendPropertyChanged("CFOperation");
					this.OnCFOperationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CFValue", DbType="Float")]
		public System.Nullable<double> CFValue
		{
			get
			{
				return this._CFValue;
			}
			set
			{
				// Under the lifted != operator, NaN never equals NaN, so assigning NaN when NaN is
				// already stored still runs the hooks and events.
				if ((this._CFValue != value))
				{
					this.OnCFValueChanging(value);
					this.SendPropertyChanging();
					this._CFValue = value;
					this.SendPropertyChanged("CFValue");
					this.OnCFValueChanged();
				}
			}
		}
		
		/// <summary>
		/// The getter always returns the same EntitySet instance. The setter calls Assign, which
		/// replaces that set's contents with the items of value rather than swapping the instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_DictCriteria", Storage="_DictCriterias", ThisKey="IDDictColumn", OtherKey="IDDictColumn")]
		public EntitySet<DictCriteria> DictCriterias
		{
			get
			{
				return this._DictCriterias;
			}
			set
			{
				this._DictCriterias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_DictRelationDetail", Storage="_DictRelationDetails", ThisKey="IDDictColumn", OtherKey="IDColumnPrimary")]
		public EntitySet<DictRelationDetail> DictRelationDetails
		{
			get
			{
				return this._DictRelationDetails;
			}
			set
			{
				this._DictRelationDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Holds the details that point at this column as their secondary column. Their attach
		/// callback sets DictColumn1, not DictColumn.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_DictRelationDetail1", Storage="_DictRelationDetails1", ThisKey="IDDictColumn", OtherKey="IDColumnSecondary")]
		public EntitySet<DictRelationDetail> DictRelationDetails1
		{
			get
			{
				return this._DictRelationDetails1;
			}
			set
			{
				this._DictRelationDetails1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_ReportColumn", Storage="_ReportColumns", ThisKey="IDDictColumn", OtherKey="IDDictColumn")]
		public EntitySet<ReportColumn> ReportColumns
		{
			get
			{
				return this._ReportColumns;
			}
			set
			{
				this._ReportColumns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_VarRuntime", Storage="_VarRuntimes", ThisKey="IDDictColumn", OtherKey="IDDictColumn_value")]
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
		
		/// <summary>
		/// Holds the VarRuntime rows that reference this column through IDDictColumn_desc. Those
		/// children link back through DictColumn1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_VarRuntime1", Storage="_VarRuntimes1", ThisKey="IDDictColumn", OtherKey="IDDictColumn_desc")]
		public EntitySet<VarRuntime> VarRuntimes1
		{
			get
			{
				return this._VarRuntimes1;
			}
			set
			{
				this._VarRuntimes1.Assign(value);
			}
		}
		
		/// <summary>
		/// Owning side of DictTable_DictColumn. Setting it also moves the key and keeps the
		/// DictColumns collections on the old and new tables in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictTable_DictColumn", Storage="_DictTable", ThisKey="IDDictTable", OtherKey="IDDictTable", IsForeignKey=true)]
		public DictTable DictTable
		{
			get
			{
				return this._DictTable.Entity;
			}
			set
			{
				DictTable previousValue = this._DictTable.Entity;
				// Also runs when nothing is loaded yet, so even a first assignment of null is
				// recorded as assigned.
				if (((previousValue != value) 
							|| (this._DictTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old table is asked to remove this
						// column, so any call back into this setter finds no previous value.
						this._DictTable.Entity = null;
						previousValue.DictColumns.Remove(this);
					}
					this._DictTable.Entity = value;
					if ((value != null))
					{
						// Example: moving a column from table 3 to table 7 removes it from table
						// 3's DictColumns, adds it to table 7's, and sets _IDDictTable to 7. The
						// field is written directly, so no IDDictTable hooks or events fire.
						value.DictColumns.Add(this);
						this._IDDictTable = value.IDDictTable;
					}
					else
					{
						// A null table sets the key to 0, which refers to no table.
						this._IDDictTable = default(int);
					}
					this.SendPropertyChanged("DictTable");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached; otherwise raises the event with the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this builds new args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when a criteria row is added to DictCriterias. Setting the child's DictColumn
		/// lets the child's own setter copy this column's key and leave its previous parent's
		/// collection.
		/// </summary>
		private void attach_DictCriterias(DictCriteria entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = this;
		}
		
		/// <summary>
		/// Called on removal. Because DictCriteria.DictColumn is marked DeleteOnNull, nulling it
		/// here also schedules that criteria row for deletion.
		/// </summary>
		private void detach_DictCriterias(DictCriteria entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = null;
		}
		
		private void attach_DictRelationDetails(DictRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = this;
		}
		
		private void detach_DictRelationDetails(DictRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = null;
		}
		
		/// <summary>
		/// The secondary-key set uses DictColumn1 on the child, matching the IDColumnSecondary
		/// association.
		/// </summary>
		private void attach_DictRelationDetails1(DictRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn1 = this;
		}
		
		private void detach_DictRelationDetails1(DictRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn1 = null;
		}
		
		private void attach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = this;
		}
		
		private void detach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = null;
		}
		
		private void attach_VarRuntimes(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = this;
		}
		
		private void detach_VarRuntimes(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn = null;
		}
		
		/// <summary>
		/// The description-key VarRuntime set links the child back through DictColumn1.
		/// </summary>
		private void attach_VarRuntimes1(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn1 = this;
		}
		
		private void detach_VarRuntimes1(VarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.DictColumn1 = null;
		}
	}
}
#pragma warning restore 1591
