#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    public partial class dsDependency : global::System.Data.DataSet {
        
        private DEP_DictColumn_ReportDataTable tableDEP_DictColumn_Report;
        
        private DEP_DictColumn_VariableDataTable tableDEP_DictColumn_Variable;
        
        private DEP_NonQueryDataTable tableDEP_NonQuery;
        
        private DEP_Dict_ReportDataTable tableDEP_Dict_Report;
        
        private DEP_Dict_VariableDataTable tableDEP_Dict_Variable;
        
        private DEP_ReportColumn_ReportDataTable tableDEP_ReportColumn_Report;
        
        private DEP_ReportTablesToAddColumnsToDataTable tableDEP_ReportTablesToAddColumnsTo;
        
        private DEP_ReportColumnsToAddDataTable tableDEP_ReportColumnsToAdd;
        
        private DEP_ReportTablesToAddDictColumnsToDataTable tableDEP_ReportTablesToAddDictColumnsTo;
        
        private DEP_DictColumnsToAddDataTable tableDEP_DictColumnsToAdd;
        
        private DEP_Variable_ReportDataTable tableDEP_Variable_Report;
        
        private DEP_View_ReportDataTable tableDEP_View_Report;
        
        private DEP_VariableUsageDataTable tableDEP_VariableUsage;
        
        private DEP_EP_LPDataTable tableDEP_EP_LP;
        
        private DEP_VarRuntime_LPScheduleDataTable tableDEP_VarRuntime_LPSchedule;
        
        private DEP_LP_DashDataTable tableDEP_LP_Dash;
        
        private DEP_Dict_UserDataTable tableDEP_Dict_User;
        
        private DEP_EP_ReportDataTable tableDEP_EP_Report;
        
        private DEP_DictAfterUserGroupChangeDataTable tableDEP_DictAfterUserGroupChange;
        
        private DEP_EPAfterUserGroupChangeDataTable tableDEP_EPAfterUserGroupChange;
        
        private DEP_LPAfterUserGroupChangeDataTable tableDEP_LPAfterUserGroupChange;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsDependency() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_DictColumn_ReportDataTable DEP_DictColumn_Report {
            get {
                return this.tableDEP_DictColumn_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_DictColumn_VariableDataTable DEP_DictColumn_Variable {
            get {
                return this.tableDEP_DictColumn_Variable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_NonQueryDataTable DEP_NonQuery {
            get {
                return this.tableDEP_NonQuery;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_Dict_ReportDataTable DEP_Dict_Report {
            get {
                return this.tableDEP_Dict_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_Dict_VariableDataTable DEP_Dict_Variable {
            get {
                return this.tableDEP_Dict_Variable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_ReportColumn_ReportDataTable DEP_ReportColumn_Report {
            get {
                return this.tableDEP_ReportColumn_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_ReportTablesToAddColumnsToDataTable DEP_ReportTablesToAddColumnsTo {
            get {
                return this.tableDEP_ReportTablesToAddColumnsTo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_ReportColumnsToAddDataTable DEP_ReportColumnsToAdd {
            get {
                return this.tableDEP_ReportColumnsToAdd;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_ReportTablesToAddDictColumnsToDataTable DEP_ReportTablesToAddDictColumnsTo {
            get {
                return this.tableDEP_ReportTablesToAddDictColumnsTo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_DictColumnsToAddDataTable DEP_DictColumnsToAdd {
            get {
                return this.tableDEP_DictColumnsToAdd;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_Variable_ReportDataTable DEP_Variable_Report {
            get {
                return this.tableDEP_Variable_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_View_ReportDataTable DEP_View_Report {
            get {
                return this.tableDEP_View_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_VariableUsageDataTable DEP_VariableUsage {
            get {
                return this.tableDEP_VariableUsage;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_EP_LPDataTable DEP_EP_LP {
            get {
                return this.tableDEP_EP_LP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_VarRuntime_LPScheduleDataTable DEP_VarRuntime_LPSchedule {
            get {
                return this.tableDEP_VarRuntime_LPSchedule;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_LP_DashDataTable DEP_LP_Dash {
            get {
                return this.tableDEP_LP_Dash;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_Dict_UserDataTable DEP_Dict_User {
            get {
                return this.tableDEP_Dict_User;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_EP_ReportDataTable DEP_EP_Report {
            get {
                return this.tableDEP_EP_Report;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_DictAfterUserGroupChangeDataTable DEP_DictAfterUserGroupChange {
            get {
                return this.tableDEP_DictAfterUserGroupChange;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_EPAfterUserGroupChangeDataTable DEP_EPAfterUserGroupChange {
            get {
                return this.tableDEP_EPAfterUserGroupChange;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_LPAfterUserGroupChangeDataTable DEP_LPAfterUserGroupChange {
            get {
                return this.tableDEP_LPAfterUserGroupChange;
            }
        }
        
        private global::System.Data.DataRelation relationFK_LPLine_LP;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            dsDependency cln = ((dsDependency)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        public delegate void DEP_DictColumn_ReportRowChangeEventHandler(object sender, DEP_DictColumn_ReportRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEP_DictColumn_ReportRowChangeEvent : global::System.EventArgs {
            
            private DEP_DictColumn_ReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_ReportRowChangeEvent(DEP_DictColumn_ReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_ReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DEP_DictColumn_ReportDataTable : global::System.Data.TypedTableBase<DEP_DictColumn_ReportRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_DictColumn_ReportRow(DEP_DictColumn_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class DEP_DictColumn_ReportRow : global::System.Data.DataRow {
            
            private DEP_DictColumn_ReportDataTable tableDEP_DictColumn_Report;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumn_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_DictColumn_Report = ((DEP_DictColumn_ReportDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_DictColumn_VariableDataTable : global::System.Data.TypedTableBase<DEP_DictColumn_VariableRow> {
            
            private global::System.Data.DataColumn columnDictColumnName;
            
            private global::System.Data.DataColumn columnDictColumnDesc;
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnTableDesc;
            
            private global::System.Data.DataColumn columnVariableName;
            
            private global::System.Data.DataColumn columnVariableDesc;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_VariableDataTable() {
                this.TableName = "DEP_DictColumn_Variable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumn_VariableDataTable(global::System.Data.DataTable table) {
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
            protected DEP_DictColumn_VariableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictColumnNameColumn {
                get {
                    return this.columnDictColumnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictColumnDescColumn {
                get {
                    return this.columnDictColumnDesc;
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
            public global::System.Data.DataColumn VariableNameColumn {
                get {
                    return this.columnVariableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariableDescColumn {
                get {
                    return this.columnVariableDesc;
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
            public DEP_DictColumn_VariableRow this[int index] {
                get {
                    return ((DEP_DictColumn_VariableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_DictColumn_VariableRow(DEP_DictColumn_VariableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_DictColumn_VariableDataTable cln = ((DEP_DictColumn_VariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_DictColumn_VariableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictColumnName = base.Columns["DictColumnName"];
                this.columnDictColumnDesc = base.Columns["DictColumnDesc"];
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnTableName = base.Columns["TableName"];
                this.columnTableDesc = base.Columns["TableDesc"];
                this.columnVariableName = base.Columns["VariableName"];
                this.columnVariableDesc = base.Columns["VariableDesc"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnOwnerName = base.Columns["OwnerName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictColumnName = new global::System.Data.DataColumn("DictColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictColumnName);
                this.columnDictColumnDesc = new global::System.Data.DataColumn("DictColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictColumnDesc);
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnTableDesc = new global::System.Data.DataColumn("TableDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDesc);
                this.columnVariableName = new global::System.Data.DataColumn("VariableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariableName);
                this.columnVariableDesc = new global::System.Data.DataColumn("VariableDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariableDesc);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumn_VariableRow NewDEP_DictColumn_VariableRow() {
                return ((DEP_DictColumn_VariableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_DictColumn_VariableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_DictColumn_VariableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_DictColumn_VariableRow(DEP_DictColumn_VariableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_NonQueryDataTable : global::System.Data.TypedTableBase<DEP_NonQueryRow> {
            
            private global::System.Data.DataColumn columnIDDictColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_NonQueryDataTable() {
                this.TableName = "DEP_NonQuery";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_NonQueryDataTable(global::System.Data.DataTable table) {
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
            protected DEP_NonQueryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_NonQueryRow this[int index] {
                get {
                    return ((DEP_NonQueryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_NonQueryRow(DEP_NonQueryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_NonQueryDataTable cln = ((DEP_NonQueryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_NonQueryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictColumn = base.Columns["IDDictColumn"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictColumn = new global::System.Data.DataColumn("IDDictColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_NonQueryRow NewDEP_NonQueryRow() {
                return ((DEP_NonQueryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_NonQueryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_NonQueryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_NonQueryRow(DEP_NonQueryRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Dict_ReportDataTable : global::System.Data.TypedTableBase<DEP_Dict_ReportRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_ReportDataTable() {
                this.TableName = "DEP_Dict_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_Dict_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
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
            public DEP_Dict_ReportRow this[int index] {
                get {
                    return ((DEP_Dict_ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_Dict_ReportRow(DEP_Dict_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_Dict_ReportDataTable cln = ((DEP_Dict_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_Dict_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnOwner = base.Columns["Owner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_ReportRow NewDEP_Dict_ReportRow() {
                return ((DEP_Dict_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_Dict_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_Dict_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_Dict_ReportRow(DEP_Dict_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Dict_VariableDataTable : global::System.Data.TypedTableBase<DEP_Dict_VariableRow> {
            
            private global::System.Data.DataColumn columnVariableName;
            
            private global::System.Data.DataColumn columnVariableDesc;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_VariableDataTable() {
                this.TableName = "DEP_Dict_Variable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_VariableDataTable(global::System.Data.DataTable table) {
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
            protected DEP_Dict_VariableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariableNameColumn {
                get {
                    return this.columnVariableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariableDescColumn {
                get {
                    return this.columnVariableDesc;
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
            public DEP_Dict_VariableRow this[int index] {
                get {
                    return ((DEP_Dict_VariableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_Dict_VariableRow(DEP_Dict_VariableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_Dict_VariableDataTable cln = ((DEP_Dict_VariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_Dict_VariableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVariableName = base.Columns["VariableName"];
                this.columnVariableDesc = base.Columns["VariableDesc"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnOwnerName = base.Columns["OwnerName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVariableName = new global::System.Data.DataColumn("VariableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariableName);
                this.columnVariableDesc = new global::System.Data.DataColumn("VariableDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariableDesc);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_VariableRow NewDEP_Dict_VariableRow() {
                return ((DEP_Dict_VariableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_Dict_VariableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_Dict_VariableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_Dict_VariableRow(DEP_Dict_VariableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportColumn_ReportDataTable : global::System.Data.TypedTableBase<DEP_ReportColumn_ReportRow> {
            
            private global::System.Data.DataColumn columnReportTableName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnEPOwner;
            
            private global::System.Data.DataColumn columnDepColumnDesc;
            
            private global::System.Data.DataColumn columnDepReportTableName;
            
            private global::System.Data.DataColumn columnColumnDesc;
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportColumn_ReportDataTable() {
                this.TableName = "DEP_ReportColumn_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportColumn_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_ReportColumn_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportTableNameColumn {
                get {
                    return this.columnReportTableName;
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
            public global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPNameColumn {
                get {
                    return this.columnEPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPOwnerColumn {
                get {
                    return this.columnEPOwner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DepColumnDescColumn {
                get {
                    return this.columnDepColumnDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DepReportTableNameColumn {
                get {
                    return this.columnDepReportTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescColumn {
                get {
                    return this.columnColumnDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTableColumn {
                get {
                    return this.columnIDReportTable;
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
            public DEP_ReportColumn_ReportRow this[int index] {
                get {
                    return ((DEP_ReportColumn_ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_ReportColumn_ReportRow(DEP_ReportColumn_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_ReportColumn_ReportDataTable cln = ((DEP_ReportColumn_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_ReportColumn_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnReportTableName = base.Columns["ReportTableName"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnEPName = base.Columns["EPName"];
                this.columnEPOwner = base.Columns["EPOwner"];
                this.columnDepColumnDesc = base.Columns["DepColumnDesc"];
                this.columnDepReportTableName = base.Columns["DepReportTableName"];
                this.columnColumnDesc = base.Columns["ColumnDesc"];
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnReportTableName = new global::System.Data.DataColumn("ReportTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportTableName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnEPOwner = new global::System.Data.DataColumn("EPOwner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPOwner);
                this.columnDepColumnDesc = new global::System.Data.DataColumn("DepColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepColumnDesc);
                this.columnDepReportTableName = new global::System.Data.DataColumn("DepReportTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepReportTableName);
                this.columnColumnDesc = new global::System.Data.DataColumn("ColumnDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDesc);
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportColumn_ReportRow NewDEP_ReportColumn_ReportRow() {
                return ((DEP_ReportColumn_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_ReportColumn_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_ReportColumn_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_ReportColumn_ReportRow(DEP_ReportColumn_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportTablesToAddColumnsToDataTable : global::System.Data.TypedTableBase<DEP_ReportTablesToAddColumnsToRow> {
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportTablesToAddColumnsToDataTable() {
                this.TableName = "DEP_ReportTablesToAddColumnsTo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportTablesToAddColumnsToDataTable(global::System.Data.DataTable table) {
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
            protected DEP_ReportTablesToAddColumnsToDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportTablesToAddColumnsToRow this[int index] {
                get {
                    return ((DEP_ReportTablesToAddColumnsToRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_ReportTablesToAddColumnsToRow(DEP_ReportTablesToAddColumnsToRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_ReportTablesToAddColumnsToDataTable cln = ((DEP_ReportTablesToAddColumnsToDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_ReportTablesToAddColumnsToDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportTable = base.Columns["IDReportTable"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportTablesToAddColumnsToRow NewDEP_ReportTablesToAddColumnsToRow() {
                return ((DEP_ReportTablesToAddColumnsToRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_ReportTablesToAddColumnsToRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_ReportTablesToAddColumnsToRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_ReportTablesToAddColumnsToRow(DEP_ReportTablesToAddColumnsToRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportColumnsToAddDataTable : global::System.Data.TypedTableBase<DEP_ReportColumnsToAddRow> {
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnColumnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportColumnsToAddDataTable() {
                this.TableName = "DEP_ReportColumnsToAdd";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportColumnsToAddDataTable(global::System.Data.DataTable table) {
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
            protected DEP_ReportColumnsToAddDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public DEP_ReportColumnsToAddRow this[int index] {
                get {
                    return ((DEP_ReportColumnsToAddRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_ReportColumnsToAddRow(DEP_ReportColumnsToAddRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_ReportColumnsToAddDataTable cln = ((DEP_ReportColumnsToAddDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_ReportColumnsToAddDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
                this.columnDescription = base.Columns["Description"];
                this.columnColumnType = base.Columns["ColumnType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportColumnsToAddRow NewDEP_ReportColumnsToAddRow() {
                return ((DEP_ReportColumnsToAddRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_ReportColumnsToAddRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_ReportColumnsToAddRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_ReportColumnsToAddRow(DEP_ReportColumnsToAddRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportTablesToAddDictColumnsToDataTable : global::System.Data.TypedTableBase<DEP_ReportTablesToAddDictColumnsToRow> {
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            private global::System.Data.DataColumn columnIDDictTable;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportTablesToAddDictColumnsToDataTable() {
                this.TableName = "DEP_ReportTablesToAddDictColumnsTo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportTablesToAddDictColumnsToDataTable(global::System.Data.DataTable table) {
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
            protected DEP_ReportTablesToAddDictColumnsToDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn IDDictTableColumn {
                get {
                    return this.columnIDDictTable;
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
            public DEP_ReportTablesToAddDictColumnsToRow this[int index] {
                get {
                    return ((DEP_ReportTablesToAddDictColumnsToRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_ReportTablesToAddDictColumnsToRow(DEP_ReportTablesToAddDictColumnsToRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_ReportTablesToAddDictColumnsToDataTable cln = ((DEP_ReportTablesToAddDictColumnsToDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_ReportTablesToAddDictColumnsToDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnIDDictTable = base.Columns["IDDictTable"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnIDDictTable = new global::System.Data.DataColumn("IDDictTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictTable);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_ReportTablesToAddDictColumnsToRow NewDEP_ReportTablesToAddDictColumnsToRow() {
                return ((DEP_ReportTablesToAddDictColumnsToRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_ReportTablesToAddDictColumnsToRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_ReportTablesToAddDictColumnsToRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_ReportTablesToAddDictColumnsToRow(DEP_ReportTablesToAddDictColumnsToRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_DictColumnsToAddDataTable : global::System.Data.TypedTableBase<DEP_DictColumnsToAddRow> {
            
            private global::System.Data.DataColumn columnIDDictColumn;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnMaxLength;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumnsToAddDataTable() {
                this.TableName = "DEP_DictColumnsToAdd";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumnsToAddDataTable(global::System.Data.DataTable table) {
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
            protected DEP_DictColumnsToAddDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataTypeColumn {
                get {
                    return this.columnDataType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxLengthColumn {
                get {
                    return this.columnMaxLength;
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
            public DEP_DictColumnsToAddRow this[int index] {
                get {
                    return ((DEP_DictColumnsToAddRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_DictColumnsToAddRow(DEP_DictColumnsToAddRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_DictColumnsToAddDataTable cln = ((DEP_DictColumnsToAddDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_DictColumnsToAddDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictColumn = base.Columns["IDDictColumn"];
                this.columnDescription = base.Columns["Description"];
                this.columnDataType = base.Columns["DataType"];
                this.columnMaxLength = base.Columns["MaxLength"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictColumn = new global::System.Data.DataColumn("IDDictColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictColumn);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataType);
                this.columnMaxLength = new global::System.Data.DataColumn("MaxLength", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxLength);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictColumnsToAddRow NewDEP_DictColumnsToAddRow() {
                return ((DEP_DictColumnsToAddRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_DictColumnsToAddRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_DictColumnsToAddRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_DictColumnsToAddRow(DEP_DictColumnsToAddRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Variable_ReportDataTable : global::System.Data.TypedTableBase<DEP_Variable_ReportRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnDictName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Variable_ReportDataTable() {
                this.TableName = "DEP_Variable_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Variable_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_Variable_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public DEP_Variable_ReportRow this[int index] {
                get {
                    return ((DEP_Variable_ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_Variable_ReportRow(DEP_Variable_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_Variable_ReportDataTable cln = ((DEP_Variable_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_Variable_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnDictName = base.Columns["DictName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Variable_ReportRow NewDEP_Variable_ReportRow() {
                return ((DEP_Variable_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_Variable_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_Variable_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_Variable_ReportRow(DEP_Variable_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_View_ReportDataTable : global::System.Data.TypedTableBase<DEP_View_ReportRow> {
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnEPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_View_ReportDataTable() {
                this.TableName = "DEP_View_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_View_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_View_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewNameColumn {
                get {
                    return this.columnViewName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPNameColumn {
                get {
                    return this.columnEPName;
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
            public DEP_View_ReportRow this[int index] {
                get {
                    return ((DEP_View_ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_View_ReportRow(DEP_View_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_View_ReportDataTable cln = ((DEP_View_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_View_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnViewName = base.Columns["ViewName"];
                this.columnEPName = base.Columns["EPName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_View_ReportRow NewDEP_View_ReportRow() {
                return ((DEP_View_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_View_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_View_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_View_ReportRow(DEP_View_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_VariableUsageDataTable : global::System.Data.TypedTableBase<DEP_VariableUsageRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnEPTypeName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnModificatorName;
            
            private global::System.Data.DataColumn columnEPOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VariableUsageDataTable() {
                this.TableName = "DEP_VariableUsage";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_VariableUsageDataTable(global::System.Data.DataTable table) {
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
            protected DEP_VariableUsageDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPTypeNameColumn {
                get {
                    return this.columnEPTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateCreatedColumn {
                get {
                    return this.columnDateCreated;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateModifiedColumn {
                get {
                    return this.columnDateModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModificatorNameColumn {
                get {
                    return this.columnModificatorName;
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
            public DEP_VariableUsageRow this[int index] {
                get {
                    return ((DEP_VariableUsageRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_VariableUsageRow(DEP_VariableUsageRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_VariableUsageDataTable cln = ((DEP_VariableUsageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_VariableUsageDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnEPTypeName = base.Columns["EPTypeName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnModificatorName = base.Columns["ModificatorName"];
                this.columnEPOwner = base.Columns["EPOwner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnEPTypeName = new global::System.Data.DataColumn("EPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPTypeName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnModificatorName = new global::System.Data.DataColumn("ModificatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModificatorName);
                this.columnEPOwner = new global::System.Data.DataColumn("EPOwner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VariableUsageRow NewDEP_VariableUsageRow() {
                return ((DEP_VariableUsageRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_VariableUsageRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_VariableUsageRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_VariableUsageRow(DEP_VariableUsageRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_LPDataTable : global::System.Data.TypedTableBase<DEP_EP_LPRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_LPDataTable() {
                this.TableName = "DEP_EP_LP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_LPDataTable(global::System.Data.DataTable table) {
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
            protected DEP_EP_LPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_LPRow this[int index] {
                get {
                    return ((DEP_EP_LPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_EP_LPRow(DEP_EP_LPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_EP_LPDataTable cln = ((DEP_EP_LPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_EP_LPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_LPRow NewDEP_EP_LPRow() {
                return ((DEP_EP_LPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_EP_LPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_EP_LPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_EP_LPRow(DEP_EP_LPRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_VarRuntime_LPScheduleDataTable : global::System.Data.TypedTableBase<DEP_VarRuntime_LPScheduleRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VarRuntime_LPScheduleDataTable() {
                this.TableName = "DEP_VarRuntime_LPSchedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_VarRuntime_LPScheduleDataTable(global::System.Data.DataTable table) {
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
            protected DEP_VarRuntime_LPScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VarRuntime_LPScheduleRow this[int index] {
                get {
                    return ((DEP_VarRuntime_LPScheduleRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_VarRuntime_LPScheduleRow(DEP_VarRuntime_LPScheduleRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_VarRuntime_LPScheduleDataTable cln = ((DEP_VarRuntime_LPScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_VarRuntime_LPScheduleDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VarRuntime_LPScheduleRow NewDEP_VarRuntime_LPScheduleRow() {
                return ((DEP_VarRuntime_LPScheduleRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_VarRuntime_LPScheduleRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_VarRuntime_LPScheduleRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_VarRuntime_LPScheduleRow(DEP_VarRuntime_LPScheduleRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_LP_DashDataTable : global::System.Data.TypedTableBase<DEP_LP_DashRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_LP_DashDataTable() {
                this.TableName = "DEP_LP_Dash";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_LP_DashDataTable(global::System.Data.DataTable table) {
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
            protected DEP_LP_DashDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_LP_DashRow this[int index] {
                get {
                    return ((DEP_LP_DashRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_LP_DashRow(DEP_LP_DashRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_LP_DashDataTable cln = ((DEP_LP_DashDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_LP_DashDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_LP_DashRow NewDEP_LP_DashRow() {
                return ((DEP_LP_DashRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_LP_DashRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_LP_DashRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_LP_DashRow(DEP_LP_DashRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Dict_UserDataTable : global::System.Data.TypedTableBase<DEP_Dict_UserRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_UserDataTable() {
                this.TableName = "DEP_Dict_User";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_UserDataTable(global::System.Data.DataTable table) {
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
            protected DEP_Dict_UserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_UserRow this[int index] {
                get {
                    return ((DEP_Dict_UserRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_Dict_UserRow(DEP_Dict_UserRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_Dict_UserDataTable cln = ((DEP_Dict_UserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_Dict_UserDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_Dict_UserRow NewDEP_Dict_UserRow() {
                return ((DEP_Dict_UserRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_Dict_UserRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_Dict_UserRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_Dict_UserRow(DEP_Dict_UserRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_ReportDataTable : global::System.Data.TypedTableBase<DEP_EP_ReportRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnViewName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_ReportDataTable() {
                this.TableName = "DEP_EP_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_ReportDataTable(global::System.Data.DataTable table) {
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
            protected DEP_EP_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_ReportRow this[int index] {
                get {
                    return ((DEP_EP_ReportRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_EP_ReportRow(DEP_EP_ReportRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_EP_ReportDataTable cln = ((DEP_EP_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_EP_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnEPName = base.Columns["EPName"];
                this.columnViewName = base.Columns["ViewName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_ReportRow NewDEP_EP_ReportRow() {
                return ((DEP_EP_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_EP_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_EP_ReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_EP_ReportRow(DEP_EP_ReportRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_DictAfterUserGroupChangeDataTable : global::System.Data.TypedTableBase<DEP_DictAfterUserGroupChangeRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnEPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictAfterUserGroupChangeDataTable() {
                this.TableName = "DEP_DictAfterUserGroupChange";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictAfterUserGroupChangeDataTable(global::System.Data.DataTable table) {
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
            protected DEP_DictAfterUserGroupChangeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn EPNameColumn {
                get {
                    return this.columnEPName;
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
            public DEP_DictAfterUserGroupChangeRow this[int index] {
                get {
                    return ((DEP_DictAfterUserGroupChangeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_DictAfterUserGroupChangeRow(DEP_DictAfterUserGroupChangeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_DictAfterUserGroupChangeDataTable cln = ((DEP_DictAfterUserGroupChangeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_DictAfterUserGroupChangeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnEPName = base.Columns["EPName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_DictAfterUserGroupChangeRow NewDEP_DictAfterUserGroupChangeRow() {
                return ((DEP_DictAfterUserGroupChangeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_DictAfterUserGroupChangeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_DictAfterUserGroupChangeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_DictAfterUserGroupChangeRow(DEP_DictAfterUserGroupChangeRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EPAfterUserGroupChangeDataTable : global::System.Data.TypedTableBase<DEP_EPAfterUserGroupChangeRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnLPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EPAfterUserGroupChangeDataTable() {
                this.TableName = "DEP_EPAfterUserGroupChange";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EPAfterUserGroupChangeDataTable(global::System.Data.DataTable table) {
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
            protected DEP_EPAfterUserGroupChangeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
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
            public DEP_EPAfterUserGroupChangeRow this[int index] {
                get {
                    return ((DEP_EPAfterUserGroupChangeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_EPAfterUserGroupChangeRow(DEP_EPAfterUserGroupChangeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_EPAfterUserGroupChangeDataTable cln = ((DEP_EPAfterUserGroupChangeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_EPAfterUserGroupChangeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnLPName = base.Columns["LPName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EPAfterUserGroupChangeRow NewDEP_EPAfterUserGroupChangeRow() {
                return ((DEP_EPAfterUserGroupChangeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_EPAfterUserGroupChangeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_EPAfterUserGroupChangeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_EPAfterUserGroupChangeRow(DEP_EPAfterUserGroupChangeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class DEP_EPAfterUserGroupChangeRow : global::System.Data.DataRow {
            
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EPAfterUserGroupChangeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_EPAfterUserGroupChange = ((DEP_EPAfterUserGroupChangeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EPAfterUserGroupChange.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_EPAfterUserGroupChange\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EPAfterUserGroupChange.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EPAfterUserGroupChange.DictNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DictName\' in table \'DEP_EPAfterUserGroupChange\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EPAfterUserGroupChange.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EPAfterUserGroupChange.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'DEP_EPAfterUserGroupChange\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EPAfterUserGroupChange.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_EPAfterUserGroupChange.EPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_EPAfterUserGroupChange.EPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDictNameNull() {
                return this.IsNull(this.tableDEP_EPAfterUserGroupChange.DictNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDictNameNull() {
                this[this.tableDEP_EPAfterUserGroupChange.DictNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableDEP_EPAfterUserGroupChange.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableDEP_EPAfterUserGroupChange.LPNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_LPAfterUserGroupChangeDataTable : global::System.Data.TypedTableBase<DEP_LPAfterUserGroupChangeRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnDashboardName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_LPAfterUserGroupChangeDataTable() {
                this.TableName = "DEP_LPAfterUserGroupChange";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_LPAfterUserGroupChangeDataTable(global::System.Data.DataTable table) {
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
            protected DEP_LPAfterUserGroupChangeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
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
            public DEP_LPAfterUserGroupChangeRow this[int index] {
                get {
                    return ((DEP_LPAfterUserGroupChangeRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_LPAfterUserGroupChangeRow(DEP_LPAfterUserGroupChangeRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_LPAfterUserGroupChangeDataTable cln = ((DEP_LPAfterUserGroupChangeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_LPAfterUserGroupChangeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
                this.columnDashboardName = base.Columns["DashboardName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_LPAfterUserGroupChangeRow NewDEP_LPAfterUserGroupChangeRow() {
                return ((DEP_LPAfterUserGroupChangeRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_LPAfterUserGroupChangeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_LPAfterUserGroupChangeRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_LPAfterUserGroupChangeRow(DEP_LPAfterUserGroupChangeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_LPAfterUserGroupChangeRow : global::System.Data.DataRow {
            
            private DEP_LPAfterUserGroupChangeDataTable tableDEP_LPAfterUserGroupChange;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_LPAfterUserGroupChangeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_LPAfterUserGroupChange = ((DEP_LPAfterUserGroupChangeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_LPAfterUserGroupChange.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'DEP_LPAfterUserGroupChange\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_LPAfterUserGroupChange.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_LPAfterUserGroupChange.DashboardNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashboardName\' in table \'DEP_LPAfterUserGroupChange\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_LPAfterUserGroupChange.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableDEP_LPAfterUserGroupChange.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableDEP_LPAfterUserGroupChange.LPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashboardNameNull() {
                return this.IsNull(this.tableDEP_LPAfterUserGroupChange.DashboardNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashboardNameNull() {
                this[this.tableDEP_LPAfterUserGroupChange.DashboardNameColumn] = global::System.Convert.DBNull;
            }
        }
        
    }
}

#pragma warning restore 1591
