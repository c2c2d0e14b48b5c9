/*
 * Maps one row of dbo.ReportTable: an entry that belongs to one Report, may point at a DictTable,
 * and owns ReportColumn rows plus two sets of ReportRelation rows, one where it is the primary
 * side and one where it is the secondary side. The three collections are EntitySets whose attach
 * and detach callbacks write this object into, or clear it from, the matching reference on the
 * child, and those child setters move the child's key as well. The Report and DictTable references
 * work the other way round: they join the parent's ReportTables collection and copy its key into
 * IDReport or IDDictTable. Every setter raises change events only when the value differs.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportTable")]
	public class ReportTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name, used for each PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReportTable;
		
		private int _IDReport;
		
		private System.Nullable<int> _IDDictTable;
		
		private System.Nullable<int> _ViewIDReport;
		
		private int _Sequence;

        private EntitySet<ReportColumn> _ReportColumns;
		
		private EntitySet<ReportRelation> _ReportRelations;
		
		private EntitySet<ReportRelation> _ReportRelations1;
		
		private EntityRef<DictTable> _DictTable;
		
		private EntityRef<Report> _Report;
		
    public ReportTable()
		{
			// Each set is wired to its own pair of callbacks so membership and the child's
			// reference stay in step; ReportRelations drives a relation's ReportTable,
			// ReportRelations1 its ReportTable1.
			this._ReportColumns = new EntitySet<ReportColumn>(new Action<ReportColumn>(this.attach_ReportColumns), new Action<ReportColumn>(this.detach_ReportColumns));
			this._ReportRelations = new EntitySet<ReportRelation>(new Action<ReportRelation>(this.attach_ReportRelations), new Action<ReportRelation>(this.detach_ReportRelations));
			this._ReportRelations1 = new EntitySet<ReportRelation>(new Action<ReportRelation>(this.attach_ReportRelations1), new Action<ReportRelation>(this.detach_ReportRelations1));
			this._DictTable = default(EntityRef<DictTable>);
			this._Report = default(EntityRef<Report>);
		}
		
		/// <summary>
		/// Identity column: the database assigns it on insert and AutoSync.OnInsert reads it back;
		/// children that copied it earlier hold the value seen at that time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportTable", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._IDReportTable = value;
					this.SendPropertyChanged("IDReportTable");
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
					// After the Report reference has been loaded or assigned this throws
					// ForeignKeyReferenceAlreadyHasValueException; change the Report property
					// instead so the key and the object agree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictTable", DbType="Int")]
		public System.Nullable<int> IDDictTable
		{
			get
			{
				return this._IDDictTable;
			}
			set
			{
				// Nullable comparison treats null to null as no change; the guard below ties this
				// key to the DictTable reference as IDReport is tied to Report.
				if ((this._IDDictTable != value))
				{
					if (this._DictTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDDictTable = value;
					this.SendPropertyChanged("IDDictTable");
				}
			}
		}
		
		/// <summary>
		/// A nullable number with no association here, so it can be set at any time without a
		/// guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ViewIDReport", DbType="Int")]
		public System.Nullable<int> ViewIDReport
		{
			get
			{
				return this._ViewIDReport;
			}
			set
			{
				if ((this._ViewIDReport != value))
				{
					this.SendPropertyChanging();
					this._ViewIDReport = value;
					this.SendPropertyChanged("ViewIDReport");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL in the database, so a new object stores 0 unless a value is set.
		/// </summary>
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
		
		/// <summary>
		/// Children are matched on their IDReportTable; the setter loads items into the existing
		/// set so its callbacks stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportColumn", Storage="_ReportColumns", ThisKey="IDReportTable", OtherKey="IDReportTable")]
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
		
		/// <summary>
		/// Relations whose IDReportTablePrimary equals this IDReportTable;
		/// ReportRelation.ReportTable is the other end.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportRelation", Storage="_ReportRelations", ThisKey="IDReportTable", OtherKey="IDReportTablePrimary")]
		public EntitySet<ReportRelation> ReportRelations
		{
			get
			{
				return this._ReportRelations;
			}
			set
			{
				this._ReportRelations.Assign(value);
			}
		}
		
		/// <summary>
		/// Relations whose IDReportTableSecondary equals this IDReportTable;
		/// ReportRelation.ReportTable1 is the other end, so a relation linking a table to itself
		/// appears in both of that table's sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportRelation1", Storage="_ReportRelations1", ThisKey="IDReportTable", OtherKey="IDReportTableSecondary")]
		public EntitySet<ReportRelation> ReportRelations1
		{
			get
			{
				return this._ReportRelations1;
			}
			set
			{
				this._ReportRelations1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictTable_ReportTable", Storage="_DictTable", ThisKey="IDDictTable", OtherKey="IDDictTable", IsForeignKey=true)]
		public DictTable DictTable
		{
			get
			{
				return this._DictTable.Entity;
			}
			set
			{
				// Entity is cleared before leaving the old DictTable's ReportTables and set before
				// joining the new one's, so a callback on that collection that assigns this
				// property again sees no change and stops.
				DictTable previousValue = this._DictTable.Entity;
				if (((previousValue != value) 
							|| (this._DictTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DictTable.Entity = null;
						previousValue.ReportTables.Remove(this);
					}
					this._DictTable.Entity = value;
					if ((value != null))
					{
						value.ReportTables.Add(this);
						this._IDDictTable = value.IDDictTable;
					}
					else
					{
						// Clearing the reference sets IDDictTable to null, not 0, matching the
						// nullable column.
						this._IDDictTable = default(Nullable<int>);
					}
					this.SendPropertyChanged("DictTable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_ReportTable", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
		public Report Report
		{
			get
			{
				return this._Report.Entity;
			}
			set
			{
				// Same steps as DictTable. Example: assigning a report with IDReport 3 removes
				// this table from the previous report's ReportTables, adds it to the new report's
				// and sets IDReport to 3; assigning null sets IDReport to 0.
				Report previousValue = this._Report.Entity;
				if (((previousValue != value) 
							|| (this._Report.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Report.Entity = null;
						previousValue.ReportTables.Remove(this);
					}
					this._Report.Entity = value;
					if ((value != null))
					{
						value.ReportTables.Add(this);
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
		
		/// <summary>
		/// Called before every change, including those made from the collection callbacks, so a
		/// change tracker can record the object's state before it moves.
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
		/// Runs on Add to ReportColumns, so adding a column is enough to point it at this table.
		/// </summary>
		private void attach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable = this;
		}
		
		/// <summary>
		/// Runs on Remove and clears the column's reference to this table.
		/// </summary>
		private void detach_ReportColumns(ReportColumn entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable = null;
		}
		
		/// <summary>
		/// A relation added to ReportRelations is pointed here on its primary side, and
		/// ReportRelation's setter then copies this IDReportTable into IDReportTablePrimary.
		/// </summary>
		private void attach_ReportRelations(ReportRelation entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable = this;
		}
		
		/// <summary>
		/// Clearing the relation's primary reference resets its IDReportTablePrimary to 0 through
		/// that setter.
		/// </summary>
		private void detach_ReportRelations(ReportRelation entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable = null;
		}
		
		/// <summary>
		/// Secondary counterpart: adding to ReportRelations1 sets the relation's ReportTable1 and
		/// with it IDReportTableSecondary.
		/// </summary>
		private void attach_ReportRelations1(ReportRelation entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable1 = this;
		}
		
		/// <summary>
		/// Removal resets IDReportTableSecondary to 0 in the same way.
		/// </summary>
		private void detach_ReportRelations1(ReportRelation entity)
		{
			this.SendPropertyChanging();
			entity.ReportTable1 = null;
		}
	}
}
#pragma warning restore 1591
