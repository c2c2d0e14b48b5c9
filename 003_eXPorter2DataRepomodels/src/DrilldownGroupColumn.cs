namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Persistence of drilldown table group by in "eX_Porter"
    /// </summary>
    [Table(Name = "dbo.DrilldownGroupColumn")]
    public class DrilldownGroupColumn : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the ID of drilldown table group by
        /// </summary>
        private int _IDDrilldownGroupColumn;

        /// <summary>
        /// Gets or sets the ID of report column reference
        /// </summary>
        private int _IDReportColumn;

        /// <summary>
        /// Gets or sets the display name of drilldown table group by
        /// </summary>
        private string _DisplayName;

        /// <summary>
        /// Gets or sets the drilldown table layer references.
        /// </summary>
        private EntitySet<DrilldownLayer> _DrilldownLayers;

        /// <summary>
        /// Gets or sets the dictionary report reference key.
        /// </summary>
        private EntityRef<ReportColumn> _ReportColumn;

        /// <summary>
        /// One shared args instance with an empty property name serves every PropertyChanging
        /// raise; the tracker only needs the notice, not the column name.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="DrilldownGroupColumn"/> class
        /// </summary>
        public DrilldownGroupColumn()
        {
            // The callbacks set or clear each layer's DrilldownGroupColumn as it enters or leaves
            // this set.
            this._DrilldownLayers = new EntitySet<DrilldownLayer>(new Action<DrilldownLayer>(this.attach_DrilldownLayers), new Action<DrilldownLayer>(this.detach_DrilldownLayers));
            // The report column reference starts unloaded and fills on first access or when
            // assigned.
            this._ReportColumn = default(EntityRef<ReportColumn>);
        }

        /// <summary>
        /// Event emits before a property value of the drilldown table group by is changed
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event emits after a property value of the drilldown table group by is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes ID of multipass drilldown table group by column
        /// </summary>
        [Column(Storage = "_IDDrilldownGroupColumn", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int IDDrilldownGroupColumn
        {
            get
            {
                return this._IDDrilldownGroupColumn;
            }

            // The database generates this identity and AutoSync.OnInsert copies it back after
            // insert; a new group column reads 0 until then.
            set
            {
                if (this._IDDrilldownGroupColumn != value)
                {
                    this.SendPropertyChanging();
                    this._IDDrilldownGroupColumn = value;
                    this.SendPropertyChanged("IDDrilldownGroupColumn");
                }
            }
        }

        /// <summary>
        /// Initializes ID of multipass drilldown table group by through which they are referenced to a normal dictionary report reference
        /// </summary>
        [Column(Storage = "_IDReportColumn", DbType = "Int NOT NULL")]
        public int IDReportColumn
        {
            get
            {
                return this._IDReportColumn;
            }

            set
            {
                if (this._IDReportColumn != value)
                {
                    // Once ReportColumn is loaded or assigned, change the report column only
                    // through that reference, so the ID and the object cannot disagree.
                    if (this._ReportColumn.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._IDReportColumn = value;
                    this.SendPropertyChanged("IDReportColumn");
                }
            }
        }

        /// <summary>
        /// Initializes display name of drilldown table groupby column
        /// </summary>
        [Column(Storage = "_DisplayName", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }

            set
            {
                // NVarChar(150) NOT NULL: neither the length nor null is checked here, so a bad
                // value fails only on submit.
                if (this._DisplayName != value)
                {
                    this.SendPropertyChanging();
                    this._DisplayName = value;
                    this.SendPropertyChanged("DisplayName");
                }
            }
        }

        /// <summary>
        /// Collection creation for drilldown table group bys
        /// </summary>
        [Association(Name = "DrilldownGroupColumn_DrilldownLayer", Storage = "_DrilldownLayers", ThisKey = "IDDrilldownGroupColumn", OtherKey = "IDDrilldownGroupColumn")]
        public EntitySet<DrilldownLayer> DrilldownLayers
        {
            get
            {
                return this._DrilldownLayers;
            }

            set
            {
                // Assign replaces the set's contents, and each removed or added layer passes
                // through the callbacks below.
                this._DrilldownLayers.Assign(value);
            }
        }

        /// <summary>
        /// Reference creation for dictionary report
        /// </summary>
        [Association(Name = "ReportColumn_DrilldownGroupColumn", Storage = "_ReportColumn", ThisKey = "IDReportColumn", OtherKey = "IDReportColumn", IsForeignKey = true)]
        public ReportColumn ReportColumn
        {
            get
            {
                return this._ReportColumn.Entity;
            }

            set
            {
                ReportColumn previousValue = this._ReportColumn.Entity;
                // The second condition lets a first assignment of null through, so the reference
                // is marked as assigned.
                if (previousValue != value || this._ReportColumn.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove because Remove runs the report column's detach
                        // callback, which sets this property to null again; with the reference
                        // already null, that nested set does nothing.
                        this._ReportColumn.Entity = null;
                        previousValue.DrilldownGroupColumns.Remove(this);
                    }

                    // Stored before Add so the attach callback, setting this same report column,
                    // is a no-op.
                    this._ReportColumn.Entity = value;
                    if (value != null)
                    {
                        value.DrilldownGroupColumns.Add(this);
                        // Written directly because the IDReportColumn setter would now throw; no
                        // IDReportColumn change event is raised.
                        this._IDReportColumn = value.IDReportColumn;
                    }
                    else
                    {
                        // A cleared reference leaves the key at 0 until a report column is
                        // assigned again.
                        this._IDReportColumn = default(int);
                    }

                    this.SendPropertyChanged("ReportColumn");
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
        /// Reassigment of drilldown table layer entity
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Binds drilldown layers to drilldown by column reference key
        /// </para>
        /// </para>
        /// </remarks>
        private void attach_DrilldownLayers(DrilldownLayer entity)
        {
            // Raised on this group column first so the tracker records its state before the layer
            // is re-pointed.
            this.SendPropertyChanging();
            entity.DrilldownGroupColumn = this;
        }

        /// <summary>
        /// Rebinding drilldown groupby column key with drilldown table layer master
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <remarks>
        /// <para>
        /// Cyclic dependency
        /// <para>
        /// Unbinds drilldown layer from drilldown by column reference key
        /// </para>
        /// </para>
        /// </remarks>
        private void detach_DrilldownLayers(DrilldownLayer entity)
        {
            this.SendPropertyChanging();
            // Clears the layer's reference when it leaves this set.
            entity.DrilldownGroupColumn = null;
        }
    }
}
