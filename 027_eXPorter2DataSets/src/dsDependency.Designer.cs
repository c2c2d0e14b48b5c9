#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsDependency : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDEP_DictColumn_Report = ((DEP_DictColumn_ReportDataTable)(this.Tables["DEP_DictColumn_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_DictColumn_Report != null)) {
                    this.tableDEP_DictColumn_Report.InitVars();
                }
            }
            this.tableDEP_DictColumn_Variable = ((DEP_DictColumn_VariableDataTable)(this.Tables["DEP_DictColumn_Variable"]));
            if ((initTable == true)) {
                if ((this.tableDEP_DictColumn_Variable != null)) {
                    this.tableDEP_DictColumn_Variable.InitVars();
                }
            }
            this.tableDEP_NonQuery = ((DEP_NonQueryDataTable)(this.Tables["DEP_NonQuery"]));
            if ((initTable == true)) {
                if ((this.tableDEP_NonQuery != null)) {
                    this.tableDEP_NonQuery.InitVars();
                }
            }
            this.tableDEP_Dict_Report = ((DEP_Dict_ReportDataTable)(this.Tables["DEP_Dict_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_Dict_Report != null)) {
                    this.tableDEP_Dict_Report.InitVars();
                }
            }
            this.tableDEP_Dict_Variable = ((DEP_Dict_VariableDataTable)(this.Tables["DEP_Dict_Variable"]));
            if ((initTable == true)) {
                if ((this.tableDEP_Dict_Variable != null)) {
                    this.tableDEP_Dict_Variable.InitVars();
                }
            }
            this.tableDEP_ReportColumn_Report = ((DEP_ReportColumn_ReportDataTable)(this.Tables["DEP_ReportColumn_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_ReportColumn_Report != null)) {
                    this.tableDEP_ReportColumn_Report.InitVars();
                }
            }
            this.tableDEP_ReportTablesToAddColumnsTo = ((DEP_ReportTablesToAddColumnsToDataTable)(this.Tables["DEP_ReportTablesToAddColumnsTo"]));
            if ((initTable == true)) {
                if ((this.tableDEP_ReportTablesToAddColumnsTo != null)) {
                    this.tableDEP_ReportTablesToAddColumnsTo.InitVars();
                }
            }
            this.tableDEP_ReportColumnsToAdd = ((DEP_ReportColumnsToAddDataTable)(this.Tables["DEP_ReportColumnsToAdd"]));
            if ((initTable == true)) {
                if ((this.tableDEP_ReportColumnsToAdd != null)) {
                    this.tableDEP_ReportColumnsToAdd.InitVars();
                }
            }
            this.tableDEP_ReportTablesToAddDictColumnsTo = ((DEP_ReportTablesToAddDictColumnsToDataTable)(this.Tables["DEP_ReportTablesToAddDictColumnsTo"]));
            if ((initTable == true)) {
                if ((this.tableDEP_ReportTablesToAddDictColumnsTo != null)) {
                    this.tableDEP_ReportTablesToAddDictColumnsTo.InitVars();
                }
            }
            this.tableDEP_DictColumnsToAdd = ((DEP_DictColumnsToAddDataTable)(this.Tables["DEP_DictColumnsToAdd"]));
            if ((initTable == true)) {
                if ((this.tableDEP_DictColumnsToAdd != null)) {
                    this.tableDEP_DictColumnsToAdd.InitVars();
                }
            }
            this.tableDEP_Variable_Report = ((DEP_Variable_ReportDataTable)(this.Tables["DEP_Variable_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_Variable_Report != null)) {
                    this.tableDEP_Variable_Report.InitVars();
                }
            }
            this.tableDEP_View_Report = ((DEP_View_ReportDataTable)(this.Tables["DEP_View_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_View_Report != null)) {
                    this.tableDEP_View_Report.InitVars();
                }
            }
            this.tableDEP_VariableUsage = ((DEP_VariableUsageDataTable)(this.Tables["DEP_VariableUsage"]));
            if ((initTable == true)) {
                if ((this.tableDEP_VariableUsage != null)) {
                    this.tableDEP_VariableUsage.InitVars();
                }
            }
            this.tableDEP_EP_LP = ((DEP_EP_LPDataTable)(this.Tables["DEP_EP_LP"]));
            if ((initTable == true)) {
                if ((this.tableDEP_EP_LP != null)) {
                    this.tableDEP_EP_LP.InitVars();
                }
            }
            this.tableDEP_VarRuntime_LPSchedule = ((DEP_VarRuntime_LPScheduleDataTable)(this.Tables["DEP_VarRuntime_LPSchedule"]));
            if ((initTable == true)) {
                if ((this.tableDEP_VarRuntime_LPSchedule != null)) {
                    this.tableDEP_VarRuntime_LPSchedule.InitVars();
                }
            }
            this.tableDEP_LP_Dash = ((DEP_LP_DashDataTable)(this.Tables["DEP_LP_Dash"]));
            if ((initTable == true)) {
                if ((this.tableDEP_LP_Dash != null)) {
                    this.tableDEP_LP_Dash.InitVars();
                }
            }
            this.tableDEP_Dict_User = ((DEP_Dict_UserDataTable)(this.Tables["DEP_Dict_User"]));
            if ((initTable == true)) {
                if ((this.tableDEP_Dict_User != null)) {
                    this.tableDEP_Dict_User.InitVars();
                }
            }
            this.tableDEP_EP_Report = ((DEP_EP_ReportDataTable)(this.Tables["DEP_EP_Report"]));
            if ((initTable == true)) {
                if ((this.tableDEP_EP_Report != null)) {
                    this.tableDEP_EP_Report.InitVars();
                }
            }
            this.tableDEP_DictAfterUserGroupChange = ((DEP_DictAfterUserGroupChangeDataTable)(this.Tables["DEP_DictAfterUserGroupChange"]));
            if ((initTable == true)) {
                if ((this.tableDEP_DictAfterUserGroupChange != null)) {
                    this.tableDEP_DictAfterUserGroupChange.InitVars();
                }
            }
            this.tableDEP_EPAfterUserGroupChange = ((DEP_EPAfterUserGroupChangeDataTable)(this.Tables["DEP_EPAfterUserGroupChange"]));
            if ((initTable == true)) {
                if ((this.tableDEP_EPAfterUserGroupChange != null)) {
                    this.tableDEP_EPAfterUserGroupChange.InitVars();
                }
            }
            this.tableDEP_LPAfterUserGroupChange = ((DEP_LPAfterUserGroupChangeDataTable)(this.Tables["DEP_LPAfterUserGroupChange"]));
            if ((initTable == true)) {
                if ((this.tableDEP_LPAfterUserGroupChange != null)) {
                    this.tableDEP_LPAfterUserGroupChange.InitVars();
                }
            }
            this.relationFK_LPLine_LP = this.Relations["FK_LPLine_LP"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsDependency";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsDependency.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDEP_DictColumn_Report = new DEP_DictColumn_ReportDataTable();
            base.Tables.Add(this.tableDEP_DictColumn_Report);
            this.tableDEP_DictColumn_Variable = new DEP_DictColumn_VariableDataTable();
            base.Tables.Add(this.tableDEP_DictColumn_Variable);
            this.tableDEP_NonQuery = new DEP_NonQueryDataTable();
            base.Tables.Add(this.tableDEP_NonQuery);
            this.tableDEP_Dict_Report = new DEP_Dict_ReportDataTable();
            base.Tables.Add(this.tableDEP_Dict_Report);
            this.tableDEP_Dict_Variable = new DEP_Dict_VariableDataTable();
            base.Tables.Add(this.tableDEP_Dict_Variable);
            this.tableDEP_ReportColumn_Report = new DEP_ReportColumn_ReportDataTable();
            base.Tables.Add(this.tableDEP_ReportColumn_Report);
            this.tableDEP_ReportTablesToAddColumnsTo = new DEP_ReportTablesToAddColumnsToDataTable();
            base.Tables.Add(this.tableDEP_ReportTablesToAddColumnsTo);
            this.tableDEP_ReportColumnsToAdd = new DEP_ReportColumnsToAddDataTable();
            base.Tables.Add(this.tableDEP_ReportColumnsToAdd);
            this.tableDEP_ReportTablesToAddDictColumnsTo = new DEP_ReportTablesToAddDictColumnsToDataTable();
            base.Tables.Add(this.tableDEP_ReportTablesToAddDictColumnsTo);
            this.tableDEP_DictColumnsToAdd = new DEP_DictColumnsToAddDataTable();
            base.Tables.Add(this.tableDEP_DictColumnsToAdd);
            this.tableDEP_Variable_Report = new DEP_Variable_ReportDataTable();
            base.Tables.Add(this.tableDEP_Variable_Report);
            this.tableDEP_View_Report = new DEP_View_ReportDataTable();
            base.Tables.Add(this.tableDEP_View_Report);
            this.tableDEP_VariableUsage = new DEP_VariableUsageDataTable();
            base.Tables.Add(this.tableDEP_VariableUsage);
            this.tableDEP_EP_LP = new DEP_EP_LPDataTable();
            base.Tables.Add(this.tableDEP_EP_LP);
            this.tableDEP_VarRuntime_LPSchedule = new DEP_VarRuntime_LPScheduleDataTable();
            base.Tables.Add(this.tableDEP_VarRuntime_LPSchedule);
            this.tableDEP_LP_Dash = new DEP_LP_DashDataTable();
            base.Tables.Add(this.tableDEP_LP_Dash);
            this.tableDEP_Dict_User = new DEP_Dict_UserDataTable();
            base.Tables.Add(this.tableDEP_Dict_User);
            this.tableDEP_EP_Report = new DEP_EP_ReportDataTable();
            base.Tables.Add(this.tableDEP_EP_Report);
            this.tableDEP_DictAfterUserGroupChange = new DEP_DictAfterUserGroupChangeDataTable();
            base.Tables.Add(this.tableDEP_DictAfterUserGroupChange);
            this.tableDEP_EPAfterUserGroupChange = new DEP_EPAfterUserGroupChangeDataTable();
            base.Tables.Add(this.tableDEP_EPAfterUserGroupChange);
            this.tableDEP_LPAfterUserGroupChange = new DEP_LPAfterUserGroupChangeDataTable();
            base.Tables.Add(this.tableDEP_LPAfterUserGroupChange);
            this.relationFK_LPLine_LP = new global::System.Data.DataRelation("FK_LPLine_LP", new global::System.Data.DataColumn[] {
                        this.tableDEP_EP_LP.LPNameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDEP_VarRuntime_LPSchedule.LPNameColumn}, false);
            this.Relations.Add(this.relationFK_LPLine_LP);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_DictColumn_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_DictColumn_Variable() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_NonQuery() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_Dict_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_Dict_Variable() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_ReportColumn_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_ReportTablesToAddColumnsTo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_ReportColumnsToAdd() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_ReportTablesToAddDictColumnsTo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_DictColumnsToAdd() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_Variable_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_View_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_VariableUsage() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_EP_LP() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_VarRuntime_LPSchedule() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_LP_Dash() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_Dict_User() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_EP_Report() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_DictAfterUserGroupChange() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_EPAfterUserGroupChange() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDEP_LPAfterUserGroupChange() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            dsDependency ds = new dsDependency();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DEP_DictColumn_ReportDataTable : global::System.Data.TypedTableBase<DEP_DictColumn_ReportRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnReportColumnDesc;
            
            private global::System.Data.DataColumn columnDictColumnDesc;
            
            private global::System.Data.DataColumn columnDictColumnName;
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnTableDesc;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnEPOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_ReportDataTable() {
                this.TableName = "DEP_DictColumn_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumn_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_DictColumn_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPNameColumn {
                get {
                    return this.columnEPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportColumnDescColumn {
                get {
                    return this.columnReportColumnDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictColumnDescColumn {
                get {
                    return this.columnDictColumnDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictColumnNameColumn {
                get {
                    return this.columnDictColumnName;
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
            public global::System.Data.DataColumn TableDescColumn {
                get {
                    return this.columnTableDesc;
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
            public global::System.Data.DataColumn EPOwnerColumn {
                get {
                    return this.columnEPOwner;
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
            public DEP_DictColumn_ReportRow this[int index] {
                get {
                    return ((DEP_DictColumn_ReportRow)(this.Rows[index]));
                }
            }
            
            public event DEP_DictColumn_ReportRowChangeEventHandler DEP_DictColumn_ReportRowChanging;
            
            public event DEP_DictColumn_ReportRowChangeEventHandler DEP_DictColumn_ReportRowChanged;
            
            public event DEP_DictColumn_ReportRowChangeEventHandler DEP_DictColumn_ReportRowDeleting;
            
            public event DEP_DictColumn_ReportRowChangeEventHandler DEP_DictColumn_ReportRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_DictColumn_ReportRow(DEP_DictColumn_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_ReportRow AddDEP_DictColumn_ReportRow(string EPName, string ViewName, string ReportColumnDesc, string DictColumnDesc, string DictColumnName, string TableSchema, string TableName, string TableDesc, string CreatorName, System.DateTime DateCreated, string ModificatorName, System.DateTime DateModified, string EPOwner) {
                DEP_DictColumn_ReportRow rowDEP_DictColumn_ReportRow = ((DEP_DictColumn_ReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EPName,
                        ViewName,
                        ReportColumnDesc,
                        DictColumnDesc,
                        DictColumnName,
                        TableSchema,
                        TableName,
                        TableDesc,
                        CreatorName,
                        DateCreated,
                        ModificatorName,
                        DateModified,
                        EPOwner};
                rowDEP_DictColumn_ReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDEP_DictColumn_ReportRow);
                return rowDEP_DictColumn_ReportRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_DictColumn_ReportDataTable cln = ((DEP_DictColumn_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_DictColumn_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnReportColumnDesc = base.Columns["ReportColumnDesc"];
                this.columnDictColumnDesc = base.Columns["DictColumnDesc"];
                this.columnDictColumnName = base.Columns["DictColumnName"];
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnTableName = base.Columns["TableName"];
                this.columnTableDesc = base.Columns["TableDesc"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnEPOwner = base.Columns["EPOwner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnReportColumnDesc = new global::System.Data.DataColumn("ReportColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportColumnDesc);
                this.columnDictColumnDesc = new global::System.Data.DataColumn("DictColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictColumnDesc);
                this.columnDictColumnName = new global::System.Data.DataColumn("DictColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictColumnName);
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnTableDesc = new global::System.Data.DataColumn("TableDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDesc);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnEPOwner = new global::System.Data.DataColumn("EPOwner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPOwner);
                this.columnEPName.MaxLength = 200;
                this.columnViewName.MaxLength = 200;
                this.columnReportColumnDesc.MaxLength = 100;
                this.columnDictColumnDesc.AllowDBNull = false;
                this.columnDictColumnDesc.MaxLength = 100;
                this.columnDictColumnName.AllowDBNull = false;
                this.columnDictColumnName.MaxLength = 256;
                this.columnTableSchema.MaxLength = 64;
                this.columnTableName.MaxLength = 128;
                this.columnTableDesc.MaxLength = 100;
                this.columnCreatorName.MaxLength = 50;
                this.columnDateCreated.AllowDBNull = false;
                this.columnModificatorName.MaxLength = 50;
                this.columnEPOwner.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_ReportRow NewDEP_DictColumn_ReportRow() {
                return ((DEP_DictColumn_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_DictColumn_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_DictColumn_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DEP_DictColumn_ReportRowChanged != null)) {
                    this.DEP_DictColumn_ReportRowChanged(this, new DEP_DictColumn_ReportRowChangeEvent(((DEP_DictColumn_ReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DEP_DictColumn_ReportRowChanging != null)) {
                    this.DEP_DictColumn_ReportRowChanging(this, new DEP_DictColumn_ReportRowChangeEvent(((DEP_DictColumn_ReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DEP_DictColumn_ReportRowDeleted != null)) {
                    this.DEP_DictColumn_ReportRowDeleted(this, new DEP_DictColumn_ReportRowChangeEvent(((DEP_DictColumn_ReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DEP_DictColumn_ReportRowDeleting != null)) {
                    this.DEP_DictColumn_ReportRowDeleting(this, new DEP_DictColumn_ReportRowChangeEvent(((DEP_DictColumn_ReportRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
