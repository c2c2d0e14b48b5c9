namespace eXPorter2DataRepo.models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReportCriteria")]
	public partial class ReportCriteria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IDReportCriteria;
		
		private int _IDReportColumn;
		
		private bool _AndOr;
		
		private short _BracketLevel;
		
		private short _AndOrLevel;
		
		private short _Operation;
		
		private System.Nullable<int> _IDComputedField;
		
		private System.Nullable<int> _IDReportColumn_list;
		
		private System.Nullable<int> _IDVarRuntimeMin;
		
		private System.Nullable<int> _IDVarRuntimeMax;
		
		private System.Nullable<int> _IDVarPredefinedMin;
		
		private System.Nullable<int> _IDVarPredefinedMax;
		
		private System.Nullable<int> _IDVarRuntime;
		
		private System.Nullable<int> _IDVarPredefined;
		
		private System.Nullable<int> _IDReportColumnValue;
		
		private string _ValueList;
		
		private string _ValueMin;
		
		private string _ValueMax;
		
		private string _ValueSingle;
		
		private int _Sequence;

        private EntityRef<ComputedField> _ComputedField;

        private EntityRef<ReportColumn> _ReportColumn;

        private EntityRef<ReportColumn> _ReportColumn1;

        private EntityRef<ReportColumn> _ReportColumn2;

        private EntityRef<VarPredefined> _VarPredefined;

        private EntityRef<VarPredefined> _VarPredefined1;

        private EntityRef<VarPredefined> _VarPredefined2;

        private EntityRef<VarRuntime> _VarRuntime;

        private EntityRef<VarRuntime> _VarRuntime1;

        private EntityRef<VarRuntime> _VarRuntime2;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDReportCriteriaChanging(int value);
    partial void OnIDReportCriteriaChanged();
    partial void OnIDReportColumnChanging(int value);
    partial void OnIDReportColumnChanged();
    partial void OnAndOrChanging(bool value);
    partial void OnAndOrChanged();
    partial void OnBracketLevelChanging(short value);
    partial void OnBracketLevelChanged();
    partial void OnAndOrLevelChanging(short value);
    partial void OnAndOrLevelChanged();
    partial void OnOperationChanging(short value);
    partial void OnOperationChanged();
    partial void OnIDComputedFieldChanging(System.Nullable<int> value);
    partial void OnIDComputedFieldChanged();
    partial void OnIDReportColumn_listChanging(System.Nullable<int> value);
    partial void OnIDReportColumn_listChanged();
    partial void OnIDVarRuntimeMinChanging(System.Nullable<int> value);
    partial void OnIDVarRuntimeMinChanged();
    partial void OnIDVarRuntimeMaxChanging(System.Nullable<int> value);
    partial void OnIDVarRuntimeMaxChanged();
    partial void OnIDVarPredefinedMinChanging(System.Nullable<int> value);
    partial void OnIDVarPredefinedMinChanged();
    partial void OnIDVarPredefinedMaxChanging(System.Nullable<int> value);
    partial void OnIDVarPredefinedMaxChanged();
    partial void OnIDVarRuntimeChanging(System.Nullable<int> value);
    partial void OnIDVarRuntimeChanged();
    partial void OnIDVarPredefinedChanging(System.Nullable<int> value);
    partial void OnIDVarPredefinedChanged();
    partial void OnIDReportColumnValueChanging(System.Nullable<int> value);
    partial void OnIDReportColumnValueChanged();
    partial void OnValueListChanging(string value);
    partial void OnValueListChanged();
    partial void OnValueMinChanging(string value);
    partial void OnValueMinChanged();
    partial void OnValueMaxChanging(string value);
    partial void OnValueMaxChanged();
    partial void OnValueSingleChanging(string value);
    partial void OnValueSingleChanged();
    partial void OnSequenceChanging(int value);
    partial void OnSequenceChanged();
    partial void OnComputedFieldChanging(ComputedField value);
    partial void OnComputedFieldChanged();
    partial void OnReportColumnChanging(ReportColumn value);
    partial void OnReportColumnChanged();
    partial void OnReportColumn1Changing(ReportColumn value);
    partial void OnReportColumn1Changed();
    partial void OnReportColumn2Changing(ReportColumn value);
    partial void OnReportColumn2Changed();
    partial void OnVarPredefinedChanging(VarPredefined value);
    partial void OnVarPredefinedChanged();
    partial void OnVarPredefined1Changing(VarPredefined value);
    partial void OnVarPredefined1Changed();
    partial void OnVarPredefined2Changing(VarPredefined value);
    partial void OnVarPredefined2Changed();
    partial void OnVarRuntimeChanging(VarRuntime value);
    partial void OnVarRuntimeChanged();
    partial void OnVarRuntime1Changing(VarRuntime value);
    partial void OnVarRuntime1Changed();
    partial void OnVarRuntime2Changing(VarRuntime value);
    partial void OnVarRuntime2Changed();
    #endregion

        public ReportCriteria()
		{
			this._ComputedField = default(EntityRef<ComputedField>);
			this._ReportColumn = default(EntityRef<ReportColumn>);
			this._ReportColumn1 = default(EntityRef<ReportColumn>);
			this._ReportColumn2 = default(EntityRef<ReportColumn>);
			this._VarPredefined = default(EntityRef<VarPredefined>);
			this._VarPredefined1 = default(EntityRef<VarPredefined>);
			this._VarPredefined2 = default(EntityRef<VarPredefined>);
			this._VarRuntime = default(EntityRef<VarRuntime>);
			this._VarRuntime1 = default(EntityRef<VarRuntime>);
			this._VarRuntime2 = default(EntityRef<VarRuntime>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportCriteria", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IDReportCriteria
		{
			get
			{
				return this._IDReportCriteria;
			}
			set
			{
				if ((this._IDReportCriteria != value))
				{
					this.OnIDReportCriteriaChanging(value);
					this.SendPropertyChanging();
					this._IDReportCriteria = value;
					this.SendPropertyChanged("IDReportCriteria");
					this.OnIDReportCriteriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumn", DbType="Int NOT NULL")]
		public int IDReportColumn
		{
			get
			{
				return this._IDReportColumn;
			}
			set
			{
				if ((this._IDReportColumn != value))
				{
					if (this._ReportColumn.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportColumnChanging(value);
					this.SendPropertyChanging();
					this._IDReportColumn = value;
					this.SendPropertyChanged("IDReportColumn");
					this.OnIDReportColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AndOr", DbType="Bit NOT NULL")]
		public bool AndOr
		{
			get
			{
				return this._AndOr;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BracketLevel", DbType="SmallInt NOT NULL")]
		public short BracketLevel
		{
			get
			{
				return this._BracketLevel;
			}
			set
			{
				if ((this._BracketLevel != value))
				{
					this.OnBracketLevelChanging(value);
					this.SendPropertyChanging();
					this._BracketLevel = value;
					this.SendPropertyChanged("BracketLevel");
					this.OnBracketLevelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AndOrLevel", DbType="SmallInt NOT NULL")]
		public short AndOrLevel
		{
			get
			{
				return this._AndOrLevel;
			}
			set
			{
				if ((this._AndOrLevel != value))
				{
					this.OnAndOrLevelChanging(value);
					this.SendPropertyChanging();
					this._AndOrLevel = value;
					this.SendPropertyChanged("AndOrLevel");
					this.OnAndOrLevelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Operation", DbType="SmallInt NOT NULL")]
		public short Operation
		{
			get
			{
				return this._Operation;
			}
			set
			{
				if ((this._Operation != value))
				{
					this.OnOperationChanging(value);
					this.SendPropertyChanging();
					this._Operation = value;
					this.SendPropertyChanged("Operation");
					this.OnOperationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDComputedField", DbType="Int")]
		public System.Nullable<int> IDComputedField
		{
			get
			{
				return this._IDComputedField;
			}
			set
			{
				if ((this._IDComputedField != value))
				{
					if (this._ComputedField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDComputedFieldChanging(value);
					this.SendPropertyChanging();
					this._IDComputedField = value;
					this.SendPropertyChanged("IDComputedField");
					this.OnIDComputedFieldChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumn_list", DbType="Int")]
		public System.Nullable<int> IDReportColumn_list
		{
			get
			{
				return this._IDReportColumn_list;
			}
			set
			{
				if ((this._IDReportColumn_list != value))
				{
					if (this._ReportColumn1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportColumn_listChanging(value);
					this.SendPropertyChanging();
					this._IDReportColumn_list = value;
					this.SendPropertyChanged("IDReportColumn_list");
					this.OnIDReportColumn_listChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntimeMin", DbType="Int")]
		public System.Nullable<int> IDVarRuntimeMin
		{
			get
			{
				return this._IDVarRuntimeMin;
			}
			set
			{
				if ((this._IDVarRuntimeMin != value))
				{
					if (this._VarRuntime2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarRuntimeMinChanging(value);
					this.SendPropertyChanging();
					this._IDVarRuntimeMin = value;
					this.SendPropertyChanged("IDVarRuntimeMin");
					this.OnIDVarRuntimeMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntimeMax", DbType="Int")]
		public System.Nullable<int> IDVarRuntimeMax
		{
			get
			{
				return this._IDVarRuntimeMax;
			}
			set
			{
				if ((this._IDVarRuntimeMax != value))
				{
					if (this._VarRuntime1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarRuntimeMaxChanging(value);
					this.SendPropertyChanging();
					this._IDVarRuntimeMax = value;
					this.SendPropertyChanged("IDVarRuntimeMax");
					this.OnIDVarRuntimeMaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarPredefinedMin", DbType="Int")]
		public System.Nullable<int> IDVarPredefinedMin
		{
			get
			{
				return this._IDVarPredefinedMin;
			}
			set
			{
				if ((this._IDVarPredefinedMin != value))
				{
					if (this._VarPredefined2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarPredefinedMinChanging(value);
					this.SendPropertyChanging();
					this._IDVarPredefinedMin = value;
					this.SendPropertyChanged("IDVarPredefinedMin");
					this.OnIDVarPredefinedMinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarPredefinedMax", DbType="Int")]
		public System.Nullable<int> IDVarPredefinedMax
		{
			get
			{
				return this._IDVarPredefinedMax;
			}
			set
			{
				if ((this._IDVarPredefinedMax != value))
				{
					if (this._VarPredefined1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarPredefinedMaxChanging(value);
					this.SendPropertyChanging();
					this._IDVarPredefinedMax = value;
					this.SendPropertyChanged("IDVarPredefinedMax");
					this.OnIDVarPredefinedMaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarRuntime", DbType="Int")]
		public System.Nullable<int> IDVarRuntime
		{
			get
			{
				return this._IDVarRuntime;
			}
			set
			{
				if ((this._IDVarRuntime != value))
				{
					if (this._VarRuntime.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarRuntimeChanging(value);
					this.SendPropertyChanging();
					this._IDVarRuntime = value;
					this.SendPropertyChanged("IDVarRuntime");
					this.OnIDVarRuntimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDVarPredefined", DbType="Int")]
		public System.Nullable<int> IDVarPredefined
		{
			get
			{
				return this._IDVarPredefined;
			}
			set
			{
				if ((this._IDVarPredefined != value))
				{
					if (this._VarPredefined.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDVarPredefinedChanging(value);
					this.SendPropertyChanging();
					this._IDVarPredefined = value;
					this.SendPropertyChanged("IDVarPredefined");
					this.OnIDVarPredefinedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDReportColumnValue", DbType="Int")]
		public System.Nullable<int> IDReportColumnValue
		{
			get
			{
				return this._IDReportColumnValue;
			}
			set
			{
				if ((this._IDReportColumnValue != value))
				{
					if (this._ReportColumn2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDReportColumnValueChanging(value);
					this.SendPropertyChanging();
					this._IDReportColumnValue = value;
					this.SendPropertyChanged("IDReportColumnValue");
					this.OnIDReportColumnValueChanged();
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ComputedField_ReportCriteria", Storage = "_ComputedField", ThisKey = "IDComputedField", OtherKey = "IDComputedField", IsForeignKey = true)]
        public ComputedField ComputedField
        {
            get
            {
                return this._ComputedField.Entity;
            }
            set
            {
                ComputedField previousValue = this._ComputedField.Entity;
                if (((previousValue != value)
                            || (this._ComputedField.HasLoadedOrAssignedValue == false)))
                {
                    this.OnComputedFieldChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ComputedField.Entity = null;
                        previousValue.ReportCriterias.Remove(this);
                    }
                    this._ComputedField.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias.Add(this);
                        this._IDComputedField = value.IDComputedField;
                    }
                    else
                    {
                        this._IDComputedField = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ComputedField");
                    this.OnComputedFieldChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ReportColumn_ReportCriteria", Storage = "_ReportColumn", ThisKey = "IDReportColumn", OtherKey = "IDReportColumn", IsForeignKey = true)]
        public ReportColumn ReportColumn
        {
            get
            {
                return this._ReportColumn.Entity;
            }
            set
            {
                ReportColumn previousValue = this._ReportColumn.Entity;
                if (((previousValue != value) 
                            || (this._ReportColumn.HasLoadedOrAssignedValue == false)))
                {
                    this.OnReportColumnChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ReportColumn.Entity = null;
                        previousValue.ReportCriterias.Remove(this);
                    }
                    this._ReportColumn.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias.Add(this);
                        this._IDReportColumn = value.IDReportColumn;
                    }
                    else
                    {
                        this._IDReportColumn = default(int);
                    }
                    this.SendPropertyChanged("ReportColumn");
                    this.OnReportColumnChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ReportColumn_ReportCriteria1", Storage = "_ReportColumn1", ThisKey = "IDReportColumn_list", OtherKey = "IDReportColumn", IsForeignKey = true)]
        public ReportColumn ReportColumn1
        {
            get
            {
                return this._ReportColumn1.Entity;
            }
            set
            {
                ReportColumn previousValue = this._ReportColumn1.Entity;
                if (((previousValue != value)
                            || (this._ReportColumn1.HasLoadedOrAssignedValue == false)))
                {
                    this.OnReportColumn1Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ReportColumn1.Entity = null;
                        previousValue.ReportCriterias1.Remove(this);
                    }
                    this._ReportColumn1.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias1.Add(this);
                        this._IDReportColumn_list = value.IDReportColumn;
                    }
                    else
                    {
                        this._IDReportColumn_list = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ReportColumn1");
                    this.OnReportColumn1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ReportColumn_ReportCriteria2", Storage = "_ReportColumn2", ThisKey = "IDReportColumnValue", OtherKey = "IDReportColumn", IsForeignKey = true)]
        public ReportColumn ReportColumn2
        {
            get
            {
                return this._ReportColumn2.Entity;
            }
            set
            {
                ReportColumn previousValue = this._ReportColumn2.Entity;
                if (((previousValue != value)
                            || (this._ReportColumn2.HasLoadedOrAssignedValue == false)))
                {
                    this.OnReportColumn2Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ReportColumn2.Entity = null;
                        previousValue.ReportCriterias2.Remove(this);
                    }
                    this._ReportColumn2.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias2.Add(this);
                        this._IDReportColumnValue = value.IDReportColumn;
                    }
                    else
                    {
                        this._IDReportColumnValue = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ReportColumn2");
                    this.OnReportColumn2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarPredefined_ReportCriteria", Storage = "_VarPredefined", ThisKey = "IDVarPredefined", OtherKey = "IDVarPredefined", IsForeignKey = true)]
        public VarPredefined VarPredefined
        {
            get
            {
                return this._VarPredefined.Entity;
            }
            set
            {
                VarPredefined previousValue = this._VarPredefined.Entity;
                if (((previousValue != value) 
                            || (this._VarPredefined.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarPredefinedChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarPredefined.Entity = null;
                        previousValue.ReportCriterias.Remove(this);
                    }
                    this._VarPredefined.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias.Add(this);
                        this._IDVarPredefined = value.IDVarPredefined;
                    }
                    else
                    {
                        this._IDVarPredefined = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarPredefined");
                    this.OnVarPredefinedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarPredefined_ReportCriteria1", Storage = "_VarPredefined1", ThisKey = "IDVarPredefinedMax", OtherKey = "IDVarPredefined", IsForeignKey = true)]
        public VarPredefined VarPredefined1
        {
            get
            {
                return this._VarPredefined1.Entity;
            }
            set
            {
                VarPredefined previousValue = this._VarPredefined1.Entity;
                if (((previousValue != value) 
                            || (this._VarPredefined1.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarPredefined1Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarPredefined1.Entity = null;
                        previousValue.ReportCriterias1.Remove(this);
                    }
                    this._VarPredefined1.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias1.Add(this);
                        this._IDVarPredefinedMax = value.IDVarPredefined;
                    }
                    else
                    {
                        this._IDVarPredefinedMax = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarPredefined1");
                    this.OnVarPredefined1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarPredefined_ReportCriteria2", Storage = "_VarPredefined2", ThisKey = "IDVarPredefinedMin", OtherKey = "IDVarPredefined", IsForeignKey = true)]
        public VarPredefined VarPredefined2
        {
            get
            {
                return this._VarPredefined2.Entity;
            }
            set
            {
                VarPredefined previousValue = this._VarPredefined2.Entity;
                if (((previousValue != value) 
                            || (this._VarPredefined2.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarPredefined2Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarPredefined2.Entity = null;
                        previousValue.ReportCriterias2.Remove(this);
                    }
                    this._VarPredefined2.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias2.Add(this);
                        this._IDVarPredefinedMin = value.IDVarPredefined;
                    }
                    else
                    {
                        this._IDVarPredefinedMin = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarPredefined2");
                    this.OnVarPredefined2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarRuntime_ReportCriteria", Storage = "_VarRuntime", ThisKey = "IDVarRuntime", OtherKey = "IDVarRuntime", IsForeignKey = true)]
        public VarRuntime VarRuntime
        {
            get
            {
                return this._VarRuntime.Entity;
            }
            set
            {
                VarRuntime previousValue = this._VarRuntime.Entity;
                if (((previousValue != value) 
                            || (this._VarRuntime.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarRuntimeChanging(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarRuntime.Entity = null;
                        previousValue.ReportCriterias.Remove(this);
                    }
                    this._VarRuntime.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias.Add(this);
                        this._IDVarRuntime = value.IDVarRuntime;
                    }
                    else
                    {
                        this._IDVarRuntime = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarRuntime");
                    this.OnVarRuntimeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarRuntime_ReportCriteria1", Storage = "_VarRuntime1", ThisKey = "IDVarRuntimeMax", OtherKey = "IDVarRuntime", IsForeignKey = true)]
        public VarRuntime VarRuntime1
        {
            get
            {
                return this._VarRuntime1.Entity;
            }
            set
            {
                VarRuntime previousValue = this._VarRuntime1.Entity;
                if (((previousValue != value) 
                            || (this._VarRuntime1.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarRuntime1Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarRuntime1.Entity = null;
                        previousValue.ReportCriterias1.Remove(this);
                    }
                    this._VarRuntime1.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias1.Add(this);
                        this._IDVarRuntimeMax = value.IDVarRuntime;
                    }
                    else
                    {
                        this._IDVarRuntimeMax = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarRuntime1");
                    this.OnVarRuntime1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "VarRuntime_ReportCriteria2", Storage = "_VarRuntime2", ThisKey = "IDVarRuntimeMin", OtherKey = "IDVarRuntime", IsForeignKey = true)]
        public VarRuntime VarRuntime2
        {
            get
            {
                return this._VarRuntime2.Entity;
            }
            set
            {
                VarRuntime previousValue = this._VarRuntime2.Entity;
                if (((previousValue != value) 
                            || (this._VarRuntime2.HasLoadedOrAssignedValue == false)))
                {
                    this.OnVarRuntime2Changing(value);
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VarRuntime2.Entity = null;
                        previousValue.ReportCriterias2.Remove(this);
                    }
                    this._VarRuntime2.Entity = value;
                    if ((value != null))
                    {
                        value.ReportCriterias2.Add(this);
                        this._IDVarRuntimeMin = value.IDVarRuntime;
                    }
                    else
                    {
                        this._IDVarRuntimeMin = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VarRuntime2");
                    this.OnVarRuntime2Changed();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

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
