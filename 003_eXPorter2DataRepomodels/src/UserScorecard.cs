/*
 * Maps the dbo.UserScorecard link table, which assigns one scorecard to one user with the date of
 * assignment. Its two foreign keys, UserName to User and ScorecardId to Scorecard, each appear
 * twice: as a raw column and as an entity reference. Assigning a reference updates the matching
 * key field and moves this row between the UserScorecards collections of the old and new parent.
 * After a reference is loaded or assigned, the raw key setter throws rather than let the two drift
 * apart. Every effective column change is announced before and after the write so that change
 * tracking sees the original value.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserScorecard")]
	public partial class UserScorecard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single cached argument with an empty name, used for all PropertyChanging notifications
		/// of this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The primary key, filled by the database.
		/// </summary>
		private int _IDUserScorecard;
		
		private string _UserName;
		
		private int _ScorecardId;
		
		private System.DateTime _DateAssigned;
		
		private EntityRef<Scorecard> _Scorecard;
		
		private EntityRef<User> _User;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDUserScorecardChanging(int value);
		partial void OnIDUserScorecardChanged();
		partial void OnUserNameChanging(string value);
		partial void OnUserNameChanged();
		partial void OnScorecardIdChanging(int value);
		partial void OnScorecardIdChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion

		public UserScorecard()
		{
			// Both references begin with nothing loaded or assigned. The first assignment to
			// either one therefore always runs its setter body, even when the new value equals the
			// current null.
			this._Scorecard = default(EntityRef<Scorecard>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// An IDENTITY column marked IsDbGenerated: the database picks the value and
		/// AutoSync.OnInsert writes it back here after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDUserScorecard", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUserScorecard
		{
			get
			{
				return this._IDUserScorecard;
			}
			set
			{
				// An unchanged value returns early, with no hooks and no events.
				if ((this._IDUserScorecard != value))
				{
					this.OnIDUserScorecardChanging(value);
					this.SendPropertyChanging();
					this._IDUserScorecard = value;
					this.SendPropertyChanged("IDUserScorecard");
					this.OnIDUserScorecardChanged();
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
					// A loaded or assigned User owns this key, so a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException. Change the user by assigning
					// User.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScorecardId", DbType="Int NOT NULL")]
		public int ScorecardId
		{
			get
			{
				return this._ScorecardId;
			}
			set
			{
				if ((this._ScorecardId != value))
				{
					// Same rule for the Scorecard side: once Scorecard holds a value, ScorecardId
					// is read-only through this setter.
					if (this._Scorecard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnScorecardIdChanging(value);
					this.SendPropertyChanging();
					this._ScorecardId = value;
					this.SendPropertyChanged("ScorecardId");
					this.OnScorecardIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as smalldatetime, so the value is rounded to the minute. A DateTime left at its
		/// default falls outside that type's range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateAssigned", DbType="SmallDateTime NOT NULL")]
		public System.DateTime DateAssigned
		{
			get
			{
				return this._DateAssigned;
			}
			set
			{
				if ((this._DateAssigned != value))
				{
					this.OnDateAssignedChanging(value);
					this.SendPropertyChanging();
					this._DateAssigned = value;
					this.SendPropertyChanged("DateAssigned");
					this.OnDateAssignedChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes a null Scorecard delete this assignment row at submit. CASCADE is the
		/// rule declared for the database when the scorecard itself is deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scorecard_UserScorecard", Storage="_Scorecard", ThisKey="ScorecardId", OtherKey="ScorecardId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Scorecard Scorecard
		{
			get
			{
				return this._Scorecard.Entity;
			}
			set
			{
				Scorecard previousValue = this._Scorecard.Entity;
				// Example: the row starts on scorecard S1 and is given S2. It is removed from
				// S1.UserScorecards and added to S2.UserScorecards, and _ScorecardId takes
				// S2.ScorecardId. Assigning S2 again then does nothing.
				if (((previousValue != value) 
							|| (this._Scorecard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before removal, so the old scorecard's
						// collection drops a row that no longer refers back to it.
						this._Scorecard.Entity = null;
						previousValue.UserScorecards.Remove(this);
					}
					this._Scorecard.Entity = value;
					if ((value != null))
					{
						value.UserScorecards.Add(this);
						// A direct field write is needed because the ScorecardId setter would
						// throw with _Scorecard now assigned.
						this._ScorecardId = value.ScorecardId;
					}
					else
					{
						// No scorecard means a key of 0.
						this._ScorecardId = default(int);
					}
					this.SendPropertyChanged("Scorecard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_UserScorecard", Storage="_User", ThisKey="UserName", OtherKey="UserName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					// One PropertyChanging covers both the reference and the hidden key update
					// that follows.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.UserScorecards.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserScorecards.Add(this);
						// Copied into the field rather than through UserName, whose guard would
						// reject the write now that _User is assigned.
						this._UserName = value.UserName;
					}
					else
					{
						// A null user leaves the key null, which the NOT NULL column cannot store.
						// DeleteOnNull is what turns such a row into a delete.
						this._UserName = default(string);
					}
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
				// No listeners means no call.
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
