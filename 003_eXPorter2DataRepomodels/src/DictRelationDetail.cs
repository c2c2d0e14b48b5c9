namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Persistence for dictionary structure - RelationDetails in "eX_Porter"
    /// </summary>
    [Table(Name = "dbo.DictRelationDetails")]
    public class DictRelationDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the ID of relation detail
        /// </summary>
        private int _IDDictRelation;

        /// <summary>
        /// Gets or sets the ID of primary column.
        /// </summary>
        private int _IDColumnPrimary;

        /// <summary>
        /// Gets or sets the ID of secondary column.
        /// </summary>
        private int _IDColumnSecondary;

        /// <summary>
        /// Gets or sets the relation of any type among those two columns
        /// </summary>
        /// <remarks>
        /// this is a NOT NULL column hence, requires to have atleast 0
        /// </remarks>
        private short _Operator;

        /// <summary>
        /// Primary key for dictionary table column.
        /// </summary>
        private EntityRef<DictColumn> _DictColumn;

        /// <summary>
        /// Secondary key for dictionary table column.
        /// </summary>
        private EntityRef<DictColumn> _DictColumn1;

        /// <summary>
        /// Primary key reference for dictionary relation.
        /// </summary>
        private EntityRef<DictRelation> _DictRelation;

        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise; the tracker only needs the notice that this entity is about to change.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="DictRelationDetail"/> class
        /// </summary>
        public DictRelationDetail()
        {
            // All three references start unloaded; this class holds no collections, so it has no
            // attach or detach callbacks of its own.
            this._DictColumn = default(EntityRef<DictColumn>);
            this._DictColumn1 = default(EntityRef<DictColumn>);
            this._DictRelation = default(EntityRef<DictRelation>);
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
        /// Initializes the reference key for a relation
        /// </summary>
        [Column(Storage = "_IDDictRelation", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int IDDictRelation
        {
            get
            {
                return this._IDDictRelation;
            }

            // IDDictRelation, IDColumnPrimary and IDColumnSecondary together form the primary key,
            // so a relation can hold a given primary/secondary column pair only once.
            set
            {
                if (this._IDDictRelation != value)
                {
                    // Once DictRelation is loaded or assigned, this key may only change through
                    // that reference, so the ID and the object cannot disagree.
                    if (this._DictRelation.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDDictRelation = value;
                    this.SendPropertyChanged("IDDictRelation");
                }
            }
        }

        /// <summary>
        /// Initializes primary column reference key for dictionary table
        /// </summary>
        [Column(Storage = "_IDColumnPrimary", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int IDColumnPrimary
        {
            get
            {
                return this._IDColumnPrimary;
            }

            set
            {
                if (this._IDColumnPrimary != value)
                {
                    // Once DictColumn is loaded or assigned, change the primary column through it
                    // instead.
                    if (this._DictColumn.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDColumnPrimary = value;
                    this.SendPropertyChanged("IDColumnPrimary");
                }
            }
        }

        /// <summary>
        /// Initializes secondary column reference key for dictionary table
        /// </summary>
        [Column(Storage = "_IDColumnSecondary", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int IDColumnSecondary
        {
            get
            {
                return this._IDColumnSecondary;
            }

            set
            {
                if (this._IDColumnSecondary != value)
                {
                    // Once DictColumn1 is loaded or assigned, change the secondary column through
                    // it instead.
                    if (this._DictColumn1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDColumnSecondary = value;
                    this.SendPropertyChanged("IDColumnSecondary");
                }
            }
        }

        /// <summary>
        /// Initializes the relation between a primary and secondary table column
        /// </summary>
        [Column(Storage = "_Operator", DbType = "SmallInt NOT NULL")]
        public short Operator
        {
            get
            {
                return this._Operator;
            }

            set
            {
                // Same value raises no events; a new detail keeps the default 0, which the NOT
                // NULL column accepts.
                if (this._Operator != value)
                {
                    this.SendPropertyChanging();
                    this._Operator = value;
                    this.SendPropertyChanged("Operator");
                }
            }
        }

        /// <summary>
        /// Primary key creation for dictionary table column
        /// </summary>
        [Association(Name = "DictColumn_DictRelationDetail", Storage = "_DictColumn", ThisKey = "IDColumnPrimary", OtherKey = "IDDictColumn", IsForeignKey = true)]
        public DictColumn DictColumn
        {
            get
            {
                return this._DictColumn.Entity;
            }

            set
            {
                DictColumn previousValue = this._DictColumn.Entity;
                // The second condition lets a first assignment of null through, so the reference
                // is marked as assigned.
                if (previousValue != value || this._DictColumn.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove because Remove runs the column's detach callback,
                        // which sets this property to null again; with the reference already null
                        // that nested set is a no-op.
                        this._DictColumn.Entity = null;
                        previousValue.DictRelationDetails.Remove(this);
                    }

                    // Stored before Add so the column's attach callback, setting this same column,
                    // does nothing.
                    this._DictColumn.Entity = value;
                    if (value != null)
                    {
                        value.DictRelationDetails.Add(this);
                        // Written to the field directly because the IDColumnPrimary setter would
                        // now throw; no ID change event is raised.
                        this._IDColumnPrimary = value.IDDictColumn;
                    }
                    else
                    {
                        // A cleared reference leaves the key at 0.
                        this._IDColumnPrimary = default(int);
                    }

                    this.SendPropertyChanged("DictColumn");
                }
            }
        }

        /// <summary>
        /// Secondary key creation for dictionary table column
        /// </summary>
        [Association(Name = "DictColumn_DictRelationDetail1", Storage = "_DictColumn1", ThisKey = "IDColumnSecondary", OtherKey = "IDDictColumn", IsForeignKey = true)]
        public DictColumn DictColumn1
        {
            get
            {
                return this._DictColumn1.Entity;
            }

            set
            {
                DictColumn previousValue = this._DictColumn1.Entity;
                // Mirrors DictColumn for the secondary column, against the DictRelationDetails1
                // callbacks.
                if (previousValue != value || this._DictColumn1.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._DictColumn1.Entity = null;
                        previousValue.DictRelationDetails1.Remove(this);
                    }

                    this._DictColumn1.Entity = value;
                    if (value != null)
                    {
                        value.DictRelationDetails1.Add(this);
                        this._IDColumnSecondary = value.IDDictColumn;
                    }
                    else
                    {
                        this._IDColumnSecondary = default(int);
                    }

                    this.SendPropertyChanged("DictColumn1");
                }
            }
        }

        /// <summary>
        /// Reference key for dictionary relation
        /// </summary>
        [Association(Name = "DictRelation_DictRelationDetail", Storage = "_DictRelation", ThisKey = "IDDictRelation", OtherKey = "IDDictRelation", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public DictRelation DictRelation
        {
            get
            {
                return this._DictRelation.Entity;
            }

            // DeleteOnNull means that setting this to null, directly or by removing the detail
            // from DictRelation.DictRelationDetails, deletes the row on SubmitChanges. DeleteRule
            // only shapes a schema built by CreateDatabase.
            set
            {
                DictRelation previousValue = this._DictRelation.Entity;
                if (previousValue != value || this._DictRelation.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._DictRelation.Entity = null;
                        // Cleared before Remove so that the relation's detach callback, which sets
                        // this property to null, finds nothing to do.
                        previousValue.DictRelationDetails.Remove(this);
                    }

                    this._DictRelation.Entity = value;
                    if (value != null)
                    {
                        value.DictRelationDetails.Add(this);
                        // Written directly because the IDDictRelation setter would now throw on
                        // the assigned reference.
                        this._IDDictRelation = value.IDDictRelation;
                    }
                    else
                    {
                        this._IDDictRelation = default(int);
                    }

                    this.SendPropertyChanged("DictRelation");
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
                // Sent before any field changes so listeners can read the old values.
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
    }
}
