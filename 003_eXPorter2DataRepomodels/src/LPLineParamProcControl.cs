/*
 * Maps one row of dbo.LPLineParamProcControl for LINQ to SQL. The row is keyed by IDLPLine and
 * linked one-to-one to an LPLine through the LPLine property. Each scalar setter ignores a write
 * of an equal value; otherwise it runs the matching Changing hook, raises PropertyChanging, stores
 * the field, raises PropertyChanged and runs the Changed hook. PropertyChanging comes before the
 * store so that a change tracker listening to it can still read the old value. The key can be set
 * directly only while no LPLine is loaded or assigned; after that it follows whatever LPLine the
 * LPLine setter stores.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LPLineParamProcControl")]
	public partial class LPLineParamProcControl : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and carries an empty property name, so
		/// PropertyChanging listeners learn that the object is about to change but not which
		/// member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is both the primary key and the foreign key to LPLine. Either the IDLPLine setter
		/// writes it, or the LPLine setter copies it from the assigned line.
		/// </summary>
		private int _IDLPLine;
		
		/// <summary>
		/// The byte type matches the TinyInt NOT NULL column, so the whole range 0 to 255 fits. A
		/// new object holds 0 until a value is set.
		/// </summary>
		private byte _Command;
		
		/// <summary>
		/// This field and the nullable fields after it, through _WaitUntilDayNight, map to columns
		/// without NOT NULL. A new object starts with all of them null, and null is written as
		/// database NULL.
		/// </summary>
		private System.Nullable<int> _GotoStepIndex;
		
		private System.Nullable<int> _WaitForSeconds;
		
		/// <summary>
		/// The setters for the three SmallInt fields accept any short value; this class checks no
		/// range on them.
		/// </summary>
		private System.Nullable<short> _WaitUntilHour;
		
		private System.Nullable<short> _WaitUntilMinute;
		
		private System.Nullable<short> _WaitUntilSecond;
		
		private System.Nullable<bool> _WaitUntilDayNight;
		
		/// <summary>
		/// Holds the LPLine once it is loaded or assigned. Its HasLoadedOrAssignedValue flag
		/// decides whether IDLPLine may still be set directly.
		/// </summary>
		private EntityRef<LPLine> _LPLine;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Calls to these hooks do nothing unless another part of this partial class gives them a body.
    /// OnCreated runs at the end of the constructor, and each Changing and Changed pair runs around
    /// its field's store.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDLPLineChanging(int value);
    partial void OnIDLPLineChanged();
    partial void OnCommandChanging(byte value);
    partial void OnCommandChanged();
    partial void OnGotoStepIndexChanging(System.Nullable<int> value);
    partial void OnGotoStepIndexChanged();
    partial void OnWaitForSecondsChanging(System.Nullable<int> value);
    partial void OnWaitForSecondsChanged();
    partial void OnWaitUntilHourChanging(System.Nullable<short> value);
    partial void OnWaitUntilHourChanged();
    partial void OnWaitUntilMinuteChanging(System.Nullable<short> value);
    partial void OnWaitUntilMinuteChanged();
    partial void OnWaitUntilSecondChanging(System.Nullable<short> value);
    partial void OnWaitUntilSecondChanged();
    partial void OnWaitUntilDayNightChanging(System.Nullable<bool> value);
    partial void OnWaitUntilDayNightChanged();
    #endregion
		
		public LPLineParamProcControl()
		{
			// A default EntityRef reports no loaded or assigned value, so a new object may take
			// IDLPLine directly until LPLine is set.
			this._LPLine = default(EntityRef<LPLine>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDLPLine
		{
			get
			{
				return this._IDLPLine;
			}
			set
			{
				// The equality check stops hooks and events from firing for a write that changes
				// nothing.
				if ((this._IDLPLine != value))
				{
					// Once an LPLine is present, the key may change only through LPLine. For
					// example, writing 5 while the reference holds a line keyed 3 throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key and the reference
					// cannot disagree.
					if (this._LPLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDLPLineChanging(value);
					// PropertyChanging must come before the store so that tracking code can record
					// the old value.
					this.SendPropertyChanging();
					this._IDLPLine = value;
					this.SendPropertyChanged("IDLPLine");
					this.OnIDLPLineChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Command", DbType="TinyInt NOT NULL")]
		public byte Command
		{
			get
			{
				return this._Command;
			}
			set
			{
				if ((this._Command != value))
				{
					this.OnCommandChanging(value);
					this.SendPropertyChanging();
					this._Command = value;
					this.SendPropertyChanged("Command");
					this.OnCommandChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GotoStepIndex", DbType="Int")]
		public System.Nullable<int> GotoStepIndex
		{
			get
			{
				return this._GotoStepIndex;
			}
			set
			{
				if ((this._GotoStepIndex != value))
				{
					this.OnGotoStepIndexChanging(value);
					this.SendPropertyChanging();
					this._GotoStepIndex = value;
					this.SendPropertyChanged("GotoStepIndex");
					this.OnGotoStepIndexChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitForSeconds", DbType="Int")]
		public System.Nullable<int> WaitForSeconds
		{
			get
			{
				return this._WaitForSeconds;
			}
			set
			{
				if ((this._WaitForSeconds != value))
				{
					this.OnWaitForSecondsChanging(value);
					this.SendPropertyChanging();
					this._WaitForSeconds = value;
					this.SendPropertyChanged("WaitForSeconds");
					this.OnWaitForSecondsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitUntilHour", DbType="SmallInt")]
		public System.Nullable<short> WaitUntilHour
		{
			get
			{
				return this._WaitUntilHour;
			}
			set
			{
				if ((this._WaitUntilHour != value))
				{
					this.OnWaitUntilHourChanging(value);
					this.SendPropertyChanging();
					this._WaitUntilHour = value;
					this.SendPropertyChanged("WaitUntilHour");
					this.OnWaitUntilHourChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitUntilMinute", DbType="SmallInt")]
		public System.Nullable<short> WaitUntilMinute
		{
			get
			{
				return this._WaitUntilMinute;
			}
			set
			{
				if ((this._WaitUntilMinute != value))
				{
					this.OnWaitUntilMinuteChanging(value);
					this.SendPropertyChanging();
					this._WaitUntilMinute = value;
					this.SendPropertyChanged("WaitUntilMinute");
					this.OnWaitUntilMinuteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitUntilSecond", DbType="SmallInt")]
		public System.Nullable<short> WaitUntilSecond
		{
			get
			{
				return this._WaitUntilSecond;
			}
			set
			{
				if ((this._WaitUntilSecond != value))
				{
					this.OnWaitUntilSecondChanging(value);
					this.SendPropertyChanging();
					this._WaitUntilSecond = value;
					this.SendPropertyChanged("WaitUntilSecond");
					this.OnWaitUntilSecondChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitUntilDayNight", DbType="Bit")]
		public System.Nullable<bool> WaitUntilDayNight
		{
			get
			{
				return this._WaitUntilDayNight;
			}
			set
			{
				if ((this._WaitUntilDayNight != value))
				{
					this.OnWaitUntilDayNightChanging(value);
					this.SendPropertyChanging();
					this._WaitUntilDayNight = value;
					this.SendPropertyChanged("WaitUntilDayNight");
					this.OnWaitUntilDayNightChanged();
				}
			}
		}
		/// <summary>
		/// DeleteOnNull means that setting LPLine to null marks this row for deletion when changes
		/// are submitted; no zero key is written. DeleteRule records that deleting the LPLine row
		/// cascades to this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamProcControl", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public LPLine LPLine
		{
			get
			{
				return this._LPLine.Entity;
			}
			set
			{
				LPLine previousValue = this._LPLine.Entity;
				// The block also runs when the reference was never loaded or assigned. Because of
				// that, even a first assignment of null is processed and marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._LPLine.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging covers both the reference and the key field that is
					// rewritten below.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This unlinks both sides of the old pairing: first this reference, then
						// the old line's back-reference.
						this._LPLine.Entity = null;
						previousValue.LPLineParamProcControl = null;
					}
					this._LPLine.Entity = value;
					if ((value != null))
					{
						// This sets the back-reference so that the line points at this object too.
						value.LPLineParamProcControl = this;
						// The key is copied straight into the field, bypassing the IDLPLine
						// setter, so neither its exception nor its events fire. For example,
						// assigning a line with IDLPLine 42 leaves _IDLPLine at 42.
						this._IDLPLine = value.IDLPLine;
					}
					else
					{
						// A null line resets the key to 0.
						this._IDLPLine = default(int);
					}
					this.SendPropertyChanged("LPLine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Nothing is raised when no handler is subscribed. The method is virtual, so a derived
		/// class can change how the event is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, each call builds new event arguments that name the property
		/// that changed.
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
