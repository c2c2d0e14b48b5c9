/*
 * Maps three SQL Server tables to LINQ to SQL entity classes: a line row that belongs to a parent
 * LP by name, and two optional one-to-one parameter rows keyed by the line's identity. Each scalar
 * setter skips equal values. It raises PropertyChanging with a shared empty-name argument before
 * the write and PropertyChanged with the property name after it, so a DataContext can track edits.
 * The association setters on each end call the opposite end's setter, and each pair stops
 * recursing because the new entity is stored before the other side is told. Foreign-key fields are
 * copied from the associated entity whenever a reference is set, and their own setters refuse
 * changes once that reference is loaded or assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// One row of dbo.LPLine. IDLPLine is the join key for the four single parameter references and
    /// the four child sets. LPName is the join key for the owning LP reference.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LPLine")]
    public class LPLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused by every PropertyChanging raise on this type, which saves one allocation per
        /// setter call. Its empty name tells listeners that something is about to change but not
        /// which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _IDLPLine;

        private string _LPName;

        private int _Sequence;

        private byte _LPLineType;

        private string _Name;

        private System.Nullable<int> _OnSuccess;

        private System.Nullable<int> _OnFailure;

        private System.Nullable<int> _OnNoData;

        /// <summary>
        /// Each EntityRef starts as default, with nothing loaded or assigned.
        /// HasLoadedOrAssignedValue stays false until a load or an assignment happens, and an
        /// assignment of null also counts.
        /// </summary>
        private EntityRef<LPLineParamEP> _LPLineParamEP;

        private EntityRef<LPLineParamMacro> _LPLineParamMacro;

        private EntityRef<LPLineParamProcControl> _LPLineParamProcControl;

        private EntityRef<LPLineParamSystemProc> _LPLineParamSystemProc;

        /// <summary>
        /// These sets are created in the constructor with attach and detach callbacks, so adding or
        /// removing an item rewires that item's LPLine reference.
        /// </summary>
        private EntitySet<LPLineParamSystemProcParam> _LPLineParamSystemProcParams;

        private EntitySet<LPVariable> _LPVariables;

        private EntitySet<ScheduleInstLPVariable> _ScheduleInstLPVariables;

        private EntitySet<ScheduleDefLPVar> _ScheduleDefLPVars;

        private EntityRef<LP> _LP;

        /// <summary>
        /// The four EntitySets receive this instance's attach_ and detach_ methods, which run
        /// whenever an item is added to or removed from a set. For example, a variable added to
        /// LPVariables ends up with its LPLine pointing at this line.
        /// </summary>
        public LPLine()
        {
            this._LPLineParamEP = default(EntityRef<LPLineParamEP>);
            this._LPLineParamMacro = default(EntityRef<LPLineParamMacro>);
            this._LPLineParamProcControl = default(EntityRef<LPLineParamProcControl>);
            this._LPLineParamSystemProc = default(EntityRef<LPLineParamSystemProc>);
            this._LPLineParamSystemProcParams = new EntitySet<LPLineParamSystemProcParam>(new Action<LPLineParamSystemProcParam>(this.attach_LPLineParamSystemProcParams), new Action<LPLineParamSystemProcParam>(this.detach_LPLineParamSystemProcParams));
            this._LPVariables = new EntitySet<LPVariable>(new Action<LPVariable>(this.attach_LPVariables), new Action<LPVariable>(this.detach_LPVariables));
            this._ScheduleInstLPVariables = new EntitySet<ScheduleInstLPVariable>(new Action<ScheduleInstLPVariable>(this.attach_ScheduleInstLPVariables), new Action<ScheduleInstLPVariable>(this.detach_ScheduleInstLPVariables));
            this._ScheduleDefLPVars = new EntitySet<ScheduleDefLPVar>(new Action<ScheduleDefLPVar>(this.attach_ScheduleDefLPVars), new Action<ScheduleDefLPVar>(this.detach_ScheduleDefLPVars));
            this._LP = default(EntityRef<LP>);
        }

        /// <summary>
        /// The database assigns this identity on insert, and AutoSync.OnInsert copies it back
        /// afterwards, so a new, unsaved line reads 0 here. Unlike IDLPLine on the parameter
        /// classes, this setter has no reference guard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int IDLPLine
        {
            get
            {
                return this._IDLPLine;
            }
            set
            {
                if ((this._IDLPLine != value))
                {
                    this.SendPropertyChanging();
                    this._IDLPLine = value;
                    this.SendPropertyChanged("IDLPLine");
                }
            }
        }

        /// <summary>
        /// Holds the owning LP's key, up to 200 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPName", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string LPName
        {
            get
            {
                return this._LPName;
            }
            set
            {
                // String != compares values, so assigning an equal string raises no events.
                if ((this._LPName != value))
                {
                    // Once the LP reference has been loaded or assigned, the key can change only
                    // through the LP property, which writes _LPName itself. For example, after
                    // line.LP = someLp, setting a different name throws, while setting the same
                    // name does nothing because the equality check runs first.
                    if (this._LP.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LPName = value;
                    this.SendPropertyChanged("LPName");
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
                    this.SendPropertyChanging();
                    this._Sequence = value;
                    this.SendPropertyChanged("Sequence");
                }
            }
        }

        /// <summary>
        /// Stored as TinyInt, so only values from 0 to 255 fit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LPLineType", DbType="TinyInt NOT NULL")]
        public byte LPLineType
        {
            get
            {
                return this._LPLineType;
            }
            set
            {
                if ((this._LPLineType != value))
                {
                    this.SendPropertyChanging();
                    this._LPLineType = value;
                    this.SendPropertyChanged("LPLineType");
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters by the column. Unlike LPName, it has no reference guard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnSuccess", DbType="Int")]
        public System.Nullable<int> OnSuccess
        {
            get
            {
                return this._OnSuccess;
            }
            set
            {
                // The != on Nullable<int> is lifted. Going from null to null raises nothing, while
                // going from null to 0 counts as a change and raises both events.
                if ((this._OnSuccess != value))
                {
                    this.SendPropertyChanging();
                    this._OnSuccess = value;
                    this.SendPropertyChanged("OnSuccess");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnFailure", DbType="Int")]
        public System.Nullable<int> OnFailure
        {
            get
            {
                return this._OnFailure;
            }
            set
            {
                if ((this._OnFailure != value))
                {
                    this.SendPropertyChanging();
                    this._OnFailure = value;
                    this.SendPropertyChanged("OnFailure");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnNoData", DbType="Int")]
        public System.Nullable<int> OnNoData
        {
            get
            {
                return this._OnNoData;
            }
            set
            {
                if ((this._OnNoData != value))
                {
                    this.SendPropertyChanging();
                    this._OnNoData = value;
                    this.SendPropertyChanged("OnNoData");
                }
            }
        }

        /// <summary>
        /// One-to-one link to the optional EP parameter row that shares this line's IDLPLine.
        /// IsForeignKey=false marks this as the parent end, so the key column lives on the child.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamEP", Storage="_LPLineParamEP", ThisKey="IDLPLine", OtherKey="IDLPLine", IsUnique=true, IsForeignKey=false)]
        public LPLineParamEP LPLineParamEP
        {
            get
            {
                return this._LPLineParamEP.Entity;
            }
            set
            {
                LPLineParamEP previousValue = this._LPLineParamEP.Entity;
                // Proceeds when the value differs or when nothing has been loaded or assigned yet.
                // So assigning null to a reference that was never touched still marks it as
                // assigned.
                if (((previousValue != value)
                            || (this._LPLineParamEP.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The stored reference is cleared before the old child's LPLine is nulled.
                        // The child's setter then calls back here with null, finds previousValue
                        // already null and the reference assigned, and returns. Without this
                        // order, the two setters would call each other endlessly.
                        this._LPLineParamEP.Entity = null;
                        previousValue.LPLine = null;
                    }
                    // The new child is stored before it is told. For example, p.LPLine = this
                    // calls back LPLineParamEP = p, which sees p already held and stops.
                    this._LPLineParamEP.Entity = value;
                    if ((value != null))
                    {
                        value.LPLine = this;
                    }
                    this.SendPropertyChanged("LPLineParamEP");
                }
            }
        }

        /// <summary>
        /// Same two-way synchronisation as LPLineParamEP, for the macro parameter row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamMacro", Storage="_LPLineParamMacro", ThisKey="IDLPLine", OtherKey="IDLPLine", IsUnique=true, IsForeignKey=false)]
        public LPLineParamMacro LPLineParamMacro
        {
            get
            {
                return this._LPLineParamMacro.Entity;
            }
            set
            {
                LPLineParamMacro previousValue = this._LPLineParamMacro.Entity;
                if (((previousValue != value)
                            || (this._LPLineParamMacro.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LPLineParamMacro.Entity = null;
                        previousValue.LPLine = null;
                    }
                    this._LPLineParamMacro.Entity = value;
                    if ((value != null))
                    {
                        value.LPLine = this;
                    }
                    this.SendPropertyChanged("LPLineParamMacro");
                }
            }
        }

        /// <summary>
        /// Same two-way synchronisation as LPLineParamEP, for the proc-control parameter row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamProcControl", Storage="_LPLineParamProcControl", ThisKey="IDLPLine", OtherKey="IDLPLine", IsUnique=true, IsForeignKey=false)]
        public LPLineParamProcControl LPLineParamProcControl
        {
            get
            {
                return this._LPLineParamProcControl.Entity;
            }
            set
            {
                LPLineParamProcControl previousValue = this._LPLineParamProcControl.Entity;
                if (((previousValue != value)
                            || (this._LPLineParamProcControl.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LPLineParamProcControl.Entity = null;
                        previousValue.LPLine = null;
                    }
                    this._LPLineParamProcControl.Entity = value;
                    if ((value != null))
                    {
                        value.LPLine = this;
                    }
                    this.SendPropertyChanged("LPLineParamProcControl");
                }
            }
        }

        /// <summary>
        /// Same two-way synchronisation as LPLineParamEP, for the system-proc parameter row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamSystemProc", Storage="_LPLineParamSystemProc", ThisKey="IDLPLine", OtherKey="IDLPLine", IsUnique=true, IsForeignKey=false)]
        public LPLineParamSystemProc LPLineParamSystemProc
        {
            get
            {
                return this._LPLineParamSystemProc.Entity;
            }
            set
            {
                LPLineParamSystemProc previousValue = this._LPLineParamSystemProc.Entity;
                if (((previousValue != value)
                            || (this._LPLineParamSystemProc.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LPLineParamSystemProc.Entity = null;
                        previousValue.LPLine = null;
                    }
                    this._LPLineParamSystemProc.Entity = value;
                    if ((value != null))
                    {
                        value.LPLine = this;
                    }
                    this.SendPropertyChanged("LPLineParamSystemProc");
                }
            }
        }

        /// <summary>
        /// Rows whose IDLPLine matches this line. The setter calls Assign, which replaces the
        /// contents of the existing set and fires detach for removed items and attach for added
        /// ones. It does not swap in the caller's EntitySet object.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamSystemProcParam", Storage="_LPLineParamSystemProcParams", ThisKey="IDLPLine", OtherKey="IDLPLine")]
        public EntitySet<LPLineParamSystemProcParam> LPLineParamSystemProcParams
        {
            get
            {
                return this._LPLineParamSystemProcParams;
            }
            set
            {
                this._LPLineParamSystemProcParams.Assign(value);
            }
        }

        /// <summary>
        /// Assign keeps the same set instance, so the callbacks wired in the constructor stay in
        /// effect.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPVariable", Storage="_LPVariables", ThisKey="IDLPLine", OtherKey="IDLPLine")]
        public EntitySet<LPVariable> LPVariables
        {
            get
            {
                return this._LPVariables;
            }
            set
            {
                this._LPVariables.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_ScheduleInstLPVariable", Storage="_ScheduleInstLPVariables", ThisKey="IDLPLine", OtherKey="IDLPLine")]
        public EntitySet<ScheduleInstLPVariable> ScheduleInstLPVariables
        {
            get
            {
                return this._ScheduleInstLPVariables;
            }
            set
            {
                this._ScheduleInstLPVariables.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_ScheduleDefLPVar", Storage="_ScheduleDefLPVars", ThisKey="IDLPLine", OtherKey="IDLPLine")]
        public EntitySet<ScheduleDefLPVar> ScheduleDefLPVars
        {
            get
            {
                return this._ScheduleDefLPVars;
            }
            set
            {
                this._ScheduleDefLPVars.Assign(value);
            }
        }

        /// <summary>
        /// Foreign-key end toward the owning LP, joined on LPName. With DeleteOnNull, setting this
        /// to null marks the line for deletion on submit, and the database cascades an LP's
        /// deletion to its lines.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LP_LPLine", Storage="_LP", ThisKey="LPName", OtherKey="LPName", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public LP LP
        {
            get
            {
                return this._LP.Entity;
            }
            set
            {
                LP previousValue = this._LP.Entity;
                if (((previousValue != value)
                            || (this._LP.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LP.Entity = null;
                        // The reference is already null when the old LP's LPLines.Remove runs, so
                        // the line no longer points at that LP while it is being removed.
                        previousValue.LPLines.Remove(this);
                    }
                    this._LP.Entity = value;
                    if ((value != null))
                    {
                        // Adds this line to the new LP's LPLines before copying the key.
                        value.LPLines.Add(this);
                        // Writes the key straight into the field, bypassing LPName's guard and its
                        // events. For example, assigning an LP whose LPName is "Daily" makes
                        // LPName read "Daily", and only the LP change is announced.
                        this._LPName = value.LPName;
                    }
                    else
                    {
                        // Leaves a null key after detaching. With DeleteOnNull, such a line is
                        // deleted on submit rather than saved without an LP.
                        this._LPName = default(string);
                    }
                    this.SendPropertyChanged("LP");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before each field write, so a tracking DataContext can record the original state
        /// first. It raises only when a handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the write, with fresh args that carry the changed property's name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// EntitySet callback for an added item. It announces a pending change on this line, then
        /// points the item's LPLine here.
        /// </summary>
        private void attach_LPLineParamSystemProcParams(LPLineParamSystemProcParam entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = this;
        }

        /// <summary>
        /// EntitySet callback for a removed item. It announces the change, then clears the item's
        /// LPLine so the item no longer references this line.
        /// </summary>
        private void detach_LPLineParamSystemProcParams(LPLineParamSystemProcParam entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = null;
        }

        /// <summary>
        /// Runs when a variable is added to LPVariables, including during Assign.
        /// </summary>
        private void attach_LPVariables(LPVariable entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = this;
        }

        /// <summary>
        /// Runs when a variable is removed from LPVariables and clears its back-reference.
        /// </summary>
        private void detach_LPVariables(LPVariable entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = null;
        }

        /// <summary>
        /// Runs when an item is added to ScheduleInstLPVariables and points it at this line.
        /// </summary>
        private void attach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = this;
        }

        /// <summary>
        /// Runs when an item is removed from ScheduleInstLPVariables and clears its back-reference.
        /// </summary>
        private void detach_ScheduleInstLPVariables(ScheduleInstLPVariable entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = null;
        }

        /// <summary>
        /// Runs when an item is added to ScheduleDefLPVars and points it at this line.
        /// </summary>
        private void attach_ScheduleDefLPVars(ScheduleDefLPVar entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = this;
        }

        /// <summary>
        /// Runs when an item is removed from ScheduleDefLPVars and clears its back-reference.
        /// </summary>
        private void detach_ScheduleDefLPVars(ScheduleDefLPVar entity)
        {
            this.SendPropertyChanging();
            entity.LPLine = null;
        }
    }

    /// <summary>
    /// Optional EP parameter row for a line. IDLPLine is both its primary key and its foreign key
    /// to LPLine, so at most one such row exists per line. IDReport points to a Report.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LPLineParamEP")]
    public class LPLineParamEP : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Copied from the line whenever LPLine is set, and 0 while the row is unlinked.
        /// </summary>
        private int _IDLPLine;
        /// <summary>
        /// Copied from the Report whenever Report is set, and 0 when it is cleared.
        /// </summary>
        private int _IDReport;

        private EntityRef<LPLine> _LPLine;

        private EntityRef<Report> _Report;

        /// <summary>
        /// Both references start unloaded and unassigned, so the key setters accept direct values
        /// until a reference is touched.
        /// </summary>
        public LPLineParamEP()
        {
            this._LPLine = default(EntityRef<LPLine>);
            this._Report = default(EntityRef<Report>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int IDLPLine
        {
            get
            {
                return this._IDLPLine;
            }
            set
            {
                if ((this._IDLPLine != value))
                {
                    // Once the LPLine reference is loaded or assigned, this key follows it and
                    // cannot be set directly, because that would leave key and reference
                    // disagreeing.
                    if (this._LPLine.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IDLPLine = value;
                    this.SendPropertyChanged("IDLPLine");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReport", DbType="Int NOT NULL")]
        public int IDReport
        {
            get
            {
                return this._IDReport;
            }
            set
            {
                if ((this._IDReport != value))
                {
                    // The same guard applies to the Report key: after Report is loaded or
                    // assigned, only the Report property may change IDReport.
                    if (this._Report.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IDReport = value;
                    this.SendPropertyChanged("IDReport");
                }
            }
        }

        /// <summary>
        /// Child end of the line link. With DeleteOnNull, setting it to null deletes this row on
        /// submit, and the database cascades a line's deletion to this row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamEP", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public LPLine LPLine
        {
            get
            {
                return this._LPLine.Entity;
            }
            set
            {
                LPLine previousValue = this._LPLine.Entity;
                if (((previousValue != value)
                            || (this._LPLine.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LPLine.Entity = null;
                        // Clears the old line's side so it stops referencing this row. That setter
                        // calls back here with null and stops, because this reference is already
                        // null and assigned.
                        previousValue.LPLineParamEP = null;
                    }
                    this._LPLine.Entity = value;
                    if ((value != null))
                    {
                        // The new line is told first; its setter calls back here, finds the same
                        // line already stored and returns.
                        value.LPLineParamEP = this;
                        // Takes the key from the line at this moment. For example, a line with
                        // IDLPLine 42 gives 42, and an unsaved line gives 0.
                        this._IDLPLine = value.IDLPLine;
                    }
                    else
                    {
                        // Unlinking resets the key to 0, the int default.
                        this._IDLPLine = default(int);
                    }
                    this.SendPropertyChanged("LPLine");
                }
            }
        }

        /// <summary>
        /// Link to a Report by IDReport, with no DeleteOnNull, so clearing it only zeroes the key
        /// instead of deleting the row. The Report holds the reverse list in LPLineParamEPs.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Report_LPLineParamEP", Storage="_Report", ThisKey="IDReport", OtherKey="IDReport", IsForeignKey=true)]
        public Report Report
        {
            get
            {
                return this._Report.Entity;
            }
            set
            {
                Report previousValue = this._Report.Entity;
                if (((previousValue != value)
                            || (this._Report.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Report.Entity = null;
                        // Removes this row from the old Report's LPLineParamEPs after its own
                        // reference has been cleared.
                        previousValue.LPLineParamEPs.Remove(this);
                    }
                    this._Report.Entity = value;
                    if ((value != null))
                    {
                        // Joins the new Report's LPLineParamEPs, then copies its key. For example,
                        // a Report with IDReport 7 makes IDReport read 7.
                        value.LPLineParamEPs.Add(this);
                        this._IDReport = value.IDReport;
                    }
                    else
                    {
                        this._IDReport = default(int);
                    }
                    this.SendPropertyChanged("Report");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is subscribed, reusing the shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the field write, naming the changed property.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Optional macro parameter row for a line, keyed like LPLineParamEP by the line's IDLPLine. It
    /// holds a file name of up to 250 characters and a macro name of up to 150.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LPLineParamMacro")]
    public class LPLineParamMacro : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _IDLPLine;

        private string _Filename;

        private string _MacroName;

        private EntityRef<LPLine> _LPLine;

        public LPLineParamMacro()
        {
            this._LPLine = default(EntityRef<LPLine>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDLPLine", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int IDLPLine
        {
            get
            {
                return this._IDLPLine;
            }
            set
            {
                if ((this._IDLPLine != value))
                {
                    // Once the LPLine reference is loaded or assigned, the key can change only
                    // through LPLine.
                    if (this._LPLine.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IDLPLine = value;
                    this.SendPropertyChanged("IDLPLine");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Filename", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
        public string Filename
        {
            get
            {
                return this._Filename;
            }
            set
            {
                // No guard here; any string differing by value raises both events.
                if ((this._Filename != value))
                {
                    this.SendPropertyChanging();
                    this._Filename = value;
                    this.SendPropertyChanged("Filename");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MacroName", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
        public string MacroName
        {
            get
            {
                return this._MacroName;
            }
            set
            {
                if ((this._MacroName != value))
                {
                    this.SendPropertyChanging();
                    this._MacroName = value;
                    this.SendPropertyChanged("MacroName");
                }
            }
        }

        /// <summary>
        /// Same synchronisation as LPLineParamEP.LPLine, but against the line's LPLineParamMacro
        /// property. DeleteOnNull again means that nulling this reference deletes the row on
        /// submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LPLine_LPLineParamMacro", Storage="_LPLine", ThisKey="IDLPLine", OtherKey="IDLPLine", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public LPLine LPLine
        {
            get
            {
                return this._LPLine.Entity;
            }
            set
            {
                LPLine previousValue = this._LPLine.Entity;
                if (((previousValue != value)
                            || (this._LPLine.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._LPLine.Entity = null;
                        // Clears the old line's macro link. Its setter calls back here, finds this
                        // reference already null, and returns.
                        previousValue.LPLineParamMacro = null;
                    }
                    this._LPLine.Entity = value;
                    if ((value != null))
                    {
                        value.LPLineParamMacro = this;
                        // Copies the line's current IDLPLine, which is 0 for a line that has not
                        // been inserted yet.
                        this._IDLPLine = value.IDLPLine;
                    }
                    else
                    {
                        this._IDLPLine = default(int);
                    }
                    this.SendPropertyChanged("LPLine");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each write, but only when a handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after each write, with the property's name.
        /// </summary>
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
