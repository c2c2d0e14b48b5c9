/*
 * Maps dbo.ScheduleInstLPVariable, whose primary key is the three columns IDScheduleInst, IDLPLine
 * and IDVarRuntime. Each of these is also the foreign key of one EntityRef: ScheduleInst, LPLine
 * and VarRuntime. A row stores an optional NText Value for that combination, plus two nullable
 * integer columns, IDLPLineCopy and IDVarRuntimeCopy, that no association uses. Each association
 * setter moves the row between the old and new parent's ScheduleInstLPVariables set and copies the
 * parent's key into the matching field. Each key setter throws once its reference is loaded or
 * assigned. Only the ScheduleInst link deletes the row when it is cleared.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScheduleInstLPVariable")]
	public class ScheduleInstLPVariable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is the shared, allocation-free args object for every PropertyChanging raise,
		/// carrying an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDScheduleInst;
		
		private int _IDLPLine;
		
		private int _IDVarRuntime;
		
		private string _Value;
		
		private System.Nullable<int> _IDLPLineCopy;
		
		private System.Nullable<int> _IDVarRuntimeCopy;
		
		private EntityRef<LPLine> _LPLine;
		
		private EntityRef<global::eXPorter2DataRepo.models.ScheduleInst> _ScheduleInst;
		
		private EntityRef<VarRuntime> _VarRuntime;
		
		public ScheduleInstLPVariable()
		{
			this._LPLine = default(EntityRef<LPLine>);
			this._ScheduleInst = default(EntityRef<global::eXPorter2DataRepo.models.ScheduleInst>);
			this._VarRuntime = default(EntityRef<VarRuntime>);
		}
		
		/// <summary>
		/// This is one of three key columns. A row is identified by the combination, so one
		/// IDScheduleInst can appear on many rows with different IDLPLine or IDVarRuntime values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDScheduleInst", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDScheduleInst
		{
			get
			{
				return this._IDScheduleInst;
			}
			set
			{
				if ((this._IDScheduleInst != value))
				{
					// While ScheduleInst is loaded or assigned, changing this key part throws, so
					// the change has to go through the ScheduleInst property.
					if (this._ScheduleInst.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDScheduleInst = value;
					this.SendPropertyChanged("IDScheduleInst");
				}
			}
		}
		
		/// <summary>
		/// This key part is guarded by the LPLine reference in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDLPLine
		{
			get
			{
				return this._IDLPLine;
			}
			set
			{
				if ((this._IDLPLine != value))
				{
					if (this._LPLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDLPLine = value;
					this.SendPropertyChanged("IDLPLine");
				}
			}
		}
		
		/// <summary>
		/// This key part is guarded by the VarRuntime reference in the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntime", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDVarRuntime
		{
			get
			{
				return this._IDVarRuntime;
			}
			set
			{
				if ((this._IDVarRuntime != value))
				{
					if (this._VarRuntime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
				}
			}
		}
		
		/// <summary>
		/// The column is nullable NText and is left out of concurrency checks, because SQL Server
		/// cannot compare ntext with =.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		/// <summary>
		/// Unlike IDLPLine, this column is not part of the key, has no association and no guard,
		/// and may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLineCopy", DbType="Int")]
		public System.Nullable<int> IDLPLineCopy
		{
			get
			{
				return this._IDLPLineCopy;
			}
			set
			{
				if ((this._IDLPLineCopy != value))
				{
					this.SendPropertyChanging();
					this._IDLPLineCopy = value;
					this.SendPropertyChanged("IDLPLineCopy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntimeCopy", DbType="Int")]
		public System.Nullable<int> IDVarRuntimeCopy
		{
			get
			{
				return this._IDVarRuntimeCopy;
			}
			set
			{
				if ((this._IDVarRuntimeCopy != value))
				{
					this.SendPropertyChanging();
					this._IDVarRuntimeCopy = value;
					this.SendPropertyChanged("IDVarRuntimeCopy");
				}
			}
		}
		
		/// <summary>
		/// Without DeleteOnNull, clearing LPLine only zeroes IDLPLine and does not mark the row for
		/// deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_ScheduleInstLPVariable", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true)]
		public LPLine LPLine
		{
			get
			{
				return this._LPLine.Entity;
			}
			set
			{
				LPLine previousValue = this._LPLine.Entity;
				// An unequal value, or a reference never loaded or assigned, lets the update run.
				// The second case still marks the reference as assigned when the same value is
				// given.
				if (((previousValue != value) 
							|| (this._LPLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before Remove on the old line's set, so a
						// callback that clears this property again finds nothing to change.
						this._LPLine.Entity = null;
						previousValue.ScheduleInstLPVariables.Remove(this);
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						value.ScheduleInstLPVariables.Add(this);
						// The key is written straight into the field because LPLine is now
						// assigned, and the IDLPLine setter would throw.
						this._IDLPLine = value.IDLPLine;
					}
					else
					{
						// Clearing the line sets the key part to 0.
						this._IDLPLine = default(int);
					}
					this.SendPropertyChanged("LPLine");
				}
			}
		}
		
		/// <summary>
		/// This is the only association here with DeleteOnNull. Clearing it and submitting deletes
		/// the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleInst_ScheduleInstLPVariable", Storage="_ScheduleInst", ThisKey="IDScheduleInst", OtherKey="IDScheduleInst", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public global::eXPorter2DataRepo.models.ScheduleInst ScheduleInst
		{
			get
			{
				return this._ScheduleInst.Entity;
			}
			set
			{
				global::eXPorter2DataRepo.models.ScheduleInst previousValue = this._ScheduleInst.Entity;
				if (((previousValue != value) 
							|| (this._ScheduleInst.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScheduleInst.Entity = null;
						// Remove runs ScheduleInst.detach_ScheduleInstLPVariables, which sets this
						// property to null. Because the reference was just emptied, that nested
						// call does nothing.
						previousValue.ScheduleInstLPVariables.Remove(this);
					}
					this._ScheduleInst.Entity = value;
					if ((value != null))
					{
						// Add runs attach_ScheduleInstLPVariables, which reassigns this same
						// value, so it is a no-op.
						value.ScheduleInstLPVariables.Add(this);
						// A ScheduleInst that has not been inserted yet still holds 0 in
						// IDScheduleInst, and that 0 is what gets copied here.
						this._IDScheduleInst = value.IDScheduleInst;
					}
					else
					{
						// With no instance the key part becomes 0, and DeleteOnNull deletes the
						// row on submit.
						this._IDScheduleInst = default(int);
					}
					this.SendPropertyChanged("ScheduleInst");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VarRuntime_ScheduleInstLPVariable", Storage="_VarRuntime", ThisKey="IDVarRuntime", OtherKey="IDVarRuntime", IsForeignKey=true)]
		public VarRuntime VarRuntime
		{
			get
			{
				return this._VarRuntime.Entity;
			}
			set
			{
				VarRuntime previousValue = this._VarRuntime.Entity;
				if (((previousValue != value) 
							|| (this._VarRuntime.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VarRuntime.Entity = null;
						previousValue.ScheduleInstLPVariables.Remove(this);
					}
					this._VarRuntime.Entity = value;
					if ((value != null))
					{
						value.ScheduleInstLPVariables.Add(this);
						// The key is copied into the field to bypass the IDVarRuntime guard, which
						// would throw now that the reference is assigned.
						this._IDVarRuntime = value.IDVarRuntime;
					}
					else
					{
						// Clearing VarRuntime sets IDVarRuntime to 0 without marking the row for
						// deletion.
						this._IDVarRuntime = default(int);
					}
					this.SendPropertyChanged("VarRuntime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called before every change, with the shared empty-name args object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is called after every change, with the property's name.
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
