#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    public partial class ds1 : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPDataTable LP {
            get {
                return this.tableLP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportCriteriaDataTable ReportCriteria {
            get {
                return this.tableReportCriteria;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VarRuntimeDataTable VarRuntime {
            get {
                return this.tableVarRuntime;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VarPredefinedDataTable VarPredefined {
            get {
                return this.tableVarPredefined;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ComputedFieldDataTable ComputedField {
            get {
                return this.tableComputedField;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ComputedFieldComputedFieldDataTable ComputedFieldComputedField {
            get {
                return this.tableComputedFieldComputedField;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ComputedFieldVarRuntimeDataTable ComputedFieldVarRuntime {
            get {
                return this.tableComputedFieldVarRuntime;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ComputedFieldReportColumnDataTable ComputedFieldReportColumn {
            get {
                return this.tableComputedFieldReportColumn;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ComputedFieldVarPredefinedDataTable ComputedFieldVarPredefined {
            get {
                return this.tableComputedFieldVarPredefined;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPAccessDataTable EPAccess {
            get {
                return this.tableEPAccess;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPCSVDataTable EPCSV {
            get {
                return this.tableEPCSV;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPExcelDataTable EPExcel {
            get {
                return this.tableEPExcel;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPHTMLDataTable EPHTML {
            get {
                return this.tableEPHTML;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPSQLServerDataTable EPSQLServer {
            get {
                return this.tableEPSQLServer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPTextDataTable EPText {
            get {
                return this.tableEPText;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPXMLDataTable EPXML {
            get {
                return this.tableEPXML;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FileCopyDataTable FileCopy {
            get {
                return this.tableFileCopy;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPDataTable EP {
            get {
                return this.tableEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDataTable View {
            get {
                return this.tableView;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportTableDataTable ReportTable {
            get {
                return this.tableReportTable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineDataTable LPLine {
            get {
                return this.tableLPLine;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineParamSystemProcParamsDataTable LPLineParamSystemProcParams {
            get {
                return this.tableLPLineParamSystemProcParams;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineParamEPDataTable LPLineParamEP {
            get {
                return this.tableLPLineParamEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineParamMacroDataTable LPLineParamMacro {
            get {
                return this.tableLPLineParamMacro;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineParamProcControlDataTable LPLineParamProcControl {
            get {
                return this.tableLPLineParamProcControl;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPLineParamSystemProcDataTable LPLineParamSystemProc {
            get {
                return this.tableLPLineParamSystemProc;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleInstLPVariableDataTable ScheduleInstLPVariable {
            get {
                return this.tableScheduleInstLPVariable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleInstResultsDataTable ScheduleInstResults {
            get {
                return this.tableScheduleInstResults;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DashLPDataTable DashLP {
            get {
                return this.tableDashLP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DashTypeDataTable DashType {
            get {
                return this.tableDashType;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DashletDataTable Dashlet {
            get {
                return this.tableDashlet;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DashboardDataTable Dashboard {
            get {
                return this.tableDashboard;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserReportPreferencesDataTable UserReportPreferences {
            get {
                return this.tableUserReportPreferences;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserLPPreferencesDataTable UserLPPreferences {
            get {
                return this.tableUserLPPreferences;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDefDictDataTable UserDefDict {
            get {
                return this.tableUserDefDict;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VariableSequenceDataTable VariableSequence {
            get {
                return this.tableVariableSequence;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleDefLPVarDataTable ScheduleDefLPVar {
            get {
                return this.tableScheduleDefLPVar;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleExpandDataTable ScheduleExpand {
            get {
                return this.tableScheduleExpand;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            ds1 cln = ((ds1)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictColumnDataTable : global::System.Data.TypedTableBase<DictColumnRow> {
            
            private global::System.Data.DataColumn columnIDDictColumn;
            
            private global::System.Data.DataColumn columnIDDictTable;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnMaxLength;
            
            private global::System.Data.DataColumn columnSelected;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnCFOperation;
            
            private global::System.Data.DataColumn columnCFValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnDataTable() {
                this.TableName = "DictColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictColumnDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictColumnColumn {
                get {
                    return this.columnIDDictColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictTableColumn {
                get {
                    return this.columnIDDictTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeColumn {
                get {
                    return this.columnDataType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxLengthColumn {
                get {
                    return this.columnMaxLength;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectedColumn {
                get {
                    return this.columnSelected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CFOperationColumn {
                get {
                    return this.columnCFOperation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CFValueColumn {
                get {
                    return this.columnCFValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow this[int index] {
                get {
                    return ((DictColumnRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictColumnRow(DictColumnRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow FindByIDDictColumn(int IDDictColumn) {
                return ((DictColumnRow)(this.Rows.Find(new object[] {
                            IDDictColumn})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictColumnDataTable cln = ((DictColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictColumnDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictColumn = base.Columns["IDDictColumn"];
                this.columnIDDictTable = base.Columns["IDDictTable"];
                this.columnName = base.Columns["Name"];
                this.columnDataType = base.Columns["DataType"];
                this.columnDescription = base.Columns["Description"];
                this.columnMaxLength = base.Columns["MaxLength"];
                this.columnSelected = base.Columns["Selected"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnCFOperation = base.Columns["CFOperation"];
                this.columnCFValue = base.Columns["CFValue"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictColumn = new global::System.Data.DataColumn("IDDictColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn);
                this.columnIDDictTable = new global::System.Data.DataColumn("IDDictTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictTable);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataType);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnMaxLength = new global::System.Data.DataColumn("MaxLength", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxLength);
                this.columnSelected = new global::System.Data.DataColumn("Selected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelected);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnCFOperation = new global::System.Data.DataColumn("CFOperation", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFOperation);
                this.columnCFValue = new global::System.Data.DataColumn("CFValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDDictColumn}, true));
                this.columnIDDictColumn.AutoIncrement = true;
                this.columnIDDictColumn.AutoIncrementSeed = -1;
                this.columnIDDictColumn.AutoIncrementStep = -1;
                this.columnIDDictColumn.AllowDBNull = false;
                this.columnIDDictTable.AllowDBNull = false;
                this.columnDataType.AllowDBNull = false;
                this.columnSelected.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow NewDictColumnRow() {
                return ((DictColumnRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictColumnRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictColumnRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictColumnRow(DictColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictColumnRow : global::System.Data.DataRow {
            
            private DictColumnDataTable tableDictColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictColumn = ((DictColumnDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn {
                get {
                    return ((int)(this[this.tableDictColumn.IDDictColumnColumn]));
                }
                set {
                    this[this.tableDictColumn.IDDictColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictTable {
                get {
                    return ((int)(this[this.tableDictColumn.IDDictTableColumn]));
                }
                set {
                    this[this.tableDictColumn.IDDictTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDictColumn.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DictColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictColumn.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataType {
                get {
                    return ((int)(this[this.tableDictColumn.DataTypeColumn]));
                }
                set {
                    this[this.tableDictColumn.DataTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableDictColumn.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'DictColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictColumn.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxLength {
                get {
                    try {
                        return ((int)(this[this.tableDictColumn.MaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxLength\' in table \'DictColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictColumn.MaxLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Selected {
                get {
                    return ((bool)(this[this.tableDictColumn.SelectedColumn]));
                }
                set {
                    this[this.tableDictColumn.SelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableDictColumn.SequenceColumn]));
                }
                set {
                    this[this.tableDictColumn.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CFOperation {
                get {
                    try {
                        return ((short)(this[this.tableDictColumn.CFOperationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CFOperation\' in table \'DictColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictColumn.CFOperationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CFValue {
                get {
                    try {
                        return ((double)(this[this.tableDictColumn.CFValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CFValue\' in table \'DictColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictColumn.CFValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDictColumn.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDictColumn.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableDictColumn.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableDictColumn.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxLengthNull() {
                return this.IsNull(this.tableDictColumn.MaxLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxLengthNull() {
                this[this.tableDictColumn.MaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCFOperationNull() {
                return this.IsNull(this.tableDictColumn.CFOperationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCFOperationNull() {
                this[this.tableDictColumn.CFOperationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCFValueNull() {
                return this.IsNull(this.tableDictColumn.CFValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCFValueNull() {
                this[this.tableDictColumn.CFValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictCriteriaDataTable : global::System.Data.TypedTableBase<DictCriteriaRow> {
            
            private global::System.Data.DataColumn columnIDDictCriteria;
            
            private global::System.Data.DataColumn columnIDDictColumn;
            
            private global::System.Data.DataColumn columnAndOr;
            
            private global::System.Data.DataColumn columnCriteriaType;
            
            private global::System.Data.DataColumn columnValueSingle;
            
            private global::System.Data.DataColumn columnValueMin;
            
            private global::System.Data.DataColumn columnValueMax;
            
            private global::System.Data.DataColumn columnValueList;
            
            private global::System.Data.DataColumn columnApplyToAllTables;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaDataTable() {
                this.TableName = "DictCriteria";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictCriteriaDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictCriteriaDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictCriteriaColumn {
                get {
                    return this.columnIDDictCriteria;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictColumnColumn {
                get {
                    return this.columnIDDictColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AndOrColumn {
                get {
                    return this.columnAndOr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CriteriaTypeColumn {
                get {
                    return this.columnCriteriaType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueSingleColumn {
                get {
                    return this.columnValueSingle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueMinColumn {
                get {
                    return this.columnValueMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueMaxColumn {
                get {
                    return this.columnValueMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueListColumn {
                get {
                    return this.columnValueList;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApplyToAllTablesColumn {
                get {
                    return this.columnApplyToAllTables;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaRow this[int index] {
                get {
                    return ((DictCriteriaRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictCriteriaRow(DictCriteriaRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaRow FindByIDDictCriteria(int IDDictCriteria) {
                return ((DictCriteriaRow)(this.Rows.Find(new object[] {
                            IDDictCriteria})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictCriteriaDataTable cln = ((DictCriteriaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictCriteriaDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictCriteria = base.Columns["IDDictCriteria"];
                this.columnIDDictColumn = base.Columns["IDDictColumn"];
                this.columnAndOr = base.Columns["AndOr"];
                this.columnCriteriaType = base.Columns["CriteriaType"];
                this.columnValueSingle = base.Columns["ValueSingle"];
                this.columnValueMin = base.Columns["ValueMin"];
                this.columnValueMax = base.Columns["ValueMax"];
                this.columnValueList = base.Columns["ValueList"];
                this.columnApplyToAllTables = base.Columns["ApplyToAllTables"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictCriteria = new global::System.Data.DataColumn("IDDictCriteria", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictCriteria);
                this.columnIDDictColumn = new global::System.Data.DataColumn("IDDictColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn);
                this.columnAndOr = new global::System.Data.DataColumn("AndOr", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAndOr);
                this.columnCriteriaType = new global::System.Data.DataColumn("CriteriaType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCriteriaType);
                this.columnValueSingle = new global::System.Data.DataColumn("ValueSingle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueSingle);
                this.columnValueMin = new global::System.Data.DataColumn("ValueMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueMin);
                this.columnValueMax = new global::System.Data.DataColumn("ValueMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueMax);
                this.columnValueList = new global::System.Data.DataColumn("ValueList", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueList);
                this.columnApplyToAllTables = new global::System.Data.DataColumn("ApplyToAllTables", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyToAllTables);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDDictCriteria}, true));
                this.columnIDDictCriteria.AutoIncrement = true;
                this.columnIDDictCriteria.AutoIncrementSeed = -1;
                this.columnIDDictCriteria.AutoIncrementStep = -1;
                this.columnIDDictCriteria.AllowDBNull = false;
                this.columnIDDictColumn.AllowDBNull = false;
                this.columnCriteriaType.AllowDBNull = false;
                this.columnApplyToAllTables.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaRow NewDictCriteriaRow() {
                return ((DictCriteriaRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictCriteriaRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictCriteriaRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictCriteriaRow(DictCriteriaRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictCriteriaRow : global::System.Data.DataRow {
            
            private DictCriteriaDataTable tableDictCriteria;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictCriteriaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictCriteria = ((DictCriteriaDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictCriteria {
                get {
                    return ((int)(this[this.tableDictCriteria.IDDictCriteriaColumn]));
                }
                set {
                    this[this.tableDictCriteria.IDDictCriteriaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn {
                get {
                    return ((int)(this[this.tableDictCriteria.IDDictColumnColumn]));
                }
                set {
                    this[this.tableDictCriteria.IDDictColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AndOr {
                get {
                    try {
                        return ((bool)(this[this.tableDictCriteria.AndOrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AndOr\' in table \'DictCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictCriteria.AndOrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CriteriaType {
                get {
                    return ((short)(this[this.tableDictCriteria.CriteriaTypeColumn]));
                }
                set {
                    this[this.tableDictCriteria.CriteriaTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueSingle {
                get {
                    try {
                        return ((string)(this[this.tableDictCriteria.ValueSingleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSingle\' in table \'DictCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictCriteria.ValueSingleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMin {
                get {
                    try {
                        return ((string)(this[this.tableDictCriteria.ValueMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMin\' in table \'DictCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictCriteria.ValueMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMax {
                get {
                    try {
                        return ((string)(this[this.tableDictCriteria.ValueMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMax\' in table \'DictCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictCriteria.ValueMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueList {
                get {
                    try {
                        return ((string)(this[this.tableDictCriteria.ValueListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueList\' in table \'DictCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictCriteria.ValueListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ApplyToAllTables {
                get {
                    return ((bool)(this[this.tableDictCriteria.ApplyToAllTablesColumn]));
                }
                set {
                    this[this.tableDictCriteria.ApplyToAllTablesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableDictCriteria.SequenceColumn]));
                }
                set {
                    this[this.tableDictCriteria.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAndOrNull() {
                return this.IsNull(this.tableDictCriteria.AndOrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAndOrNull() {
                this[this.tableDictCriteria.AndOrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueSingleNull() {
                return this.IsNull(this.tableDictCriteria.ValueSingleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueSingleNull() {
                this[this.tableDictCriteria.ValueSingleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMinNull() {
                return this.IsNull(this.tableDictCriteria.ValueMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMinNull() {
                this[this.tableDictCriteria.ValueMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMaxNull() {
                return this.IsNull(this.tableDictCriteria.ValueMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMaxNull() {
                this[this.tableDictCriteria.ValueMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueListNull() {
                return this.IsNull(this.tableDictCriteria.ValueListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueListNull() {
                this[this.tableDictCriteria.ValueListColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictionaryDataTable : global::System.Data.TypedTableBase<DictionaryRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnDSN;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnDriverName;
            
            private global::System.Data.DataColumn columnUsername;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnIsDemo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryDataTable() {
                this.TableName = "Dictionary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictionaryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictionaryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DSNColumn {
                get {
                    return this.columnDSN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModificatorNameColumn {
                get {
                    return this.columnModificatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DriverNameColumn {
                get {
                    return this.columnDriverName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsernameColumn {
                get {
                    return this.columnUsername;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDemoColumn {
                get {
                    return this.columnIsDemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow this[int index] {
                get {
                    return ((DictionaryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictionaryRow(DictionaryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow FindByDictName(string DictName) {
                return ((DictionaryRow)(this.Rows.Find(new object[] {
                            DictName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictionaryDataTable cln = ((DictionaryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictionaryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnDSN = base.Columns["DSN"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnDriverName = base.Columns["DriverName"];
                this.columnUsername = base.Columns["Username"];
                this.columnPassword = base.Columns["Password"];
                this.columnIsDemo = base.Columns["IsDemo"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnDSN = new global::System.Data.DataColumn("DSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSN);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnDriverName = new global::System.Data.DataColumn("DriverName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverName);
                this.columnUsername = new global::System.Data.DataColumn("Username", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsername);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnIsDemo = new global::System.Data.DataColumn("IsDemo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDemo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDictName}, true));
                this.columnDictName.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnDictName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow NewDictionaryRow() {
                return ((DictionaryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictionaryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictionaryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictionaryRow(DictionaryRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class DictionaryRow : global::System.Data.DataRow {
            
            private DictionaryDataTable tableDictionary;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictionaryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictionary = ((DictionaryDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictTableDataTable : global::System.Data.TypedTableBase<DictTableRow> {
            
            private global::System.Data.DataColumn columnIDDictTable;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnIsView;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableDataTable() {
                this.TableName = "DictTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictTableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictTableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictTableColumn {
                get {
                    return this.columnIDDictTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableSchemaColumn {
                get {
                    return this.columnTableSchema;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsViewColumn {
                get {
                    return this.columnIsView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow this[int index] {
                get {
                    return ((DictTableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictTableRow(DictTableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow FindByIDDictTable(int IDDictTable) {
                return ((DictTableRow)(this.Rows.Find(new object[] {
                            IDDictTable})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictTableDataTable cln = ((DictTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictTableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictTable = base.Columns["IDDictTable"];
                this.columnDictName = base.Columns["DictName"];
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnTableName = base.Columns["TableName"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsView = base.Columns["IsView"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictTable = new global::System.Data.DataColumn("IDDictTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictTable);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsView = new global::System.Data.DataColumn("IsView", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsView);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDDictTable}, true));
                this.columnIDDictTable.AutoIncrement = true;
                this.columnIDDictTable.AutoIncrementSeed = -1;
                this.columnIDDictTable.AutoIncrementStep = -1;
                this.columnIDDictTable.AllowDBNull = false;
                this.columnIsView.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow NewDictTableRow() {
                return ((DictTableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictTableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictTableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictTableRow(DictTableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPTypeDataTable : global::System.Data.TypedTableBase<EPTypeRow> {
            
            private global::System.Data.DataColumn columnEPTypeName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeDataTable() {
                this.TableName = "EPType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPTypeNameColumn {
                get {
                    return this.columnEPTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRow this[int index] {
                get {
                    return ((EPTypeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPTypeRow(EPTypeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRow FindByEPTypeName(string EPTypeName) {
                return ((EPTypeRow)(this.Rows.Find(new object[] {
                            EPTypeName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPTypeDataTable cln = ((EPTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPTypeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPTypeName = base.Columns["EPTypeName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPTypeName = new global::System.Data.DataColumn("EPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPTypeName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPTypeName}, true));
                this.columnEPTypeName.AllowDBNull = false;
                this.columnEPTypeName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRow NewEPTypeRow() {
                return ((EPTypeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPTypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPTypeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPTypeRow(EPTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPTypeDataTable : global::System.Data.TypedTableBase<LPTypeRow> {
            
            private global::System.Data.DataColumn columnLPTypeName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeDataTable() {
                this.TableName = "LPType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPTypeNameColumn {
                get {
                    return this.columnLPTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRow this[int index] {
                get {
                    return ((LPTypeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPTypeRow(LPTypeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRow FindByLPTypeName(string LPTypeName) {
                return ((LPTypeRow)(this.Rows.Find(new object[] {
                            LPTypeName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPTypeDataTable cln = ((LPTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPTypeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPTypeName = base.Columns["LPTypeName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPTypeName = new global::System.Data.DataColumn("LPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPTypeName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLPTypeName}, true));
                this.columnLPTypeName.AllowDBNull = false;
                this.columnLPTypeName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRow NewLPTypeRow() {
                return ((LPTypeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPTypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPTypeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPTypeRow(LPTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPVariableDataTable : global::System.Data.TypedTableBase<LPVariableRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnIDLPLineCopy;
            
            private global::System.Data.DataColumn columnIDVarRuntimeCopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableDataTable() {
                this.TableName = "LPVariable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPVariableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPVariableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineCopyColumn {
                get {
                    return this.columnIDLPLineCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeCopyColumn {
                get {
                    return this.columnIDVarRuntimeCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow this[int index] {
                get {
                    return ((LPVariableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPVariableRow(LPVariableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow FindByIDLPLineIDVarRuntime(int IDLPLine, int IDVarRuntime) {
                return ((LPVariableRow)(this.Rows.Find(new object[] {
                            IDLPLine,
                            IDVarRuntime})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPVariableDataTable cln = ((LPVariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPVariableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnValue = base.Columns["Value"];
                this.columnIDLPLineCopy = base.Columns["IDLPLineCopy"];
                this.columnIDVarRuntimeCopy = base.Columns["IDVarRuntimeCopy"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnIDLPLineCopy = new global::System.Data.DataColumn("IDLPLineCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLineCopy);
                this.columnIDVarRuntimeCopy = new global::System.Data.DataColumn("IDVarRuntimeCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntimeCopy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine,
                                this.columnIDVarRuntime}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDVarRuntime.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow NewLPVariableRow() {
                return ((LPVariableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPVariableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPVariableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPVariableRow(LPVariableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProcessDataTable : global::System.Data.TypedTableBase<ProcessRow> {
            
            private global::System.Data.DataColumn columnIDProcess;
            
            private global::System.Data.DataColumn columnSystemProcId;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnProgramName;
            
            private global::System.Data.DataColumn columnClassName;
            
            private global::System.Data.DataColumn columnFuncName;
            
            private global::System.Data.DataColumn columnIsDLL;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnCreatesLink;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessDataTable() {
                this.TableName = "Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProcessDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProcessDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDProcessColumn {
                get {
                    return this.columnIDProcess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SystemProcIdColumn {
                get {
                    return this.columnSystemProcId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProgramNameColumn {
                get {
                    return this.columnProgramName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClassNameColumn {
                get {
                    return this.columnClassName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuncNameColumn {
                get {
                    return this.columnFuncName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDLLColumn {
                get {
                    return this.columnIsDLL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatesLinkColumn {
                get {
                    return this.columnCreatesLink;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow this[int index] {
                get {
                    return ((ProcessRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProcessRow(ProcessRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow FindByIDProcess(int IDProcess) {
                return ((ProcessRow)(this.Rows.Find(new object[] {
                            IDProcess})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProcessDataTable cln = ((ProcessDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProcessDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDProcess = base.Columns["IDProcess"];
                this.columnSystemProcId = base.Columns["SystemProcId"];
                this.columnName = base.Columns["Name"];
                this.columnProgramName = base.Columns["ProgramName"];
                this.columnClassName = base.Columns["ClassName"];
                this.columnFuncName = base.Columns["FuncName"];
                this.columnIsDLL = base.Columns["IsDLL"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnCreatesLink = base.Columns["CreatesLink"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDProcess = new global::System.Data.DataColumn("IDProcess", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDProcess);
                this.columnSystemProcId = new global::System.Data.DataColumn("SystemProcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemProcId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnProgramName = new global::System.Data.DataColumn("ProgramName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgramName);
                this.columnClassName = new global::System.Data.DataColumn("ClassName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClassName);
                this.columnFuncName = new global::System.Data.DataColumn("FuncName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuncName);
                this.columnIsDLL = new global::System.Data.DataColumn("IsDLL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDLL);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnCreatesLink = new global::System.Data.DataColumn("CreatesLink", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatesLink);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDProcess}, true));
                this.columnIDProcess.AutoIncrement = true;
                this.columnIDProcess.AutoIncrementSeed = -1;
                this.columnIDProcess.AutoIncrementStep = -1;
                this.columnIDProcess.AllowDBNull = false;
                this.columnIsDLL.AllowDBNull = false;
                this.columnCreatesLink.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow NewProcessRow() {
                return ((ProcessRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProcessRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProcessRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProcessRow(ProcessRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProcessParamDataTable : global::System.Data.TypedTableBase<ProcessParamRow> {
            
            private global::System.Data.DataColumn columnIDProcess;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnRequired;
            
            private global::System.Data.DataColumn columnDefaultValue;
            
            private global::System.Data.DataColumn columnExtFilter;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamDataTable() {
                this.TableName = "ProcessParam";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProcessParamDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProcessParamDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDProcessColumn {
                get {
                    return this.columnIDProcess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequiredColumn {
                get {
                    return this.columnRequired;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultValueColumn {
                get {
                    return this.columnDefaultValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExtFilterColumn {
                get {
                    return this.columnExtFilter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRow this[int index] {
                get {
                    return ((ProcessParamRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProcessParamRow(ProcessParamRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRow FindByIDProcessSequence(int IDProcess, short Sequence) {
                return ((ProcessParamRow)(this.Rows.Find(new object[] {
                            IDProcess,
                            Sequence})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProcessParamDataTable cln = ((ProcessParamDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProcessParamDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDProcess = base.Columns["IDProcess"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnName = base.Columns["Name"];
                this.columnRequired = base.Columns["Required"];
                this.columnDefaultValue = base.Columns["DefaultValue"];
                this.columnExtFilter = base.Columns["ExtFilter"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDProcess = new global::System.Data.DataColumn("IDProcess", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDProcess);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnRequired = new global::System.Data.DataColumn("Required", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequired);
                this.columnDefaultValue = new global::System.Data.DataColumn("DefaultValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultValue);
                this.columnExtFilter = new global::System.Data.DataColumn("ExtFilter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExtFilter);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDProcess,
                                this.columnSequence}, true));
                this.columnIDProcess.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
                this.columnRequired.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRow NewProcessParamRow() {
                return ((ProcessParamRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProcessParamRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProcessParamRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProcessParamRow(ProcessParamRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportDataTable : global::System.Data.TypedTableBase<ReportRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnUseDistinct;
            
            private global::System.Data.DataColumn columnQuery;
            
            private global::System.Data.DataColumn columnQueryForUseInUserQuery;
            
            private global::System.Data.DataColumn columnReplaceNullColumns;
            
            private global::System.Data.DataColumn columnTrimColumns;
            
            private global::System.Data.DataColumn columnCriteriasCI;
            
            private global::System.Data.DataColumn columnTrimCriterias;
            
            private global::System.Data.DataColumn columnQueryForDrilldown;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportDataTable() {
                this.TableName = "Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModificatorNameColumn {
                get {
                    return this.columnModificatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseDistinctColumn {
                get {
                    return this.columnUseDistinct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QueryColumn {
                get {
                    return this.columnQuery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QueryForUseInUserQueryColumn {
                get {
                    return this.columnQueryForUseInUserQuery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceNullColumnsColumn {
                get {
                    return this.columnReplaceNullColumns;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrimColumnsColumn {
                get {
                    return this.columnTrimColumns;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CriteriasCIColumn {
                get {
                    return this.columnCriteriasCI;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrimCriteriasColumn {
                get {
                    return this.columnTrimCriterias;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QueryForDrilldownColumn {
                get {
                    return this.columnQueryForDrilldown;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow this[int index] {
                get {
                    return ((ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportRow(ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow FindByIDReport(int IDReport) {
                return ((ReportRow)(this.Rows.Find(new object[] {
                            IDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportDataTable cln = ((ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnDictName = base.Columns["DictName"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnUseDistinct = base.Columns["UseDistinct"];
                this.columnQuery = base.Columns["Query"];
                this.columnQueryForUseInUserQuery = base.Columns["QueryForUseInUserQuery"];
                this.columnReplaceNullColumns = base.Columns["ReplaceNullColumns"];
                this.columnTrimColumns = base.Columns["TrimColumns"];
                this.columnCriteriasCI = base.Columns["CriteriasCI"];
                this.columnTrimCriterias = base.Columns["TrimCriterias"];
                this.columnQueryForDrilldown = base.Columns["QueryForDrilldown"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnUseDistinct = new global::System.Data.DataColumn("UseDistinct", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseDistinct);
                this.columnQuery = new global::System.Data.DataColumn("Query", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuery);
                this.columnQueryForUseInUserQuery = new global::System.Data.DataColumn("QueryForUseInUserQuery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueryForUseInUserQuery);
                this.columnReplaceNullColumns = new global::System.Data.DataColumn("ReplaceNullColumns", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceNullColumns);
                this.columnTrimColumns = new global::System.Data.DataColumn("TrimColumns", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrimColumns);
                this.columnCriteriasCI = new global::System.Data.DataColumn("CriteriasCI", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCriteriasCI);
                this.columnTrimCriterias = new global::System.Data.DataColumn("TrimCriterias", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrimCriterias);
                this.columnQueryForDrilldown = new global::System.Data.DataColumn("QueryForDrilldown", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueryForDrilldown);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport}, true));
                this.columnIDReport.AutoIncrement = true;
                this.columnIDReport.AutoIncrementSeed = -1;
                this.columnIDReport.AutoIncrementStep = -1;
                this.columnIDReport.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnUseDistinct.AllowDBNull = false;
                this.columnReplaceNullColumns.AllowDBNull = false;
                this.columnTrimColumns.AllowDBNull = false;
                this.columnCriteriasCI.AllowDBNull = false;
                this.columnTrimCriterias.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow NewReportRow() {
                return ((ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportRow(ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportColumnDataTable : global::System.Data.TypedTableBase<ReportColumnRow> {
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            private global::System.Data.DataColumn columnIDDictColumn;
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDViewReportColumn;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnGroupByOrder;
            
            private global::System.Data.DataColumn columnGroupFunction;
            
            private global::System.Data.DataColumn columnSortNum;
            
            private global::System.Data.DataColumn columnSortDirection;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnOutputSequence;
            
            private global::System.Data.DataColumn columnSubtotalFunction;
            
            private global::System.Data.DataColumn columnExclude;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            private global::System.Data.DataColumn columnColumnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnDataTable() {
                this.TableName = "ReportColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportColumnDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnColumn {
                get {
                    return this.columnIDReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTableColumn {
                get {
                    return this.columnIDReportTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictColumnColumn {
                get {
                    return this.columnIDDictColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDViewReportColumnColumn {
                get {
                    return this.columnIDViewReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupByOrderColumn {
                get {
                    return this.columnGroupByOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupFunctionColumn {
                get {
                    return this.columnGroupFunction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortNumColumn {
                get {
                    return this.columnSortNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortDirectionColumn {
                get {
                    return this.columnSortDirection;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputSequenceColumn {
                get {
                    return this.columnOutputSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubtotalFunctionColumn {
                get {
                    return this.columnSubtotalFunction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExcludeColumn {
                get {
                    return this.columnExclude;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnTypeColumn {
                get {
                    return this.columnColumnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow this[int index] {
                get {
                    return ((ReportColumnRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportColumnRow(ReportColumnRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow FindByIDReportColumn(int IDReportColumn) {
                return ((ReportColumnRow)(this.Rows.Find(new object[] {
                            IDReportColumn})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportColumnDataTable cln = ((ReportColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportColumnDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnIDDictColumn = base.Columns["IDDictColumn"];
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDViewReportColumn = base.Columns["IDViewReportColumn"];
                this.columnDescription = base.Columns["Description"];
                this.columnGroupByOrder = base.Columns["GroupByOrder"];
                this.columnGroupFunction = base.Columns["GroupFunction"];
                this.columnSortNum = base.Columns["SortNum"];
                this.columnSortDirection = base.Columns["SortDirection"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnOutputSequence = base.Columns["OutputSequence"];
                this.columnSubtotalFunction = base.Columns["SubtotalFunction"];
                this.columnExclude = base.Columns["Exclude"];
                this.columnIsSelected = base.Columns["IsSelected"];
                this.columnColumnType = base.Columns["ColumnType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnIDDictColumn = new global::System.Data.DataColumn("IDDictColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn);
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDViewReportColumn = new global::System.Data.DataColumn("IDViewReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDViewReportColumn);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnGroupByOrder = new global::System.Data.DataColumn("GroupByOrder", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupByOrder);
                this.columnGroupFunction = new global::System.Data.DataColumn("GroupFunction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupFunction);
                this.columnSortNum = new global::System.Data.DataColumn("SortNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortNum);
                this.columnSortDirection = new global::System.Data.DataColumn("SortDirection", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortDirection);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnOutputSequence = new global::System.Data.DataColumn("OutputSequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputSequence);
                this.columnSubtotalFunction = new global::System.Data.DataColumn("SubtotalFunction", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubtotalFunction);
                this.columnExclude = new global::System.Data.DataColumn("Exclude", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExclude);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReportColumn}, true));
                this.columnIDReportColumn.AutoIncrement = true;
                this.columnIDReportColumn.AutoIncrementSeed = -1;
                this.columnIDReportColumn.AutoIncrementStep = -1;
                this.columnIDReportColumn.AllowDBNull = false;
                this.columnIDReportTable.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
                this.columnOutputSequence.AllowDBNull = false;
                this.columnExclude.AllowDBNull = false;
                this.columnIsSelected.AllowDBNull = false;
                this.columnColumnType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow NewReportColumnRow() {
                return ((ReportColumnRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportColumnRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportColumnRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportColumnRow(ReportColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleDataTable : global::System.Data.TypedTableBase<ScheduleRow> {
            
            private global::System.Data.DataColumn columnIDSchedule;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnTaskName;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnEndDate;
            
            private global::System.Data.DataColumn columnMDayIndex;
            
            private global::System.Data.DataColumn columnWDays;
            
            private global::System.Data.DataColumn columnRepeatTaskEvery;
            
            private global::System.Data.DataColumn columnRepeatTaskEveryUnit;
            
            private global::System.Data.DataColumn columnRepeatForADurationOf;
            
            private global::System.Data.DataColumn columnRepeatForADurationOfUnit;
            
            private global::System.Data.DataColumn columnRepeatForever;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDataTable() {
                this.TableName = "Schedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleColumn {
                get {
                    return this.columnIDSchedule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskNameColumn {
                get {
                    return this.columnTaskName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDateColumn {
                get {
                    return this.columnEndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MDayIndexColumn {
                get {
                    return this.columnMDayIndex;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WDaysColumn {
                get {
                    return this.columnWDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RepeatTaskEveryColumn {
                get {
                    return this.columnRepeatTaskEvery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RepeatTaskEveryUnitColumn {
                get {
                    return this.columnRepeatTaskEveryUnit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RepeatForADurationOfColumn {
                get {
                    return this.columnRepeatForADurationOf;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RepeatForADurationOfUnitColumn {
                get {
                    return this.columnRepeatForADurationOfUnit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RepeatForeverColumn {
                get {
                    return this.columnRepeatForever;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow this[int index] {
                get {
                    return ((ScheduleRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleRow(ScheduleRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow FindByIDSchedule(int IDSchedule) {
                return ((ScheduleRow)(this.Rows.Find(new object[] {
                            IDSchedule})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleDataTable cln = ((ScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDSchedule = base.Columns["IDSchedule"];
                this.columnLPName = base.Columns["LPName"];
                this.columnUserName = base.Columns["UserName"];
                this.columnTaskName = base.Columns["TaskName"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnEndDate = base.Columns["EndDate"];
                this.columnMDayIndex = base.Columns["MDayIndex"];
                this.columnWDays = base.Columns["WDays"];
                this.columnRepeatTaskEvery = base.Columns["RepeatTaskEvery"];
                this.columnRepeatTaskEveryUnit = base.Columns["RepeatTaskEveryUnit"];
                this.columnRepeatForADurationOf = base.Columns["RepeatForADurationOf"];
                this.columnRepeatForADurationOfUnit = base.Columns["RepeatForADurationOfUnit"];
                this.columnRepeatForever = base.Columns["RepeatForever"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDSchedule = new global::System.Data.DataColumn("IDSchedule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSchedule);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnTaskName = new global::System.Data.DataColumn("TaskName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskName);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnEndDate = new global::System.Data.DataColumn("EndDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDate);
                this.columnMDayIndex = new global::System.Data.DataColumn("MDayIndex", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDayIndex);
                this.columnWDays = new global::System.Data.DataColumn("WDays", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWDays);
                this.columnRepeatTaskEvery = new global::System.Data.DataColumn("RepeatTaskEvery", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRepeatTaskEvery);
                this.columnRepeatTaskEveryUnit = new global::System.Data.DataColumn("RepeatTaskEveryUnit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRepeatTaskEveryUnit);
                this.columnRepeatForADurationOf = new global::System.Data.DataColumn("RepeatForADurationOf", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRepeatForADurationOf);
                this.columnRepeatForADurationOfUnit = new global::System.Data.DataColumn("RepeatForADurationOfUnit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRepeatForADurationOfUnit);
                this.columnRepeatForever = new global::System.Data.DataColumn("RepeatForever", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRepeatForever);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDSchedule}, true));
                this.columnIDSchedule.AutoIncrement = true;
                this.columnIDSchedule.AutoIncrementSeed = -1;
                this.columnIDSchedule.AutoIncrementStep = -1;
                this.columnIDSchedule.AllowDBNull = false;
                this.columnStartDate.AllowDBNull = false;
                this.columnRepeatForever.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow NewScheduleRow() {
                return ((ScheduleRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleRow(ScheduleRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstDataTable : global::System.Data.TypedTableBase<ScheduleInstRow> {
            
            private global::System.Data.DataColumn columnIDScheduleInst;
            
            private global::System.Data.DataColumn columnIDSchedule;
            
            private global::System.Data.DataColumn columnDateTime;
            
            private global::System.Data.DataColumn columnEnabled;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstDataTable() {
                this.TableName = "ScheduleInst";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleInstDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleInstColumn {
                get {
                    return this.columnIDScheduleInst;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleColumn {
                get {
                    return this.columnIDSchedule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRow this[int index] {
                get {
                    return ((ScheduleInstRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleInstRow(ScheduleInstRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRow FindByIDScheduleInst(int IDScheduleInst) {
                return ((ScheduleInstRow)(this.Rows.Find(new object[] {
                            IDScheduleInst})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleInstDataTable cln = ((ScheduleInstDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleInstDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDScheduleInst = base.Columns["IDScheduleInst"];
                this.columnIDSchedule = base.Columns["IDSchedule"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnEnabled = base.Columns["Enabled"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDScheduleInst = new global::System.Data.DataColumn("IDScheduleInst", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleInst);
                this.columnIDSchedule = new global::System.Data.DataColumn("IDSchedule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSchedule);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDScheduleInst}, true));
                this.columnIDScheduleInst.AutoIncrement = true;
                this.columnIDScheduleInst.AutoIncrementSeed = -1;
                this.columnIDScheduleInst.AutoIncrementStep = -1;
                this.columnIDScheduleInst.AllowDBNull = false;
                this.columnIDSchedule.AllowDBNull = false;
                this.columnDateTime.AllowDBNull = false;
                this.columnEnabled.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRow NewScheduleInstRow() {
                return ((ScheduleInstRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleInstRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleInstRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleInstRow(ScheduleInstRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ServerAddressDataTable : global::System.Data.TypedTableBase<ServerAddressRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnServerAddress;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerAddressDataTable() {
                this.TableName = "ServerAddress";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerAddressDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ServerAddressDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerAddressColumn {
                get {
                    return this.columnServerAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerAddressRow this[int index] {
                get {
                    return ((ServerAddressRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddServerAddressRow(ServerAddressRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ServerAddressDataTable cln = ((ServerAddressDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerAddressDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnServerAddress = base.Columns["ServerAddress"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnServerAddress = new global::System.Data.DataColumn("ServerAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerAddress);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerAddressRow NewServerAddressRow() {
                return ((ServerAddressRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerAddressRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ServerAddressRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveServerAddressRow(ServerAddressRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDataTable : global::System.Data.TypedTableBase<UserRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnFullName;
            
            private global::System.Data.DataColumn columnEmail;
            
            private global::System.Data.DataColumn columnIsAdmin;
            
            private global::System.Data.DataColumn columnIsDesigner;
            
            private global::System.Data.DataColumn columnIsNonDesigner;
            
            private global::System.Data.DataColumn columnIsDashDesigner;
            
            private global::System.Data.DataColumn columnIsDashUser;
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            private global::System.Data.DataColumn columnLastRole;
            
            private global::System.Data.DataColumn columnLang;
            
            private global::System.Data.DataColumn columnDefWorkbook;
            
            private global::System.Data.DataColumn columnDefSheet;
            
            private global::System.Data.DataColumn columnPreviewRecCount;
            
            private global::System.Data.DataColumn columnUserType;
            
            private global::System.Data.DataColumn columnRuntimeVarListLimit;
            
            private global::System.Data.DataColumn columnDashboardNameDef;
            
            private global::System.Data.DataColumn columnAllowModifySQL;
            
            private global::System.Data.DataColumn columnAllowInteractiveFileCopy;
            
            private global::System.Data.DataColumn columnSMSAddress;
            
            private global::System.Data.DataColumn columnCSSName;
            
            private global::System.Data.DataColumn columnPagesizeEPs;
            
            private global::System.Data.DataColumn columnPagesizeLPs;
            
            private global::System.Data.DataColumn columnPagesizeOutputs;
            
            private global::System.Data.DataColumn columnShowColDictName;
            
            private global::System.Data.DataColumn columnShowColRunVar;
            
            private global::System.Data.DataColumn columnShowColEPType;
            
            private global::System.Data.DataColumn columnShowColLPType;
            
            private global::System.Data.DataColumn columnShowColSize;
            
            private global::System.Data.DataColumn columnShowColType;
            
            private global::System.Data.DataColumn columnShowColDateMod;
            
            private global::System.Data.DataColumn columnShowColEPLastRun;
            
            private global::System.Data.DataColumn columnShowColLPLastRun;
            
            private global::System.Data.DataColumn columnActive;
            
            private global::System.Data.DataColumn columnReplaceNullColumnsDef;
            
            private global::System.Data.DataColumn columnTrimColumnsDef;
            
            private global::System.Data.DataColumn columnCriteriasCIDef;
            
            private global::System.Data.DataColumn columnTrimCriteriasDef;
            
            private global::System.Data.DataColumn columnIsDrillDesigner;
            
            private global::System.Data.DataColumn columnIsDrillUser;
            
            private global::System.Data.DataColumn columnCountAllRowsInPreview;
            
            private global::System.Data.DataColumn columnDisplayDemoDashboards;
            
            private global::System.Data.DataColumn columnDisplayDemoDrilldowns;
            
            private global::System.Data.DataColumn columnIsKpiDesigner;
            
            private global::System.Data.DataColumn columnIsKpiUser;
            
            private global::System.Data.DataColumn columnIsProDesigner;
            
            private global::System.Data.DataColumn columnIsProUser;
            
            private global::System.Data.DataColumn columnDisplayDemoKpis;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDataTable() {
                this.TableName = "User";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FullNameColumn {
                get {
                    return this.columnFullName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsAdminColumn {
                get {
                    return this.columnIsAdmin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDesignerColumn {
                get {
                    return this.columnIsDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsNonDesignerColumn {
                get {
                    return this.columnIsNonDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDashDesignerColumn {
                get {
                    return this.columnIsDashDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDashUserColumn {
                get {
                    return this.columnIsDashUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastRoleColumn {
                get {
                    return this.columnLastRole;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LangColumn {
                get {
                    return this.columnLang;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefWorkbookColumn {
                get {
                    return this.columnDefWorkbook;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefSheetColumn {
                get {
                    return this.columnDefSheet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PreviewRecCountColumn {
                get {
                    return this.columnPreviewRecCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserTypeColumn {
                get {
                    return this.columnUserType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RuntimeVarListLimitColumn {
                get {
                    return this.columnRuntimeVarListLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameDefColumn {
                get {
                    return this.columnDashboardNameDef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifySQLColumn {
                get {
                    return this.columnAllowModifySQL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowInteractiveFileCopyColumn {
                get {
                    return this.columnAllowInteractiveFileCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SMSAddressColumn {
                get {
                    return this.columnSMSAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CSSNameColumn {
                get {
                    return this.columnCSSName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PagesizeEPsColumn {
                get {
                    return this.columnPagesizeEPs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PagesizeLPsColumn {
                get {
                    return this.columnPagesizeLPs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PagesizeOutputsColumn {
                get {
                    return this.columnPagesizeOutputs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColDictNameColumn {
                get {
                    return this.columnShowColDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColRunVarColumn {
                get {
                    return this.columnShowColRunVar;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColEPTypeColumn {
                get {
                    return this.columnShowColEPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColLPTypeColumn {
                get {
                    return this.columnShowColLPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColSizeColumn {
                get {
                    return this.columnShowColSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColTypeColumn {
                get {
                    return this.columnShowColType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColDateModColumn {
                get {
                    return this.columnShowColDateMod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColEPLastRunColumn {
                get {
                    return this.columnShowColEPLastRun;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowColLPLastRunColumn {
                get {
                    return this.columnShowColLPLastRun;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActiveColumn {
                get {
                    return this.columnActive;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceNullColumnsDefColumn {
                get {
                    return this.columnReplaceNullColumnsDef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrimColumnsDefColumn {
                get {
                    return this.columnTrimColumnsDef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CriteriasCIDefColumn {
                get {
                    return this.columnCriteriasCIDef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrimCriteriasDefColumn {
                get {
                    return this.columnTrimCriteriasDef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDrillDesignerColumn {
                get {
                    return this.columnIsDrillDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDrillUserColumn {
                get {
                    return this.columnIsDrillUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountAllRowsInPreviewColumn {
                get {
                    return this.columnCountAllRowsInPreview;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DisplayDemoDashboardsColumn {
                get {
                    return this.columnDisplayDemoDashboards;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DisplayDemoDrilldownsColumn {
                get {
                    return this.columnDisplayDemoDrilldowns;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsKpiDesignerColumn {
                get {
                    return this.columnIsKpiDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsKpiUserColumn {
                get {
                    return this.columnIsKpiUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsProDesignerColumn {
                get {
                    return this.columnIsProDesigner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsProUserColumn {
                get {
                    return this.columnIsProUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DisplayDemoKpisColumn {
                get {
                    return this.columnDisplayDemoKpis;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow this[int index] {
                get {
                    return ((UserRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserRow(UserRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow FindByUserName(string UserName) {
                return ((UserRow)(this.Rows.Find(new object[] {
                            UserName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserDataTable cln = ((UserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnPassword = base.Columns["Password"];
                this.columnFullName = base.Columns["FullName"];
                this.columnEmail = base.Columns["Email"];
                this.columnIsAdmin = base.Columns["IsAdmin"];
                this.columnIsDesigner = base.Columns["IsDesigner"];
                this.columnIsNonDesigner = base.Columns["IsNonDesigner"];
                this.columnIsDashDesigner = base.Columns["IsDashDesigner"];
                this.columnIsDashUser = base.Columns["IsDashUser"];
                this.columnUsergroupName = base.Columns["UsergroupName"];
                this.columnLastRole = base.Columns["LastRole"];
                this.columnLang = base.Columns["Lang"];
                this.columnDefWorkbook = base.Columns["DefWorkbook"];
                this.columnDefSheet = base.Columns["DefSheet"];
                this.columnPreviewRecCount = base.Columns["PreviewRecCount"];
                this.columnUserType = base.Columns["UserType"];
                this.columnRuntimeVarListLimit = base.Columns["RuntimeVarListLimit"];
                this.columnDashboardNameDef = base.Columns["DashboardNameDef"];
                this.columnAllowModifySQL = base.Columns["AllowModifySQL"];
                this.columnAllowInteractiveFileCopy = base.Columns["AllowInteractiveFileCopy"];
                this.columnSMSAddress = base.Columns["SMSAddress"];
                this.columnCSSName = base.Columns["CSSName"];
                this.columnPagesizeEPs = base.Columns["PagesizeEPs"];
                this.columnPagesizeLPs = base.Columns["PagesizeLPs"];
                this.columnPagesizeOutputs = base.Columns["PagesizeOutputs"];
                this.columnShowColDictName = base.Columns["ShowColDictName"];
                this.columnShowColRunVar = base.Columns["ShowColRunVar"];
                this.columnShowColEPType = base.Columns["ShowColEPType"];
                this.columnShowColLPType = base.Columns["ShowColLPType"];
                this.columnShowColSize = base.Columns["ShowColSize"];
                this.columnShowColType = base.Columns["ShowColType"];
                this.columnShowColDateMod = base.Columns["ShowColDateMod"];
                this.columnShowColEPLastRun = base.Columns["ShowColEPLastRun"];
                this.columnShowColLPLastRun = base.Columns["ShowColLPLastRun"];
                this.columnActive = base.Columns["Active"];
                this.columnReplaceNullColumnsDef = base.Columns["ReplaceNullColumnsDef"];
                this.columnTrimColumnsDef = base.Columns["TrimColumnsDef"];
                this.columnCriteriasCIDef = base.Columns["CriteriasCIDef"];
                this.columnTrimCriteriasDef = base.Columns["TrimCriteriasDef"];
                this.columnIsDrillDesigner = base.Columns["IsDrillDesigner"];
                this.columnIsDrillUser = base.Columns["IsDrillUser"];
                this.columnCountAllRowsInPreview = base.Columns["CountAllRowsInPreview"];
                this.columnDisplayDemoDashboards = base.Columns["DisplayDemoDashboards"];
                this.columnDisplayDemoDrilldowns = base.Columns["DisplayDemoDrilldowns"];
                this.columnIsKpiDesigner = base.Columns["IsKpiDesigner"];
                this.columnIsKpiUser = base.Columns["IsKpiUser"];
                this.columnIsProDesigner = base.Columns["IsProDesigner"];
                this.columnIsProUser = base.Columns["IsProUser"];
                this.columnDisplayDemoKpis = base.Columns["DisplayDemoKpis"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnFullName = new global::System.Data.DataColumn("FullName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnIsAdmin = new global::System.Data.DataColumn("IsAdmin", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAdmin);
                this.columnIsDesigner = new global::System.Data.DataColumn("IsDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDesigner);
                this.columnIsNonDesigner = new global::System.Data.DataColumn("IsNonDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsNonDesigner);
                this.columnIsDashDesigner = new global::System.Data.DataColumn("IsDashDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDashDesigner);
                this.columnIsDashUser = new global::System.Data.DataColumn("IsDashUser", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDashUser);
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.columnLastRole = new global::System.Data.DataColumn("LastRole", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastRole);
                this.columnLang = new global::System.Data.DataColumn("Lang", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLang);
                this.columnDefWorkbook = new global::System.Data.DataColumn("DefWorkbook", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefWorkbook);
                this.columnDefSheet = new global::System.Data.DataColumn("DefSheet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefSheet);
                this.columnPreviewRecCount = new global::System.Data.DataColumn("PreviewRecCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPreviewRecCount);
                this.columnUserType = new global::System.Data.DataColumn("UserType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserType);
                this.columnRuntimeVarListLimit = new global::System.Data.DataColumn("RuntimeVarListLimit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRuntimeVarListLimit);
                this.columnDashboardNameDef = new global::System.Data.DataColumn("DashboardNameDef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardNameDef);
                this.columnAllowModifySQL = new global::System.Data.DataColumn("AllowModifySQL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModifySQL);
                this.columnAllowInteractiveFileCopy = new global::System.Data.DataColumn("AllowInteractiveFileCopy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowInteractiveFileCopy);
                this.columnSMSAddress = new global::System.Data.DataColumn("SMSAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMSAddress);
                this.columnCSSName = new global::System.Data.DataColumn("CSSName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSSName);
                this.columnPagesizeEPs = new global::System.Data.DataColumn("PagesizeEPs", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPagesizeEPs);
                this.columnPagesizeLPs = new global::System.Data.DataColumn("PagesizeLPs", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPagesizeLPs);
                this.columnPagesizeOutputs = new global::System.Data.DataColumn("PagesizeOutputs", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPagesizeOutputs);
                this.columnShowColDictName = new global::System.Data.DataColumn("ShowColDictName", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColDictName);
                this.columnShowColRunVar = new global::System.Data.DataColumn("ShowColRunVar", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColRunVar);
                this.columnShowColEPType = new global::System.Data.DataColumn("ShowColEPType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColEPType);
                this.columnShowColLPType = new global::System.Data.DataColumn("ShowColLPType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColLPType);
                this.columnShowColSize = new global::System.Data.DataColumn("ShowColSize", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColSize);
                this.columnShowColType = new global::System.Data.DataColumn("ShowColType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColType);
                this.columnShowColDateMod = new global::System.Data.DataColumn("ShowColDateMod", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColDateMod);
                this.columnShowColEPLastRun = new global::System.Data.DataColumn("ShowColEPLastRun", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColEPLastRun);
                this.columnShowColLPLastRun = new global::System.Data.DataColumn("ShowColLPLastRun", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowColLPLastRun);
                this.columnActive = new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnReplaceNullColumnsDef = new global::System.Data.DataColumn("ReplaceNullColumnsDef", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceNullColumnsDef);
                this.columnTrimColumnsDef = new global::System.Data.DataColumn("TrimColumnsDef", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrimColumnsDef);
                this.columnCriteriasCIDef = new global::System.Data.DataColumn("CriteriasCIDef", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCriteriasCIDef);
                this.columnTrimCriteriasDef = new global::System.Data.DataColumn("TrimCriteriasDef", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrimCriteriasDef);
                this.columnIsDrillDesigner = new global::System.Data.DataColumn("IsDrillDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDrillDesigner);
                this.columnIsDrillUser = new global::System.Data.DataColumn("IsDrillUser", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDrillUser);
                this.columnCountAllRowsInPreview = new global::System.Data.DataColumn("CountAllRowsInPreview", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountAllRowsInPreview);
                this.columnDisplayDemoDashboards = new global::System.Data.DataColumn("DisplayDemoDashboards", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayDemoDashboards);
                this.columnDisplayDemoDrilldowns = new global::System.Data.DataColumn("DisplayDemoDrilldowns", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayDemoDrilldowns);
                this.columnIsKpiDesigner = new global::System.Data.DataColumn("IsKpiDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsKpiDesigner);
                this.columnIsKpiUser = new global::System.Data.DataColumn("IsKpiUser", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsKpiUser);
                this.columnIsProDesigner = new global::System.Data.DataColumn("IsProDesigner", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsProDesigner);
                this.columnIsProUser = new global::System.Data.DataColumn("IsProUser", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsProUser);
                this.columnDisplayDemoKpis = new global::System.Data.DataColumn("DisplayDemoKpis", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayDemoKpis);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnIsAdmin.AllowDBNull = false;
                this.columnIsDesigner.AllowDBNull = false;
                this.columnIsNonDesigner.AllowDBNull = false;
                this.columnIsDashDesigner.AllowDBNull = false;
                this.columnIsDashUser.AllowDBNull = false;
                this.columnUserType.AllowDBNull = false;
                this.columnAllowModifySQL.AllowDBNull = false;
                this.columnAllowInteractiveFileCopy.AllowDBNull = false;
                this.columnPagesizeEPs.AllowDBNull = false;
                this.columnPagesizeLPs.AllowDBNull = false;
                this.columnPagesizeOutputs.AllowDBNull = false;
                this.columnShowColDictName.AllowDBNull = false;
                this.columnShowColRunVar.AllowDBNull = false;
                this.columnShowColEPType.AllowDBNull = false;
                this.columnShowColLPType.AllowDBNull = false;
                this.columnShowColSize.AllowDBNull = false;
                this.columnShowColType.AllowDBNull = false;
                this.columnShowColDateMod.AllowDBNull = false;
                this.columnShowColEPLastRun.AllowDBNull = false;
                this.columnShowColLPLastRun.AllowDBNull = false;
                this.columnActive.AllowDBNull = false;
                this.columnReplaceNullColumnsDef.AllowDBNull = false;
                this.columnTrimColumnsDef.AllowDBNull = false;
                this.columnCriteriasCIDef.AllowDBNull = false;
                this.columnTrimCriteriasDef.AllowDBNull = false;
                this.columnIsDrillDesigner.AllowDBNull = false;
                this.columnIsDrillUser.AllowDBNull = false;
                this.columnCountAllRowsInPreview.AllowDBNull = false;
                this.columnDisplayDemoDashboards.AllowDBNull = false;
                this.columnDisplayDemoDrilldowns.AllowDBNull = false;
                this.columnIsKpiDesigner.AllowDBNull = false;
                this.columnIsKpiUser.AllowDBNull = false;
                this.columnIsProDesigner.AllowDBNull = false;
                this.columnIsProUser.AllowDBNull = false;
                this.columnDisplayDemoKpis.AllowDBNull = false;
                this.columnUserName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow NewUserRow() {
                return ((UserRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserRow(UserRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupDataTable : global::System.Data.TypedTableBase<UsergroupRow> {
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDataTable() {
                this.TableName = "Usergroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UsergroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupRow this[int index] {
                get {
                    return ((UsergroupRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUsergroupRow(UsergroupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupRow FindByUsergroupName(string UsergroupName) {
                return ((UsergroupRow)(this.Rows.Find(new object[] {
                            UsergroupName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsergroupDataTable cln = ((UsergroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsergroupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUsergroupName = base.Columns["UsergroupName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUsergroupName}, true));
                this.columnUsergroupName.AllowDBNull = false;
                this.columnUsergroupName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupRow NewUsergroupRow() {
                return ((UsergroupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsergroupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsergroupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUsergroupRow(UsergroupRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictRelationDetailsDataTable : global::System.Data.TypedTableBase<DictRelationDetailsRow> {
            
            private global::System.Data.DataColumn columnIDDictRelation;
            
            private global::System.Data.DataColumn columnIDColumnPrimary;
            
            private global::System.Data.DataColumn columnIDColumnSecondary;
            
            private global::System.Data.DataColumn columnOperator;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDetailsDataTable() {
                this.TableName = "DictRelationDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictRelationDetailsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictRelationDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictRelationColumn {
                get {
                    return this.columnIDDictRelation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumnPrimaryColumn {
                get {
                    return this.columnIDColumnPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumnSecondaryColumn {
                get {
                    return this.columnIDColumnSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDetailsRow this[int index] {
                get {
                    return ((DictRelationDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictRelationDetailsRow(DictRelationDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDetailsRow FindByIDDictRelationIDColumnPrimaryIDColumnSecondary(int IDDictRelation, int IDColumnPrimary, int IDColumnSecondary) {
                return ((DictRelationDetailsRow)(this.Rows.Find(new object[] {
                            IDDictRelation,
                            IDColumnPrimary,
                            IDColumnSecondary})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictRelationDetailsDataTable cln = ((DictRelationDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictRelationDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictRelation = base.Columns["IDDictRelation"];
                this.columnIDColumnPrimary = base.Columns["IDColumnPrimary"];
                this.columnIDColumnSecondary = base.Columns["IDColumnSecondary"];
                this.columnOperator = base.Columns["Operator"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictRelation = new global::System.Data.DataColumn("IDDictRelation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictRelation);
                this.columnIDColumnPrimary = new global::System.Data.DataColumn("IDColumnPrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDColumnPrimary);
                this.columnIDColumnSecondary = new global::System.Data.DataColumn("IDColumnSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDColumnSecondary);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDDictRelation,
                                this.columnIDColumnPrimary,
                                this.columnIDColumnSecondary}, true));
                this.columnIDDictRelation.AllowDBNull = false;
                this.columnIDColumnPrimary.AllowDBNull = false;
                this.columnIDColumnSecondary.AllowDBNull = false;
                this.columnOperator.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDetailsRow NewDictRelationDetailsRow() {
                return ((DictRelationDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictRelationDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictRelationDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictRelationDetailsRow(DictRelationDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DictRelationDataTable : global::System.Data.TypedTableBase<DictRelationRow> {
            
            private global::System.Data.DataColumn columnIDDictRelation;
            
            private global::System.Data.DataColumn columnIDTablePrimary;
            
            private global::System.Data.DataColumn columnIDTableSecondary;
            
            private global::System.Data.DataColumn columnRelationType;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDataTable() {
                this.TableName = "DictRelation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictRelationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DictRelationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictRelationColumn {
                get {
                    return this.columnIDDictRelation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTablePrimaryColumn {
                get {
                    return this.columnIDTablePrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDTableSecondaryColumn {
                get {
                    return this.columnIDTableSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelationTypeColumn {
                get {
                    return this.columnRelationType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow this[int index] {
                get {
                    return ((DictRelationRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDictRelationRow(DictRelationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow FindByIDDictRelation(int IDDictRelation) {
                return ((DictRelationRow)(this.Rows.Find(new object[] {
                            IDDictRelation})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DictRelationDataTable cln = ((DictRelationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DictRelationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictRelation = base.Columns["IDDictRelation"];
                this.columnIDTablePrimary = base.Columns["IDTablePrimary"];
                this.columnIDTableSecondary = base.Columns["IDTableSecondary"];
                this.columnRelationType = base.Columns["RelationType"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictRelation = new global::System.Data.DataColumn("IDDictRelation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictRelation);
                this.columnIDTablePrimary = new global::System.Data.DataColumn("IDTablePrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTablePrimary);
                this.columnIDTableSecondary = new global::System.Data.DataColumn("IDTableSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTableSecondary);
                this.columnRelationType = new global::System.Data.DataColumn("RelationType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelationType);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDDictRelation}, true));
                this.columnIDDictRelation.AutoIncrement = true;
                this.columnIDDictRelation.AutoIncrementSeed = -1;
                this.columnIDDictRelation.AutoIncrementStep = -1;
                this.columnIDDictRelation.AllowDBNull = false;
                this.columnIDTablePrimary.AllowDBNull = false;
                this.columnIDTableSecondary.AllowDBNull = false;
                this.columnRelationType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow NewDictRelationRow() {
                return ((DictRelationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DictRelationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DictRelationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDictRelationRow(DictRelationRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportRelationDataTable : global::System.Data.TypedTableBase<ReportRelationRow> {
            
            private global::System.Data.DataColumn columnIDReportRelation;
            
            private global::System.Data.DataColumn columnIDReportTablePrimary;
            
            private global::System.Data.DataColumn columnIDReportTableSecondary;
            
            private global::System.Data.DataColumn columnRelationType;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDataTable() {
                this.TableName = "ReportRelation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportRelationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportRelationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportRelationColumn {
                get {
                    return this.columnIDReportRelation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTablePrimaryColumn {
                get {
                    return this.columnIDReportTablePrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTableSecondaryColumn {
                get {
                    return this.columnIDReportTableSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelationTypeColumn {
                get {
                    return this.columnRelationType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow this[int index] {
                get {
                    return ((ReportRelationRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportRelationRow(ReportRelationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow FindByIDReportRelation(int IDReportRelation) {
                return ((ReportRelationRow)(this.Rows.Find(new object[] {
                            IDReportRelation})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportRelationDataTable cln = ((ReportRelationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportRelationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportRelation = base.Columns["IDReportRelation"];
                this.columnIDReportTablePrimary = base.Columns["IDReportTablePrimary"];
                this.columnIDReportTableSecondary = base.Columns["IDReportTableSecondary"];
                this.columnRelationType = base.Columns["RelationType"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportRelation = new global::System.Data.DataColumn("IDReportRelation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportRelation);
                this.columnIDReportTablePrimary = new global::System.Data.DataColumn("IDReportTablePrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTablePrimary);
                this.columnIDReportTableSecondary = new global::System.Data.DataColumn("IDReportTableSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTableSecondary);
                this.columnRelationType = new global::System.Data.DataColumn("RelationType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelationType);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReportRelation}, true));
                this.columnIDReportRelation.AutoIncrement = true;
                this.columnIDReportRelation.AutoIncrementSeed = -1;
                this.columnIDReportRelation.AutoIncrementStep = -1;
                this.columnIDReportRelation.AllowDBNull = false;
                this.columnIDReportTablePrimary.AllowDBNull = false;
                this.columnIDReportTableSecondary.AllowDBNull = false;
                this.columnRelationType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow NewReportRelationRow() {
                return ((ReportRelationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportRelationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportRelationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportRelationRow(ReportRelationRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportRelationDetailsDataTable : global::System.Data.TypedTableBase<ReportRelationDetailsRow> {
            
            private global::System.Data.DataColumn columnIDReportRelation;
            
            private global::System.Data.DataColumn columnIDReportColumnPrimary;
            
            private global::System.Data.DataColumn columnIDReportColumnSecondary;
            
            private global::System.Data.DataColumn columnOperator;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsDataTable() {
                this.TableName = "ReportRelationDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportRelationDetailsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportRelationDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportRelationColumn {
                get {
                    return this.columnIDReportRelation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnPrimaryColumn {
                get {
                    return this.columnIDReportColumnPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnSecondaryColumn {
                get {
                    return this.columnIDReportColumnSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow this[int index] {
                get {
                    return ((ReportRelationDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportRelationDetailsRow(ReportRelationDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow FindByIDReportRelationIDReportColumnPrimaryIDReportColumnSecondary(int IDReportRelation, int IDReportColumnPrimary, int IDReportColumnSecondary) {
                return ((ReportRelationDetailsRow)(this.Rows.Find(new object[] {
                            IDReportRelation,
                            IDReportColumnPrimary,
                            IDReportColumnSecondary})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportRelationDetailsDataTable cln = ((ReportRelationDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportRelationDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportRelation = base.Columns["IDReportRelation"];
                this.columnIDReportColumnPrimary = base.Columns["IDReportColumnPrimary"];
                this.columnIDReportColumnSecondary = base.Columns["IDReportColumnSecondary"];
                this.columnOperator = base.Columns["Operator"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportRelation = new global::System.Data.DataColumn("IDReportRelation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportRelation);
                this.columnIDReportColumnPrimary = new global::System.Data.DataColumn("IDReportColumnPrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumnPrimary);
                this.columnIDReportColumnSecondary = new global::System.Data.DataColumn("IDReportColumnSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumnSecondary);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReportRelation,
                                this.columnIDReportColumnPrimary,
                                this.columnIDReportColumnSecondary}, true));
                this.columnIDReportRelation.AllowDBNull = false;
                this.columnIDReportColumnPrimary.AllowDBNull = false;
                this.columnIDReportColumnSecondary.AllowDBNull = false;
                this.columnOperator.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow NewReportRelationDetailsRow() {
                return ((ReportRelationDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportRelationDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportRelationDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportRelationDetailsRow(ReportRelationDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPDataTable : global::System.Data.TypedTableBase<LPRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnLPTypeName;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnDateLastRun;
            
            private global::System.Data.DataColumn columnIsSystemLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPDataTable() {
                this.TableName = "LP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPTypeNameColumn {
                get {
                    return this.columnLPTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifyColumn {
                get {
                    return this.columnAllowModify;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModificatorNameColumn {
                get {
                    return this.columnModificatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateLastRunColumn {
                get {
                    return this.columnDateLastRun;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsSystemLPColumn {
                get {
                    return this.columnIsSystemLP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow this[int index] {
                get {
                    return ((LPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPRow(LPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow FindByLPName(string LPName) {
                return ((LPRow)(this.Rows.Find(new object[] {
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPDataTable cln = ((LPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
                this.columnDescription = base.Columns["Description"];
                this.columnLPTypeName = base.Columns["LPTypeName"];
                this.columnAllowModify = base.Columns["AllowModify"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnDateLastRun = base.Columns["DateLastRun"];
                this.columnIsSystemLP = base.Columns["IsSystemLP"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnLPTypeName = new global::System.Data.DataColumn("LPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPTypeName);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnDateLastRun = new global::System.Data.DataColumn("DateLastRun", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLastRun);
                this.columnIsSystemLP = new global::System.Data.DataColumn("IsSystemLP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSystemLP);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLPName}, true));
                this.columnLPName.AllowDBNull = false;
                this.columnAllowModify.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnIsSystemLP.AllowDBNull = false;
                this.columnLPName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow NewLPRow() {
                return ((LPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPRow(LPRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportCriteriaDataTable : global::System.Data.TypedTableBase<ReportCriteriaRow> {
            
            private global::System.Data.DataColumn columnIDReportCriteria;
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            private global::System.Data.DataColumn columnAndOr;
            
            private global::System.Data.DataColumn columnBracketLevel;
            
            private global::System.Data.DataColumn columnAndOrLevel;
            
            private global::System.Data.DataColumn columnOperation;
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDReportColumn_list;
            
            private global::System.Data.DataColumn columnIDVarRuntimeMin;
            
            private global::System.Data.DataColumn columnIDVarRuntimeMax;
            
            private global::System.Data.DataColumn columnIDVarPredefinedMin;
            
            private global::System.Data.DataColumn columnIDVarPredefinedMax;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnIDVarPredefined;
            
            private global::System.Data.DataColumn columnIDReportColumnValue;
            
            private global::System.Data.DataColumn columnValueList;
            
            private global::System.Data.DataColumn columnValueMin;
            
            private global::System.Data.DataColumn columnValueMax;
            
            private global::System.Data.DataColumn columnValueSingle;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaDataTable() {
                this.TableName = "ReportCriteria";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportCriteriaDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportCriteriaDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportCriteriaColumn {
                get {
                    return this.columnIDReportCriteria;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnColumn {
                get {
                    return this.columnIDReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AndOrColumn {
                get {
                    return this.columnAndOr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BracketLevelColumn {
                get {
                    return this.columnBracketLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AndOrLevelColumn {
                get {
                    return this.columnAndOrLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationColumn {
                get {
                    return this.columnOperation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn_listColumn {
                get {
                    return this.columnIDReportColumn_list;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeMinColumn {
                get {
                    return this.columnIDVarRuntimeMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeMaxColumn {
                get {
                    return this.columnIDVarRuntimeMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarPredefinedMinColumn {
                get {
                    return this.columnIDVarPredefinedMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarPredefinedMaxColumn {
                get {
                    return this.columnIDVarPredefinedMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarPredefinedColumn {
                get {
                    return this.columnIDVarPredefined;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnValueColumn {
                get {
                    return this.columnIDReportColumnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueListColumn {
                get {
                    return this.columnValueList;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueMinColumn {
                get {
                    return this.columnValueMin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueMaxColumn {
                get {
                    return this.columnValueMax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueSingleColumn {
                get {
                    return this.columnValueSingle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow this[int index] {
                get {
                    return ((ReportCriteriaRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportCriteriaRow(ReportCriteriaRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow FindByIDReportCriteria(int IDReportCriteria) {
                return ((ReportCriteriaRow)(this.Rows.Find(new object[] {
                            IDReportCriteria})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportCriteriaDataTable cln = ((ReportCriteriaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportCriteriaDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportCriteria = base.Columns["IDReportCriteria"];
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
                this.columnAndOr = base.Columns["AndOr"];
                this.columnBracketLevel = base.Columns["BracketLevel"];
                this.columnAndOrLevel = base.Columns["AndOrLevel"];
                this.columnOperation = base.Columns["Operation"];
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDReportColumn_list = base.Columns["IDReportColumn_list"];
                this.columnIDVarRuntimeMin = base.Columns["IDVarRuntimeMin"];
                this.columnIDVarRuntimeMax = base.Columns["IDVarRuntimeMax"];
                this.columnIDVarPredefinedMin = base.Columns["IDVarPredefinedMin"];
                this.columnIDVarPredefinedMax = base.Columns["IDVarPredefinedMax"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnIDVarPredefined = base.Columns["IDVarPredefined"];
                this.columnIDReportColumnValue = base.Columns["IDReportColumnValue"];
                this.columnValueList = base.Columns["ValueList"];
                this.columnValueMin = base.Columns["ValueMin"];
                this.columnValueMax = base.Columns["ValueMax"];
                this.columnValueSingle = base.Columns["ValueSingle"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportCriteria = new global::System.Data.DataColumn("IDReportCriteria", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportCriteria);
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.columnAndOr = new global::System.Data.DataColumn("AndOr", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAndOr);
                this.columnBracketLevel = new global::System.Data.DataColumn("BracketLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBracketLevel);
                this.columnAndOrLevel = new global::System.Data.DataColumn("AndOrLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAndOrLevel);
                this.columnOperation = new global::System.Data.DataColumn("Operation", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperation);
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDReportColumn_list = new global::System.Data.DataColumn("IDReportColumn_list", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn_list);
                this.columnIDVarRuntimeMin = new global::System.Data.DataColumn("IDVarRuntimeMin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntimeMin);
                this.columnIDVarRuntimeMax = new global::System.Data.DataColumn("IDVarRuntimeMax", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntimeMax);
                this.columnIDVarPredefinedMin = new global::System.Data.DataColumn("IDVarPredefinedMin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarPredefinedMin);
                this.columnIDVarPredefinedMax = new global::System.Data.DataColumn("IDVarPredefinedMax", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarPredefinedMax);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnIDVarPredefined = new global::System.Data.DataColumn("IDVarPredefined", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarPredefined);
                this.columnIDReportColumnValue = new global::System.Data.DataColumn("IDReportColumnValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumnValue);
                this.columnValueList = new global::System.Data.DataColumn("ValueList", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueList);
                this.columnValueMin = new global::System.Data.DataColumn("ValueMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueMin);
                this.columnValueMax = new global::System.Data.DataColumn("ValueMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueMax);
                this.columnValueSingle = new global::System.Data.DataColumn("ValueSingle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueSingle);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReportCriteria}, true));
                this.columnIDReportCriteria.AutoIncrement = true;
                this.columnIDReportCriteria.AutoIncrementSeed = -1;
                this.columnIDReportCriteria.AutoIncrementStep = -1;
                this.columnIDReportCriteria.AllowDBNull = false;
                this.columnIDReportColumn.AllowDBNull = false;
                this.columnAndOr.AllowDBNull = false;
                this.columnBracketLevel.AllowDBNull = false;
                this.columnAndOrLevel.AllowDBNull = false;
                this.columnOperation.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow NewReportCriteriaRow() {
                return ((ReportCriteriaRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportCriteriaRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportCriteriaRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportCriteriaRow(ReportCriteriaRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VarRuntimeDataTable : global::System.Data.TypedTableBase<VarRuntimeRow> {
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnColumnType;
            
            private global::System.Data.DataColumn columnValueList;
            
            private global::System.Data.DataColumn columnIDDictColumn_value;
            
            private global::System.Data.DataColumn columnIDDictColumn_desc;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeDataTable() {
                this.TableName = "VarRuntime";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VarRuntimeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VarRuntimeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnTypeColumn {
                get {
                    return this.columnColumnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueListColumn {
                get {
                    return this.columnValueList;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictColumn_valueColumn {
                get {
                    return this.columnIDDictColumn_value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictColumn_descColumn {
                get {
                    return this.columnIDDictColumn_desc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OwnerNameColumn {
                get {
                    return this.columnOwnerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow this[int index] {
                get {
                    return ((VarRuntimeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVarRuntimeRow(VarRuntimeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow FindByIDVarRuntime(int IDVarRuntime) {
                return ((VarRuntimeRow)(this.Rows.Find(new object[] {
                            IDVarRuntime})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VarRuntimeDataTable cln = ((VarRuntimeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VarRuntimeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnName = base.Columns["Name"];
                this.columnColumnType = base.Columns["ColumnType"];
                this.columnValueList = base.Columns["ValueList"];
                this.columnIDDictColumn_value = base.Columns["IDDictColumn_value"];
                this.columnIDDictColumn_desc = base.Columns["IDDictColumn_desc"];
                this.columnDescription = base.Columns["Description"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnOwnerName = base.Columns["OwnerName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.columnValueList = new global::System.Data.DataColumn("ValueList", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueList);
                this.columnIDDictColumn_value = new global::System.Data.DataColumn("IDDictColumn_value", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn_value);
                this.columnIDDictColumn_desc = new global::System.Data.DataColumn("IDDictColumn_desc", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn_desc);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDVarRuntime}, true));
                this.columnIDVarRuntime.AutoIncrement = true;
                this.columnIDVarRuntime.AutoIncrementSeed = -1;
                this.columnIDVarRuntime.AutoIncrementStep = -1;
                this.columnIDVarRuntime.AllowDBNull = false;
                this.columnColumnType.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow NewVarRuntimeRow() {
                return ((VarRuntimeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VarRuntimeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VarRuntimeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVarRuntimeRow(VarRuntimeRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VarPredefinedDataTable : global::System.Data.TypedTableBase<VarPredefinedRow> {
            
            private global::System.Data.DataColumn columnIDVarPredefined;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnColumnType;
            
            private global::System.Data.DataColumn columnSystemVariable;
            
            private global::System.Data.DataColumn columnVarValue;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedDataTable() {
                this.TableName = "VarPredefined";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VarPredefinedDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VarPredefinedDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarPredefinedColumn {
                get {
                    return this.columnIDVarPredefined;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnTypeColumn {
                get {
                    return this.columnColumnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SystemVariableColumn {
                get {
                    return this.columnSystemVariable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VarValueColumn {
                get {
                    return this.columnVarValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OwnerNameColumn {
                get {
                    return this.columnOwnerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow this[int index] {
                get {
                    return ((VarPredefinedRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVarPredefinedRow(VarPredefinedRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow FindByIDVarPredefined(int IDVarPredefined) {
                return ((VarPredefinedRow)(this.Rows.Find(new object[] {
                            IDVarPredefined})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VarPredefinedDataTable cln = ((VarPredefinedDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VarPredefinedDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDVarPredefined = base.Columns["IDVarPredefined"];
                this.columnName = base.Columns["Name"];
                this.columnColumnType = base.Columns["ColumnType"];
                this.columnSystemVariable = base.Columns["SystemVariable"];
                this.columnVarValue = base.Columns["VarValue"];
                this.columnDescription = base.Columns["Description"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnOwnerName = base.Columns["OwnerName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDVarPredefined = new global::System.Data.DataColumn("IDVarPredefined", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarPredefined);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.columnSystemVariable = new global::System.Data.DataColumn("SystemVariable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemVariable);
                this.columnVarValue = new global::System.Data.DataColumn("VarValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarValue);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDVarPredefined}, true));
                this.columnIDVarPredefined.AutoIncrement = true;
                this.columnIDVarPredefined.AutoIncrementSeed = -1;
                this.columnIDVarPredefined.AutoIncrementStep = -1;
                this.columnIDVarPredefined.AllowDBNull = false;
                this.columnColumnType.AllowDBNull = false;
                this.columnSystemVariable.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow NewVarPredefinedRow() {
                return ((VarPredefinedRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VarPredefinedRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VarPredefinedRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVarPredefinedRow(VarPredefinedRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldDataTable : global::System.Data.TypedTableBase<ComputedFieldRow> {
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnFormula;
            
            private global::System.Data.DataColumn columnColumnType;
            
            private global::System.Data.DataColumn columnReplaceNULL;
            
            private global::System.Data.DataColumn columnForceDataType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldDataTable() {
                this.TableName = "ComputedField";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ComputedFieldDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormulaColumn {
                get {
                    return this.columnFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnTypeColumn {
                get {
                    return this.columnColumnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceNULLColumn {
                get {
                    return this.columnReplaceNULL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForceDataTypeColumn {
                get {
                    return this.columnForceDataType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow this[int index] {
                get {
                    return ((ComputedFieldRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComputedFieldRow(ComputedFieldRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow FindByIDComputedField(int IDComputedField) {
                return ((ComputedFieldRow)(this.Rows.Find(new object[] {
                            IDComputedField})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComputedFieldDataTable cln = ((ComputedFieldDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComputedFieldDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnFormula = base.Columns["Formula"];
                this.columnColumnType = base.Columns["ColumnType"];
                this.columnReplaceNULL = base.Columns["ReplaceNULL"];
                this.columnForceDataType = base.Columns["ForceDataType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnFormula = new global::System.Data.DataColumn("Formula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormula);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.columnReplaceNULL = new global::System.Data.DataColumn("ReplaceNULL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceNULL);
                this.columnForceDataType = new global::System.Data.DataColumn("ForceDataType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForceDataType);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDComputedField}, true));
                this.columnIDComputedField.AutoIncrement = true;
                this.columnIDComputedField.AutoIncrementSeed = -1;
                this.columnIDComputedField.AutoIncrementStep = -1;
                this.columnIDComputedField.AllowDBNull = false;
                this.columnIDReport.AllowDBNull = false;
                this.columnColumnType.AllowDBNull = false;
                this.columnReplaceNULL.AllowDBNull = false;
                this.columnForceDataType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow NewComputedFieldRow() {
                return ((ComputedFieldRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComputedFieldRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComputedFieldRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComputedFieldRow(ComputedFieldRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldComputedFieldDataTable : global::System.Data.TypedTableBase<ComputedFieldComputedFieldRow> {
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDComputedFieldUsed;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldComputedFieldDataTable() {
                this.TableName = "ComputedFieldComputedField";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldComputedFieldDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ComputedFieldComputedFieldDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldUsedColumn {
                get {
                    return this.columnIDComputedFieldUsed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldComputedFieldRow this[int index] {
                get {
                    return ((ComputedFieldComputedFieldRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComputedFieldComputedFieldRow(ComputedFieldComputedFieldRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldComputedFieldRow FindByIDComputedFieldIDComputedFieldUsed(int IDComputedField, int IDComputedFieldUsed) {
                return ((ComputedFieldComputedFieldRow)(this.Rows.Find(new object[] {
                            IDComputedField,
                            IDComputedFieldUsed})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComputedFieldComputedFieldDataTable cln = ((ComputedFieldComputedFieldDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComputedFieldComputedFieldDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDComputedFieldUsed = base.Columns["IDComputedFieldUsed"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDComputedFieldUsed = new global::System.Data.DataColumn("IDComputedFieldUsed", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedFieldUsed);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDComputedField,
                                this.columnIDComputedFieldUsed}, true));
                this.columnIDComputedField.AllowDBNull = false;
                this.columnIDComputedFieldUsed.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldComputedFieldRow NewComputedFieldComputedFieldRow() {
                return ((ComputedFieldComputedFieldRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComputedFieldComputedFieldRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComputedFieldComputedFieldRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComputedFieldComputedFieldRow(ComputedFieldComputedFieldRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldComputedFieldRow : global::System.Data.DataRow {
            
            private ComputedFieldComputedFieldDataTable tableComputedFieldComputedField;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldComputedFieldRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComputedFieldComputedField = ((ComputedFieldComputedFieldDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    return ((int)(this[this.tableComputedFieldComputedField.IDComputedFieldColumn]));
                }
                set {
                    this[this.tableComputedFieldComputedField.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedFieldUsed {
                get {
                    return ((int)(this[this.tableComputedFieldComputedField.IDComputedFieldUsedColumn]));
                }
                set {
                    this[this.tableComputedFieldComputedField.IDComputedFieldUsedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldVarRuntimeDataTable : global::System.Data.TypedTableBase<ComputedFieldVarRuntimeRow> {
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarRuntimeDataTable() {
                this.TableName = "ComputedFieldVarRuntime";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldVarRuntimeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ComputedFieldVarRuntimeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarRuntimeRow this[int index] {
                get {
                    return ((ComputedFieldVarRuntimeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComputedFieldVarRuntimeRow(ComputedFieldVarRuntimeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarRuntimeRow FindByIDComputedFieldIDVarRuntime(int IDComputedField, int IDVarRuntime) {
                return ((ComputedFieldVarRuntimeRow)(this.Rows.Find(new object[] {
                            IDComputedField,
                            IDVarRuntime})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComputedFieldVarRuntimeDataTable cln = ((ComputedFieldVarRuntimeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComputedFieldVarRuntimeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDComputedField,
                                this.columnIDVarRuntime}, true));
                this.columnIDComputedField.AllowDBNull = false;
                this.columnIDVarRuntime.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarRuntimeRow NewComputedFieldVarRuntimeRow() {
                return ((ComputedFieldVarRuntimeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComputedFieldVarRuntimeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComputedFieldVarRuntimeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComputedFieldVarRuntimeRow(ComputedFieldVarRuntimeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldVarRuntimeRow : global::System.Data.DataRow {
            
            private ComputedFieldVarRuntimeDataTable tableComputedFieldVarRuntime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldVarRuntimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComputedFieldVarRuntime = ((ComputedFieldVarRuntimeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    return ((int)(this[this.tableComputedFieldVarRuntime.IDComputedFieldColumn]));
                }
                set {
                    this[this.tableComputedFieldVarRuntime.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableComputedFieldVarRuntime.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableComputedFieldVarRuntime.IDVarRuntimeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldReportColumnDataTable : global::System.Data.TypedTableBase<ComputedFieldReportColumnRow> {
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldReportColumnDataTable() {
                this.TableName = "ComputedFieldReportColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldReportColumnDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ComputedFieldReportColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnColumn {
                get {
                    return this.columnIDReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldReportColumnRow this[int index] {
                get {
                    return ((ComputedFieldReportColumnRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComputedFieldReportColumnRow(ComputedFieldReportColumnRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldReportColumnRow FindByIDComputedFieldIDReportColumn(int IDComputedField, int IDReportColumn) {
                return ((ComputedFieldReportColumnRow)(this.Rows.Find(new object[] {
                            IDComputedField,
                            IDReportColumn})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComputedFieldReportColumnDataTable cln = ((ComputedFieldReportColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComputedFieldReportColumnDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDComputedField,
                                this.columnIDReportColumn}, true));
                this.columnIDComputedField.AllowDBNull = false;
                this.columnIDReportColumn.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldReportColumnRow NewComputedFieldReportColumnRow() {
                return ((ComputedFieldReportColumnRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComputedFieldReportColumnRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComputedFieldReportColumnRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComputedFieldReportColumnRow(ComputedFieldReportColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldReportColumnRow : global::System.Data.DataRow {
            
            private ComputedFieldReportColumnDataTable tableComputedFieldReportColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldReportColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComputedFieldReportColumn = ((ComputedFieldReportColumnDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    return ((int)(this[this.tableComputedFieldReportColumn.IDComputedFieldColumn]));
                }
                set {
                    this[this.tableComputedFieldReportColumn.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    return ((int)(this[this.tableComputedFieldReportColumn.IDReportColumnColumn]));
                }
                set {
                    this[this.tableComputedFieldReportColumn.IDReportColumnColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldVarPredefinedDataTable : global::System.Data.TypedTableBase<ComputedFieldVarPredefinedRow> {
            
            private global::System.Data.DataColumn columnIDComputedField;
            
            private global::System.Data.DataColumn columnIDVarPredefined;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarPredefinedDataTable() {
                this.TableName = "ComputedFieldVarPredefined";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldVarPredefinedDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ComputedFieldVarPredefinedDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDComputedFieldColumn {
                get {
                    return this.columnIDComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarPredefinedColumn {
                get {
                    return this.columnIDVarPredefined;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarPredefinedRow this[int index] {
                get {
                    return ((ComputedFieldVarPredefinedRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComputedFieldVarPredefinedRow(ComputedFieldVarPredefinedRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarPredefinedRow FindByIDComputedFieldIDVarPredefined(int IDComputedField, int IDVarPredefined) {
                return ((ComputedFieldVarPredefinedRow)(this.Rows.Find(new object[] {
                            IDComputedField,
                            IDVarPredefined})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComputedFieldVarPredefinedDataTable cln = ((ComputedFieldVarPredefinedDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComputedFieldVarPredefinedDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDComputedField = base.Columns["IDComputedField"];
                this.columnIDVarPredefined = base.Columns["IDVarPredefined"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDComputedField = new global::System.Data.DataColumn("IDComputedField", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDComputedField);
                this.columnIDVarPredefined = new global::System.Data.DataColumn("IDVarPredefined", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarPredefined);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDComputedField,
                                this.columnIDVarPredefined}, true));
                this.columnIDComputedField.AllowDBNull = false;
                this.columnIDVarPredefined.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarPredefinedRow NewComputedFieldVarPredefinedRow() {
                return ((ComputedFieldVarPredefinedRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComputedFieldVarPredefinedRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComputedFieldVarPredefinedRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComputedFieldVarPredefinedRow(ComputedFieldVarPredefinedRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldVarPredefinedRow : global::System.Data.DataRow {
            
            private ComputedFieldVarPredefinedDataTable tableComputedFieldVarPredefined;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldVarPredefinedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComputedFieldVarPredefined = ((ComputedFieldVarPredefinedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    return ((int)(this[this.tableComputedFieldVarPredefined.IDComputedFieldColumn]));
                }
                set {
                    this[this.tableComputedFieldVarPredefined.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefined {
                get {
                    return ((int)(this[this.tableComputedFieldVarPredefined.IDVarPredefinedColumn]));
                }
                set {
                    this[this.tableComputedFieldVarPredefined.IDVarPredefinedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPAccessDataTable : global::System.Data.TypedTableBase<EPAccessRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnDatabaseName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnReplace;
            
            private global::System.Data.DataColumn columnUse2007FileFormat;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPAccessDataTable() {
                this.TableName = "EPAccess";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPAccessDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPAccessDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DatabaseNameColumn {
                get {
                    return this.columnDatabaseName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceColumn {
                get {
                    return this.columnReplace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Use2007FileFormatColumn {
                get {
                    return this.columnUse2007FileFormat;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPAccessRow this[int index] {
                get {
                    return ((EPAccessRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPAccessRow(EPAccessRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPAccessRow FindByEPIDReport(int EPIDReport) {
                return ((EPAccessRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPAccessDataTable cln = ((EPAccessDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPAccessDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnDatabaseName = base.Columns["DatabaseName"];
                this.columnTableName = base.Columns["TableName"];
                this.columnReplace = base.Columns["Replace"];
                this.columnUse2007FileFormat = base.Columns["Use2007FileFormat"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnDatabaseName = new global::System.Data.DataColumn("DatabaseName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatabaseName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnReplace = new global::System.Data.DataColumn("Replace", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplace);
                this.columnUse2007FileFormat = new global::System.Data.DataColumn("Use2007FileFormat", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUse2007FileFormat);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnReplace.AllowDBNull = false;
                this.columnUse2007FileFormat.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPAccessRow NewEPAccessRow() {
                return ((EPAccessRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPAccessRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPAccessRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPAccessRow(EPAccessRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPAccessRow : global::System.Data.DataRow {
            
            private EPAccessDataTable tableEPAccess;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPAccessRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPAccess = ((EPAccessDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPAccess.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPAccess.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DestFolder {
                get {
                    try {
                        return ((string)(this[this.tableEPAccess.DestFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DestFolder\' in table \'EPAccess\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPAccess.DestFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseName {
                get {
                    try {
                        return ((string)(this[this.tableEPAccess.DatabaseNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DatabaseName\' in table \'EPAccess\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPAccess.DatabaseNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableEPAccess.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableName\' in table \'EPAccess\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPAccess.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Replace {
                get {
                    return ((byte)(this[this.tableEPAccess.ReplaceColumn]));
                }
                set {
                    this[this.tableEPAccess.ReplaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Use2007FileFormat {
                get {
                    return ((bool)(this[this.tableEPAccess.Use2007FileFormatColumn]));
                }
                set {
                    this[this.tableEPAccess.Use2007FileFormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDestFolderNull() {
                return this.IsNull(this.tableEPAccess.DestFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDestFolderNull() {
                this[this.tableEPAccess.DestFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatabaseNameNull() {
                return this.IsNull(this.tableEPAccess.DatabaseNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatabaseNameNull() {
                this[this.tableEPAccess.DatabaseNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableNameNull() {
                return this.IsNull(this.tableEPAccess.TableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableNameNull() {
                this[this.tableEPAccess.TableNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPCSVDataTable : global::System.Data.TypedTableBase<EPCSVRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnIncludeHeaders;
            
            private global::System.Data.DataColumn columnColumnDelimiter;
            
            private global::System.Data.DataColumn columnOutputFileCopyFormula;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPCSVDataTable() {
                this.TableName = "EPCSV";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPCSVDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPCSVDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeHeadersColumn {
                get {
                    return this.columnIncludeHeaders;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDelimiterColumn {
                get {
                    return this.columnColumnDelimiter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputFileCopyFormulaColumn {
                get {
                    return this.columnOutputFileCopyFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPCSVRow this[int index] {
                get {
                    return ((EPCSVRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPCSVRow(EPCSVRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPCSVRow FindByEPIDReport(int EPIDReport) {
                return ((EPCSVRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPCSVDataTable cln = ((EPCSVDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPCSVDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnFilename = base.Columns["Filename"];
                this.columnIncludeHeaders = base.Columns["IncludeHeaders"];
                this.columnColumnDelimiter = base.Columns["ColumnDelimiter"];
                this.columnOutputFileCopyFormula = base.Columns["OutputFileCopyFormula"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnIncludeHeaders = new global::System.Data.DataColumn("IncludeHeaders", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncludeHeaders);
                this.columnColumnDelimiter = new global::System.Data.DataColumn("ColumnDelimiter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDelimiter);
                this.columnOutputFileCopyFormula = new global::System.Data.DataColumn("OutputFileCopyFormula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputFileCopyFormula);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnIncludeHeaders.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPCSVRow NewEPCSVRow() {
                return ((EPCSVRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPCSVRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPCSVRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPCSVRow(EPCSVRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPCSVRow : global::System.Data.DataRow {
            
            private EPCSVDataTable tableEPCSV;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPCSVRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPCSV = ((EPCSVDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPCSV.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPCSV.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DestFolder {
                get {
                    try {
                        return ((string)(this[this.tableEPCSV.DestFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DestFolder\' in table \'EPCSV\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPCSV.DestFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    try {
                        return ((string)(this[this.tableEPCSV.FilenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filename\' in table \'EPCSV\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPCSV.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IncludeHeaders {
                get {
                    return ((bool)(this[this.tableEPCSV.IncludeHeadersColumn]));
                }
                set {
                    this[this.tableEPCSV.IncludeHeadersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDelimiter {
                get {
                    try {
                        return ((string)(this[this.tableEPCSV.ColumnDelimiterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnDelimiter\' in table \'EPCSV\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPCSV.ColumnDelimiterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputFileCopyFormula {
                get {
                    try {
                        return ((string)(this[this.tableEPCSV.OutputFileCopyFormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputFileCopyFormula\' in table \'EPCSV\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPCSV.OutputFileCopyFormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDestFolderNull() {
                return this.IsNull(this.tableEPCSV.DestFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDestFolderNull() {
                this[this.tableEPCSV.DestFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilenameNull() {
                return this.IsNull(this.tableEPCSV.FilenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilenameNull() {
                this[this.tableEPCSV.FilenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnDelimiterNull() {
                return this.IsNull(this.tableEPCSV.ColumnDelimiterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnDelimiterNull() {
                this[this.tableEPCSV.ColumnDelimiterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputFileCopyFormulaNull() {
                return this.IsNull(this.tableEPCSV.OutputFileCopyFormulaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputFileCopyFormulaNull() {
                this[this.tableEPCSV.OutputFileCopyFormulaColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPExcelDataTable : global::System.Data.TypedTableBase<EPExcelRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnSheetname;
            
            private global::System.Data.DataColumn columnRowNum;
            
            private global::System.Data.DataColumn columnColumnNum;
            
            private global::System.Data.DataColumn columnReplace;
            
            private global::System.Data.DataColumn columnSuppressHeaders;
            
            private global::System.Data.DataColumn columnNumOfRecords;
            
            private global::System.Data.DataColumn columnAllowMacros;
            
            private global::System.Data.DataColumn columnUseStyles;
            
            private global::System.Data.DataColumn columnClearFormatting;
            
            private global::System.Data.DataColumn columnNoDataUpdating;
            
            private global::System.Data.DataColumn columnOutputFileCopyFormula;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPExcelDataTable() {
                this.TableName = "EPExcel";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPExcelDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPExcelDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SheetnameColumn {
                get {
                    return this.columnSheetname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RowNumColumn {
                get {
                    return this.columnRowNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnNumColumn {
                get {
                    return this.columnColumnNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceColumn {
                get {
                    return this.columnReplace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuppressHeadersColumn {
                get {
                    return this.columnSuppressHeaders;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumOfRecordsColumn {
                get {
                    return this.columnNumOfRecords;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowMacrosColumn {
                get {
                    return this.columnAllowMacros;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseStylesColumn {
                get {
                    return this.columnUseStyles;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClearFormattingColumn {
                get {
                    return this.columnClearFormatting;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoDataUpdatingColumn {
                get {
                    return this.columnNoDataUpdating;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputFileCopyFormulaColumn {
                get {
                    return this.columnOutputFileCopyFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPExcelRow this[int index] {
                get {
                    return ((EPExcelRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPExcelRow(EPExcelRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPExcelRow FindByEPIDReport(int EPIDReport) {
                return ((EPExcelRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPExcelDataTable cln = ((EPExcelDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPExcelDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnFilename = base.Columns["Filename"];
                this.columnSheetname = base.Columns["Sheetname"];
                this.columnRowNum = base.Columns["RowNum"];
                this.columnColumnNum = base.Columns["ColumnNum"];
                this.columnReplace = base.Columns["Replace"];
                this.columnSuppressHeaders = base.Columns["SuppressHeaders"];
                this.columnNumOfRecords = base.Columns["NumOfRecords"];
                this.columnAllowMacros = base.Columns["AllowMacros"];
                this.columnUseStyles = base.Columns["UseStyles"];
                this.columnClearFormatting = base.Columns["ClearFormatting"];
                this.columnNoDataUpdating = base.Columns["NoDataUpdating"];
                this.columnOutputFileCopyFormula = base.Columns["OutputFileCopyFormula"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnSheetname = new global::System.Data.DataColumn("Sheetname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetname);
                this.columnRowNum = new global::System.Data.DataColumn("RowNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowNum);
                this.columnColumnNum = new global::System.Data.DataColumn("ColumnNum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnNum);
                this.columnReplace = new global::System.Data.DataColumn("Replace", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplace);
                this.columnSuppressHeaders = new global::System.Data.DataColumn("SuppressHeaders", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuppressHeaders);
                this.columnNumOfRecords = new global::System.Data.DataColumn("NumOfRecords", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumOfRecords);
                this.columnAllowMacros = new global::System.Data.DataColumn("AllowMacros", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowMacros);
                this.columnUseStyles = new global::System.Data.DataColumn("UseStyles", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseStyles);
                this.columnClearFormatting = new global::System.Data.DataColumn("ClearFormatting", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClearFormatting);
                this.columnNoDataUpdating = new global::System.Data.DataColumn("NoDataUpdating", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoDataUpdating);
                this.columnOutputFileCopyFormula = new global::System.Data.DataColumn("OutputFileCopyFormula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputFileCopyFormula);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnRowNum.AllowDBNull = false;
                this.columnColumnNum.AllowDBNull = false;
                this.columnReplace.AllowDBNull = false;
                this.columnSuppressHeaders.AllowDBNull = false;
                this.columnNumOfRecords.AllowDBNull = false;
                this.columnAllowMacros.AllowDBNull = false;
                this.columnUseStyles.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPExcelRow NewEPExcelRow() {
                return ((EPExcelRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPExcelRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPExcelRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPExcelRow(EPExcelRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPExcelRow : global::System.Data.DataRow {
            
            private EPExcelDataTable tableEPExcel;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPExcelRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPExcel = ((EPExcelDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPExcel.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPExcel.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DestFolder {
                get {
                    try {
                        return ((string)(this[this.tableEPExcel.DestFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DestFolder\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.DestFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    try {
                        return ((string)(this[this.tableEPExcel.FilenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filename\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sheetname {
                get {
                    try {
                        return ((string)(this[this.tableEPExcel.SheetnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sheetname\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.SheetnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RowNum {
                get {
                    return ((int)(this[this.tableEPExcel.RowNumColumn]));
                }
                set {
                    this[this.tableEPExcel.RowNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColumnNum {
                get {
                    return ((int)(this[this.tableEPExcel.ColumnNumColumn]));
                }
                set {
                    this[this.tableEPExcel.ColumnNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Replace {
                get {
                    return ((byte)(this[this.tableEPExcel.ReplaceColumn]));
                }
                set {
                    this[this.tableEPExcel.ReplaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SuppressHeaders {
                get {
                    return ((bool)(this[this.tableEPExcel.SuppressHeadersColumn]));
                }
                set {
                    this[this.tableEPExcel.SuppressHeadersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumOfRecords {
                get {
                    return ((int)(this[this.tableEPExcel.NumOfRecordsColumn]));
                }
                set {
                    this[this.tableEPExcel.NumOfRecordsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowMacros {
                get {
                    return ((bool)(this[this.tableEPExcel.AllowMacrosColumn]));
                }
                set {
                    this[this.tableEPExcel.AllowMacrosColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseStyles {
                get {
                    return ((bool)(this[this.tableEPExcel.UseStylesColumn]));
                }
                set {
                    this[this.tableEPExcel.UseStylesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ClearFormatting {
                get {
                    try {
                        return ((bool)(this[this.tableEPExcel.ClearFormattingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClearFormatting\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.ClearFormattingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool NoDataUpdating {
                get {
                    try {
                        return ((bool)(this[this.tableEPExcel.NoDataUpdatingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NoDataUpdating\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.NoDataUpdatingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputFileCopyFormula {
                get {
                    try {
                        return ((string)(this[this.tableEPExcel.OutputFileCopyFormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputFileCopyFormula\' in table \'EPExcel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPExcel.OutputFileCopyFormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDestFolderNull() {
                return this.IsNull(this.tableEPExcel.DestFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDestFolderNull() {
                this[this.tableEPExcel.DestFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilenameNull() {
                return this.IsNull(this.tableEPExcel.FilenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilenameNull() {
                this[this.tableEPExcel.FilenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSheetnameNull() {
                return this.IsNull(this.tableEPExcel.SheetnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSheetnameNull() {
                this[this.tableEPExcel.SheetnameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClearFormattingNull() {
                return this.IsNull(this.tableEPExcel.ClearFormattingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClearFormattingNull() {
                this[this.tableEPExcel.ClearFormattingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoDataUpdatingNull() {
                return this.IsNull(this.tableEPExcel.NoDataUpdatingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoDataUpdatingNull() {
                this[this.tableEPExcel.NoDataUpdatingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputFileCopyFormulaNull() {
                return this.IsNull(this.tableEPExcel.OutputFileCopyFormulaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputFileCopyFormulaNull() {
                this[this.tableEPExcel.OutputFileCopyFormulaColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPHTMLDataTable : global::System.Data.TypedTableBase<EPHTMLRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnFilename;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPHTMLDataTable() {
                this.TableName = "EPHTML";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPHTMLDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPHTMLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPHTMLRow this[int index] {
                get {
                    return ((EPHTMLRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPHTMLRow(EPHTMLRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPHTMLRow FindByEPIDReport(int EPIDReport) {
                return ((EPHTMLRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPHTMLDataTable cln = ((EPHTMLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPHTMLDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnFilename = base.Columns["Filename"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPHTMLRow NewEPHTMLRow() {
                return ((EPHTMLRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPHTMLRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPHTMLRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPHTMLRow(EPHTMLRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPHTMLRow : global::System.Data.DataRow {
            
            private EPHTMLDataTable tableEPHTML;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPHTMLRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPHTML = ((EPHTMLDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPHTML.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPHTML.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DestFolder {
                get {
                    try {
                        return ((string)(this[this.tableEPHTML.DestFolderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DestFolder\' in table \'EPHTML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPHTML.DestFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    try {
                        return ((string)(this[this.tableEPHTML.FilenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filename\' in table \'EPHTML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPHTML.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDestFolderNull() {
                return this.IsNull(this.tableEPHTML.DestFolderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDestFolderNull() {
                this[this.tableEPHTML.DestFolderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilenameNull() {
                return this.IsNull(this.tableEPHTML.FilenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilenameNull() {
                this[this.tableEPHTML.FilenameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPSQLServerDataTable : global::System.Data.TypedTableBase<EPSQLServerRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnWindowsAuth;
            
            private global::System.Data.DataColumn columnUsername;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnServer;
            
            private global::System.Data.DataColumn columnDatabaseName;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnReplace;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSQLServerDataTable() {
                this.TableName = "EPSQLServer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPSQLServerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPSQLServerDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WindowsAuthColumn {
                get {
                    return this.columnWindowsAuth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsernameColumn {
                get {
                    return this.columnUsername;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerColumn {
                get {
                    return this.columnServer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DatabaseNameColumn {
                get {
                    return this.columnDatabaseName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceColumn {
                get {
                    return this.columnReplace;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSQLServerRow this[int index] {
                get {
                    return ((EPSQLServerRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPSQLServerRow(EPSQLServerRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSQLServerRow FindByEPIDReport(int EPIDReport) {
                return ((EPSQLServerRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPSQLServerDataTable cln = ((EPSQLServerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPSQLServerDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnWindowsAuth = base.Columns["WindowsAuth"];
                this.columnUsername = base.Columns["Username"];
                this.columnPassword = base.Columns["Password"];
                this.columnServer = base.Columns["Server"];
                this.columnDatabaseName = base.Columns["DatabaseName"];
                this.columnTableName = base.Columns["TableName"];
                this.columnReplace = base.Columns["Replace"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnWindowsAuth = new global::System.Data.DataColumn("WindowsAuth", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWindowsAuth);
                this.columnUsername = new global::System.Data.DataColumn("Username", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsername);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnServer = new global::System.Data.DataColumn("Server", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServer);
                this.columnDatabaseName = new global::System.Data.DataColumn("DatabaseName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatabaseName);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnReplace = new global::System.Data.DataColumn("Replace", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplace);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnWindowsAuth.AllowDBNull = false;
                this.columnReplace.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSQLServerRow NewEPSQLServerRow() {
                return ((EPSQLServerRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPSQLServerRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPSQLServerRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPSQLServerRow(EPSQLServerRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPSQLServerRow : global::System.Data.DataRow {
            
            private EPSQLServerDataTable tableEPSQLServer;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPSQLServerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPSQLServer = ((EPSQLServerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPSQLServer.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPSQLServer.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WindowsAuth {
                get {
                    return ((bool)(this[this.tableEPSQLServer.WindowsAuthColumn]));
                }
                set {
                    this[this.tableEPSQLServer.WindowsAuthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Username {
                get {
                    try {
                        return ((string)(this[this.tableEPSQLServer.UsernameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Username\' in table \'EPSQLServer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSQLServer.UsernameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableEPSQLServer.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'EPSQLServer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSQLServer.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Server {
                get {
                    try {
                        return ((string)(this[this.tableEPSQLServer.ServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Server\' in table \'EPSQLServer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSQLServer.ServerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseName {
                get {
                    try {
                        return ((string)(this[this.tableEPSQLServer.DatabaseNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DatabaseName\' in table \'EPSQLServer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSQLServer.DatabaseNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableEPSQLServer.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableName\' in table \'EPSQLServer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSQLServer.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Replace {
                get {
                    return ((byte)(this[this.tableEPSQLServer.ReplaceColumn]));
                }
                set {
                    this[this.tableEPSQLServer.ReplaceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsernameNull() {
                return this.IsNull(this.tableEPSQLServer.UsernameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsernameNull() {
                this[this.tableEPSQLServer.UsernameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableEPSQLServer.PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableEPSQLServer.PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerNull() {
                return this.IsNull(this.tableEPSQLServer.ServerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerNull() {
                this[this.tableEPSQLServer.ServerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDatabaseNameNull() {
                return this.IsNull(this.tableEPSQLServer.DatabaseNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDatabaseNameNull() {
                this[this.tableEPSQLServer.DatabaseNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableNameNull() {
                return this.IsNull(this.tableEPSQLServer.TableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableNameNull() {
                this[this.tableEPSQLServer.TableNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPTextDataTable : global::System.Data.TypedTableBase<EPTextRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnColumnDelimiter;
            
            private global::System.Data.DataColumn columnRowDelimiter;
            
            private global::System.Data.DataColumn columnFileExt;
            
            private global::System.Data.DataColumn columnOutputFileCopyFormula;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTextDataTable() {
                this.TableName = "EPText";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPTextDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPTextDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDelimiterColumn {
                get {
                    return this.columnColumnDelimiter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RowDelimiterColumn {
                get {
                    return this.columnRowDelimiter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FileExtColumn {
                get {
                    return this.columnFileExt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputFileCopyFormulaColumn {
                get {
                    return this.columnOutputFileCopyFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTextRow this[int index] {
                get {
                    return ((EPTextRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPTextRow(EPTextRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTextRow FindByEPIDReport(int EPIDReport) {
                return ((EPTextRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPTextDataTable cln = ((EPTextDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPTextDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnFilename = base.Columns["Filename"];
                this.columnColumnDelimiter = base.Columns["ColumnDelimiter"];
                this.columnRowDelimiter = base.Columns["RowDelimiter"];
                this.columnFileExt = base.Columns["FileExt"];
                this.columnOutputFileCopyFormula = base.Columns["OutputFileCopyFormula"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnColumnDelimiter = new global::System.Data.DataColumn("ColumnDelimiter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDelimiter);
                this.columnRowDelimiter = new global::System.Data.DataColumn("RowDelimiter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowDelimiter);
                this.columnFileExt = new global::System.Data.DataColumn("FileExt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileExt);
                this.columnOutputFileCopyFormula = new global::System.Data.DataColumn("OutputFileCopyFormula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputFileCopyFormula);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTextRow NewEPTextRow() {
                return ((EPTextRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPTextRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPTextRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPTextRow(EPTextRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class EPTextRow : global::System.Data.DataRow {
            
            private EPTextDataTable tableEPText;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPTextRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPText = ((EPTextDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPXMLDataTable : global::System.Data.TypedTableBase<EPXMLRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDestFolder;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnOutputFileCopyFormula;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPXMLDataTable() {
                this.TableName = "EPXML";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPXMLDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPXMLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DestFolderColumn {
                get {
                    return this.columnDestFolder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputFileCopyFormulaColumn {
                get {
                    return this.columnOutputFileCopyFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPXMLRow this[int index] {
                get {
                    return ((EPXMLRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPXMLRow(EPXMLRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPXMLRow FindByEPIDReport(int EPIDReport) {
                return ((EPXMLRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPXMLDataTable cln = ((EPXMLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPXMLDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDestFolder = base.Columns["DestFolder"];
                this.columnFilename = base.Columns["Filename"];
                this.columnOutputFileCopyFormula = base.Columns["OutputFileCopyFormula"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDestFolder = new global::System.Data.DataColumn("DestFolder", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDestFolder);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnOutputFileCopyFormula = new global::System.Data.DataColumn("OutputFileCopyFormula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputFileCopyFormula);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPXMLRow NewEPXMLRow() {
                return ((EPXMLRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPXMLRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPXMLRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPXMLRow(EPXMLRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FileCopyDataTable : global::System.Data.TypedTableBase<FileCopyRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnLastCopied;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyDataTable() {
                this.TableName = "FileCopy";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FileCopyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FileCopyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastCopiedColumn {
                get {
                    return this.columnLastCopied;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyRow this[int index] {
                get {
                    return ((FileCopyRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFileCopyRow(FileCopyRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyRow FindByUserNameEPIDReport(string UserName, int EPIDReport) {
                return ((FileCopyRow)(this.Rows.Find(new object[] {
                            UserName,
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FileCopyDataTable cln = ((FileCopyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FileCopyDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnLastCopied = base.Columns["LastCopied"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnLastCopied = new global::System.Data.DataColumn("LastCopied", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastCopied);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnEPIDReport}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnEPIDReport.AllowDBNull = false;
                this.columnLastCopied.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyRow NewFileCopyRow() {
                return ((FileCopyRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FileCopyRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FileCopyRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFileCopyRow(FileCopyRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPDataTable : global::System.Data.TypedTableBase<EPRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnEPTypeName;
            
            private global::System.Data.DataColumn columnUserQuery;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            private global::System.Data.DataColumn columnDateTimeFormat;
            
            private global::System.Data.DataColumn columnUsableInDrilldown;
            
            private global::System.Data.DataColumn columnDateLastRun;
            
            private global::System.Data.DataColumn columnIsHiddenFromMediumUsers;
            
            private global::System.Data.DataColumn columnIsDemo;
            
            private global::System.Data.DataColumn columnSimpleTimePeriod;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPDataTable() {
                this.TableName = "EP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPNameColumn {
                get {
                    return this.columnEPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPTypeNameColumn {
                get {
                    return this.columnEPTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserQueryColumn {
                get {
                    return this.columnUserQuery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifyColumn {
                get {
                    return this.columnAllowModify;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeFormatColumn {
                get {
                    return this.columnDateTimeFormat;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsableInDrilldownColumn {
                get {
                    return this.columnUsableInDrilldown;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateLastRunColumn {
                get {
                    return this.columnDateLastRun;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsHiddenFromMediumUsersColumn {
                get {
                    return this.columnIsHiddenFromMediumUsers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDemoColumn {
                get {
                    return this.columnIsDemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SimpleTimePeriodColumn {
                get {
                    return this.columnSimpleTimePeriod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow this[int index] {
                get {
                    return ((EPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPRow(EPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow FindByIDReport(int IDReport) {
                return ((EPRow)(this.Rows.Find(new object[] {
                            IDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPDataTable cln = ((EPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnEPName = base.Columns["EPName"];
                this.columnEPTypeName = base.Columns["EPTypeName"];
                this.columnUserQuery = base.Columns["UserQuery"];
                this.columnDescription = base.Columns["Description"];
                this.columnAllowModify = base.Columns["AllowModify"];
                this.columnDateTimeFormat = base.Columns["DateTimeFormat"];
                this.columnUsableInDrilldown = base.Columns["UsableInDrilldown"];
                this.columnDateLastRun = base.Columns["DateLastRun"];
                this.columnIsHiddenFromMediumUsers = base.Columns["IsHiddenFromMediumUsers"];
                this.columnIsDemo = base.Columns["IsDemo"];
                this.columnSimpleTimePeriod = base.Columns["SimpleTimePeriod"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnEPTypeName = new global::System.Data.DataColumn("EPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPTypeName);
                this.columnUserQuery = new global::System.Data.DataColumn("UserQuery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserQuery);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
                this.columnDateTimeFormat = new global::System.Data.DataColumn("DateTimeFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTimeFormat);
                this.columnUsableInDrilldown = new global::System.Data.DataColumn("UsableInDrilldown", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsableInDrilldown);
                this.columnDateLastRun = new global::System.Data.DataColumn("DateLastRun", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLastRun);
                this.columnIsHiddenFromMediumUsers = new global::System.Data.DataColumn("IsHiddenFromMediumUsers", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsHiddenFromMediumUsers);
                this.columnIsDemo = new global::System.Data.DataColumn("IsDemo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDemo);
                this.columnSimpleTimePeriod = new global::System.Data.DataColumn("SimpleTimePeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSimpleTimePeriod);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport}, true));
                this.columnIDReport.AllowDBNull = false;
                this.columnAllowModify.AllowDBNull = false;
                this.columnUsableInDrilldown.AllowDBNull = false;
                this.columnIsHiddenFromMediumUsers.AllowDBNull = false;
                this.columnIsDemo.AllowDBNull = false;
                this.columnSimpleTimePeriod.AllowDBNull = false;
                this.columnIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow NewEPRow() {
                return ((EPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPRow(EPRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDataTable : global::System.Data.TypedTableBase<ViewRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDataTable() {
                this.TableName = "View";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ViewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifyColumn {
                get {
                    return this.columnAllowModify;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewRow this[int index] {
                get {
                    return ((ViewRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewRow(ViewRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewRow FindByIDReport(int IDReport) {
                return ((ViewRow)(this.Rows.Find(new object[] {
                            IDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDataTable cln = ((ViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnAllowModify = base.Columns["AllowModify"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport}, true));
                this.columnIDReport.AllowDBNull = false;
                this.columnAllowModify.AllowDBNull = false;
                this.columnIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewRow NewViewRow() {
                return ((ViewRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewRow(ViewRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportTableDataTable : global::System.Data.TypedTableBase<ReportTableRow> {
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnIDDictTable;
            
            private global::System.Data.DataColumn columnViewIDReport;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableDataTable() {
                this.TableName = "ReportTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportTableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReportTableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTableColumn {
                get {
                    return this.columnIDReportTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDictTableColumn {
                get {
                    return this.columnIDDictTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewIDReportColumn {
                get {
                    return this.columnViewIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow this[int index] {
                get {
                    return ((ReportTableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportTableRow(ReportTableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow FindByIDReportTable(int IDReportTable) {
                return ((ReportTableRow)(this.Rows.Find(new object[] {
                            IDReportTable})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportTableDataTable cln = ((ReportTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportTableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnIDDictTable = base.Columns["IDDictTable"];
                this.columnViewIDReport = base.Columns["ViewIDReport"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnIDDictTable = new global::System.Data.DataColumn("IDDictTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictTable);
                this.columnViewIDReport = new global::System.Data.DataColumn("ViewIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewIDReport);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReportTable}, true));
                this.columnIDReportTable.AutoIncrement = true;
                this.columnIDReportTable.AutoIncrementSeed = -1;
                this.columnIDReportTable.AutoIncrementStep = -1;
                this.columnIDReportTable.AllowDBNull = false;
                this.columnIDReport.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow NewReportTableRow() {
                return ((ReportTableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportTableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportTableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportTableRow(ReportTableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineDataTable : global::System.Data.TypedTableBase<LPLineRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnLPLineType;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnOnSuccess;
            
            private global::System.Data.DataColumn columnOnFailure;
            
            private global::System.Data.DataColumn columnOnNoData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineDataTable() {
                this.TableName = "LPLine";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPLineTypeColumn {
                get {
                    return this.columnLPLineType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnSuccessColumn {
                get {
                    return this.columnOnSuccess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnFailureColumn {
                get {
                    return this.columnOnFailure;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnNoDataColumn {
                get {
                    return this.columnOnNoData;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow this[int index] {
                get {
                    return ((LPLineRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineRow(LPLineRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow FindByIDLPLine(int IDLPLine) {
                return ((LPLineRow)(this.Rows.Find(new object[] {
                            IDLPLine})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineDataTable cln = ((LPLineDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnLPName = base.Columns["LPName"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnLPLineType = base.Columns["LPLineType"];
                this.columnName = base.Columns["Name"];
                this.columnOnSuccess = base.Columns["OnSuccess"];
                this.columnOnFailure = base.Columns["OnFailure"];
                this.columnOnNoData = base.Columns["OnNoData"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnLPLineType = new global::System.Data.DataColumn("LPLineType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPLineType);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnOnSuccess = new global::System.Data.DataColumn("OnSuccess", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnSuccess);
                this.columnOnFailure = new global::System.Data.DataColumn("OnFailure", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnFailure);
                this.columnOnNoData = new global::System.Data.DataColumn("OnNoData", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnNoData);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine}, true));
                this.columnIDLPLine.AutoIncrement = true;
                this.columnIDLPLine.AutoIncrementSeed = -1;
                this.columnIDLPLine.AutoIncrementStep = -1;
                this.columnIDLPLine.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
                this.columnLPLineType.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow NewLPLineRow() {
                return ((LPLineRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineRow(LPLineRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamSystemProcParamsDataTable : global::System.Data.TypedTableBase<LPLineParamSystemProcParamsRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnParamValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcParamsDataTable() {
                this.TableName = "LPLineParamSystemProcParams";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamSystemProcParamsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineParamSystemProcParamsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParamValueColumn {
                get {
                    return this.columnParamValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcParamsRow this[int index] {
                get {
                    return ((LPLineParamSystemProcParamsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineParamSystemProcParamsRow(LPLineParamSystemProcParamsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcParamsRow FindByIDLPLineSequence(int IDLPLine, int Sequence) {
                return ((LPLineParamSystemProcParamsRow)(this.Rows.Find(new object[] {
                            IDLPLine,
                            Sequence})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineParamSystemProcParamsDataTable cln = ((LPLineParamSystemProcParamsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineParamSystemProcParamsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnParamValue = base.Columns["ParamValue"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnParamValue = new global::System.Data.DataColumn("ParamValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParamValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine,
                                this.columnSequence}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcParamsRow NewLPLineParamSystemProcParamsRow() {
                return ((LPLineParamSystemProcParamsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineParamSystemProcParamsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineParamSystemProcParamsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineParamSystemProcParamsRow(LPLineParamSystemProcParamsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamEPDataTable : global::System.Data.TypedTableBase<LPLineParamEPRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPDataTable() {
                this.TableName = "LPLineParamEP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamEPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineParamEPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPRow this[int index] {
                get {
                    return ((LPLineParamEPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineParamEPRow(LPLineParamEPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPRow FindByIDLPLine(int IDLPLine) {
                return ((LPLineParamEPRow)(this.Rows.Find(new object[] {
                            IDLPLine})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineParamEPDataTable cln = ((LPLineParamEPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineParamEPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDReport = base.Columns["IDReport"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDReport.AllowDBNull = false;
                this.columnIDLPLine.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPRow NewLPLineParamEPRow() {
                return ((LPLineParamEPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineParamEPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineParamEPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineParamEPRow(LPLineParamEPRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamMacroDataTable : global::System.Data.TypedTableBase<LPLineParamMacroRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnFilename;
            
            private global::System.Data.DataColumn columnMacroName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamMacroDataTable() {
                this.TableName = "LPLineParamMacro";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamMacroDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineParamMacroDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenameColumn {
                get {
                    return this.columnFilename;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacroNameColumn {
                get {
                    return this.columnMacroName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamMacroRow this[int index] {
                get {
                    return ((LPLineParamMacroRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineParamMacroRow(LPLineParamMacroRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamMacroRow FindByIDLPLine(int IDLPLine) {
                return ((LPLineParamMacroRow)(this.Rows.Find(new object[] {
                            IDLPLine})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineParamMacroDataTable cln = ((LPLineParamMacroDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineParamMacroDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnFilename = base.Columns["Filename"];
                this.columnMacroName = base.Columns["MacroName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnFilename = new global::System.Data.DataColumn("Filename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilename);
                this.columnMacroName = new global::System.Data.DataColumn("MacroName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacroName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDLPLine.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamMacroRow NewLPLineParamMacroRow() {
                return ((LPLineParamMacroRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineParamMacroRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineParamMacroRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineParamMacroRow(LPLineParamMacroRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamMacroRow : global::System.Data.DataRow {
            
            private LPLineParamMacroDataTable tableLPLineParamMacro;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamMacroRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLineParamMacro = ((LPLineParamMacroDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLineParamMacro.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLineParamMacro.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    try {
                        return ((string)(this[this.tableLPLineParamMacro.FilenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Filename\' in table \'LPLineParamMacro\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamMacro.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacroName {
                get {
                    try {
                        return ((string)(this[this.tableLPLineParamMacro.MacroNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacroName\' in table \'LPLineParamMacro\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamMacro.MacroNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilenameNull() {
                return this.IsNull(this.tableLPLineParamMacro.FilenameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilenameNull() {
                this[this.tableLPLineParamMacro.FilenameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacroNameNull() {
                return this.IsNull(this.tableLPLineParamMacro.MacroNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacroNameNull() {
                this[this.tableLPLineParamMacro.MacroNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamProcControlDataTable : global::System.Data.TypedTableBase<LPLineParamProcControlRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnCommand;
            
            private global::System.Data.DataColumn columnGotoStepIndex;
            
            private global::System.Data.DataColumn columnWaitForSeconds;
            
            private global::System.Data.DataColumn columnWaitUntilHour;
            
            private global::System.Data.DataColumn columnWaitUntilMinute;
            
            private global::System.Data.DataColumn columnWaitUntilSecond;
            
            private global::System.Data.DataColumn columnWaitUntilDayNight;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamProcControlDataTable() {
                this.TableName = "LPLineParamProcControl";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamProcControlDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineParamProcControlDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommandColumn {
                get {
                    return this.columnCommand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GotoStepIndexColumn {
                get {
                    return this.columnGotoStepIndex;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WaitForSecondsColumn {
                get {
                    return this.columnWaitForSeconds;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WaitUntilHourColumn {
                get {
                    return this.columnWaitUntilHour;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WaitUntilMinuteColumn {
                get {
                    return this.columnWaitUntilMinute;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WaitUntilSecondColumn {
                get {
                    return this.columnWaitUntilSecond;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WaitUntilDayNightColumn {
                get {
                    return this.columnWaitUntilDayNight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamProcControlRow this[int index] {
                get {
                    return ((LPLineParamProcControlRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineParamProcControlRow(LPLineParamProcControlRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamProcControlRow FindByIDLPLine(int IDLPLine) {
                return ((LPLineParamProcControlRow)(this.Rows.Find(new object[] {
                            IDLPLine})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineParamProcControlDataTable cln = ((LPLineParamProcControlDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineParamProcControlDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnCommand = base.Columns["Command"];
                this.columnGotoStepIndex = base.Columns["GotoStepIndex"];
                this.columnWaitForSeconds = base.Columns["WaitForSeconds"];
                this.columnWaitUntilHour = base.Columns["WaitUntilHour"];
                this.columnWaitUntilMinute = base.Columns["WaitUntilMinute"];
                this.columnWaitUntilSecond = base.Columns["WaitUntilSecond"];
                this.columnWaitUntilDayNight = base.Columns["WaitUntilDayNight"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnCommand = new global::System.Data.DataColumn("Command", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommand);
                this.columnGotoStepIndex = new global::System.Data.DataColumn("GotoStepIndex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGotoStepIndex);
                this.columnWaitForSeconds = new global::System.Data.DataColumn("WaitForSeconds", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaitForSeconds);
                this.columnWaitUntilHour = new global::System.Data.DataColumn("WaitUntilHour", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaitUntilHour);
                this.columnWaitUntilMinute = new global::System.Data.DataColumn("WaitUntilMinute", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaitUntilMinute);
                this.columnWaitUntilSecond = new global::System.Data.DataColumn("WaitUntilSecond", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaitUntilSecond);
                this.columnWaitUntilDayNight = new global::System.Data.DataColumn("WaitUntilDayNight", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWaitUntilDayNight);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnCommand.AllowDBNull = false;
                this.columnIDLPLine.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamProcControlRow NewLPLineParamProcControlRow() {
                return ((LPLineParamProcControlRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineParamProcControlRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineParamProcControlRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineParamProcControlRow(LPLineParamProcControlRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamProcControlRow : global::System.Data.DataRow {
            
            private LPLineParamProcControlDataTable tableLPLineParamProcControl;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamProcControlRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLineParamProcControl = ((LPLineParamProcControlDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLineParamProcControl.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLineParamProcControl.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Command {
                get {
                    return ((byte)(this[this.tableLPLineParamProcControl.CommandColumn]));
                }
                set {
                    this[this.tableLPLineParamProcControl.CommandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GotoStepIndex {
                get {
                    try {
                        return ((int)(this[this.tableLPLineParamProcControl.GotoStepIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GotoStepIndex\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.GotoStepIndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WaitForSeconds {
                get {
                    try {
                        return ((int)(this[this.tableLPLineParamProcControl.WaitForSecondsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WaitForSeconds\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.WaitForSecondsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short WaitUntilHour {
                get {
                    try {
                        return ((short)(this[this.tableLPLineParamProcControl.WaitUntilHourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WaitUntilHour\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.WaitUntilHourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short WaitUntilMinute {
                get {
                    try {
                        return ((short)(this[this.tableLPLineParamProcControl.WaitUntilMinuteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WaitUntilMinute\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.WaitUntilMinuteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short WaitUntilSecond {
                get {
                    try {
                        return ((short)(this[this.tableLPLineParamProcControl.WaitUntilSecondColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WaitUntilSecond\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.WaitUntilSecondColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WaitUntilDayNight {
                get {
                    try {
                        return ((bool)(this[this.tableLPLineParamProcControl.WaitUntilDayNightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WaitUntilDayNight\' in table \'LPLineParamProcControl\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLineParamProcControl.WaitUntilDayNightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGotoStepIndexNull() {
                return this.IsNull(this.tableLPLineParamProcControl.GotoStepIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGotoStepIndexNull() {
                this[this.tableLPLineParamProcControl.GotoStepIndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWaitForSecondsNull() {
                return this.IsNull(this.tableLPLineParamProcControl.WaitForSecondsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWaitForSecondsNull() {
                this[this.tableLPLineParamProcControl.WaitForSecondsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWaitUntilHourNull() {
                return this.IsNull(this.tableLPLineParamProcControl.WaitUntilHourColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWaitUntilHourNull() {
                this[this.tableLPLineParamProcControl.WaitUntilHourColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWaitUntilMinuteNull() {
                return this.IsNull(this.tableLPLineParamProcControl.WaitUntilMinuteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWaitUntilMinuteNull() {
                this[this.tableLPLineParamProcControl.WaitUntilMinuteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWaitUntilSecondNull() {
                return this.IsNull(this.tableLPLineParamProcControl.WaitUntilSecondColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWaitUntilSecondNull() {
                this[this.tableLPLineParamProcControl.WaitUntilSecondColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWaitUntilDayNightNull() {
                return this.IsNull(this.tableLPLineParamProcControl.WaitUntilDayNightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWaitUntilDayNightNull() {
                this[this.tableLPLineParamProcControl.WaitUntilDayNightColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamSystemProcDataTable : global::System.Data.TypedTableBase<LPLineParamSystemProcRow> {
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDProcess;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcDataTable() {
                this.TableName = "LPLineParamSystemProc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamSystemProcDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LPLineParamSystemProcDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDProcessColumn {
                get {
                    return this.columnIDProcess;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcRow this[int index] {
                get {
                    return ((LPLineParamSystemProcRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPLineParamSystemProcRow(LPLineParamSystemProcRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcRow FindByIDLPLine(int IDLPLine) {
                return ((LPLineParamSystemProcRow)(this.Rows.Find(new object[] {
                            IDLPLine})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPLineParamSystemProcDataTable cln = ((LPLineParamSystemProcDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPLineParamSystemProcDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDProcess = base.Columns["IDProcess"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDProcess = new global::System.Data.DataColumn("IDProcess", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDProcess);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDLPLine}, true));
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDProcess.AllowDBNull = false;
                this.columnIDLPLine.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcRow NewLPLineParamSystemProcRow() {
                return ((LPLineParamSystemProcRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPLineParamSystemProcRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPLineParamSystemProcRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPLineParamSystemProcRow(LPLineParamSystemProcRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamSystemProcRow : global::System.Data.DataRow {
            
            private LPLineParamSystemProcDataTable tableLPLineParamSystemProc;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamSystemProcRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLineParamSystemProc = ((LPLineParamSystemProcDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLineParamSystemProc.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLineParamSystemProc.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProcess {
                get {
                    return ((int)(this[this.tableLPLineParamSystemProc.IDProcessColumn]));
                }
                set {
                    this[this.tableLPLineParamSystemProc.IDProcessColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstLPVariableDataTable : global::System.Data.TypedTableBase<ScheduleInstLPVariableRow> {
            
            private global::System.Data.DataColumn columnIDScheduleInst;
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnIDLPLineCopy;
            
            private global::System.Data.DataColumn columnIDVarRuntimeCopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableDataTable() {
                this.TableName = "ScheduleInstLPVariable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstLPVariableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleInstLPVariableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleInstColumn {
                get {
                    return this.columnIDScheduleInst;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineCopyColumn {
                get {
                    return this.columnIDLPLineCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeCopyColumn {
                get {
                    return this.columnIDVarRuntimeCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow this[int index] {
                get {
                    return ((ScheduleInstLPVariableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleInstLPVariableRow(ScheduleInstLPVariableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow FindByIDScheduleInstIDLPLineIDVarRuntime(int IDScheduleInst, int IDLPLine, int IDVarRuntime) {
                return ((ScheduleInstLPVariableRow)(this.Rows.Find(new object[] {
                            IDScheduleInst,
                            IDLPLine,
                            IDVarRuntime})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleInstLPVariableDataTable cln = ((ScheduleInstLPVariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleInstLPVariableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDScheduleInst = base.Columns["IDScheduleInst"];
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnValue = base.Columns["Value"];
                this.columnIDLPLineCopy = base.Columns["IDLPLineCopy"];
                this.columnIDVarRuntimeCopy = base.Columns["IDVarRuntimeCopy"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDScheduleInst = new global::System.Data.DataColumn("IDScheduleInst", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleInst);
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnIDLPLineCopy = new global::System.Data.DataColumn("IDLPLineCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLineCopy);
                this.columnIDVarRuntimeCopy = new global::System.Data.DataColumn("IDVarRuntimeCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntimeCopy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDScheduleInst,
                                this.columnIDLPLine,
                                this.columnIDVarRuntime}, true));
                this.columnIDScheduleInst.AllowDBNull = false;
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDVarRuntime.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow NewScheduleInstLPVariableRow() {
                return ((ScheduleInstLPVariableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleInstLPVariableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleInstLPVariableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleInstLPVariableRow(ScheduleInstLPVariableRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstLPVariableRow : global::System.Data.DataRow {
            
            private ScheduleInstLPVariableDataTable tableScheduleInstLPVariable;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstLPVariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleInstLPVariable = ((ScheduleInstLPVariableDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleInst {
                get {
                    return ((int)(this[this.tableScheduleInstLPVariable.IDScheduleInstColumn]));
                }
                set {
                    this[this.tableScheduleInstLPVariable.IDScheduleInstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableScheduleInstLPVariable.IDLPLineColumn]));
                }
                set {
                    this[this.tableScheduleInstLPVariable.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableScheduleInstLPVariable.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableScheduleInstLPVariable.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableScheduleInstLPVariable.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'ScheduleInstLPVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstLPVariable.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLineCopy {
                get {
                    try {
                        return ((int)(this[this.tableScheduleInstLPVariable.IDLPLineCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDLPLineCopy\' in table \'ScheduleInstLPVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstLPVariable.IDLPLineCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeCopy {
                get {
                    try {
                        return ((int)(this[this.tableScheduleInstLPVariable.IDVarRuntimeCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeCopy\' in table \'ScheduleInstLPVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstLPVariable.IDVarRuntimeCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableScheduleInstLPVariable.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableScheduleInstLPVariable.ValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDLPLineCopyNull() {
                return this.IsNull(this.tableScheduleInstLPVariable.IDLPLineCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDLPLineCopyNull() {
                this[this.tableScheduleInstLPVariable.IDLPLineCopyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeCopyNull() {
                return this.IsNull(this.tableScheduleInstLPVariable.IDVarRuntimeCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeCopyNull() {
                this[this.tableScheduleInstLPVariable.IDVarRuntimeCopyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstResultsDataTable : global::System.Data.TypedTableBase<ScheduleInstResultsRow> {
            
            private global::System.Data.DataColumn columnIDScheduleInst;
            
            private global::System.Data.DataColumn columnSuccessful;
            
            private global::System.Data.DataColumn columnMessageHtml;
            
            private global::System.Data.DataColumn columnFilenamesXml;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstResultsDataTable() {
                this.TableName = "ScheduleInstResults";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstResultsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleInstResultsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleInstColumn {
                get {
                    return this.columnIDScheduleInst;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SuccessfulColumn {
                get {
                    return this.columnSuccessful;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MessageHtmlColumn {
                get {
                    return this.columnMessageHtml;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilenamesXmlColumn {
                get {
                    return this.columnFilenamesXml;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstResultsRow this[int index] {
                get {
                    return ((ScheduleInstResultsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleInstResultsRow(ScheduleInstResultsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstResultsRow FindByIDScheduleInst(int IDScheduleInst) {
                return ((ScheduleInstResultsRow)(this.Rows.Find(new object[] {
                            IDScheduleInst})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleInstResultsDataTable cln = ((ScheduleInstResultsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleInstResultsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDScheduleInst = base.Columns["IDScheduleInst"];
                this.columnSuccessful = base.Columns["Successful"];
                this.columnMessageHtml = base.Columns["MessageHtml"];
                this.columnFilenamesXml = base.Columns["FilenamesXml"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDScheduleInst = new global::System.Data.DataColumn("IDScheduleInst", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleInst);
                this.columnSuccessful = new global::System.Data.DataColumn("Successful", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSuccessful);
                this.columnMessageHtml = new global::System.Data.DataColumn("MessageHtml", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessageHtml);
                this.columnFilenamesXml = new global::System.Data.DataColumn("FilenamesXml", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilenamesXml);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDScheduleInst}, true));
                this.columnIDScheduleInst.AllowDBNull = false;
                this.columnSuccessful.AllowDBNull = false;
                this.columnIDScheduleInst.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstResultsRow NewScheduleInstResultsRow() {
                return ((ScheduleInstResultsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleInstResultsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleInstResultsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleInstResultsRow(ScheduleInstResultsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstResultsRow : global::System.Data.DataRow {
            
            private ScheduleInstResultsDataTable tableScheduleInstResults;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstResultsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleInstResults = ((ScheduleInstResultsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleInst {
                get {
                    return ((int)(this[this.tableScheduleInstResults.IDScheduleInstColumn]));
                }
                set {
                    this[this.tableScheduleInstResults.IDScheduleInstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Successful {
                get {
                    return ((bool)(this[this.tableScheduleInstResults.SuccessfulColumn]));
                }
                set {
                    this[this.tableScheduleInstResults.SuccessfulColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MessageHtml {
                get {
                    try {
                        return ((string)(this[this.tableScheduleInstResults.MessageHtmlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MessageHtml\' in table \'ScheduleInstResults\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstResults.MessageHtmlColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FilenamesXml {
                get {
                    try {
                        return ((string)(this[this.tableScheduleInstResults.FilenamesXmlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FilenamesXml\' in table \'ScheduleInstResults\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstResults.FilenamesXmlColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessageHtmlNull() {
                return this.IsNull(this.tableScheduleInstResults.MessageHtmlColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessageHtmlNull() {
                this[this.tableScheduleInstResults.MessageHtmlColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilenamesXmlNull() {
                return this.IsNull(this.tableScheduleInstResults.FilenamesXmlColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilenamesXmlNull() {
                this[this.tableScheduleInstResults.FilenamesXmlColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashLPDataTable : global::System.Data.TypedTableBase<DashLPRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPDataTable() {
                this.TableName = "DashLP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashLPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DashLPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPRow this[int index] {
                get {
                    return ((DashLPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDashLPRow(DashLPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPRow FindByDashboardNameLPName(string DashboardName, string LPName) {
                return ((DashLPRow)(this.Rows.Find(new object[] {
                            DashboardName,
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DashLPDataTable cln = ((DashLPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DashLPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnLPName = base.Columns["LPName"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDashboardName,
                                this.columnLPName}, true));
                this.columnDashboardName.AllowDBNull = false;
                this.columnLPName.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPRow NewDashLPRow() {
                return ((DashLPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DashLPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DashLPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDashLPRow(DashLPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashLPRow : global::System.Data.DataRow {
            
            private DashLPDataTable tableDashLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashLPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDashLP = ((DashLPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableDashLP.DashboardNameColumn]));
                }
                set {
                    this[this.tableDashLP.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableDashLP.LPNameColumn]));
                }
                set {
                    this[this.tableDashLP.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Sequence {
                get {
                    return ((short)(this[this.tableDashLP.SequenceColumn]));
                }
                set {
                    this[this.tableDashLP.SequenceColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashTypeDataTable : global::System.Data.TypedTableBase<DashTypeRow> {
            
            private global::System.Data.DataColumn columnDashTypeName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashTypeDataTable() {
                this.TableName = "DashType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DashTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashTypeNameColumn {
                get {
                    return this.columnDashTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashTypeRow this[int index] {
                get {
                    return ((DashTypeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDashTypeRow(DashTypeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashTypeRow FindByDashTypeName(string DashTypeName) {
                return ((DashTypeRow)(this.Rows.Find(new object[] {
                            DashTypeName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DashTypeDataTable cln = ((DashTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DashTypeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashTypeName = base.Columns["DashTypeName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashTypeName = new global::System.Data.DataColumn("DashTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashTypeName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDashTypeName}, true));
                this.columnDashTypeName.AllowDBNull = false;
                this.columnDashTypeName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashTypeRow NewDashTypeRow() {
                return ((DashTypeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DashTypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DashTypeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDashTypeRow(DashTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashTypeRow : global::System.Data.DataRow {
            
            private DashTypeDataTable tableDashType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDashType = ((DashTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashTypeName {
                get {
                    return ((string)(this[this.tableDashType.DashTypeNameColumn]));
                }
                set {
                    this[this.tableDashType.DashTypeNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashletDataTable : global::System.Data.TypedTableBase<DashletRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnPathImage;
            
            private global::System.Data.DataColumn columnPathLevelsXml;
            
            private global::System.Data.DataColumn columnSummary;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashletDataTable() {
                this.TableName = "Dashlet";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashletDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DashletDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PathImageColumn {
                get {
                    return this.columnPathImage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PathLevelsXmlColumn {
                get {
                    return this.columnPathLevelsXml;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SummaryColumn {
                get {
                    return this.columnSummary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashletRow this[int index] {
                get {
                    return ((DashletRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDashletRow(DashletRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashletRow FindByDashboardNameName(string DashboardName, string Name) {
                return ((DashletRow)(this.Rows.Find(new object[] {
                            DashboardName,
                            Name})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DashletDataTable cln = ((DashletDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DashletDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnName = base.Columns["Name"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnPathImage = base.Columns["PathImage"];
                this.columnPathLevelsXml = base.Columns["PathLevelsXml"];
                this.columnSummary = base.Columns["Summary"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnPathImage = new global::System.Data.DataColumn("PathImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPathImage);
                this.columnPathLevelsXml = new global::System.Data.DataColumn("PathLevelsXml", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPathLevelsXml);
                this.columnSummary = new global::System.Data.DataColumn("Summary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSummary);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDashboardName,
                                this.columnName}, true));
                this.columnDashboardName.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashletRow NewDashletRow() {
                return ((DashletRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DashletRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DashletRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDashletRow(DashletRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashletRow : global::System.Data.DataRow {
            
            private DashletDataTable tableDashlet;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashletRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDashlet = ((DashletDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableDashlet.DashboardNameColumn]));
                }
                set {
                    this[this.tableDashlet.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableDashlet.NameColumn]));
                }
                set {
                    this[this.tableDashlet.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Sequence {
                get {
                    return ((short)(this[this.tableDashlet.SequenceColumn]));
                }
                set {
                    this[this.tableDashlet.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PathImage {
                get {
                    try {
                        return ((string)(this[this.tableDashlet.PathImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PathImage\' in table \'Dashlet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDashlet.PathImageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PathLevelsXml {
                get {
                    try {
                        return ((string)(this[this.tableDashlet.PathLevelsXmlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PathLevelsXml\' in table \'Dashlet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDashlet.PathLevelsXmlColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Summary {
                get {
                    try {
                        return ((string)(this[this.tableDashlet.SummaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summary\' in table \'Dashlet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDashlet.SummaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPathImageNull() {
                return this.IsNull(this.tableDashlet.PathImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPathImageNull() {
                this[this.tableDashlet.PathImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPathLevelsXmlNull() {
                return this.IsNull(this.tableDashlet.PathLevelsXmlColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPathLevelsXmlNull() {
                this[this.tableDashlet.PathLevelsXmlColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSummaryNull() {
                return this.IsNull(this.tableDashlet.SummaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSummaryNull() {
                this[this.tableDashlet.SummaryColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DashboardDataTable : global::System.Data.TypedTableBase<DashboardRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnDashTypeName;
            
            private global::System.Data.DataColumn columnColumnsCount;
            
            private global::System.Data.DataColumn columnSummary;
            
            private global::System.Data.DataColumn columnDashletBGColour;
            
            private global::System.Data.DataColumn columnDashletFGColour;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnAllowMultipleInstances;
            
            private global::System.Data.DataColumn columnAllowRefresh;
            
            private global::System.Data.DataColumn columnIsDemo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardDataTable() {
                this.TableName = "Dashboard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashboardDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DashboardDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashTypeNameColumn {
                get {
                    return this.columnDashTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnsCountColumn {
                get {
                    return this.columnColumnsCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SummaryColumn {
                get {
                    return this.columnSummary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashletBGColourColumn {
                get {
                    return this.columnDashletBGColour;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashletFGColourColumn {
                get {
                    return this.columnDashletFGColour;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModificatorNameColumn {
                get {
                    return this.columnModificatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowMultipleInstancesColumn {
                get {
                    return this.columnAllowMultipleInstances;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowRefreshColumn {
                get {
                    return this.columnAllowRefresh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsDemoColumn {
                get {
                    return this.columnIsDemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow this[int index] {
                get {
                    return ((DashboardRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDashboardRow(DashboardRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow FindByDashboardName(string DashboardName) {
                return ((DashboardRow)(this.Rows.Find(new object[] {
                            DashboardName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DashboardDataTable cln = ((DashboardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DashboardDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnDashTypeName = base.Columns["DashTypeName"];
                this.columnColumnsCount = base.Columns["ColumnsCount"];
                this.columnSummary = base.Columns["Summary"];
                this.columnDashletBGColour = base.Columns["DashletBGColour"];
                this.columnDashletFGColour = base.Columns["DashletFGColour"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnAllowMultipleInstances = base.Columns["AllowMultipleInstances"];
                this.columnAllowRefresh = base.Columns["AllowRefresh"];
                this.columnIsDemo = base.Columns["IsDemo"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnDashTypeName = new global::System.Data.DataColumn("DashTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashTypeName);
                this.columnColumnsCount = new global::System.Data.DataColumn("ColumnsCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnsCount);
                this.columnSummary = new global::System.Data.DataColumn("Summary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSummary);
                this.columnDashletBGColour = new global::System.Data.DataColumn("DashletBGColour", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashletBGColour);
                this.columnDashletFGColour = new global::System.Data.DataColumn("DashletFGColour", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashletFGColour);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnAllowMultipleInstances = new global::System.Data.DataColumn("AllowMultipleInstances", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowMultipleInstances);
                this.columnAllowRefresh = new global::System.Data.DataColumn("AllowRefresh", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowRefresh);
                this.columnIsDemo = new global::System.Data.DataColumn("IsDemo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDemo);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDashboardName}, true));
                this.columnDashboardName.AllowDBNull = false;
                this.columnColumnsCount.AllowDBNull = false;
                this.columnDateCreated.AllowDBNull = false;
                this.columnAllowMultipleInstances.AllowDBNull = false;
                this.columnAllowRefresh.AllowDBNull = false;
                this.columnIsDemo.AllowDBNull = false;
                this.columnDashboardName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow NewDashboardRow() {
                return ((DashboardRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DashboardRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DashboardRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDashboardRow(DashboardRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class DashboardRow : global::System.Data.DataRow {
            
            private DashboardDataTable tableDashboard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DashboardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDashboard = ((DashboardDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserReportPreferencesDataTable : global::System.Data.TypedTableBase<UserReportPreferencesRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnskip;
            
            private global::System.Data.DataColumn columncopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesDataTable() {
                this.TableName = "UserReportPreferences";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserReportPreferencesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserReportPreferencesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn skipColumn {
                get {
                    return this.columnskip;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn copyColumn {
                get {
                    return this.columncopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesRow this[int index] {
                get {
                    return ((UserReportPreferencesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserReportPreferencesRow(UserReportPreferencesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesRow FindByUserNameIDReport(string UserName, int IDReport) {
                return ((UserReportPreferencesRow)(this.Rows.Find(new object[] {
                            UserName,
                            IDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserReportPreferencesDataTable cln = ((UserReportPreferencesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserReportPreferencesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnskip = base.Columns["skip"];
                this.columncopy = base.Columns["copy"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnskip = new global::System.Data.DataColumn("skip", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnskip);
                this.columncopy = new global::System.Data.DataColumn("copy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncopy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnIDReport}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnIDReport.AllowDBNull = false;
                this.columnskip.AllowDBNull = false;
                this.columncopy.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesRow NewUserReportPreferencesRow() {
                return ((UserReportPreferencesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserReportPreferencesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserReportPreferencesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserReportPreferencesRow(UserReportPreferencesRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserLPPreferencesDataTable : global::System.Data.TypedTableBase<UserLPPreferencesRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columncopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesDataTable() {
                this.TableName = "UserLPPreferences";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserLPPreferencesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserLPPreferencesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn copyColumn {
                get {
                    return this.columncopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesRow this[int index] {
                get {
                    return ((UserLPPreferencesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserLPPreferencesRow(UserLPPreferencesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesRow FindByUserNameLPName(string UserName, string LPName) {
                return ((UserLPPreferencesRow)(this.Rows.Find(new object[] {
                            UserName,
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserLPPreferencesDataTable cln = ((UserLPPreferencesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserLPPreferencesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnLPName = base.Columns["LPName"];
                this.columncopy = base.Columns["copy"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columncopy = new global::System.Data.DataColumn("copy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncopy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnLPName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnLPName.AllowDBNull = false;
                this.columncopy.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesRow NewUserLPPreferencesRow() {
                return ((UserLPPreferencesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserLPPreferencesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserLPPreferencesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserLPPreferencesRow(UserLPPreferencesRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDefDictDataTable : global::System.Data.TypedTableBase<UserDefDictRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnDictName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictDataTable() {
                this.TableName = "UserDefDict";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDefDictDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserDefDictDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictRow this[int index] {
                get {
                    return ((UserDefDictRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserDefDictRow(UserDefDictRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictRow FindByUserName(string UserName) {
                return ((UserDefDictRow)(this.Rows.Find(new object[] {
                            UserName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserDefDictDataTable cln = ((UserDefDictDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDefDictDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnDictName = base.Columns["DictName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnUserName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictRow NewUserDefDictRow() {
                return ((UserDefDictRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserDefDictRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserDefDictRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserDefDictRow(UserDefDictRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VariableSequenceDataTable : global::System.Data.TypedTableBase<VariableSequenceRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceDataTable() {
                this.TableName = "VariableSequence";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VariableSequenceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VariableSequenceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceRow this[int index] {
                get {
                    return ((VariableSequenceRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVariableSequenceRow(VariableSequenceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceRow FindByIDReportIDVarRuntime(int IDReport, int IDVarRuntime) {
                return ((VariableSequenceRow)(this.Rows.Find(new object[] {
                            IDReport,
                            IDVarRuntime})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VariableSequenceDataTable cln = ((VariableSequenceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VariableSequenceDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport,
                                this.columnIDVarRuntime}, true));
                this.columnIDReport.AllowDBNull = false;
                this.columnIDVarRuntime.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceRow NewVariableSequenceRow() {
                return ((VariableSequenceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VariableSequenceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VariableSequenceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVariableSequenceRow(VariableSequenceRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleDefLPVarDataTable : global::System.Data.TypedTableBase<ScheduleDefLPVarRow> {
            
            private global::System.Data.DataColumn columnIDScheduleDefLPVar;
            
            private global::System.Data.DataColumn columnIDSchedule;
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDVarRuntime;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnIDLPLineCopy;
            
            private global::System.Data.DataColumn columnIDVarRuntimeCopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDefLPVarDataTable() {
                this.TableName = "ScheduleDefLPVar";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleDefLPVarDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleDefLPVarDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleDefLPVarColumn {
                get {
                    return this.columnIDScheduleDefLPVar;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleColumn {
                get {
                    return this.columnIDSchedule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeColumn {
                get {
                    return this.columnIDVarRuntime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDLPLineCopyColumn {
                get {
                    return this.columnIDLPLineCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDVarRuntimeCopyColumn {
                get {
                    return this.columnIDVarRuntimeCopy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDefLPVarRow this[int index] {
                get {
                    return ((ScheduleDefLPVarRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleDefLPVarRow(ScheduleDefLPVarRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDefLPVarRow FindByIDScheduleDefLPVar(int IDScheduleDefLPVar) {
                return ((ScheduleDefLPVarRow)(this.Rows.Find(new object[] {
                            IDScheduleDefLPVar})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleDefLPVarDataTable cln = ((ScheduleDefLPVarDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleDefLPVarDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDScheduleDefLPVar = base.Columns["IDScheduleDefLPVar"];
                this.columnIDSchedule = base.Columns["IDSchedule"];
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDVarRuntime = base.Columns["IDVarRuntime"];
                this.columnValue = base.Columns["Value"];
                this.columnIDLPLineCopy = base.Columns["IDLPLineCopy"];
                this.columnIDVarRuntimeCopy = base.Columns["IDVarRuntimeCopy"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDScheduleDefLPVar = new global::System.Data.DataColumn("IDScheduleDefLPVar", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleDefLPVar);
                this.columnIDSchedule = new global::System.Data.DataColumn("IDSchedule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSchedule);
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDVarRuntime = new global::System.Data.DataColumn("IDVarRuntime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnIDLPLineCopy = new global::System.Data.DataColumn("IDLPLineCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLineCopy);
                this.columnIDVarRuntimeCopy = new global::System.Data.DataColumn("IDVarRuntimeCopy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDVarRuntimeCopy);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDScheduleDefLPVar}, true));
                this.columnIDScheduleDefLPVar.AutoIncrement = true;
                this.columnIDScheduleDefLPVar.AutoIncrementSeed = -1;
                this.columnIDScheduleDefLPVar.AutoIncrementStep = -1;
                this.columnIDScheduleDefLPVar.AllowDBNull = false;
                this.columnIDSchedule.AllowDBNull = false;
                this.columnIDLPLine.AllowDBNull = false;
                this.columnIDVarRuntime.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDefLPVarRow NewScheduleDefLPVarRow() {
                return ((ScheduleDefLPVarRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleDefLPVarRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleDefLPVarRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleDefLPVarRow(ScheduleDefLPVarRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleExpandDataTable : global::System.Data.TypedTableBase<ScheduleExpandRow> {
            
            private global::System.Data.DataColumn columnIDSchedule;
            
            private global::System.Data.DataColumn columnLastExpandDate;
            
            private global::System.Data.DataColumn columnLastExpandedInstDate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleExpandDataTable() {
                this.TableName = "ScheduleExpand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleExpandDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleExpandDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleColumn {
                get {
                    return this.columnIDSchedule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastExpandDateColumn {
                get {
                    return this.columnLastExpandDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastExpandedInstDateColumn {
                get {
                    return this.columnLastExpandedInstDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleExpandRow this[int index] {
                get {
                    return ((ScheduleExpandRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleExpandRow(ScheduleExpandRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleExpandRow FindByIDSchedule(int IDSchedule) {
                return ((ScheduleExpandRow)(this.Rows.Find(new object[] {
                            IDSchedule})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleExpandDataTable cln = ((ScheduleExpandDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleExpandDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDSchedule = base.Columns["IDSchedule"];
                this.columnLastExpandDate = base.Columns["LastExpandDate"];
                this.columnLastExpandedInstDate = base.Columns["LastExpandedInstDate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDSchedule = new global::System.Data.DataColumn("IDSchedule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSchedule);
                this.columnLastExpandDate = new global::System.Data.DataColumn("LastExpandDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastExpandDate);
                this.columnLastExpandedInstDate = new global::System.Data.DataColumn("LastExpandedInstDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastExpandedInstDate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDSchedule}, true));
                this.columnIDSchedule.AllowDBNull = false;
                this.columnIDSchedule.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleExpandRow NewScheduleExpandRow() {
                return ((ScheduleExpandRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleExpandRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleExpandRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleExpandRow(ScheduleExpandRow row) {
                this.Rows.Remove(row);
            }
        }
        

    }
}

#pragma warning restore 1591
