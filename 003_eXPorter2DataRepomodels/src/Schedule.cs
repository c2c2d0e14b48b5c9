/*
 * Maps the dbo.Schedule table for LINQ to SQL. Each scalar column lives in a private field behind
 * a property, and a setter that really changes a value raises PropertyChanging before the write
 * and PropertyChanged after it, so a change tracker can see the edit. A schedule is the parent of
 * ScheduleInst and ScheduleDefLPVar rows through EntitySets and owns an optional one-to-one
 * ScheduleExpand. It is also a child of LP and User through foreign-key EntityRefs. The
 * association setters and the EntitySet attach/detach callbacks keep both ends of each link in
 * step, and the LP and User setters copy the parent's key into LPName or UserName. Once LP or User
 * is loaded or assigned, the matching key column can change only through the association property.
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

	/// <summary>
	/// LINQ to SQL reads and writes the mapped columns through the Storage fields named in each
	/// ColumnAttribute, not through the property setters, so materializing a row raises no change
	/// events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Schedule")]
	public class Schedule : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging raise shares this one args object, which has an empty property
		/// name, so nothing is allocated per change. Listeners learn only that something on the
		/// entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDSchedule;
		
		private string _LPName;
		
		private string _UserName;
		
		private string _TaskName;
		
		private System.DateTime _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		private System.Nullable<short> _MDayIndex;
		
		private System.Nullable<byte> _WDays;
		
		private System.Nullable<int> _RepeatTaskEvery;
		
		private System.Nullable<int> _RepeatTaskEveryUnit;
		
		private System.Nullable<int> _RepeatForADurationOf;
		
		private System.Nullable<int> _RepeatForADurationOfUnit;
		
		private bool _RepeatForever;
		
		private EntitySet<ScheduleInst> _ScheduleInsts;
		
		private EntitySet<ScheduleDefLPVar> _ScheduleDefLPVars;
		
		private EntityRef<ScheduleExpand> _ScheduleExpand;
		
		private EntityRef<LP> _LP;
		
		private EntityRef<global::eXPorter2DataRepo.models.User> _User;
		
		public Schedule()
		{
			// The attach and detach callbacks run when an item is added to or removed from these
			// sets. They set the child's Schedule back-reference so both sides agree.
			this._ScheduleInsts = new EntitySet<ScheduleInst>(new Action<ScheduleInst>(this.attach_ScheduleInsts), new Action<ScheduleInst>(this.detach_ScheduleInsts));
			this._ScheduleDefLPVars = new EntitySet<ScheduleDefLPVar>(new Action<ScheduleDefLPVar>(this.attach_ScheduleDefLPVars), new Action<ScheduleDefLPVar>(this.detach_ScheduleDefLPVars));
			// These EntityRefs start unloaded and unassigned. HasLoadedOrAssignedValue stays false
			// until the association is loaded or set, and both the key setters and the association
			// setters below test it.
			this._ScheduleExpand = default(EntityRef<ScheduleExpand>);
			this._LP = default(EntityRef<LP>);
			this._User = default(EntityRef<global::eXPorter2DataRepo.models.User>);
		}
		
		/// <summary>
		/// The database generates this identity on insert, and AutoSync.OnInsert copies it back
		/// into the field after SubmitChanges. Until then a new Schedule holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDSchedule", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDSchedule
		{
			get
			{
				return this._IDSchedule;
			}
			set
			{
				// Assigning the value already held does nothing, so no events fire and the tracker
				// sees no modification.
				if ((this._IDSchedule != value))
				{
					this.SendPropertyChanging();
					this._IDSchedule = value;
					this.SendPropertyChanged("IDSchedule");
				}
			}
		}
		
		/// <summary>
		/// LPName is both a column and the foreign key to LP. The LP setter also writes it straight
		/// into the field, past this setter's guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string LPName
		{
			get
			{
				return this._LPName;
			}
			set
			{
				if ((this._LPName != value))
				{
					// Once LP is loaded or assigned, changing the key alone would leave it naming
					// a different row than LP. The setter therefore throws
					// ForeignKeyReferenceAlreadyHasValueException, and the change has to go
					// through LP.
					if (this._LP.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LPName = value;
					this.SendPropertyChanged("LPName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					// This is the same guard as for LPName: while User is loaded or assigned,
					// change the user through the User property.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic-concurrency comparison
		/// that LINQ to SQL adds to UPDATE and DELETE, because SQL Server cannot compare ntext
		/// values with =.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaskName", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TaskName
		{
			get
			{
				return this._TaskName;
			}
			set
			{
				if ((this._TaskName != value))
				{
					this.SendPropertyChanging();
					this._TaskName = value;
					this.SendPropertyChanged("TaskName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime NOT NULL")]
		public System.DateTime StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDayIndex", DbType="SmallInt")]
		public System.Nullable<short> MDayIndex
		{
			get
			{
				return this._MDayIndex;
			}
			set
			{
				if ((this._MDayIndex != value))
				{
					this.SendPropertyChanging();
					this._MDayIndex = value;
					this.SendPropertyChanged("MDayIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WDays", DbType="TinyInt")]
		public System.Nullable<byte> WDays
		{
			get
			{
				return this._WDays;
			}
			set
			{
				if ((this._WDays != value))
				{
					this.SendPropertyChanging();
					this._WDays = value;
					this.SendPropertyChanged("WDays");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatTaskEvery", DbType="Int")]
		public System.Nullable<int> RepeatTaskEvery
		{
			get
			{
				return this._RepeatTaskEvery;
			}
			set
			{
				if ((this._RepeatTaskEvery != value))
				{
					this.SendPropertyChanging();
					this._RepeatTaskEvery = value;
					this.SendPropertyChanged("RepeatTaskEvery");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatTaskEveryUnit", DbType="Int")]
		public System.Nullable<int> RepeatTaskEveryUnit
		{
			get
			{
				return this._RepeatTaskEveryUnit;
			}
			set
			{
				if ((this._RepeatTaskEveryUnit != value))
				{
					this.SendPropertyChanging();
					this._RepeatTaskEveryUnit = value;
					this.SendPropertyChanged("RepeatTaskEveryUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatForADurationOf", DbType="Int")]
		public System.Nullable<int> RepeatForADurationOf
		{
			get
			{
				return this._RepeatForADurationOf;
			}
			set
			{
				if ((this._RepeatForADurationOf != value))
				{
					this.SendPropertyChanging();
					this._RepeatForADurationOf = value;
					this.SendPropertyChanged("RepeatForADurationOf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatForADurationOfUnit", DbType="Int")]
		public System.Nullable<int> RepeatForADurationOfUnit
		{
			get
			{
				return this._RepeatForADurationOfUnit;
			}
			set
			{
				if ((this._RepeatForADurationOfUnit != value))
				{
					this.SendPropertyChanging();
					this._RepeatForADurationOfUnit = value;
					this.SendPropertyChanged("RepeatForADurationOfUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatForever", DbType="Bit NOT NULL")]
		public bool RepeatForever
		{
			get
			{
				return this._RepeatForever;
			}
			set
			{
				if ((this._RepeatForever != value))
				{
					this.SendPropertyChanging();
					this._RepeatForever = value;
					this.SendPropertyChanged("RepeatForever");
				}
			}
		}
		
		/// <summary>
		/// This is one-to-many: the set holds the ScheduleInst rows whose IDSchedule equals this
		/// schedule's IDSchedule.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleInst", Storage="_ScheduleInsts", ThisKey="IDSchedule", OtherKey="IDSchedule")]
		public EntitySet<ScheduleInst> ScheduleInsts
		{
			get
			{
				return this._ScheduleInsts;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet with the items of value
				// instead of replacing the field, so the callbacks wired in the constructor stay
				// in force.
				this._ScheduleInsts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleDefLPVar", Storage="_ScheduleDefLPVars", ThisKey="IDSchedule", OtherKey="IDSchedule")]
		public EntitySet<ScheduleDefLPVar> ScheduleDefLPVars
		{
			get
			{
				return this._ScheduleDefLPVars;
			}
			set
			{
				this._ScheduleDefLPVars.Assign(value);
			}
		}
		
		/// <summary>
		/// In this one-to-one link ScheduleExpand holds the key (IsForeignKey=false), so assigning
		/// it changes no column of this row. The setter only rewires the ScheduleExpand.Schedule
		/// back-reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleExpand", Storage="_ScheduleExpand", ThisKey="IDSchedule", OtherKey="IDSchedule", IsUnique=true, IsForeignKey=false)]
		public ScheduleExpand ScheduleExpand
		{
			get
			{
				return this._ScheduleExpand.Entity;
			}
			set
			{
				ScheduleExpand previousValue = this._ScheduleExpand.Entity;
				// The second test lets a first assignment through even when the value equals the
				// current one. For example, assigning null to a never-loaded reference still marks
				// it as assigned.
				if (((previousValue != value) 
							|| (this._ScheduleExpand.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScheduleExpand.Entity = null;
						previousValue.Schedule = null;
					}
					this._ScheduleExpand.Entity = value;
					if ((value != null))
					{
						value.Schedule = this;
					}
					this.SendPropertyChanged("ScheduleExpand");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting LP to null and submitting deletes this Schedule. DeleteRule
		/// declares a cascading delete on the foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_Schedule", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public LP LP
		{
			get
			{
				return this._LP.Entity;
			}
			set
			{
				LP previousValue = this._LP.Entity;
				if (((previousValue != value) 
							|| (this._LP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before this schedule is removed from the old LP's
					// Schedules. A callback that sets LP back to null then meets a null, assigned
					// reference and does nothing.
					if ((previousValue != null))
					{
						this._LP.Entity = null;
						previousValue.Schedules.Remove(this);
					}
					this._LP.Entity = value;
					if ((value != null))
					{
						value.Schedules.Add(this);
						// The key is copied straight into the field because LP is now assigned,
						// and the LPName setter would throw for a differing value.
						this._LPName = value.LPName;
					}
					else
					{
						// LPName becomes null here, although the column is NOT NULL. DeleteOnNull
						// makes SubmitChanges delete the row instead of updating it.
						this._LPName = default(string);
					}
					this.SendPropertyChanged("LP");
				}
			}
		}
		
		/// <summary>
		/// The wiring is the same as for LP, keyed by UserName, but without DeleteOnNull, so
		/// clearing User does not mark the schedule for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Schedule", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true)]
		public global::eXPorter2DataRepo.models.User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				global::eXPorter2DataRepo.models.User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.Schedules.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Schedules.Add(this);
						this._UserName = value.UserName;
					}
					else
					{
						this._UserName = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter raises this before a field changes, and so do the collection callbacks
		/// below, so a listener can capture the prior state. The method is virtual so a subclass
		/// can extend it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is raised after the field has changed and carries the property's name, so a new
		/// args object is built each time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// This runs when a ScheduleInst enters ScheduleInsts. Setting the child's Schedule makes
		/// it copy IDSchedule and mark its reference as assigned. The parent raises
		/// PropertyChanging because its set changed, even though none of its own columns did.
		/// </summary>
		private void attach_ScheduleInsts(ScheduleInst entity)
		{
			this.SendPropertyChanging();
			entity.Schedule = this;
		}
		
		/// <summary>
		/// This runs on removal from ScheduleInsts. Nulling the child's Schedule sets its
		/// IDSchedule to 0, and because that association has DeleteOnNull, the child row is deleted
		/// on submit.
		/// </summary>
		private void detach_ScheduleInsts(ScheduleInst entity)
		{
			this.SendPropertyChanging();
			entity.Schedule = null;
		}
		
		/// <summary>
		/// This does the same as attach_ScheduleInsts, for the ScheduleDefLPVars set.
		/// </summary>
		private void attach_ScheduleDefLPVars(ScheduleDefLPVar entity)
		{
			this.SendPropertyChanging();
			entity.Schedule = this;
		}
		
		private void detach_ScheduleDefLPVars(ScheduleDefLPVar entity)
		{
			this.SendPropertyChanging();
			entity.Schedule = null;
		}
	}
}
