/*
 * Maps one row of dbo.EPAccess for LINQ to SQL, holding settings one-to-one against a Report whose
 * IDReport doubles as this row's primary key EPIDReport. Scalar setters follow one
 * change-notification order: PropertyChanging is raised before the field is written and
 * PropertyChanged after. Assigning Report sets that report's EPAccess back-reference and copies
 * its key. Once that reference is loaded or assigned, the key column can no longer be written
 * directly.
 */
namespace eXPorter2DataRepo.models
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EPAccess")]
    public partial class EPAccess : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared arguments reused for every changing notification, carrying no property name, so
        /// no allocation occurs per write.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _EPIDReport;
        private string _DestFolder;
        private string _DatabaseName;
        private string _TableName;
        private byte _Replace;
        private bool _Use2007FileFormat;
        /// <summary>
        /// Starts empty, so HasLoadedOrAssignedValue is false and EPIDReport can still be written
        /// directly until a Report is loaded or set.
        /// </summary>
        private EntityRef<Report> _Report;

        public EPAccess()
        {
            this._Report = default(EntityRef<Report>);
        }

        /// <summary>
        /// Both the primary key and the foreign key to Report.IDReport, so at most one row of these
        /// settings exists per report.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EPIDReport", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int EPIDReport
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._EPIDReport;
            }
            [DebuggerNonUserCode()]
            set
            {
                // Equal values return early without events, so rewriting the same key does not
                // mark the row as changed.
                if ((this._EPIDReport != value))
                {
                    // Throws ForeignKeyReferenceAlreadyHasValueException when the Report reference
                    // already holds a value, so the key and the referenced report cannot disagree.
                    // Change the report through the Report property instead.
                    if (this._Report.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnEPIDReportChanging(value);
                    // PropertyChanging fires before the write so a tracking context can capture
                    // the original value first.
                    this.SendPropertyChanging();
                    this._EPIDReport = value;
                    this.SendPropertyChanged("EPIDReport");
                    this.OnEPIDReportChanged();
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this NText column out of the optimistic concurrency check in
        /// generated UPDATE statements. A concurrent edit to it is therefore not detected as a
        /// conflict; the next two columns behave the same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DestFolder", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string DestFolder
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DestFolder;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DestFolder != value))
                {
                    this.OnDestFolderChanging(value);
                    this.SendPropertyChanging();
                    this._DestFolder = value;
                    this.SendPropertyChanged("DestFolder");
                    this.OnDestFolderChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatabaseName", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string DatabaseName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._DatabaseName;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._DatabaseName != value))
                {
                    this.OnDatabaseNameChanging(value);
                    this.SendPropertyChanging();
                    this._DatabaseName = value;
                    this.SendPropertyChanged("DatabaseName");
                    this.OnDatabaseNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public string TableName
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._TableName;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._TableName != value))
                {
                    this.OnTableNameChanging(value);
                    this.SendPropertyChanging();
                    this._TableName = value;
                    this.SendPropertyChanged("TableName");
                    this.OnTableNameChanged();
                }
            }
        }

        /// <summary>
        /// TinyInt maps to byte, so the stored value ranges from 0 to 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Replace", DbType="TinyInt NOT NULL")]
        public byte Replace
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Replace;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._Replace != value))
                {
                    this.OnReplaceChanging(value);
                    this.SendPropertyChanging();
                    this._Replace = value;
                    this.SendPropertyChanged("Replace");
                    this.OnReplaceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Use2007FileFormat", DbType="Bit NOT NULL")]
        public bool Use2007FileFormat
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Use2007FileFormat;
            }
            [DebuggerNonUserCode()]
            set
            {
                if ((this._Use2007FileFormat != value))
                {
                    this.OnUse2007FileFormatChanging(value);
                    this.SendPropertyChanging();
                    this._Use2007FileFormat = value;
                    this.SendPropertyChanged("Use2007FileFormat");
                    this.OnUse2007FileFormatChanged();
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key: EPIDReport matches the report's
        /// IDReport.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_EPAccess", Storage="_Report", ThisKey="EPIDReport", OtherKey="IDReport", IsForeignKey=true)]
        public Report Report
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._Report.Entity;
            }
            [DebuggerNonUserCode()]
            set
            {
                Report previousValue = this._Report.Entity;
                // The second test lets a first assignment of null through, marking the reference
                // as assigned even though it holds nothing.
                if (((previousValue != value) 
                            || (this._Report.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old report's EPAccess is reset. A
                        // callback from that report into this setter with null then finds nothing
                        // left to undo.
                        this._Report.Entity = null;
                        previousValue.EPAccess = null;
                    }
                    this._Report.Entity = value;
                    if ((value != null))
                    {
                        value.EPAccess = this;
                        // Writes the key field directly, since the EPIDReport setter would throw
                        // now that the reference holds a value. For example, a report with
                        // IDReport 42 stores 42 here, and only the Report change is announced, not
                        // one for EPIDReport.
                        this._EPIDReport = value.IDReport;
                    }
                    else
                    {
                        // Clearing the report resets the key to 0, the default int, rather than
                        // leaving the old report's id behind.
                        this._EPIDReport = default(int);
                    }
                    this.SendPropertyChanged("Report");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Raises PropertyChanged after the field has been written, using a new argument object
            // that names the property.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region Extensibility Method Definitions

        /// <summary>
        /// These hooks are for other parts of this partial class. Each Changing hook receives the
        /// new value before the write, and each Changed hook runs after PropertyChanged.
        /// </summary>
        partial void OnLoaded();

        partial void OnValidate(ChangeAction action);

        partial void OnCreated();

        partial void OnEPIDReportChanging(int value);

        partial void OnEPIDReportChanged();

        partial void OnDestFolderChanging(string value);

        partial void OnDestFolderChanged();

        partial void OnDatabaseNameChanging(string value);

        partial void OnDatabaseNameChanged();

        partial void OnTableNameChanging(string value);

        partial void OnTableNameChanged();

        partial void OnReplaceChanging(byte value);

        partial void OnReplaceChanged();

        partial void OnUse2007FileFormatChanging(bool value);

        partial void OnUse2007FileFormatChanged();
        #endregion
    }
}
