/*
 * Maps one row of the dbo.KpiHistory table for LINQ to SQL. A row holds a database-assigned
 * identity key, the owning user's name and a ColumnFittingOn bit. Each column setter does nothing
 * when given the current value. Otherwise it raises PropertyChanging before the field is written
 * and PropertyChanged after it, so a tracking DataContext can record the old state first. UserName
 * and the User reference are two views of one foreign key. Once User is loaded or assigned, the
 * key moves only through User, which also keeps the user's KpiHistories collection in step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KpiHistory")]
	public partial class KpiHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners learn that the row is about to change but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _KpiHistoryId;
		
		private string _UserName;
		
		private bool _ColumnFittingOn;
		
		private EntityRef<User> _User;
		
		#region Extensibility Method Declarations
		/// <summary>
		/// Each partial hook that no other part of this class implements is removed by the C#
		/// compiler together with its calls, so these cost nothing unless implemented.
		/// </summary>
		partial void OnCreated();
		partial void OnKpiHistoryIdChanging(int value);
		partial void OnKpiHistoryIdChanged();
		partial void OnUserNameChanging(string value);
		partial void OnUserNameChanged();
		partial void OnColumnFittingOnChanging(bool value);
		partial void OnColumnFittingOnChanged();
		#endregion

		public KpiHistory()
		{
			// A default EntityRef has neither a loaded nor an assigned value. Because of this, the
			// first assignment to User goes through the full linking path even when the value is
			// null.
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this column. AutoSync.OnInsert reads the new identity back into
		/// _KpiHistoryId after the insert, so a new row holds 0 until then unless set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KpiHistoryId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KpiHistoryId
		{
			get
			{
				return this._KpiHistoryId;
			}
			set
			{
				if ((this._KpiHistoryId != value))
				{
					this.OnKpiHistoryIdChanging(value);
					this.SendPropertyChanging();
					this._KpiHistoryId = value;
					this.SendPropertyChanged("KpiHistoryId");
					this.OnKpiHistoryIdChanged();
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
					// Writing the raw key while a User object is attached would make the two
					// disagree, so the setter throws. Move the row to another user by assigning
					// User instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnFittingOn", DbType="Bit NOT NULL")]
		public bool ColumnFittingOn
		{
			get
			{
				return this._ColumnFittingOn;
			}
			set
			{
				if ((this._ColumnFittingOn != value))
				{
					this.OnColumnFittingOnChanging(value);
					this.SendPropertyChanging();
					this._ColumnFittingOn = value;
					this.SendPropertyChanged("ColumnFittingOn");
					this.OnColumnFittingOnChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row at the next submit when User is set to
		/// null, rather than saving a history row with no user. DeleteRule CASCADE describes the
		/// database removing these rows when their user is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_KpiHistory", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// The setter also runs when the reference has never been loaded or assigned, so
				// even a first assignment of null marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row leaves the old user's
						// KpiHistories, so during that removal this row no longer points at the
						// old user.
						this._User.Entity = null;
						previousValue.KpiHistories.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.KpiHistories.Add(this);
						// The key is written to the field directly because the UserName setter
						// would throw now that _User holds a value.
						this._UserName = value.UserName;
					}
					else
					{
						this._UserName = default(string);
					}
					// Only "User" is announced, even though _UserName changed as well.
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Raised only when someone has subscribed. With no listener, a change costs just
				// the field write.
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
