namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Persistence for dictionary structure - Relations in "eX_Porter"
    /// </summary>
    [Table(Name = "dbo.DictRelation")]
    public class DictRelation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets ID of a dictionary relation
        /// </summary>
        private int _IDDictRelation;

        /// <summary>
        /// Gets or sets ID of table in primary side of the relation.
        /// </summary>
        private int _IDTablePrimary;

        /// <summary>
        /// Gets or sets ID of table in foreign side of the relation.
        /// </summary>
        private int _IDTableSecondary;

        /// <summary>
        /// Gets or sets type of a relation
        /// </summary>
        /// <remarks>
        /// this is a NOT NULL column hence, requires to have atleast 0
        /// </remarks>
        private short _RelationType;

        /// <summary>
        /// Gets or sets a number depicting in which sequence the dictionary columns would be checked before exporting is done. Default is null.
        /// </summary>
        private int? _Sequence;

        /// <summary>
        /// Gets or sets Details of the dictionary relation.
        /// </summary>
        private EntitySet<DictRelationDetail> _DictRelationDetails;

        /// <summary>
        /// Gets or sets primary table reference key
        /// </summary>
        /// <remarks>
        /// WHERE: (IsForeignKey = 1)
        /// </remarks>
        private EntityRef<DictTable> _DictTable;

        /// <summary>
        /// Gets or sets secondary table reference key
        /// </summary>
        /// <remarks>
        /// WHERE: (IsForeignKey = 1)
        /// </remarks>
        private EntityRef<DictTable> _DictTable1;

        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise, so no allocation is made per change; the change tracker only needs to know that
        /// something is about to change, not which column.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="DictRelation"/> class
        /// </summary>
        public DictRelation()
        {
            // The callbacks keep both ends in step: adding a detail to this set points its
            // DictRelation here, and removing it clears that reference.
            this._DictRelationDetails = new EntitySet<DictRelationDetail>(new Action<DictRelationDetail>(this.attach_DictRelationDetails), new Action<DictRelationDetail>(this.detach_DictRelationDetails));
            // Both table references start unloaded and fill on first access or when assigned.
            this._DictTable = default(EntityRef<DictTable>);
            this._DictTable1 = default(EntityRef<DictTable>);
        }

        /// <summary>
        /// Event emits before a property value of the dictionary relation entity is changed
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Evemt emits after a property value of the dictionary relation entitys is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes dictionary relation id
        /// </summary>
        [Column(Storage = "_IDDictRelation", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int IDDictRelation
        {
            get
            {
                return this._IDDictRelation;
            }

            // The database generates this identity and AutoSync.OnInsert copies it back after
            // insert, so a new relation reads 0 until then.
            set
            {
                // Assigning the same value raises no events, so the row is not marked modified.
                if (this._IDDictRelation != value)
                {
                    this.SendPropertyChanging();
                    this._IDDictRelation = value;
                    this.SendPropertyChanged("IDDictRelation");
                }
            }
        }

        /// <summary>
        /// Initializes the primary table ID of relation
        /// </summary>
        [Column(Storage = "_IDTablePrimary", DbType = "Int NOT NULL")]
        public int IDTablePrimary
        {
            get
            {
                return this._IDTablePrimary;
            }

            set
            {
                if (this._IDTablePrimary != value)
                {
                    // Once DictTable is loaded or assigned, the primary table may only change
                    // through that reference, so this ID and the object can never name different
                    // tables.
                    if (this._DictTable.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDTablePrimary = value;
                    this.SendPropertyChanged("IDTablePrimary");
                }
            }
        }

        /// <summary>
        /// Initializes the secondary table ID of relation
        /// </summary>
        [Column(Storage = "_IDTableSecondary", DbType = "Int NOT NULL")]
        public int IDTableSecondary
        {
            get
            {
                return this._IDTableSecondary;
            }

            set
            {
                if (this._IDTableSecondary != value)
                {
                    // Same rule for the secondary side: change it through DictTable1.
                    if (this._DictTable1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDTableSecondary = value;
                    this.SendPropertyChanged("IDTableSecondary");
                }
            }
        }

        /// <summary>
        /// Initializes the dictionary relation type
        /// </summary>
        [Column(Storage = "_RelationType", DbType = "SmallInt NOT NULL")]
        public short RelationType
        {
            get
            {
                return this._RelationType;
            }

            set
            {
                if (this._RelationType != value)
                {
                    this.SendPropertyChanging();
                    this._RelationType = value;
                    this.SendPropertyChanged("RelationType");
                }
            }
        }

        /// <summary>
        /// Initializes the sequence in which relations should be checked.
        /// </summary>
        [Column(Storage = "_Sequence", DbType = "Int")]
        public int? Sequence
        {
            get
            {
                return this._Sequence;
            }

            set
            {
                // Lifted comparison on int?: null to null counts as unchanged, but null to 0
                // counts as a change.
                if (this._Sequence != value)
                {
                    this.SendPropertyChanging();
                    this._Sequence = value;
                    this.SendPropertyChanged("Sequence");
                }
            }
        }

        /// <summary>
        /// Collection creation for dictionary relation details
        /// </summary>
        [Association(Name = "DictRelation_DictRelationDetail", Storage = "_DictRelationDetails", ThisKey = "IDDictRelation", OtherKey = "IDDictRelation")]
        public EntitySet<DictRelationDetail> DictRelationDetails
        {
            get
            {
                return this._DictRelationDetails;
            }

            set
            {
                // Assign replaces the set's contents, and each removed or added detail passes
                // through the detach or attach callback below.
                this._DictRelationDetails.Assign(value);
            }
        }

        /// <summary>
        /// Key creation for primary dictionary table
        /// </summary>
        [Association(Name = "DictTable_DictRelation", Storage = "_DictTable", ThisKey = "IDTablePrimary", OtherKey = "IDDictTable", IsForeignKey = true)]
        public DictTable DictTable
        {
            get
            {
                return this._DictTable.Entity;
            }

            set
            {
                DictTable previousValue = this._DictTable.Entity;
                // The second condition lets the first assignment through even when old and new are
                // both null, so the reference becomes marked as assigned.
                if (previousValue != value || this._DictTable.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The entity is cleared before Remove because Remove runs the table's
                        // detach callback, which sets this property to null again; with the
                        // reference already null and assigned, that nested set is a no-op and the
                        // recursion stops.
                        this._DictTable.Entity = null;
                        previousValue.DictRelations.Remove(this);
                    }

                    // Stored before Add for the same reason: the attach callback then sets this
                    // same table and does nothing.
                    this._DictTable.Entity = value;
                    if (value != null)
                    {
                        value.DictRelations.Add(this);
                        // The key field is written directly because the IDTablePrimary setter
                        // would now throw; no IDTablePrimary change event is raised.
                        this._IDTablePrimary = value.IDDictTable;
                    }
                    else
                    {
                        // Clearing the reference leaves the key at 0 until a table is assigned
                        // again.
                        this._IDTablePrimary = default(int);
                    }

                    this.SendPropertyChanged("DictTable");
                }
            }
        }

        /// <summary>
        /// Key creation for secondary dictionary table
        /// </summary>
        [Association(Name = "DictTable_DictRelation1", Storage = "_DictTable1", ThisKey = "IDTableSecondary", OtherKey = "IDDictTable", IsForeignKey = true)]
        public DictTable DictTable1
        {
            get
            {
                return this._DictTable1.Entity;
            }

            set
            {
                DictTable previousValue = this._DictTable1.Entity;
                // Mirrors DictTable for the secondary side, with the same ordering against the
                // DictRelations1 callbacks.
                if (previousValue != value || this._DictTable1.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._DictTable1.Entity = null;
                        previousValue.DictRelations1.Remove(this);
                    }

                    this._DictTable1.Entity = value;
                    if (value != null)
                    {
                        value.DictRelations1.Add(this);
                        this._IDTableSecondary = value.IDDictTable;
                    }
                    else
                    {
                        this._IDTableSecondary = default(int);
                    }

                    this.SendPropertyChanged("DictTable1");
                }
            }
        }

        /// <summary>
        /// Raises before data changing event
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises post data changing event
        /// </summary>
        /// <param name="propertyName">Column name</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reassigment of dictionary relation detail entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds the relation detail to this dictionary relation
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_DictRelationDetails(DictRelationDetail entity)
        {
            // Raising changing on this relation first lets the change tracker record its state
            // before the detail is re-pointed.
            this.SendPropertyChanging();
            entity.DictRelation = this;
        }

        /// <summary>
        /// Unbinding relation detail from dictionary relation master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds the relation detail from this dictionary relation
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_DictRelationDetails(DictRelationDetail entity)
        {
            this.SendPropertyChanging();
            // The detail's DictRelation association has DeleteOnNull, so a detail removed from
            // this set is deleted on SubmitChanges rather than kept without a relation.
            entity.DictRelation = null;
        }
    }
}
