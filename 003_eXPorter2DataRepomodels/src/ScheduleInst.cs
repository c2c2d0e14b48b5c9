/*
 * Maps dbo.ScheduleInst: a row with its own identity key, a required Schedule parent referenced by
 * IDSchedule, a DateTime and an Enabled flag. It is a child of Schedule and the parent of
 * ScheduleInstLPVariable rows, and it has an optional one-to-one ScheduleInstResult. Setters raise
 * change events only on a real change. The association setters and the attach/detach callbacks
 * keep IDSchedule and the back-references on both sides matching.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScheduleInst")]
	public class ScheduleInst : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDScheduleInst;
		
		private int _IDSchedule;
		
		private System.DateTime _DateTime;
		
		private bool _Enabled;
		
		private EntitySet<ScheduleInstLPVariable> _ScheduleInstLPVariables;
		
		private EntityRef<ScheduleInstResult> _ScheduleInstResult;
		
		private EntityRef<global::eXPorter2DataRepo.models.Schedule> _Schedule;
		
		public ScheduleInst()
		{
			// The callbacks keep each ScheduleInstLPVariable's ScheduleInst back-reference, and
			// with it that row's IDScheduleInst, in step with membership in this set.
			this._ScheduleInstLPVariables = new EntitySet<ScheduleInstLPVariable>(new Action<ScheduleInstLPVariable>(this.attach_ScheduleInstLPVariables), new Action<ScheduleInstLPVariable>(this.detach_ScheduleInstLPVariables));
			this._ScheduleInstResult = default(EntityRef<ScheduleInstResult>);
			this._Schedule = default(EntityRef<global::eXPorter2DataRepo.models.Schedule>);
		}
		
		/// <summary>
		/// The database generates this identity on insert, and the value is read back after
		/// SubmitChanges. Child rows copy it when they are linked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDScheduleInst", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._IDScheduleInst = value;
					this.SendPropertyChanged("IDScheduleInst");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDSchedule", DbType="Int NOT NULL")]
		public int IDSchedule
		{
			get
			{
				return this._IDSchedule;
			}
			set
			{
				if ((this._IDSchedule != value))
				{
					// While Schedule is loaded or assigned, changing the key directly throws, so
					// the change has to go through Schedule.
					if (this._Schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDSchedule = value;
					this.SendPropertyChanged("IDSchedule");
				}
			}
		}
		
		/// <summary>
		/// SQL Server smalldatetime keeps only whole minutes and dates from 1900 to 2079, so
		/// seconds are lost on save and dates outside that range fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit NOT NULL")]
		public bool Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				if ((this._Enabled != value))
				{
					this.SendPropertyChanging();
					this._Enabled = value;
					this.SendPropertyChanged("Enabled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleInst_ScheduleInstLPVariable", Storage="_ScheduleInstLPVariables", ThisKey="IDScheduleInst", OtherKey="IDScheduleInst")]
		public EntitySet<ScheduleInstLPVariable> ScheduleInstLPVariables
		{
			get
			{
				return this._ScheduleInstLPVariables;
			}
			set
			{
				this._ScheduleInstLPVariables.Assign(value);
			}
		}
		
		/// <summary>
		/// ScheduleInstResult holds the key for this one-to-one link, so the setter changes no
		/// column here and only maintains the result's back-reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleInst_ScheduleInstResult", Storage="_ScheduleInstResult", ThisKey="IDScheduleInst", OtherKey="IDScheduleInst", IsUnique=true, IsForeignKey=false)]
		public ScheduleInstResult ScheduleInstResult
		{
			get
			{
				return this._ScheduleInstResult.Entity;
			}
			set
			{
				ScheduleInstResult previousValue = this._ScheduleInstResult.Entity;
				if (((previousValue != value) 
							|| (this._ScheduleInstResult.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScheduleInstResult.Entity = null;
						previousValue.ScheduleInst = null;
					}
					this._ScheduleInstResult.Entity = value;
					if ((value != null))
					{
						value.ScheduleInst = this;
					}
					this.SendPropertyChanged("ScheduleInstResult");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, clearing Schedule and submitting deletes this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleInst", Storage="_Schedule", ThisKey="IDSchedule", OtherKey="IDSchedule", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public global::eXPorter2DataRepo.models.Schedule Schedule
		{
			get
			{
				return this._Schedule.Entity;
			}
			set
			{
				global::eXPorter2DataRepo.models.Schedule previousValue = this._Schedule.Entity;
				if (((previousValue != value) 
							|| (this._Schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Clearing the reference before Remove matters. Remove runs
					// Schedule.detach_ScheduleInsts, which sets this property to null. That nested
					// call sees previousValue null, equal to value, with the reference already
					// assigned, so it returns without acting.
					if ((previousValue != null))
					{
						this._Schedule.Entity = null;
						previousValue.ScheduleInsts.Remove(this);
					}
					this._Schedule.Entity = value;
					if ((value != null))
					{
						// Add runs Schedule.attach_ScheduleInsts, which sets this property to
						// value again. The reference already holds value, so the nested call is a
						// no-op.
						value.ScheduleInsts.Add(this);
						// The key goes into the field directly because the IDSchedule setter would
						// now throw. A new Schedule whose identity has not been generated yet
						// gives 0 here.
						this._IDSchedule = value.IDSchedule;
					}
					else
					{
						// Without a parent the key falls to 0, and DeleteOnNull makes
						// SubmitChanges delete the row.
						this._IDSchedule = default(int);
					}
					this.SendPropertyChanged("Schedule");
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
		/// Linking a variable row here makes it copy IDScheduleInst. The instance raises
		/// PropertyChanging because its set changed.
		/// </summary>
		private void attach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleInst = this;
		}
		
		/// <summary>
		/// Nulling the child's ScheduleInst zeroes its IDScheduleInst, and that association's
		/// DeleteOnNull then deletes the child on submit.
		/// </summary>
		private void detach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleInst = null;
		}
	}
}
