/*
 * Maps one row of the dbo.ReportColumn table to an object for LINQ to SQL, with a property for
 * each column and properties for the rows linked to it. Each setter compares the new value with
 * the stored one. Only on a real change does it raise PropertyChanging before writing and
 * PropertyChanged with the property's name after. Reference setters keep both sides of a link in
 * step: they leave the old parent's ReportColumns set, join the new parent's set and copy the
 * parent's key into the matching foreign key field. The child sets' attach and detach callbacks
 * set or clear each child's back reference. A column can point at another column through
 * IDViewReportColumn, so the class is both the parent and the child in that self link.
 */
#pragma warning disable 1591

namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using eXPorter2Common;

	/// <summary>
	/// Implementing both change interfaces lets a LINQ to SQL DataContext learn of edits through
	/// events rather than by comparing snapshots of every property.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportColumn")]
	public class ReportColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so handlers of that event are
		/// never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReportColumn;
		
		private int _IDReportTable;
		
		private System.Nullable<int> _IDDictColumn;
		
		private System.Nullable<int> _IDComputedField;
		
		/// <summary>
		/// Holds the IDReportColumn of another ReportColumn row, and is null when there is no such
		/// link; ReportColumn1 is the object form of the same link.
		/// </summary>
		private System.Nullable<int> _IDViewReportColumn;
		
		private string _Description;
		
		private System.Nullable<int> _GroupByOrder;
		
		private System.Nullable<byte> _GroupFunction;
		
		private System.Nullable<int> _SortNum;
		
		private System.Nullable<bool> _SortDirection;
		
		private int _Sequence;
		
		private int _OutputSequence;
		
		private System.Nullable<int> _SubtotalFunction;
		
		private bool _Exclude;
		
		private bool _IsSelected;
		
		/// <summary>
		/// Stored as TinyInt and read as EColumnType by dataType, which throws for values it does
		/// not list.
		/// </summary>
		private byte _ColumnType;
		
		private EntitySet<ComputedFieldReportColumn> _ComputedFieldReportColumns;
		
		private EntitySet<DrilldownGroupColumn> _DrilldownGroupColumns;
		
		/// <summary>
		/// Rows whose IDViewReportColumn equals this row's IDReportColumn, the one-to-many side of
		/// the self link.
		/// </summary>
		private EntitySet<ReportColumn> _ReportColumns;
		
		/// <summary>
		/// The three ReportCriteria sets are separate associations keyed on IDReportColumn,
		/// IDReportColumn_list and IDReportColumnValue. The same child type can therefore appear in
		/// each set for different reasons.
		/// </summary>
		private EntitySet<ReportCriteria> _ReportCriterias;
		
		private EntitySet<ReportCriteria> _ReportCriterias1;
		
		private EntitySet<ReportCriteria> _ReportCriterias2;
		
		/// <summary>
		/// This set is keyed on IDReportColumnPrimary and the next one on IDReportColumnSecondary,
		/// one set for each side of a relation detail.
		/// </summary>
		private EntitySet<ReportRelationDetail> _ReportRelationDetails;
		
		private EntitySet<ReportRelationDetail> _ReportRelationDetails1;
		
		private EntitySet<DrilldownValueColumn> _DrilldownValueColumns;
		
		/// <summary>
		/// This set is keyed on IDReportColumn and KpiOnEPs1 on IDReportColumnDate.
		/// </summary>
		private EntitySet<KpiOnEP> _KpiOnEPs;
		
		private EntitySet<KpiOnEP> _KpiOnEPs1;
		
		private EntityRef<ComputedField> _ComputedField;
		
		private EntityRef<DictColumn> _DictColumn;
		
		/// <summary>
		/// The parent in the self link, matched through IDViewReportColumn.
		/// </summary>
		private EntityRef<ReportColumn> _ReportColumn1;
		
		private EntityRef<ReportTable> _ReportTable;
    
		/// <summary>
		/// Each child set receives this object's attach and detach callbacks, so adding a child to
		/// a set or removing it also sets or clears the child's reference back to this column. The
		/// references start empty and not assigned, so HasLoadedOrAssignedValue stays false until
		/// one is loaded or set.
		/// </summary>
		public ReportColumn()
		{
			this._ComputedFieldReportColumns = new EntitySet<ComputedFieldReportColumn>(new Action<ComputedFieldReportColumn>(this.attach_ComputedFieldReportColumns), new Action<ComputedFieldReportColumn>(this.detach_ComputedFieldReportColumns));
			this._DrilldownGroupColumns = new EntitySet<DrilldownGroupColumn>(new Action<DrilldownGroupColumn>(this.attach_DrilldownGroupColumns), new Action<DrilldownGroupColumn>(this.detach_DrilldownGroupColumns));
			this._ReportColumns = new EntitySet<ReportColumn>(new Action<ReportColumn>(this.attach_ReportColumns), new Action<ReportColumn>(this.detach_ReportColumns));
			this._ReportCriterias = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias), new Action<ReportCriteria>(this.detach_ReportCriterias));
			this._ReportCriterias1 = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias1), new Action<ReportCriteria>(this.detach_ReportCriterias1));
			this._ReportCriterias2 = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias2), new Action<ReportCriteria>(this.detach_ReportCriterias2));
			this._ReportRelationDetails = new EntitySet<ReportRelationDetail>(new Action<ReportRelationDetail>(this.attach_ReportRelationDetails), new Action<ReportRelationDetail>(this.detach_ReportRelationDetails));
			this._ReportRelationDetails1 = new EntitySet<ReportRelationDetail>(new Action<ReportRelationDetail>(this.attach_ReportRelationDetails1), new Action<ReportRelationDetail>(this.detach_ReportRelationDetails1));
			this._DrilldownValueColumns = new EntitySet<DrilldownValueColumn>(new Action<DrilldownValueColumn>(this.attach_DrilldownValueColumns), new Action<DrilldownValueColumn>(this.detach_DrilldownValueColumns));
			this._KpiOnEPs = new EntitySet<KpiOnEP>(new Action<KpiOnEP>(this.attach_KpiOnEPs), new Action<KpiOnEP>(this.detach_KpiOnEPs));
			this._KpiOnEPs1 = new EntitySet<KpiOnEP>(new Action<KpiOnEP>(this.attach_KpiOnEPs1), new Action<KpiOnEP>(this.detach_KpiOnEPs1));
			this._ComputedField = default(EntityRef<ComputedField>);
			this._DictColumn = default(EntityRef<DictColumn>);
			this._ReportColumn1 = default(EntityRef<ReportColumn>);
			this._ReportTable = default(EntityRef<ReportTable>);
		}
		
		/// <summary>
		/// The database assigns the identity value, so a new object holds 0 until SubmitChanges
		/// inserts the row; AutoSync.OnInsert then reads the generated value back into this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumn", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDReportColumn
		{
			get
			{
				return this._IDReportColumn;
			}
			set
			{
				// Setting the current value again raises no events and marks nothing as changed.
				if ((this._IDReportColumn != value))
				{
					this.SendPropertyChanging();
					this._IDReportColumn = value;
					this.SendPropertyChanged("IDReportColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportTable", DbType="Int NOT NULL")]
		public int IDReportTable
		{
			get
			{
				return this._IDReportTable;
			}
			set
			{
				if ((this._IDReportTable != value))
				{
					// Once the ReportTable object has been loaded or assigned, the raw key can no
					// longer be set and the setter throws. Changes must then go through the
					// ReportTable property, which updates the object and the key together.
					if (this._ReportTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportTable = value;
					this.SendPropertyChanged("IDReportTable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictColumn", DbType="Int")]
		public System.Nullable<int> IDDictColumn
		{
			get
			{
				return this._IDDictColumn;
			}
			set
			{
				// Nullable comparison treats null and null as equal and null and 5 as different,
				// so clearing a set key counts as a change.
				if ((this._IDDictColumn != value))
				{
					if (this._DictColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDictColumn = value;
					this.SendPropertyChanged("IDDictColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int")]
		public System.Nullable<int> IDComputedField
		{
			get
			{
				return this._IDComputedField;
			}
			set
			{
				if ((this._IDComputedField != value))
				{
					if (this._ComputedField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDComputedField = value;
					this.SendPropertyChanged("IDComputedField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDViewReportColumn", DbType="Int")]
		public System.Nullable<int> IDViewReportColumn
		{
			get
			{
				return this._IDViewReportColumn;
			}
			set
			{
				if ((this._IDViewReportColumn != value))
				{
					// Guards the self link the same way: once ReportColumn1 is loaded or assigned,
					// IDViewReportColumn is only changed through that property.
					if (this._ReportColumn1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDViewReportColumn = value;
					this.SendPropertyChanged("IDViewReportColumn");
				}
			}
		}
		
		/// <summary>
		/// The 100-character limit is enforced only by the database; this setter accepts a string
		/// of any length, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupByOrder", DbType="Int")]
		public System.Nullable<int> GroupByOrder
		{
			get
			{
				return this._GroupByOrder;
			}
			set
			{
				if ((this._GroupByOrder != value))
				{
					this.SendPropertyChanging();
					this._GroupByOrder = value;
					this.SendPropertyChanged("GroupByOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupFunction", DbType="TinyInt")]
		public System.Nullable<byte> GroupFunction
		{
			get
			{
				return this._GroupFunction;
			}
			set
			{
				if ((this._GroupFunction != value))
				{
					this.SendPropertyChanging();
					this._GroupFunction = value;
					this.SendPropertyChanged("GroupFunction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortNum", DbType="Int")]
		public System.Nullable<int> SortNum
		{
			get
			{
				return this._SortNum;
			}
			set
			{
				if ((this._SortNum != value))
				{
					this.SendPropertyChanging();
					this._SortNum = value;
					this.SendPropertyChanged("SortNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortDirection", DbType="Bit")]
		public System.Nullable<bool> SortDirection
		{
			get
			{
				return this._SortDirection;
			}
			set
			{
				if ((this._SortDirection != value))
				{
					this.SendPropertyChanging();
					this._SortDirection = value;
					this.SendPropertyChanged("SortDirection");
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
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutputSequence", DbType="Int NOT NULL")]
		public int OutputSequence
		{
			get
			{
				return this._OutputSequence;
			}
			set
			{
				if ((this._OutputSequence != value))
				{
					this.SendPropertyChanging();
					this._OutputSequence = value;
					this.SendPropertyChanged("OutputSequence");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubtotalFunction", DbType="Int")]
		public System.Nullable<int> SubtotalFunction
		{
			get
			{
				return this._SubtotalFunction;
			}
			set
			{
				if ((this._SubtotalFunction != value))
				{
					this.SendPropertyChanging();
					this._SubtotalFunction = value;
					this.SendPropertyChanged("SubtotalFunction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclude", DbType="Bit NOT NULL")]
		public bool Exclude
		{
			get
			{
				return this._Exclude;
			}
			set
			{
				if ((this._Exclude != value))
				{
					this.SendPropertyChanging();
					this._Exclude = value;
					this.SendPropertyChanged("Exclude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSelected", DbType="Bit NOT NULL")]
		public bool IsSelected
		{
			get
			{
				return this._IsSelected;
			}
			set
			{
				if ((this._IsSelected != value))
				{
					this.SendPropertyChanging();
					this._IsSelected = value;
					this.SendPropertyChanged("IsSelected");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnType", DbType="TinyInt NOT NULL")]
		public byte ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this.SendPropertyChanging();
					this._ColumnType = value;
					this.SendPropertyChanged("ColumnType");
				}
			}
		}

		/// <summary>
		/// Has no column mapping, so it is never stored or queried; it is computed from ColumnType
		/// on every read.
		/// </summary>
		public EDataType dataType
		{
			get
			{
				// The three number variants collapse into one data type. For example, a ColumnType
				// equal to NUMBER_COLOR_CUSTOM yields EDataType.NUMBER.
				switch ((EColumnType)this.ColumnType)
				{
				case EColumnType.STRING:
					return EDataType.STRING;
				case EColumnType.NUMBER:
				case EColumnType.NUMBER_COLOR:
				case EColumnType.NUMBER_COLOR_CUSTOM:
					return EDataType.NUMBER;
				case EColumnType.DATE:
					return EDataType.DATE;
				default:
					// Any ColumnType that is not one of the five listed members, including a byte
					// with no named enum member, makes every read of dataType throw.
					throw new Exception("Unknown EColumnType value.");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ComputedFieldReportColumn", Storage="_ComputedFieldReportColumns", ThisKey="IDReportColumn", OtherKey="IDReportColumn")]
		public EntitySet<ComputedFieldReportColumn> ComputedFieldReportColumns
		{
			get
			{
				return this._ComputedFieldReportColumns;
			}
			set
			{
				// Assign loads value's items into the existing EntitySet instead of replacing the
				// field, so the set keeps the attach and detach callbacks wired up in the
				// constructor.
				this._ComputedFieldReportColumns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_DrilldownGroupColumn", Storage="_DrilldownGroupColumns", ThisKey="IDReportColumn", OtherKey="IDReportColumn")]
		public EntitySet<DrilldownGroupColumn> DrilldownGroupColumns
		{
			get
			{
				return this._DrilldownGroupColumns;
			}
			set
			{
				this._DrilldownGroupColumns.Assign(value);
			}
		}
		
		/// <summary>
		/// Has the same association name as ReportColumn1 below; the two properties are the two
		/// ends of one self link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportColumn", Storage="_ReportColumns", ThisKey="IDReportColumn", OtherKey="IDViewReportColumn")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportCriteria", Storage="_ReportCriterias", ThisKey="IDReportColumn", OtherKey="IDReportColumn")]
		public EntitySet<ReportCriteria> ReportCriterias
		{
			get
			{
				return this._ReportCriterias;
			}
			set
			{
				this._ReportCriterias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportCriteria1", Storage="_ReportCriterias1", ThisKey="IDReportColumn", OtherKey="IDReportColumn_list")]
		public EntitySet<ReportCriteria> ReportCriterias1
		{
			get
			{
				return this._ReportCriterias1;
			}
			set
			{
				this._ReportCriterias1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportCriteria2", Storage="_ReportCriterias2", ThisKey="IDReportColumn", OtherKey="IDReportColumnValue")]
		public EntitySet<ReportCriteria> ReportCriterias2
		{
			get
			{
				return this._ReportCriterias2;
			}
			set
			{
				this._ReportCriterias2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportRelationDetail", Storage="_ReportRelationDetails", ThisKey="IDReportColumn", OtherKey="IDReportColumnPrimary")]
		public EntitySet<ReportRelationDetail> ReportRelationDetails
		{
			get
			{
				return this._ReportRelationDetails;
			}
			set
			{
				this._ReportRelationDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportRelationDetail1", Storage="_ReportRelationDetails1", ThisKey="IDReportColumn", OtherKey="IDReportColumnSecondary")]
		public EntitySet<ReportRelationDetail> ReportRelationDetails1
		{
			get
			{
				return this._ReportRelationDetails1;
			}
			set
			{
				this._ReportRelationDetails1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_DrilldownValueColumn", Storage="_DrilldownValueColumns", ThisKey="IDReportColumn", OtherKey="IDReportColumn")]
		public EntitySet<DrilldownValueColumn> DrilldownValueColumns
		{
			get
			{
				return this._DrilldownValueColumns;
			}
			set
			{
				this._DrilldownValueColumns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_KpiOnEP", Storage="_KpiOnEPs", ThisKey="IDReportColumn", OtherKey="IDReportColumn")]
		public EntitySet<KpiOnEP> KpiOnEPs
		{
			get
			{
				return this._KpiOnEPs;
			}
			set
			{
				this._KpiOnEPs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_KpiOnEP1", Storage="_KpiOnEPs1", ThisKey="IDReportColumn", OtherKey="IDReportColumnDate")]
		public EntitySet<KpiOnEP> KpiOnEPs1
		{
			get
			{
				return this._KpiOnEPs1;
			}
			set
			{
				this._KpiOnEPs1.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteRule declares that the database deletes this row when its ComputedField is
		/// deleted; the setter itself does no deleting.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ReportColumn", Storage="_ComputedField", ThisKey="IDComputedField", OtherKey="IDComputedField", IsForeignKey=true, DeleteRule="CASCADE")]
		public ComputedField ComputedField
		{
			get
			{
				return this._ComputedField.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField.Entity;
				// The block also runs when the reference has never been loaded or assigned. The
				// first assignment, even of null, therefore marks it as assigned and disables the
				// raw IDComputedField setter.
				if (((previousValue != value) 
							|| (this._ComputedField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's set is told to remove
						// this row. A callback that sets this property back to null then finds
						// nothing left to change.
						this._ComputedField.Entity = null;
						previousValue.ReportColumns.Remove(this);
					}
					this._ComputedField.Entity = value;
					if ((value != null))
					{
						value.ReportColumns.Add(this);
						// Copies the parent's current key. If that parent has not been inserted
						// yet, its identity is still unset and the copied key is whatever it holds
						// at this moment.
						this._IDComputedField = value.IDComputedField;
					}
					else
					{
						// Removing the link also nulls the key, so IDComputedField and
						// ComputedField never disagree after this setter.
						this._IDComputedField = default(Nullable<int>);
					}
					this.SendPropertyChanged("ComputedField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_ReportColumn", Storage="_DictColumn", ThisKey="IDDictColumn", OtherKey="IDDictColumn", IsForeignKey=true)]
		public DictColumn DictColumn
		{
			get
			{
				return this._DictColumn.Entity;
			}
			set
			{
				DictColumn previousValue = this._DictColumn.Entity;
				if (((previousValue != value) 
							|| (this._DictColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DictColumn.Entity = null;
						previousValue.ReportColumns.Remove(this);
					}
					this._DictColumn.Entity = value;
					if ((value != null))
					{
						value.ReportColumns.Add(this);
						this._IDDictColumn = value.IDDictColumn;
					}
					else
					{
						this._IDDictColumn = default(Nullable<int>);
					}
					this.SendPropertyChanged("DictColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportColumn", Storage="_ReportColumn1", ThisKey="IDViewReportColumn", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn1
		{
			get
			{
				return this._ReportColumn1.Entity;
			}
			set
			{
				ReportColumn previousValue = this._ReportColumn1.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first matters here: Remove on the old parent's ReportColumns
						// runs detach_ReportColumns, which sets this.ReportColumn1 to null. That
						// nested call sees null equal to null with the reference already assigned,
						// so it returns without doing anything.
						this._ReportColumn1.Entity = null;
						previousValue.ReportColumns.Remove(this);
					}
					this._ReportColumn1.Entity = value;
					if ((value != null))
					{
						// Add on the new parent runs attach_ReportColumns, which sets
						// this.ReportColumn1 to that parent again. The stored value already equals
						// the parent, so the nested call changes nothing.
						value.ReportColumns.Add(this);
						// With a parent whose IDReportColumn is 42, this row's IDViewReportColumn
						// becomes 42.
						this._IDViewReportColumn = value.IDReportColumn;
					}
					else
					{
						this._IDViewReportColumn = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReportColumn1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportColumn", Storage="_ReportTable", ThisKey="IDReportTable", OtherKey="IDReportTable", IsForeignKey=true)]
		public ReportTable ReportTable
		{
			get
			{
				return this._ReportTable.Entity;
			}
			set
			{
				ReportTable previousValue = this._ReportTable.Entity;
				if (((previousValue != value) 
							|| (this._ReportTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportTable.Entity = null;
						previousValue.ReportColumns.Remove(this);
					}
					this._ReportTable.Entity = value;
					if ((value != null))
					{
						value.ReportColumns.Add(this);
						this._IDReportTable = value.IDReportTable;
					}
					else
					{
						// IDReportTable cannot be null, so detaching from the table leaves the key
						// at 0 rather than empty, although the column is NOT NULL.
						this._IDReportTable = default(int);
					}
					this.SendPropertyChanged("ReportTable");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before each field write so listeners can record the old state; it always passes the
		/// shared empty arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments for each call. Reference setters pass their own name, for example
		/// "ReportTable", and raise no separate event for the foreign key they also change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Each attach callback raises PropertyChanging on this parent first and then sets the
		/// child's reference to this column. Through the child's setter, that also updates the
		/// child's foreign key.
		/// </summary>
		private void attach_ComputedFieldReportColumns(ComputedFieldReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_ComputedFieldReportColumns(ComputedFieldReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		private void attach_DrilldownGroupColumns(DrilldownGroupColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_DrilldownGroupColumns(DrilldownGroupColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		/// <summary>
		/// Sets the child's ReportColumn1, whose setter shown above removes it from any earlier
		/// parent and copies this row's IDReportColumn into its IDViewReportColumn.
		/// </summary>
		private void attach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = this;
		}
		
		/// <summary>
		/// Clearing ReportColumn1 also sets the child's IDViewReportColumn to null.
		/// </summary>
		private void detach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = null;
		}
		
		private void attach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		/// <summary>
		/// Each set is paired with its own reference on ReportCriteria: ReportColumn for the first
		/// set, ReportColumn1 for this one and ReportColumn2 for the third.
		/// </summary>
		private void attach_ReportCriterias1(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = this;
		}
		
		private void detach_ReportCriterias1(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = null;
		}
		
		/// <summary>
		/// Sets ReportColumn2, the reference that belongs to the IDReportColumnValue association.
		/// </summary>
		private void attach_ReportCriterias2(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn2 = this;
		}
		
		private void detach_ReportCriterias2(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn2 = null;
		}
		
		private void attach_ReportRelationDetails(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_ReportRelationDetails(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		/// <summary>
		/// Uses ReportColumn1 on the child, the reference for the IDReportColumnSecondary key.
		/// </summary>
		private void attach_ReportRelationDetails1(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = this;
		}
		
		private void detach_ReportRelationDetails1(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = null;
		}
		
		private void attach_DrilldownValueColumns(DrilldownValueColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_DrilldownValueColumns(DrilldownValueColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		private void attach_KpiOnEPs(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = this;
		}
		
		private void detach_KpiOnEPs(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn = null;
		}
		
		/// <summary>
		/// Uses ReportColumn1 on KpiOnEP, the reference for the IDReportColumnDate key.
		/// </summary>
		private void attach_KpiOnEPs1(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = this;
		}
		
		private void detach_KpiOnEPs1(KpiOnEP entity)
		{
			this.SendPropertyChanging();
			entity.ReportColumn1 = null;
		}
	}
}
#pragma warning restore 1591
