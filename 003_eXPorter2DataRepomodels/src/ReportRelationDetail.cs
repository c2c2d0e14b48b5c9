/*
 * Maps one row of dbo.ReportRelationDetails: a pairing of a primary ReportColumn with a secondary
 * ReportColumn inside one ReportRelation, plus a short Operator value. The row's key is the three
 * ids together, so a given column pair can appear once per relation. Each of the three references
 * is kept in step with its key field and with the collection on the other side in the same way:
 * leave the old owner's collection, join the new one's, copy its id. The class holds no
 * collections of its own, only references to its owners.
 */
namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportRelationDetails")]
	public class ReportRelationDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for each PropertyChanging raise; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReportRelation;
		
		private int _IDReportColumnPrimary;
		
		private int _IDReportColumnSecondary;
		
		private short _Operator;
		
		private EntityRef<ReportColumn> _ReportColumn;
		
		private EntityRef<ReportColumn> _ReportColumn1;
		
		private EntityRef<ReportRelation> _ReportRelation;
		
    public ReportRelationDetail()
		{
			this._ReportColumn = default(EntityRef<ReportColumn>);
			this._ReportColumn1 = default(EntityRef<ReportColumn>);
			this._ReportRelation = default(EntityRef<ReportRelation>);
		}
		
		/// <summary>
		/// Part of a three-column key with no IsDbGenerated, so the value comes from the parent
		/// ReportRelation, normally through the ReportRelation setter below rather than by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportRelation", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Throws once the parent reference is loaded or assigned, so from then on this
					// key moves only with the parent object.
					if (this._ReportRelation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportRelation = value;
					this.SendPropertyChanged("IDReportRelation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumnPrimary", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDReportColumnPrimary
		{
			get
			{
				return this._IDReportColumnPrimary;
			}
			set
			{
				if ((this._IDReportColumnPrimary != value))
				{
					// Same guard on the primary column: after ReportColumn is loaded or assigned,
					// writing the number directly throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._ReportColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportColumnPrimary = value;
					this.SendPropertyChanged("IDReportColumnPrimary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumnSecondary", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDReportColumnSecondary
		{
			get
			{
				return this._IDReportColumnSecondary;
			}
			set
			{
				if ((this._IDReportColumnSecondary != value))
				{
					// Guards the secondary column key against the ReportColumn1 reference in the
					// same way.
					if (this._ReportColumn1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDReportColumnSecondary = value;
					this.SendPropertyChanged("IDReportColumnSecondary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Operator", DbType="SmallInt NOT NULL")]
		public short Operator
		{
			get
			{
				return this._Operator;
			}
			set
			{
				if ((this._Operator != value))
				{
					this.SendPropertyChanging();
					this._Operator = value;
					this.SendPropertyChanged("Operator");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportRelationDetail", Storage="_ReportColumn", ThisKey="IDReportColumnPrimary", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn
		{
			get
			{
				return this._ReportColumn.Entity;
			}
			set
			{
				// Entity is cleared before leaving the old column's ReportRelationDetails and set
				// before joining the new one's, so any callback there that assigns this property
				// back finds no change. Example: a column with IDReportColumn 12 leaves
				// IDReportColumnPrimary at 12; assigning null resets it to 0.
				ReportColumn previousValue = this._ReportColumn.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportColumn.Entity = null;
						previousValue.ReportRelationDetails.Remove(this);
					}
					this._ReportColumn.Entity = value;
					if ((value != null))
					{
						value.ReportRelationDetails.Add(this);
						this._IDReportColumnPrimary = value.IDReportColumn;
					}
					else
					{
						this._IDReportColumnPrimary = default(int);
					}
					this.SendPropertyChanged("ReportColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportColumn_ReportRelationDetail1", Storage="_ReportColumn1", ThisKey="IDReportColumnSecondary", OtherKey="IDReportColumn", IsForeignKey=true)]
		public ReportColumn ReportColumn1
		{
			get
			{
				return this._ReportColumn1.Entity;
			}
			set
			{
				// Same steps on the secondary side, using the column's ReportRelationDetails1
				// collection and IDReportColumnSecondary; nothing here stops one column from
				// filling both sides.
				ReportColumn previousValue = this._ReportColumn1.Entity;
				if (((previousValue != value) 
							|| (this._ReportColumn1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportColumn1.Entity = null;
						previousValue.ReportRelationDetails1.Remove(this);
					}
					this._ReportColumn1.Entity = value;
					if ((value != null))
					{
						value.ReportRelationDetails1.Add(this);
						this._IDReportColumnSecondary = value.IDReportColumn;
					}
					else
					{
						this._IDReportColumnSecondary = default(int);
					}
					this.SendPropertyChanged("ReportColumn1");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that, for a detail tracked by a DataContext, setting this property to
		/// null marks the row for deletion at SubmitChanges instead of leaving it without a parent;
		/// DeleteRule only describes the cascade used when the schema is created.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ReportRelation_ReportRelationDetail", Storage="_ReportRelation", ThisKey="IDReportRelation", OtherKey="IDReportRelation", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public ReportRelation ReportRelation
		{
			get
			{
				return this._ReportRelation.Entity;
			}
			set
			{
				ReportRelation previousValue = this._ReportRelation.Entity;
				if (((previousValue != value) 
							|| (this._ReportRelation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The parent's ReportRelationDetails set calls back into this setter from its
					// attach and detach callbacks; clearing Entity before Remove and setting it
					// before Add makes those calls find no change and return at once.
					if ((previousValue != null))
					{
						this._ReportRelation.Entity = null;
						previousValue.ReportRelationDetails.Remove(this);
					}
					this._ReportRelation.Entity = value;
					if ((value != null))
					{
						value.ReportRelationDetails.Add(this);
						// Copies the parent's IDReportRelation as it is at this moment, so a
						// parent not yet inserted passes on the value it holds now.
						this._IDReportRelation = value.IDReportRelation;
					}
					else
					{
						// With no parent this key part falls back to 0.
						this._IDReportRelation = default(int);
					}
					this.SendPropertyChanged("ReportRelation");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised for reference changes as well as column values, always with the shared nameless
		/// args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object per call, carrying the property or association name the setter passes.
		/// </summary>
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
