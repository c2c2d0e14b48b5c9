/*
 * Maps rows of dbo.DictCriteria, each a criterion attached to one DictColumn through IDDictColumn.
 * Scalar setters follow the same pattern as the other entities: the Changing hook, then
 * PropertyChanging, then the store, then PropertyChanged and the Changed hook. The DictColumn
 * reference keeps the parent's DictCriterias collection and the foreign key consistent. Because
 * the association is marked DeleteOnNull, detaching a criterion from its column deletes the row on
 * submit.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DictCriteria")]
	public partial class DictCriteria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every PropertyChanging event, so
		/// handlers cannot learn the property from it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. AutoSync.OnInsert fills it after insert, so it reads 0 on a new,
		/// unsaved object.
		/// </summary>
		private int _IDDictCriteria;
		
		/// <summary>
		/// Foreign key to DictColumn. The DictColumn setter writes it directly.
		/// </summary>
		private int _IDDictColumn;
		
		/// <summary>
		/// Nullable flag stored as a Bit column. Null, true and false are three distinct states
		/// here.
		/// </summary>
		private System.Nullable<bool> _AndOr;
		
		private short _CriteriaType;
		
		/// <summary>
		/// ValueSingle, ValueMin and ValueMax are all NVarChar(50), but the setters do not enforce
		/// that length.
		/// </summary>
		private string _ValueSingle;
		
		private string _ValueMin;
		
		private string _ValueMax;
		
		/// <summary>
		/// The longest text column at NVarChar(3500). Like the others, it is limited only by the
		/// database.
		/// </summary>
		private string _ValueList;
		
		private bool _ApplyToAllTables;
		
		private int _Sequence;
		
		private EntityRef<DictColumn> _DictColumn;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIDDictCriteriaChanging(int value);
		partial void OnIDDictCriteriaChanged();
		partial void OnIDDictColumnChanging(int value);
		partial void OnIDDictColumnChanged();
		partial void OnAndOrChanging(System.Nullable<bool> value);
		partial void OnAndOrChanged();
		partial void OnCriteriaTypeChanging(short value);
		partial void OnCriteriaTypeChanged();
		partial void OnValueSingleChanging(string value);
		partial void OnValueSingleChanged();
		partial void OnValueMinChanging(string value);
		partial void OnValueMinChanged();
		partial void OnValueMaxChanging(string value);
		partial void OnValueMaxChanged();
		partial void OnValueListChanging(string value);
		partial void OnValueListChanged();
		partial void OnApplyToAllTablesChanging(bool value);
		partial void OnApplyToAllTablesChanged();
		partial void OnSequenceChanging(int value);
		partial void OnSequenceChanged();
		#endregion
		
		/// <summary>
		/// Only the EntityRef needs setup, since this entity owns no child collections. OnCreated
		/// runs after it is set.
		/// </summary>
		public DictCriteria()
		{
			this._DictColumn = default(EntityRef<DictColumn>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictCriteria", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDDictCriteria
		{
			get
			{
				return this._IDDictCriteria;
			}
			set
			{
				// An equal value exits without hooks or events, so the row is not marked as
				// changed.
				if ((this._IDDictCriteria != value))
				{
					this.OnIDDictCriteriaChanging(value);
					this.SendPropertyChanging();
					this._IDDictCriteria = value;
					this.SendPropertyChanged("IDDictCriteria");
					this.OnIDDictCriteriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDictColumn", DbType="Int NOT NULL")]
		public int IDDictColumn
		{
			get
			{
				return this._IDDictColumn;
			}
			set
			{
				if ((this._IDDictColumn != value))
				{
					// Once the DictColumn reference has been loaded or assigned, changing the raw
					// key would contradict it, so this throws. Reassign DictColumn instead.
					if (this._DictColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDDictColumnChanging(value);
					this.SendPropertyChanging();
					this._IDDictColumn = value;
					this.SendPropertyChanged("IDDictColumn");
					this.OnIDDictColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AndOr", DbType="Bit")]
		public System.Nullable<bool> AndOr
		{
			get
			{
				return this._AndOr;
			}
			set
			{
				// Lifted nullable comparison: changing from null to false counts as a change and
				// fires the events.
				if ((this._AndOr != value))
				{
					this.OnAndOrChanging(value);
					this.SendPropertyChanging();
					this._AndOr = value;
					this.SendPropertyChanged("AndOr");
					this.OnAndOrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CriteriaType", DbType="SmallInt NOT NULL")]
		public short CriteriaType
		{
			get
			{
				return this._CriteriaType;
			}
			set
			{
				if ((this._CriteriaType != value))
				{
					this.OnCriteriaTypeChanging(value);
					this.SendPropertyChanging();
					this._CriteriaType = value;
					this.SendPropertyChanged("CriteriaType");
					this.OnCriteriaTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueSingle", DbType="NVarChar(50)")]
		public string ValueSingle
		{
			get
			{
				return this._ValueSingle;
			}
			set
			{
				if ((this._ValueSingle != value))
				{
					this.OnValueSingleChanging(value);
					this.SendPropertyChanging();
					this._ValueSingle = value;
					this.SendPropertyChanged("ValueSingle");
					this.OnValueSingleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueMin", DbType="NVarChar(50)")]
		public string ValueMin
		{
			get
			{
				return this._ValueMin;
			}
			set
			{
				if ((this._ValueMin != value))
				{
					this.OnValueMinChanging(value);
					this.SendPropertyChanging();
					this._ValueMin = value;
					this.SendPropertyChanged("ValueMin");
					this.OnValueMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueMax", DbType="NVarChar(50)")]
		public string ValueMax
		{
			get
			{
				return this._ValueMax;
			}
			set
			{
				if ((this._ValueMax != value))
				{
					this.OnValueMaxChanging(value);
					this.SendPropertyChanging();
					this._ValueMax = value;
					this.SendPropertyChanged("ValueMax");
					this.OnValueMaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueList", DbType="NVarChar(3500)")]
		public string ValueList
		{
			get
			{
				return this._ValueList;
			}
			set
			{
				if ((this._ValueList != value))
				{
					this.OnValueListChanging(value);
					this.SendPropertyChanging();
					this._ValueList = value;
					this.SendPropertyChanged("ValueList");
					this.OnValueListChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplyToAllTables", DbType="Bit NOT NULL")]
		public bool ApplyToAllTables
		{
			get
			{
				return this._ApplyToAllTables;
			}
			set
			{
				if ((this._ApplyToAllTables != value))
				{
					this.OnApplyToAllTablesChanging(value);
					this.SendPropertyChanging();
					this._ApplyToAllTables = value;
					this.SendPropertyChanged("ApplyToAllTables");
					this.OnApplyToAllTablesChanged();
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
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the criteria row for
		/// deletion on submit instead of leaving it without a column. DeleteRule declares CASCADE
		/// as the delete rule of the relation.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DictColumn_DictCriteria", Storage="_DictColumn", ThisKey="IDDictColumn", OtherKey="IDDictColumn", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public DictColumn DictColumn
		{
			get
			{
				return this._DictColumn.Entity;
			}
			set
			{
				DictColumn previousValue = this._DictColumn.Entity;
				// Also runs when the reference has never been loaded, so a first assignment of
				// null is still recorded.
				if (((previousValue != value) 
							|| (this._DictColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old column removes this row from its
						// set, so any call back into this setter finds no previous value.
						this._DictColumn.Entity = null;
						previousValue.DictCriterias.Remove(this);
					}
					this._DictColumn.Entity = value;
					if ((value != null))
					{
						// Example: assigning a column whose key is 12 adds this row to that
						// column's DictCriterias and sets _IDDictColumn to 12. The field is
						// written directly, so no IDDictColumn hooks fire.
						value.DictCriterias.Add(this);
						this._IDDictColumn = value.IDDictColumn;
					}
					else
					{
						// A null column leaves the key at 0. Under DeleteOnNull, the row is then
						// scheduled for deletion.
						this._IDDictColumn = default(int);
					}
					this.SendPropertyChanged("DictColumn");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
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
	}
}
#pragma warning restore 1591
