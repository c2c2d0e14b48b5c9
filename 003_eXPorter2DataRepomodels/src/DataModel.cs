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

	/// <summary>
	/// Row of dbo.ComputedField. It is the parent in seven one-to-many associations, held as
	/// EntitySets, and the child of one Report through IDReport.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputedField")]
	public class ComputedField : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name. Every PropertyChanging event from
		/// this class reuses it, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDComputedField;
		
		private int _IDReport;
		
		private string _Name;
		
		private string _Description;
		
		private string _Formula;
		
		private byte _ColumnType;
		
		private bool _ReplaceNULL;
		
		private bool _ForceDataType;
		
		/// <summary>
		/// Link rows in which this field is the owner, matched on the link's IDComputedField.
		/// </summary>
		private EntitySet<ComputedFieldComputedField> _ComputedFieldComputedFields;
		
		/// <summary>
		/// The same link table seen from the other end: rows whose IDComputedFieldUsed equals this
		/// field's ID.
		/// </summary>
		private EntitySet<ComputedFieldComputedField> _ComputedFieldComputedFields1;
		
		private EntitySet<ComputedFieldReportColumn> _ComputedFieldReportColumns;
		
		private EntitySet<ComputedFieldVarPredefined> _ComputedFieldVarPredefineds;
		
		private EntitySet<ComputedFieldVarRuntime> _ComputedFieldVarRuntimes;
		
		private EntitySet<ReportColumn> _ReportColumns;

		private EntitySet<ReportCriteria> _ReportCriterias;

		private EntityRef<Report> _Report;
		
		public ComputedField()
		{
			// Each set is given attach and detach callbacks. Adding an item to a set runs attach,
			// which points the item back at this field; removing an item runs detach, which clears
			// that reference. This keeps the collection and the child's reference property
			// consistent whichever side is edited.
			this._ComputedFieldComputedFields = new EntitySet<ComputedFieldComputedField>(new Action<ComputedFieldComputedField>(this.attach_ComputedFieldComputedFields), new Action<ComputedFieldComputedField>(this.detach_ComputedFieldComputedFields));
			this._ComputedFieldComputedFields1 = new EntitySet<ComputedFieldComputedField>(new Action<ComputedFieldComputedField>(this.attach_ComputedFieldComputedFields1), new Action<ComputedFieldComputedField>(this.detach_ComputedFieldComputedFields1));
			this._ComputedFieldReportColumns = new EntitySet<ComputedFieldReportColumn>(new Action<ComputedFieldReportColumn>(this.attach_ComputedFieldReportColumns), new Action<ComputedFieldReportColumn>(this.detach_ComputedFieldReportColumns));
			this._ComputedFieldVarPredefineds = new EntitySet<ComputedFieldVarPredefined>(new Action<ComputedFieldVarPredefined>(this.attach_ComputedFieldVarPredefineds), new Action<ComputedFieldVarPredefined>(this.detach_ComputedFieldVarPredefineds));
			this._ComputedFieldVarRuntimes = new EntitySet<ComputedFieldVarRuntime>(new Action<ComputedFieldVarRuntime>(this.attach_ComputedFieldVarRuntimes), new Action<ComputedFieldVarRuntime>(this.detach_ComputedFieldVarRuntimes));
			this._ReportColumns = new EntitySet<ReportColumn>(new Action<ReportColumn>(this.attach_ReportColumns), new Action<ReportColumn>(this.detach_ReportColumns));
            this._ReportCriterias = new EntitySet<ReportCriteria>(new Action<ReportCriteria>(this.attach_ReportCriterias), new Action<ReportCriteria>(this.detach_ReportCriterias));
			// A default EntityRef has no loaded or assigned value. The first assignment to Report
			// therefore always goes through the setter, even when the value is null.
			this._Report = default(EntityRef<Report>);
		}
		
		/// <summary>
		/// Identity primary key set by the database. AutoSync.OnInsert reads the new value back
		/// into this property after an insert, so it stays 0 until the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDComputedField
		{
			get
			{
				return this._IDComputedField;
			}
			set
			{
				// Comparing first means that assigning the current value raises no events and
				// marks nothing as changed.
				if ((this._IDComputedField != value))
				{
					this.SendPropertyChanging();
					this._IDComputedField = value;
					this.SendPropertyChanged("IDComputedField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL")]
		public int IDReport
		{
			get
			{
				return this._IDReport;
			}
			set
			{
				if ((this._IDReport != value))
				{
					// Once the Report reference has been loaded or assigned, the key may only
					// change through the Report property. A direct change would let the int and
					// the reference disagree, so it throws
					// ForeignKeyReferenceAlreadyHasValueException instead.
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// NText columns are left out of the optimistic-concurrency check that is run on update.
		/// Formula below is handled the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Formula", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Formula
		{
			get
			{
				return this._Formula;
			}
			set
			{
				if ((this._Formula != value))
				{
					this.SendPropertyChanging();
					this._Formula = value;
					this.SendPropertyChanged("Formula");
				}
			}
		}
		
		/// <summary>
		/// Stored as TinyInt, so values range from 0 to 255.
		/// </summary>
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
		/// Bit column; both flags below map to non-null booleans.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplaceNULL", DbType="Bit NOT NULL")]
		public bool ReplaceNULL
		{
			get
			{
				return this._ReplaceNULL;
			}
			set
			{
				if ((this._ReplaceNULL != value))
				{
					this.SendPropertyChanging();
					this._ReplaceNULL = value;
					this.SendPropertyChanged("ReplaceNULL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForceDataType", DbType="Bit NOT NULL")]
		public bool ForceDataType
		{
			get
			{
				return this._ForceDataType;
			}
			set
			{
				if ((this._ForceDataType != value))
				{
					this.SendPropertyChanging();
					this._ForceDataType = value;
					this.SendPropertyChanged("ForceDataType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldComputedField", Storage="_ComputedFieldComputedFields", ThisKey="IDComputedField", OtherKey="IDComputedField")]
		public EntitySet<ComputedFieldComputedField> ComputedFieldComputedFields
		{
			get
			{
				return this._ComputedFieldComputedFields;
			}
			set
			{
				// Assign fills the existing set rather than swapping out the field. This keeps the
				// attach/detach callbacks that the constructor installed.
				this._ComputedFieldComputedFields.Assign(value);
			}
		}
		
		/// <summary>
		/// ThisKey is this field's ID and OtherKey is the link's IDComputedFieldUsed, so this set
		/// holds the links where this field is the one being used.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldComputedField1", Storage="_ComputedFieldComputedFields1", ThisKey="IDComputedField", OtherKey="IDComputedFieldUsed")]
		public EntitySet<ComputedFieldComputedField> ComputedFieldComputedFields1
		{
			get
			{
				return this._ComputedFieldComputedFields1;
			}
			set
			{
				this._ComputedFieldComputedFields1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldReportColumn", Storage="_ComputedFieldReportColumns", ThisKey="IDComputedField", OtherKey="IDComputedField")]
		public EntitySet<ComputedFieldReportColumn> ComputedFieldReportColumns
		{
			get
			{
				return this._ComputedFieldReportColumns;
			}
			set
			{
				this._ComputedFieldReportColumns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldVarPredefined", Storage="_ComputedFieldVarPredefineds", ThisKey="IDComputedField", OtherKey="IDComputedField")]
		public EntitySet<ComputedFieldVarPredefined> ComputedFieldVarPredefineds
		{
			get
			{
				return this._ComputedFieldVarPredefineds;
			}
			set
			{
				this._ComputedFieldVarPredefineds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldVarRuntime", Storage="_ComputedFieldVarRuntimes", ThisKey="IDComputedField", OtherKey="IDComputedField")]
		public EntitySet<ComputedFieldVarRuntime> ComputedFieldVarRuntimes
		{
			get
			{
				return this._ComputedFieldVarRuntimes;
			}
			set
			{
				this._ComputedFieldVarRuntimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ReportColumn", Storage="_ReportColumns", ThisKey="IDComputedField", OtherKey="IDComputedField")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ReportCriteria", Storage="_ReportCriterias", ThisKey="IDComputedField", OtherKey="IDComputedField")]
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
		
		/// <summary>
		/// Foreign-key side of Report_ComputedField. The setter keeps Report.ComputedFields and
		/// IDReport in step with the reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_ComputedField", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				// The setter proceeds when the value changes, or when the reference has never been
				// loaded or assigned. The second case lets a first assignment of null still mark
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old report's collection is touched.
						// If that removal calls back into this setter, it then sees null-to-null
						// on an assigned reference and does nothing.
						this._Report.Entity = null;
						previousValue.ComputedFields.Remove(this);
					}
					// The new entity is stored before the Add below. If the Add triggers a
					// callback that sets Report to the same report again, the check above finds no
					// change and recursion stops.
					this._Report.Entity = value;
					if ((value != null))
					{
						value.ComputedFields.Add(this);
						// The key is copied from the new parent. For example, assigning a report
						// whose IDReport is 12 sets IDReport to 12 without going through the
						// guarded IDReport setter.
						this._IDReport = value.IDReport;
					}
					else
					{
						// Detaching from any report resets the key to 0.
						this._IDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Only raised when a handler is subscribed; with no handlers, property sets cost nothing
		/// extra.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to ComputedFieldComputedFields. Setting the item's reference
		/// puts this field's ID into its IDComputedField through the item's own setter.
		/// </summary>
		private void attach_ComputedFieldComputedFields(ComputedFieldComputedField entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		/// <summary>
		/// Runs when an item is removed from the set. Nulling the reference resets the item's key
		/// to 0, and because that association has DeleteOnNull, it also marks the link row for
		/// deletion.
		/// </summary>
		private void detach_ComputedFieldComputedFields(ComputedFieldComputedField entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
		
		/// <summary>
		/// Same pattern as above for the second set, but through ComputedField1, so the key written
		/// is the item's IDComputedFieldUsed.
		/// </summary>
		private void attach_ComputedFieldComputedFields1(ComputedFieldComputedField entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField1 = this;
		}
		
		private void detach_ComputedFieldComputedFields1(ComputedFieldComputedField entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField1 = null;
		}
		
		/// <summary>
		/// Callbacks for the report-column link set. Removing an item nulls its ComputedField, and
		/// because that association has DeleteOnNull, the link row is marked for deletion.
		/// </summary>
		private void attach_ComputedFieldReportColumns(ComputedFieldReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		private void detach_ComputedFieldReportColumns(ComputedFieldReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
		
		/// <summary>
		/// Predefined- and runtime-variable sets follow the same attach/detach pattern through each
		/// item's ComputedField property.
		/// </summary>
		private void attach_ComputedFieldVarPredefineds(ComputedFieldVarPredefined entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		private void detach_ComputedFieldVarPredefineds(ComputedFieldVarPredefined entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
		
		private void attach_ComputedFieldVarRuntimes(ComputedFieldVarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		private void detach_ComputedFieldVarRuntimes(ComputedFieldVarRuntime entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
		
		/// <summary>
		/// The ReportColumn and ReportCriteria sets follow the same attach/detach pattern through
		/// each item's ComputedField property.
		/// </summary>
		private void attach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		private void detach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
		
		private void attach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = this;
		}
		
		private void detach_ReportCriterias(ReportCriteria entity)
		{
			this.SendPropertyChanging();
			entity.ComputedField = null;
		}
	}
	
	/// <summary>
	/// Row of dbo.[View]; the name is bracketed because View is a reserved word in SQL. IDReport is
	/// both the primary key and the foreign key, so each report has at most one view row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[View]")]
	public class View : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReport;
		
		private string _ViewName;
		
		private bool _AllowModify;
		
		private EntityRef<Report> _Report;
		
		public View()
		{
			// The Report reference starts unassigned, so a first set of Report always runs the
			// setter body.
			this._Report = default(EntityRef<Report>);
		}
		
		/// <summary>
		/// Primary key that is also the foreign key to Report. Changing it is blocked once the
		/// Report reference is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDReport
		{
			get
			{
				return this._IDReport;
			}
			set
			{
				if ((this._IDReport != value))
				{
					if (this._Report.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReport = value;
					this.SendPropertyChanged("IDReport");
				}
			}
		}
		
		/// <summary>
		/// Non-null text up to 200 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ViewName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string ViewName
		{
			get
			{
				return this._ViewName;
			}
			set
			{
				if ((this._ViewName != value))
				{
					this.SendPropertyChanging();
					this._ViewName = value;
					this.SendPropertyChanged("ViewName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowModify", DbType="Bit NOT NULL")]
		public bool AllowModify
		{
			get
			{
				return this._AllowModify;
			}
			set
			{
				if ((this._AllowModify != value))
				{
					this.SendPropertyChanging();
					this._AllowModify = value;
					this.SendPropertyChanged("AllowModify");
				}
			}
		}
		
		/// <summary>
		/// One-to-one association: the Report side holds a single View reference instead of a
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_View", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first, so if clearing the old report's View
						// calls back into this setter, it finds null-to-null on an assigned
						// reference and stops.
						this._Report.Entity = null;
						// Because the relation is one-to-one, the old report drops its single View
						// reference rather than removing this row from a set.
						previousValue.View = null;
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						// Pointing the new report at this view ties both directions together. The
						// key is then copied, so a report with IDReport 5 gives this view the key
						// 5.
						value.View = this;
						this._IDReport = value.IDReport;
					}
					else
					{
						this._IDReport = default(int);
					}
					this.SendPropertyChanged("Report");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Link row between two computed fields. The composite key (IDComputedField,
	/// IDComputedFieldUsed) allows each ordered pair at most once, and a field may appear on both
	/// sides of different rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputedFieldComputedField")]
	public class ComputedFieldComputedField : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDComputedField;
		
		private int _IDComputedFieldUsed;
		
		private EntityRef<ComputedField> _ComputedField;
		
		private EntityRef<ComputedField> _ComputedField1;
		
		public ComputedFieldComputedField()
		{
			this._ComputedField = default(EntityRef<ComputedField>);
			this._ComputedField1 = default(EntityRef<ComputedField>);
		}
		
		/// <summary>
		/// First half of the composite key, set from the owning field. It is locked once the
		/// ComputedField reference is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDComputedField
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
		
		/// <summary>
		/// Second half of the composite key, taken from ComputedField1's IDComputedField. It is
		/// locked once ComputedField1 is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedFieldUsed", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDComputedFieldUsed
		{
			get
			{
				return this._IDComputedFieldUsed;
			}
			set
			{
				if ((this._IDComputedFieldUsed != value))
				{
					if (this._ComputedField1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDComputedFieldUsed = value;
					this.SendPropertyChanged("IDComputedFieldUsed");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the link row for deletion
		/// on submit instead of leaving an orphan with key 0. The CASCADE rule describes the
		/// database constraint.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldComputedField", Storage="_ComputedField", ThisKey="IDComputedField", OtherKey="IDComputedField", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public ComputedField ComputedField
		{
			get
			{
				return this._ComputedField.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField.Entity;
				if (((previousValue != value) 
							|| (this._ComputedField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ComputedField.Entity = null;
						// The row leaves the old owner's ComputedFieldComputedFields after the
						// reference has been cleared, so a callback cannot re-enter with a change.
						previousValue.ComputedFieldComputedFields.Remove(this);
					}
					this._ComputedField.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldComputedFields.Add(this);
						// The owner's ID becomes this row's IDComputedField. With a new,
						// unsubmitted owner this is 0 until the owner is inserted and its identity
						// is read back.
						this._IDComputedField = value.IDComputedField;
					}
					else
					{
						this._IDComputedField = default(int);
					}
					this.SendPropertyChanged("ComputedField");
				}
			}
		}
		
		/// <summary>
		/// Points at the used field through IDComputedFieldUsed, and the row is listed in that
		/// field's ComputedFieldComputedFields1. There is no DeleteOnNull here, so nulling this
		/// reference only resets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldComputedField1", Storage="_ComputedField1", ThisKey="IDComputedFieldUsed", OtherKey="IDComputedField", IsForeignKey=true)]
		public ComputedField ComputedField1
		{
			get
			{
				return this._ComputedField1.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField1.Entity;
				if (((previousValue != value) 
							|| (this._ComputedField1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ComputedField1.Entity = null;
						previousValue.ComputedFieldComputedFields1.Remove(this);
					}
					this._ComputedField1.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldComputedFields1.Add(this);
						// The used field's ID goes into IDComputedFieldUsed, not IDComputedField.
						// For example, linking to field 7 sets IDComputedFieldUsed to 7 and adds
						// this row to field 7's ComputedFieldComputedFields1.
						this._IDComputedFieldUsed = value.IDComputedField;
					}
					else
					{
						this._IDComputedFieldUsed = default(int);
					}
					this.SendPropertyChanged("ComputedField1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Reuses the shared empty-name args, so handlers cannot tell which of the two keys or
		/// references is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Link row joining a computed field to a report column. The composite key (IDComputedField,
	/// IDReportColumn) allows each pair once.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComputedFieldReportColumn")]
	public class ComputedFieldReportColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDComputedField;
		
		private int _IDReportColumn;
		
		private EntityRef<ComputedField> _ComputedField;
		
		private EntityRef<ReportColumn> _ReportColumn;
		
		public ComputedFieldReportColumn()
		{
			this._ComputedField = default(EntityRef<ComputedField>);
			this._ReportColumn = default(EntityRef<ReportColumn>);
		}
		
		/// <summary>
		/// Key half for the computed field; it is locked once the ComputedField reference is loaded
		/// or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDComputedField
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
		
		/// <summary>
		/// Key half for the report column; it is locked once the ReportColumn reference is loaded
		/// or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumn", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDReportColumn
		{
			get
			{
				return this._IDReportColumn;
			}
			set
			{
				if ((this._IDReportColumn != value))
				{
					if (this._ReportColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportColumn = value;
					this.SendPropertyChanged("IDReportColumn");
				}
			}
		}
		
		/// <summary>
		/// Setting this to null marks the link row for deletion because of DeleteOnNull, so
		/// removing the row from a computed field's ComputedFieldReportColumns removes the link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ComputedField_ComputedFieldReportColumn", Storage="_ComputedField", ThisKey="IDComputedField", OtherKey="IDComputedField", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public ComputedField ComputedField
		{
			get
			{
				return this._ComputedField.Entity;
			}
			set
			{
				ComputedField previousValue = this._ComputedField.Entity;
				if (((previousValue != value) 
							|| (this._ComputedField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ComputedField.Entity = null;
						// The reference is cleared before the old field's set is updated, so a
						// detach callback re-entering this setter sees no change.
						previousValue.ComputedFieldReportColumns.Remove(this);
					}
					this._ComputedField.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldReportColumns.Add(this);
						this._IDComputedField = value.IDComputedField;
					}
					else
					{
						this._IDComputedField = default(int);
					}
					this.SendPropertyChanged("ComputedField");
				}
			}
		}
		
		/// <summary>
		/// This side has no DeleteOnNull. Clearing ReportColumn leaves the row in place with
		/// IDReportColumn reset to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ComputedFieldReportColumn", Storage="_ReportColumn", ThisKey="IDReportColumn", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn
		{
			get
			{
				return this._ReportColumn.Entity;
			}
			set
			{
				ReportColumn previousValue = this._ReportColumn.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportColumn.Entity = null;
						// The row leaves the old column's ComputedFieldReportColumns after the
						// reference has been cleared, which ends any callback into this setter.
						previousValue.ComputedFieldReportColumns.Remove(this);
					}
					this._ReportColumn.Entity = value;
					if ((value != null))
					{
						value.ComputedFieldReportColumns.Add(this);
						// The column's ID is copied, so a column with IDReportColumn 30 gives this
						// row the key 30 without going through the guarded key setter.
						this._IDReportColumn = value.IDReportColumn;
					}
					else
					{
						this._IDReportColumn = default(int);
					}
					this.SendPropertyChanged("ReportColumn");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Both events are raised only when handlers are attached. The changing event always
		/// carries the empty property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
