namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Persistence for dictionary structure - Tables in "eX_Porter"
    /// </summary>
    [Table(Name = "dbo.DictTable")]
    public class DictTable : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the ID of a dictionary table
        /// </summary>
        private int _IDDictTable;

        /// <summary>
        /// Gets or sets the dictionary name
        /// </summary>
        private string _DictName;

        /// <summary>
        /// Gets or sets the dictionary table schema
        /// </summary>
        private string _TableSchema;

        /// <summary>
        /// Gets or sets the dictionary table name
        /// </summary>
        private string _TableName;

        /// <summary>
        /// Gets or sets the description of the dictionary table
        /// </summary>
        private string _Description;

        /// <summary>
        /// Gets or sets whether it is a view or a table
        /// </summary>
        /// <remarks>
        /// *** this is a NOT NULL column
        /// </remarks>
        private bool _IsView;

        /// <summary>
        /// Gets or sets the sequence in which the table is to be checked for exporting the common details out of the report data while doing so
        /// </summary>
        /// *** this is a NOT NULL column hence, requires to have atleast 0
        private int _Sequence;

        /// <summary>
        /// Gets or sets the dictionary columns.
        /// </summary>
        private EntitySet<DictColumn> _DictColumns;

        /// <summary>
        /// Gets or sets the relation between the primary side of dictionary tables.
        /// </summary>
        private EntitySet<DictRelation> _DictRelations;

        /// <summary>
        /// Gets or sets the relation between the secondary side of dictionary tables.
        /// </summary>
        private EntitySet<DictRelation> _DictRelations1;

        /// <summary>
        /// Gets or sets the dictionary tables of report.
        /// </summary>
        private EntitySet<ReportTable> _ReportTables;

        /// <summary>
        /// Gets or sets the reference key used of dictionary.
        /// </summary>
        private EntityRef<Dictionary> _Dictionary;

        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise, avoiding an allocation per change.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="DictTable"/> class
        /// </summary>
        public DictTable()
        {
            // Each set gets callbacks so that adding or removing an item also sets or clears that
            // item's reference back to this table.
            this._DictColumns = new EntitySet<DictColumn>(new Action<DictColumn>(this.attach_DictColumns), new Action<DictColumn>(this.detach_DictColumns));
            // The table sits on both sides of relations: DictRelations holds those where it is
            // primary (IDTablePrimary), DictRelations1 those where it is secondary; a relation
            // from a table to itself appears in both.
            this._DictRelations = new EntitySet<DictRelation>(new Action<DictRelation>(this.attach_DictRelations), new Action<DictRelation>(this.detach_DictRelations));
            this._DictRelations1 = new EntitySet<DictRelation>(new Action<DictRelation>(this.attach_DictRelations1), new Action<DictRelation>(this.detach_DictRelations1));
            this._ReportTables = new EntitySet<ReportTable>(new Action<ReportTable>(this.attach_ReportTables), new Action<ReportTable>(this.detach_ReportTables));
            // The dictionary reference starts unloaded and fills on first access or when assigned.
            this._Dictionary = default(EntityRef<Dictionary>);
        }

        /// <summary>
        /// Event emits before a property value of the dictionary table entity is changed
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Evemt emits after a property value of the dictionary table entity is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes the ID of a dictionary table
        /// </summary>
        [Column(Storage = "_IDDictTable", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int IDDictTable
        {
            get
            {
                return this._IDDictTable;
            }

            // The database generates this identity and AutoSync.OnInsert copies it back after
            // insert, so a new table reads 0 until then.
            set
            {
                if (this._IDDictTable != value)
                {
                    this.SendPropertyChanging();
                    this._IDDictTable = value;
                    this.SendPropertyChanged("IDDictTable");
                }
            }
        }

        /// <summary>
        /// Initializes the dictionary name
        /// </summary>
        [Column(Storage = "_DictName", DbType = "NVarChar(256) NOT NULL", CanBeNull = false)]
        public string DictName
        {
            get
            {
                return this._DictName;
            }

            set
            {
                // String != compares by value, so setting the same text raises no events.
                if (this._DictName != value)
                {
                    // DictName is the foreign key to Dictionary, matched by name rather than by an
                    // integer ID; once Dictionary is loaded or assigned, change the name only
                    // through that reference.
                    if (this._Dictionary.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._DictName = value;
                    this.SendPropertyChanged("DictName");
                }
            }
        }

        /// <summary>
        /// Initializes the dictionary table schema name
        /// </summary>
        [Column(Storage = "_TableSchema", DbType = "NVarChar(64) NOT NULL", CanBeNull = false)]
        public string TableSchema
        {
            get
            {
                return this._TableSchema;
            }

            set
            {
                // The length limits come only from DbType; this setter does not check them, so an
                // overlong value is rejected only when the row is submitted.
                if (this._TableSchema != value)
                {
                    this.SendPropertyChanging();
                    this._TableSchema = value;
                    this.SendPropertyChanged("TableSchema");
                }
            }
        }

        /// <summary>
        /// Initializes the dictionary table name
        /// </summary>
        [Column(Storage = "_TableName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string TableName
        {
            get
            {
                return this._TableName;
            }

            set
            {
                if (this._TableName != value)
                {
                    this.SendPropertyChanging();
                    this._TableName = value;
                    this.SendPropertyChanged("TableName");
                }
            }
        }

        /// <summary>
        /// Initializes the description of dictionary table
        /// </summary>
        [Column(Storage = "_Description", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Description
        {
            get
            {
                return this._Description;
            }

            set
            {
                // The column is NOT NULL with CanBeNull false, so a null left here fails when the
                // row is submitted.
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Initializes if a dictionary is view or table.
        /// </summary>
        [Column(Storage = "_IsView", DbType = "Bit NOT NULL")]
        public bool IsView
        {
            get
            {
                return this._IsView;
            }

            set
            {
                if (this._IsView != value)
                {
                    this.SendPropertyChanging();
                    this._IsView = value;
                    this.SendPropertyChanged("IsView");
                }
            }
        }

        /// <summary>
        /// Initializes the sequence number to check a full dictionary table while exporting report data
        /// </summary>
        [Column(Storage = "_Sequence", DbType = "Int NOT NULL")]
        public int Sequence
        {
            get
            {
                return this._Sequence;
            }

            set
            {
                // NOT NULL, so a new table that never sets it is stored with 0.
                if (this._Sequence != value)
                {
                    this.SendPropertyChanging();
                    this._Sequence = value;
                    this.SendPropertyChanged("Sequence");
                }
            }
        }

        /// <summary>
        /// Collection creation for dictionary columns
        /// </summary>
        [Association(Name = "DictTable_DictColumn", Storage = "_DictColumns", ThisKey = "IDDictTable", OtherKey = "IDDictTable")]
        public EntitySet<DictColumn> DictColumns
        {
            get
            {
                return this._DictColumns;
            }

            set
            {
                // Assign replaces the set's contents, and each removed or added column passes
                // through the detach or attach callback below.
                this._DictColumns.Assign(value);
            }
        }

        /// <summary>
        /// Collection creation of primary relation for dictionary columns
        /// </summary>
        [Association(Name = "DictTable_DictRelation", Storage = "_DictRelations", ThisKey = "IDDictTable", OtherKey = "IDTablePrimary")]
        public EntitySet<DictRelation> DictRelations
        {
            get
            {
                return this._DictRelations;
            }

            set
            {
                this._DictRelations.Assign(value);
            }
        }

        /// <summary>
        /// Collection reference of secondary relation for dictionary columns
        /// </summary>
        [Association(Name = "DictTable_DictRelation1", Storage = "_DictRelations1", ThisKey = "IDDictTable", OtherKey = "IDTableSecondary")]
        public EntitySet<DictRelation> DictRelations1
        {
            get
            {
                return this._DictRelations1;
            }

            set
            {
                this._DictRelations1.Assign(value);
            }
        }

        /// <summary>
        /// Collection reference of dictionary tables for report
        /// </summary>
        [Association(Name = "DictTable_ReportTable", Storage = "_ReportTables", ThisKey = "IDDictTable", OtherKey = "IDDictTable")]
        public EntitySet<ReportTable> ReportTables
        {
            get
            {
                return this._ReportTables;
            }

            set
            {
                this._ReportTables.Assign(value);
            }
        }

        /// <summary>
        /// Creation of dictionary reference key
        /// </summary>
        [Association(Name = "Dictionary_DictTable", Storage = "_Dictionary", ThisKey = "DictName", OtherKey = "DictName", IsForeignKey = true)]
        public Dictionary Dictionary
        {
            get
            {
                return this._Dictionary.Entity;
            }

            set
            {
                Dictionary previousValue = this._Dictionary.Entity;
                // The second condition lets a first assignment of null through, so the reference
                // is marked as assigned.
                if (previousValue != value || this._Dictionary.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove because Remove runs the dictionary's detach
                        // callback, which sets this property to null again; with the reference
                        // already null, that nested set is a no-op.
                        this._Dictionary.Entity = null;
                        previousValue.DictTables.Remove(this);
                    }

                    // Stored before Add so the attach callback, setting this same dictionary, does
                    // nothing.
                    this._Dictionary.Entity = value;
                    if (value != null)
                    {
                        value.DictTables.Add(this);
                        // Written directly because the DictName setter would now throw; no
                        // DictName change event is raised.
                        this._DictName = value.DictName;
                    }
                    else
                    {
                        // Clearing Dictionary sets DictName to null, which the NOT NULL column
                        // refuses, so a table needs a dictionary again before it is submitted.
                        this._DictName = default(string);
                    }

                    this.SendPropertyChanged("Dictionary");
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
        /// Reassigment of dictionary column entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds dictionary column out of each table
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_DictColumns(DictColumn entity)
        {
            // Raised on this table first so the tracker records its state before the column is
            // re-pointed.
            this.SendPropertyChanging();
            // Points the column back at this table, so both ends agree.
            entity.DictTable = this;
        }

        /// <summary>
        /// Rebinding dictionary column with dictionary table master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds dictionary column out of each table
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_DictColumns(DictColumn entity)
        {
            this.SendPropertyChanging();
            entity.DictTable = null;
        }

        /// <summary>
        /// Reassigment of dictionary relation for primary table entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds primary table column to DictRelation table
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_DictRelations(DictRelation entity)
        {
            this.SendPropertyChanging();
            // The relation's setter also writes IDTablePrimary from this table's IDDictTable.
            entity.DictTable = this;
        }

        /// <summary>
        /// Rebinding primary table key reference with dictionary table master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds primary table column with DictRelation table
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_DictRelations(DictRelation entity)
        {
            this.SendPropertyChanging();
            // This association has no DeleteOnNull, so a relation removed here is not deleted; it
            // is left with IDTablePrimary 0.
            entity.DictTable = null;
        }

        /// <summary>
        /// Reassigment of dictionary relation for secondary table entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds secondary table column to DictRelation table
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_DictRelations1(DictRelation entity)
        {
            this.SendPropertyChanging();
            // The relation's setter also writes IDTableSecondary from this table's IDDictTable.
            entity.DictTable1 = this;
        }

        /// <summary>
        /// Rebinding secondary table key reference with dictionary table master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds secondary table column with DictRelation table
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_DictRelations1(DictRelation entity)
        {
            this.SendPropertyChanging();
            // Not deleted either: the relation is left with IDTableSecondary 0.
            entity.DictTable1 = null;
        }

        /// <summary>
        /// Reassigment of report table entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds tables within report
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_ReportTables(ReportTable entity)
        {
            this.SendPropertyChanging();
            // Points the report table back at this dictionary table, so both ends agree.
            entity.DictTable = this;
        }

        /// <summary>
        /// Rebinding report table key reference with dictionary table master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds tables within report
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_ReportTables(ReportTable entity)
        {
            this.SendPropertyChanging();
            // Clears the report table's reference when it leaves this set.
            entity.DictTable = null;
        }
    }
}
