#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsDrilldown")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class dsDrilldown : global::System.Data.DataSet {
        
        private DrilldownDataTable tableDrilldown;
        
        private DepDrilldownReportColumnDataTable tableDepDrilldownReportColumn;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsDrilldown() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DrilldownDataTable Drilldown {
            get {
                return this.tableDrilldown;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DepDrilldownReportColumnDataTable DepDrilldownReportColumn {
            get {
                return this.tableDepDrilldownReportColumn;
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
            dsDrilldown cln = ((dsDrilldown)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableDrilldown = ((DrilldownDataTable)(base.Tables["Drilldown"]));
            if ((initTable == true)) {
                if ((this.tableDrilldown != null)) {
                    this.tableDrilldown.InitVars();
                }
            }
            this.tableDepDrilldownReportColumn = ((DepDrilldownReportColumnDataTable)(base.Tables["DepDrilldownReportColumn"]));
            if ((initTable == true)) {
                if ((this.tableDepDrilldownReportColumn != null)) {
                    this.tableDepDrilldownReportColumn.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsDrilldown";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsDrilldown.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDrilldown = new DrilldownDataTable();
            base.Tables.Add(this.tableDrilldown);
            this.tableDepDrilldownReportColumn = new DepDrilldownReportColumnDataTable();
            base.Tables.Add(this.tableDepDrilldownReportColumn);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DrilldownDataTable : global::System.Data.TypedTableBase<DrilldownRow> {
            
            private global::System.Data.DataColumn columnIDDrilldown;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DrilldownDataTable() {
                this.TableName = "Drilldown";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DrilldownDataTable(global::System.Data.DataTable table) {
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
            protected DrilldownDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDrilldownColumn {
                get {
                    return this.columnIDDrilldown;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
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
            public DrilldownRow this[int index] {
                get {
                    return ((DrilldownRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDrilldownRow(DrilldownRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DrilldownDataTable cln = ((DrilldownDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DrilldownDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDrilldown = base.Columns["IDDrilldown"];
                this.columnName = base.Columns["Name"];
                this.columnCreatorName = base.Columns["CreatorName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDrilldown = new global::System.Data.DataColumn("IDDrilldown", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDrilldown);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DrilldownRow NewDrilldownRow() {
                return ((DrilldownRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DrilldownRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DrilldownRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDrilldownRow(DrilldownRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DrilldownRow : global::System.Data.DataRow {
            
            private DrilldownDataTable tableDrilldown;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DrilldownRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDrilldown = ((DrilldownDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDrilldown {
                get {
                    try {
                        return ((int)(this[this.tableDrilldown.IDDrilldownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDrilldown\' in table \'Drilldown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrilldown.IDDrilldownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDrilldown.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Drilldown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrilldown.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDrilldown.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'Drilldown\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDrilldown.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDrilldownNull() {
                return this.IsNull(this.tableDrilldown.IDDrilldownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDrilldownNull() {
                this[this.tableDrilldown.IDDrilldownColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDrilldown.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDrilldown.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDrilldown.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDrilldown.CreatorNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DepDrilldownReportColumnDataTable : global::System.Data.TypedTableBase<DepDrilldownReportColumnRow> {
            
            private global::System.Data.DataColumn columnIDDrilldown;
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            private global::System.Data.DataColumn columnColumnDescription;
            
            private global::System.Data.DataColumn columnName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepDrilldownReportColumnDataTable() {
                this.TableName = "DepDrilldownReportColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepDrilldownReportColumnDataTable(global::System.Data.DataTable table) {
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
            protected DepDrilldownReportColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDDrilldownColumn {
                get {
                    return this.columnIDDrilldown;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnColumn {
                get {
                    return this.columnIDReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescriptionColumn {
                get {
                    return this.columnColumnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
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
            public DepDrilldownReportColumnRow this[int index] {
                get {
                    return ((DepDrilldownReportColumnRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDepDrilldownReportColumnRow(DepDrilldownReportColumnRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DepDrilldownReportColumnDataTable cln = ((DepDrilldownReportColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DepDrilldownReportColumnDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDrilldown = base.Columns["IDDrilldown"];
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
                this.columnColumnDescription = base.Columns["ColumnDescription"];
                this.columnName = base.Columns["Name"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDrilldown = new global::System.Data.DataColumn("IDDrilldown", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDrilldown);
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.columnColumnDescription = new global::System.Data.DataColumn("ColumnDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDescription);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepDrilldownReportColumnRow NewDepDrilldownReportColumnRow() {
                return ((DepDrilldownReportColumnRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DepDrilldownReportColumnRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DepDrilldownReportColumnRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDepDrilldownReportColumnRow(DepDrilldownReportColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DepDrilldownReportColumnRow : global::System.Data.DataRow {
            
            private DepDrilldownReportColumnDataTable tableDepDrilldownReportColumn;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepDrilldownReportColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepDrilldownReportColumn = ((DepDrilldownReportColumnDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDrilldown {
                get {
                    try {
                        return ((int)(this[this.tableDepDrilldownReportColumn.IDDrilldownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDrilldown\' in table \'DepDrilldownReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepDrilldownReportColumn.IDDrilldownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    try {
                        return ((int)(this[this.tableDepDrilldownReportColumn.IDReportColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumn\' in table \'DepDrilldownReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepDrilldownReportColumn.IDReportColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDescription {
                get {
                    try {
                        return ((string)(this[this.tableDepDrilldownReportColumn.ColumnDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnDescription\' in table \'DepDrilldownReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepDrilldownReportColumn.ColumnDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableDepDrilldownReportColumn.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'DepDrilldownReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepDrilldownReportColumn.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDrilldownNull() {
                return this.IsNull(this.tableDepDrilldownReportColumn.IDDrilldownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDrilldownNull() {
                this[this.tableDepDrilldownReportColumn.IDDrilldownColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumnNull() {
                return this.IsNull(this.tableDepDrilldownReportColumn.IDReportColumnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumnNull() {
                this[this.tableDepDrilldownReportColumn.IDReportColumnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnDescriptionNull() {
                return this.IsNull(this.tableDepDrilldownReportColumn.ColumnDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnDescriptionNull() {
                this[this.tableDepDrilldownReportColumn.ColumnDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDepDrilldownReportColumn.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDepDrilldownReportColumn.NameColumn] = global::System.Convert.DBNull;
            }
        }
        
    }
}

#pragma warning restore 1591
