/*
 * Maps one row of dbo.ScorecardColumn for LINQ to SQL: a column of a scorecard with a type code, a
 * sequence, a hidden flag and a width. Each column setter skips equal values. Otherwise it runs
 * the Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged and runs
 * the Changed hook. The Scorecard setter moves this row between scorecards' ScorecardColumns lists
 * and copies the scorecard's key. ScorecardId cannot be written directly once that reference is
 * loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace eXPorter2DataRepo.models
{
	#region ScorecardColumn_CT

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ScorecardColumn")]
	public partial class ScorecardColumn : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument with an empty name serves every changing event, so listeners are
		/// told a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScorecardColumnId;
		
		private int _ScorecardId;
		
		private int _ColumnType;
		
		private int _Sequence;
		
		private bool _IsHidden;
		
		private int _Width;
		
		private EntityRef<Scorecard> _Scorecard;

        #region ScorecardColumn_CT

        public ScorecardColumn()
		{
			// An empty reference reports no loaded or assigned value, so ScorecardId can be set
			// directly until a Scorecard is attached or loaded.
			this._Scorecard = default(EntityRef<Scorecard>);
			OnCreated();
		}

        #endregion

        #region Properties ScorecardColumn_CT

        /// <summary>
        /// The database generates this IDENTITY key on insert and it is read back afterwards, so it
        /// is 0 on an unsaved column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScorecardColumnId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScorecardColumnId
		{
			get
			{
				return this._ScorecardColumnId;
			}
			set
			{
				if ((this._ScorecardColumnId != value))
				{
					this.OnScorecardColumnIdChanging(value);
					this.SendPropertyChanging();
					this._ScorecardColumnId = value;
					this.SendPropertyChanged("ScorecardColumnId");
					this.OnScorecardColumnIdChanged();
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
					// Writing the key throws while a Scorecard is loaded or assigned; reassign
					// Scorecard instead so the reference and the key stay equal.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnType", DbType="Int NOT NULL")]
		public int ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this.OnColumnTypeChanging(value);
					this.SendPropertyChanging();
					this._ColumnType = value;
					this.SendPropertyChanged("ColumnType");
					this.OnColumnTypeChanged();
				}
			}
		}
		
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
					this.OnSequenceChanging(value);
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
					this.OnSequenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHidden", DbType="Bit NOT NULL")]
		public bool IsHidden
		{
			get
			{
				return this._IsHidden;
			}
			set
			{
				if ((this._IsHidden != value))
				{
					this.OnIsHiddenChanging(value);
					this.SendPropertyChanging();
					this._IsHidden = value;
					this.SendPropertyChanged("IsHidden");
					this.OnIsHiddenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width", DbType="Int NOT NULL")]
		public int Width
		{
			get
			{
				return this._Width;
			}
			set
			{
				if ((this._Width != value))
				{
					this.OnWidthChanging(value);
					this.SendPropertyChanging();
					this._Width = value;
					this.SendPropertyChanged("Width");
					this.OnWidthChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Scorecard to null marks this column for deletion when
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scorecard_ScorecardColumn", Storage="_Scorecard", ThisKey="ScorecardId", OtherKey="ScorecardId", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Scorecard Scorecard
		{
			get
			{
				return this._Scorecard.Entity;
			}
			set
			{
				Scorecard previousValue = this._Scorecard.Entity;
				// The second test lets a first assignment run even when it equals the current
				// null. For example, assigning null to a fresh instance records the assignment and
				// sets ScorecardId to 0.
				if (((previousValue != value) 
							|| (this._Scorecard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old list, so
						// a re-entrant call with null finds nothing more to do.
						this._Scorecard.Entity = null;
						previousValue.ScorecardColumns.Remove(this);
					}
					this._Scorecard.Entity = value;
					if ((value != null))
					{
						value.ScorecardColumns.Add(this);
						// The key field is written directly, skipping the ScorecardId setter's
						// lock check and events. For example, a scorecard with ScorecardId 5 gives
						// this column ScorecardId 5.
						this._ScorecardId = value.ScorecardId;
					}
					else
					{
						this._ScorecardId = default(int);
					}
					this.SendPropertyChanged("Scorecard");
				}
			}
		}

        #endregion

        #region Partial Methods ScorecardColumn_CT

        /// <summary>
        /// These are optional hooks; if no other part of this partial class implements them, the
        /// calls do nothing.
        /// </summary>
        partial void OnCreated();
		
		partial void OnScorecardColumnIdChanging(int value);
		
		partial void OnScorecardColumnIdChanged();
		
		partial void OnScorecardIdChanging(int value);
		
		partial void OnScorecardIdChanged();
		
		partial void OnColumnTypeChanging(int value);
		
		partial void OnColumnTypeChanged();
		
		partial void OnSequenceChanging(int value);
		
		partial void OnSequenceChanged();
		
		partial void OnIsHiddenChanging(bool value);
		
		partial void OnIsHiddenChanged();
		
		partial void OnWidthChanging(int value);
		
		partial void OnWidthChanged();

        #endregion

        #region INotifyPropertyChanging Members ScorecardColumn_CT

        public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised before each write, including the Scorecard move, so a subscribed tracker can save
		/// the earlier state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        #endregion

        #region INotifyPropertyChanged Members ScorecardColumn_CT

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}

    #endregion

}
