/*
 * Maps the dbo.UsergroupScorecard link table, which assigns one scorecard to a user group together
 * with the assignment date. The group side uses the UsergroupName string as its foreign key, and
 * the scorecard side uses ScorecardId. The reference setters are the one way to change a key once
 * its reference is in use. They write the key field and keep the UsergroupScorecards collections
 * on the old and new parents consistent. Plain key setters throw once their reference is loaded or
 * assigned. Each effective column change is bracketed by PropertyChanging and PropertyChanged, in
 * that order, so that change tracking can save the prior state.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsergroupScorecard")]
	public partial class UsergroupScorecard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Cached once for the class; every PropertyChanging notification uses it, and its empty
		/// name tells listeners only that this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The identity key, set by the database on insert.
		/// </summary>
		private int _IDUsergroupScorecard;
		
		private string _UsergroupName;
		
		private int _ScorecardId;
		
		private System.DateTime _DateAssigned;
		
		/// <summary>
		/// Tracks the scorecard object behind _ScorecardId. Whether it has a loaded or assigned
		/// value decides if ScorecardId may be set directly.
		/// </summary>
		private EntityRef<Scorecard> _Scorecard;
		
		private EntityRef<Usergroup> _Usergroup;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDUsergroupScorecardChanging(int value);
		partial void OnIDUsergroupScorecardChanged();
		partial void OnUsergroupNameChanging(string value);
		partial void OnUsergroupNameChanged();
		partial void OnScorecardIdChanging(int value);
		partial void OnScorecardIdChanged();
		partial void OnDateAssignedChanging(System.DateTime value);
		partial void OnDateAssignedChanged();
		#endregion

		public UsergroupScorecard()
		{
			// Both references start with nothing loaded or assigned. Because of this, the first
			// assignment of either one always enters the setter body, even when the value is null.
			this._Scorecard = default(EntityRef<Scorecard>);
			this._Usergroup = default(EntityRef<Usergroup>);
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated plus AutoSync.OnInsert: the database chooses the key, and it is read back
		/// into the field once the insert completes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDUsergroupScorecard", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDUsergroupScorecard
		{
			get
			{
				return this._IDUsergroupScorecard;
			}
			set
			{
				// An unchanged value skips the hooks and both events.
				if ((this._IDUsergroupScorecard != value))
				{
					this.OnIDUsergroupScorecardChanging(value);
					this.SendPropertyChanging();
					this._IDUsergroupScorecard = value;
					this.SendPropertyChanged("IDUsergroupScorecard");
					this.OnIDUsergroupScorecardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsergroupName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UsergroupName
		{
			get
			{
				return this._UsergroupName;
			}
			set
			{
				if ((this._UsergroupName != value))
				{
					// A group object that is loaded or assigned owns this name key, so a direct
					// write throws. Change groups through Usergroup.
					if (this._Usergroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUsergroupNameChanging(value);
					this.SendPropertyChanging();
					this._UsergroupName = value;
					this.SendPropertyChanged("UsergroupName");
					this.OnUsergroupNameChanged();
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
					// The scorecard key follows the same rule: once Scorecard holds a value, this
					// setter throws on any real change.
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
		/// A smalldatetime column rounds to the minute. A DateTime left at its default is outside
		/// the column's range, so it must be assigned before saving.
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
		/// With DeleteOnNull, setting Scorecard to null deletes this link row on submit instead of
		/// saving it without a scorecard.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scorecard_UsergroupScorecard", Storage="_Scorecard", ThisKey="ScorecardId", OtherKey="ScorecardId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Scorecard Scorecard
		{
			get
			{
				return this._Scorecard.Entity;
			}
			set
			{
				Scorecard previousValue = this._Scorecard.Entity;
				// Example: the row is on scorecard S1 and Scorecard is set to S2. It is removed
				// from S1.UsergroupScorecards, added to S2.UsergroupScorecards, and _ScorecardId
				// takes S2's id. Setting S2 a second time changes nothing.
				if (((previousValue != value) 
							|| (this._Scorecard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the link before Remove means that, during removal from S1's
						// collection, the row already reads as having no scorecard.
						this._Scorecard.Entity = null;
						previousValue.UsergroupScorecards.Remove(this);
					}
					this._Scorecard.Entity = value;
					if ((value != null))
					{
						value.UsergroupScorecards.Add(this);
						// Written to the field, not through ScorecardId, because that setter's
						// guard would throw now that _Scorecard is assigned.
						this._ScorecardId = value.ScorecardId;
					}
					else
					{
						// A null scorecard gives a key of 0.
						this._ScorecardId = default(int);
					}
					this.SendPropertyChanged("Scorecard");
				}
			}
		}
		
		/// <summary>
		/// Joins on UsergroupName on both sides. Clearing this reference marks the row for deletion
		/// at submit because of DeleteOnNull.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usergroup_UsergroupScorecard", Storage="_Usergroup", ThisKey="UsergroupName", OtherKey="UsergroupName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Usergroup Usergroup
		{
			get
			{
				return this._Usergroup.Entity;
			}
			set
			{
				Usergroup previousValue = this._Usergroup.Entity;
				// The setter also runs when the reference has never been touched, so the first
				// assignment of null still marks it as assigned.
				if (((previousValue != value) 
							|| (this._Usergroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is detached before the row leaves the old group's
						// UsergroupScorecards.
						this._Usergroup.Entity = null;
						previousValue.UsergroupScorecards.Remove(this);
					}
					this._Usergroup.Entity = value;
					if ((value != null))
					{
						value.UsergroupScorecards.Add(this);
						// The name comes from the new group and is written past the UsergroupName
						// guard, which would otherwise throw.
						this._UsergroupName = value.UsergroupName;
					}
					else
					{
						// With no group, the name key becomes null.
						this._UsergroupName = default(string);
					}
					// Only "Usergroup" is announced; the change to _UsergroupName raises no event
					// of its own.
					this.SendPropertyChanged("Usergroup");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Skipped when nothing is subscribed.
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
