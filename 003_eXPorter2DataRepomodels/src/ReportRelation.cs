/*
 * Maps one row of dbo.ReportRelation for LINQ to SQL: a relation that points at two ReportTable
 * rows, one through IDReportTablePrimary and one through IDReportTableSecondary, and owns a set of
 * ReportRelationDetail rows keyed by its own IDReportRelation. Each property setter compares first
 * and raises PropertyChanging before and PropertyChanged after the write only when the value
 * differs, so a change tracker sees each real edit once. The ReportTable and ReportTable1 setters
 * keep both ends in step: they leave the old table's collection, join the new one's and copy its
 * IDReportTable into the matching key field. Details added to or removed from
 * ReportRelationDetails get their back-reference set or cleared through the attach and detach
 * callbacks.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportRelation")]
	public class ReportRelation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise; the empty name names no property, so listeners
		/// learn only that this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReportRelation;
		
		private int _IDReportTablePrimary;
		
		private int _IDReportTableSecondary;
		
		private short _RelationType;
		
		private System.Nullable<int> _Sequence;

        private EntitySet<ReportRelationDetail> _ReportRelationDetails;
		
		private EntityRef<ReportTable> _ReportTable;
		
		private EntityRef<ReportTable> _ReportTable1;
		
    public ReportRelation()
		{
			// The callbacks run when a detail enters or leaves the set, so adding a detail here is
			// enough to point its ReportRelation at this object.
			this._ReportRelationDetails = new EntitySet<ReportRelationDetail>(new Action<ReportRelationDetail>(this.attach_ReportRelationDetails), new Action<ReportRelationDetail>(this.detach_ReportRelationDetails));
			this._ReportTable = default(EntityRef<ReportTable>);
			this._ReportTable1 = default(EntityRef<ReportTable>);
		}
		
		/// <summary>
		/// The database assigns this identity on insert and AutoSync.OnInsert reads it back into
		/// the object afterwards; a new object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportRelation", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDReportRelation
		{
			get
			{
				return this._IDReportRelation;
			}
			set
			{
				if ((this._IDReportRelation != value))
				{
					this.SendPropertyChanging();
					this._IDReportRelation = value;
					this.SendPropertyChanged("IDReportRelation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportTablePrimary", DbType="Int NOT NULL")]
		public int IDReportTablePrimary
		{
			get
			{
				return this._IDReportTablePrimary;
			}
			set
			{
				if ((this._IDReportTablePrimary != value))
				{
					// Once the ReportTable reference has been loaded or assigned, the key may only
					// change through that reference, so a direct write throws rather than let the
					// number and the object disagree.
					if (this._ReportTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportTablePrimary = value;
					this.SendPropertyChanged("IDReportTablePrimary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportTableSecondary", DbType="Int NOT NULL")]
		public int IDReportTableSecondary
		{
			get
			{
				return this._IDReportTableSecondary;
			}
			set
			{
				if ((this._IDReportTableSecondary != value))
				{
					if (this._ReportTable1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportTableSecondary = value;
					this.SendPropertyChanged("IDReportTableSecondary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelationType", DbType="SmallInt NOT NULL")]
		public short RelationType
		{
			get
			{
				return this._RelationType;
			}
			set
			{
				if ((this._RelationType != value))
				{
					this.SendPropertyChanging();
					this._RelationType = value;
					this.SendPropertyChanged("RelationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				// Comparison is lifted over Nullable<int>: null to null counts as equal and raises
				// nothing, while null to 5 counts as a change.
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportRelation_ReportRelationDetail", Storage="_ReportRelationDetails", ThisKey="IDReportRelation", OtherKey="IDReportRelation")]
		public EntitySet<ReportRelationDetail> ReportRelationDetails
		{
			get
			{
				return this._ReportRelationDetails;
			}
			set
			{
				// Assign loads the given items into the existing set instead of replacing the
				// field, so the set keeps its attach and detach callbacks.
				this._ReportRelationDetails.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportRelation", Storage="_ReportTable", ThisKey="IDReportTablePrimary", OtherKey="IDReportTable", IsForeignKey=true)]
		public ReportTable ReportTable
		{
			get
			{
				return this._ReportTable.Entity;
			}
			set
			{
				ReportTable previousValue = this._ReportTable.Entity;
				// The second condition lets an assignment through when the reference has neither
				// been loaded nor assigned, so even setting null on a fresh object marks it as
				// assigned.
				if (((previousValue != value) 
							|| (this._ReportTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that the detach callback, which sets
						// this property to null again, finds old and new both null on an assigned
						// reference and returns without recursing.
						this._ReportTable.Entity = null;
						previousValue.ReportRelations.Remove(this);
					}
					// Entity is set before Add for the same reason: the attach callback assigns
					// this table back, the check above sees no change, and the call ends. Example:
					// a table with IDReportTable 7 ends with this relation in its ReportRelations
					// and IDReportTablePrimary at 7.
					this._ReportTable.Entity = value;
					if ((value != null))
					{
						value.ReportRelations.Add(this);
						this._IDReportTablePrimary = value.IDReportTable;
					}
					else
					{
						// Clearing the reference resets the key to 0 rather than keeping the old
						// table's number.
						this._IDReportTablePrimary = default(int);
					}
					this.SendPropertyChanged("ReportTable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportTable_ReportRelation1", Storage="_ReportTable1", ThisKey="IDReportTableSecondary", OtherKey="IDReportTable", IsForeignKey=true)]
		public ReportTable ReportTable1
		{
			get
			{
				return this._ReportTable1.Entity;
			}
			set
			{
				// Same sequence as ReportTable but on the secondary side: it uses the table's
				// ReportRelations1 collection and writes IDReportTableSecondary, so one table may
				// sit on both sides of a relation.
				ReportTable previousValue = this._ReportTable1.Entity;
				if (((previousValue != value) 
							|| (this._ReportTable1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportTable1.Entity = null;
						previousValue.ReportRelations1.Remove(this);
					}
					this._ReportTable1.Entity = value;
					if ((value != null))
					{
						value.ReportRelations1.Add(this);
						this._IDReportTableSecondary = value.IDReportTable;
					}
					else
					{
						this._IDReportTableSecondary = default(int);
					}
					this.SendPropertyChanged("ReportTable1");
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
		
		/// <summary>
		/// Called by the ReportRelationDetails set on Add; the detail's ReportRelation setter then
		/// copies this IDReportRelation into the detail's key.
		/// </summary>
		private void attach_ReportRelationDetails(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportRelation = this;
		}
		
		/// <summary>
		/// Called on Remove; the detail's ReportRelation association is marked DeleteOnNull, so for
		/// a detail tracked by a DataContext, clearing it here flags the row for deletion at
		/// SubmitChanges.
		/// </summary>
		private void detach_ReportRelationDetails(ReportRelationDetail entity)
		{
			this.SendPropertyChanging();
			entity.ReportRelation = null;
		}
	}
}
#pragma warning restore 1591
