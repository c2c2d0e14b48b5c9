namespace eXPorter2DataSets {
    
    
    public partial class dsViewReport : global::System.Data.DataSet {

        public partial class DepReportsDataTable : global::System.Data.TypedTableBase<DepReportsRow> {
            public event DepReportsRowChangeEventHandler DepReportsRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ji += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ji -= value;
                }
            }

            public event DepReportsRowChangeEventHandler DepReportsRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.jj += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.jj -= value;
                }
            }

            public event DepReportsRowChangeEventHandler DepReportsRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.jk += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.jk -= value;
                }
            }

            public event DepReportsRowChangeEventHandler DepReportsRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.jl += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.jl -= value;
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
            public DepReportsRow this[int index] {
                get {
                    return ((DepReportsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDepReportsRow(DepReportsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsRow AddDepReportsRow() {
                DepReportsRow rowDepReportsRow = ((DepReportsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null};
                rowDepReportsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDepReportsRow);
                return rowDepReportsRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsRow FindByIDReport(int IDReport) {
                return ((DepReportsRow)(this.Rows.Find(new object[] {
                            IDReport})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DepReportsDataTable cln = ((DepReportsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DepReportsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport}, true));
                this.columnIDReport.AutoIncrement = true;
                this.columnIDReport.AutoIncrementSeed = -1;
                this.columnIDReport.AutoIncrementStep = -1;
                this.columnIDReport.AllowDBNull = false;
                this.columnIDReport.ReadOnly = true;
                this.columnIDReport.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsRow NewDepReportsRow() {
                return ((DepReportsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DepReportsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DepReportsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.jj != null)) {
                    this.jj(this, new DepReportsRowChangeEvent(((DepReportsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ji != null)) {
                    this.ji(this, new DepReportsRowChangeEvent(((DepReportsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.jl != null)) {
                    this.jl(this, new DepReportsRowChangeEvent(((DepReportsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.jk != null)) {
                    this.jk(this, new DepReportsRowChangeEvent(((DepReportsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDepReportsRow(DepReportsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsViewReport ds = new dsViewReport();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DepReportsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ViewReportCriteriaDataTable : global::System.Data.TypedTableBase<ViewReportCriteriaRow> {
            private ViewReportCriteriaRowChangeEventHandler viewReportCriteriaRowChangingHandler;

            private ViewReportCriteriaRowChangeEventHandler viewReportCriteriaRowChangedHandler;

            private ViewReportCriteriaRowChangeEventHandler viewReportCriteriaRowDeletingHandler;

            private ViewReportCriteriaRowChangeEventHandler viewReportCriteriaRowDeletedHandler;

            public event ViewReportCriteriaRowChangeEventHandler ViewReportCriteriaRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.viewReportCriteriaRowChangingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.viewReportCriteriaRowChangingHandler -= value;
                }
            }

            public event ViewReportCriteriaRowChangeEventHandler ViewReportCriteriaRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.viewReportCriteriaRowChangedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.viewReportCriteriaRowChangedHandler -= value;
                }
            }

            public event ViewReportCriteriaRowChangeEventHandler ViewReportCriteriaRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.viewReportCriteriaRowDeletingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.viewReportCriteriaRowDeletingHandler -= value;
                }
            }

            public event ViewReportCriteriaRowChangeEventHandler ViewReportCriteriaRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.viewReportCriteriaRowDeletedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.viewReportCriteriaRowDeletedHandler -= value;
                }
            }

            private global::System.Data.DataColumn columnIDReportCriteria;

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

            private global::System.Data.DataColumn columnIDReportTable;

            private global::System.Data.DataColumn columnColumnDesc;

            private global::System.Data.DataColumn columnColumnType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportCriteriaDataTable() {
                this.TableName = "ViewReportCriteria";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportCriteriaDataTable(global::System.Data.DataTable table) {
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
            protected ViewReportCriteriaDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn IDReportTableColumn {
                get {
                    return this.columnIDReportTable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescColumn {
                get {
                    return this.columnColumnDesc;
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
            public ViewReportCriteriaRow this[int index] {
                get {
                    return ((ViewReportCriteriaRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewReportCriteriaRow(ViewReportCriteriaRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportCriteriaRow AddViewReportCriteriaRow(bool AndOr, short BracketLevel, short AndOrLevel, short Operation, int IDComputedField, int IDReportColumn_list, int IDVarRuntimeMin, int IDVarRuntimeMax, int IDVarPredefinedMin, int IDVarPredefinedMax, int IDVarRuntime, int IDVarPredefined, int IDReportColumnValue, string ValueList, string ValueMin, string ValueMax, string ValueSingle, int Sequence, string ColumnDesc, byte ColumnType) {
                ViewReportCriteriaRow rowViewReportCriteriaRow = ((ViewReportCriteriaRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        AndOr,
                        BracketLevel,
                        AndOrLevel,
                        Operation,
                        IDComputedField,
                        IDReportColumn_list,
                        IDVarRuntimeMin,
                        IDVarRuntimeMax,
                        IDVarPredefinedMin,
                        IDVarPredefinedMax,
                        IDVarRuntime,
                        IDVarPredefined,
                        IDReportColumnValue,
                        ValueList,
                        ValueMin,
                        ValueMax,
                        ValueSingle,
                        Sequence,
                        null,
                        ColumnDesc,
                        ColumnType};
                rowViewReportCriteriaRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowViewReportCriteriaRow);
                return rowViewReportCriteriaRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewReportCriteriaDataTable cln = ((ViewReportCriteriaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewReportCriteriaDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportCriteria = base.Columns["IDReportCriteria"];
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
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnColumnDesc = base.Columns["ColumnDesc"];
                this.columnColumnType = base.Columns["ColumnType"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportCriteria = new global::System.Data.DataColumn("IDReportCriteria", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportCriteria);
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
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnColumnDesc = new global::System.Data.DataColumn("ColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDesc);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.columnIDReportCriteria.AutoIncrement = true;
                this.columnIDReportCriteria.AutoIncrementSeed = -1;
                this.columnIDReportCriteria.AutoIncrementStep = -1;
                this.columnIDReportCriteria.AllowDBNull = false;
                this.columnIDReportCriteria.ReadOnly = true;
                this.columnAndOr.AllowDBNull = false;
                this.columnBracketLevel.AllowDBNull = false;
                this.columnAndOrLevel.AllowDBNull = false;
                this.columnOperation.AllowDBNull = false;
                this.columnValueList.MaxLength = 3500;
                this.columnValueMin.MaxLength = 50;
                this.columnValueMax.MaxLength = 50;
                this.columnValueSingle.MaxLength = 50;
                this.columnSequence.AllowDBNull = false;
                this.columnIDReportTable.AutoIncrement = true;
                this.columnIDReportTable.AutoIncrementSeed = -1;
                this.columnIDReportTable.AutoIncrementStep = -1;
                this.columnIDReportTable.AllowDBNull = false;
                this.columnIDReportTable.ReadOnly = true;
                this.columnColumnDesc.MaxLength = 100;
                this.columnColumnType.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportCriteriaRow NewViewReportCriteriaRow() {
                return ((ViewReportCriteriaRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewReportCriteriaRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewReportCriteriaRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.viewReportCriteriaRowChangedHandler != null)) {
                    this.viewReportCriteriaRowChangedHandler(this, new ViewReportCriteriaRowChangeEvent(((ViewReportCriteriaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.viewReportCriteriaRowChangingHandler != null)) {
                    this.viewReportCriteriaRowChangingHandler(this, new ViewReportCriteriaRowChangeEvent(((ViewReportCriteriaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.viewReportCriteriaRowDeletedHandler != null)) {
                    this.viewReportCriteriaRowDeletedHandler(this, new ViewReportCriteriaRowChangeEvent(((ViewReportCriteriaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.viewReportCriteriaRowDeletingHandler != null)) {
                    this.viewReportCriteriaRowDeletingHandler(this, new ViewReportCriteriaRowChangeEvent(((ViewReportCriteriaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewReportCriteriaRow(ViewReportCriteriaRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
