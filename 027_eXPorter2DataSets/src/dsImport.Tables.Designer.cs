#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsImport")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class dsImport : global::System.Data.DataSet {
        
        private EPSelectedColumnsDataTable tableEPSelectedColumns;
        
        private ViewSelectedColumnsDataTable tableViewSelectedColumns;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsImport() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPSelectedColumnsDataTable EPSelectedColumns {
            get {
                return this.tableEPSelectedColumns;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewSelectedColumnsDataTable ViewSelectedColumns {
            get {
                return this.tableViewSelectedColumns;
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
            dsImport cln = ((dsImport)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableEPSelectedColumns = ((EPSelectedColumnsDataTable)(base.Tables["EPSelectedColumns"]));
            if ((initTable == true)) {
                if ((this.tableEPSelectedColumns != null)) {
                    this.tableEPSelectedColumns.InitVars();
                }
            }
            this.tableViewSelectedColumns = ((ViewSelectedColumnsDataTable)(base.Tables["ViewSelectedColumns"]));
            if ((initTable == true)) {
                if ((this.tableViewSelectedColumns != null)) {
                    this.tableViewSelectedColumns.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsImport";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsImport.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableEPSelectedColumns = new EPSelectedColumnsDataTable();
            base.Tables.Add(this.tableEPSelectedColumns);
            this.tableViewSelectedColumns = new ViewSelectedColumnsDataTable();
            base.Tables.Add(this.tableViewSelectedColumns);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPSelectedColumnsDataTable : global::System.Data.TypedTableBase<EPSelectedColumnsRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnColumnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSelectedColumnsDataTable() {
                this.TableName = "EPSelectedColumns";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPSelectedColumnsDataTable(global::System.Data.DataTable table) {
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
            protected EPSelectedColumnsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public EPSelectedColumnsRow this[int index] {
                get {
                    return ((EPSelectedColumnsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPSelectedColumnsRow(EPSelectedColumnsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPSelectedColumnsDataTable cln = ((EPSelectedColumnsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPSelectedColumnsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnDescription = base.Columns["Description"];
                this.columnColumnType = base.Columns["ColumnType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSelectedColumnsRow NewEPSelectedColumnsRow() {
                return ((EPSelectedColumnsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPSelectedColumnsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPSelectedColumnsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPSelectedColumnsRow(EPSelectedColumnsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPSelectedColumnsRow : global::System.Data.DataRow {
            
            private EPSelectedColumnsDataTable tableEPSelectedColumns;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPSelectedColumnsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPSelectedColumns = ((EPSelectedColumnsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableEPSelectedColumns.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'EPSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSelectedColumns.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEPSelectedColumns.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EPSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSelectedColumns.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    try {
                        return ((byte)(this[this.tableEPSelectedColumns.ColumnTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnType\' in table \'EPSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPSelectedColumns.ColumnTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableEPSelectedColumns.EPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableEPSelectedColumns.EPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEPSelectedColumns.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEPSelectedColumns.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnTypeNull() {
                return this.IsNull(this.tableEPSelectedColumns.ColumnTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnTypeNull() {
                this[this.tableEPSelectedColumns.ColumnTypeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewSelectedColumnsDataTable : global::System.Data.TypedTableBase<ViewSelectedColumnsRow> {
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnColumnType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewSelectedColumnsDataTable() {
                this.TableName = "ViewSelectedColumns";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewSelectedColumnsDataTable(global::System.Data.DataTable table) {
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
            protected ViewSelectedColumnsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewSelectedColumnsRow this[int index] {
                get {
                    return ((ViewSelectedColumnsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewSelectedColumnsRow(ViewSelectedColumnsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewSelectedColumnsDataTable cln = ((ViewSelectedColumnsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewSelectedColumnsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnViewName = base.Columns["ViewName"];
                this.columnDescription = base.Columns["Description"];
                this.columnColumnType = base.Columns["ColumnType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewSelectedColumnsRow NewViewSelectedColumnsRow() {
                return ((ViewSelectedColumnsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewSelectedColumnsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewSelectedColumnsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewSelectedColumnsRow(ViewSelectedColumnsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewSelectedColumnsRow : global::System.Data.DataRow {
            
            private ViewSelectedColumnsDataTable tableViewSelectedColumns;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewSelectedColumnsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewSelectedColumns = ((ViewSelectedColumnsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableViewSelectedColumns.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'ViewSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSelectedColumns.ViewNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableViewSelectedColumns.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'ViewSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSelectedColumns.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    try {
                        return ((byte)(this[this.tableViewSelectedColumns.ColumnTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnType\' in table \'ViewSelectedColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSelectedColumns.ColumnTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableViewSelectedColumns.ViewNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableViewSelectedColumns.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableViewSelectedColumns.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableViewSelectedColumns.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnTypeNull() {
                return this.IsNull(this.tableViewSelectedColumns.ColumnTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnTypeNull() {
                this[this.tableViewSelectedColumns.ColumnTypeColumn] = global::System.Convert.DBNull;
            }
        }
        
    }
}

#pragma warning restore 1591
