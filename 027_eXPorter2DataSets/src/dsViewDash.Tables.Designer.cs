#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsViewDash")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class dsViewDash : global::System.Data.DataSet {
        
        private ViewDashboardDataTable tableViewDashboard;
        
        private ViewDashAvailViaGroupDataTable tableViewDashAvailViaGroup;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsViewDash() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDashboardDataTable ViewDashboard {
            get {
                return this.tableViewDashboard;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDashAvailViaGroupDataTable ViewDashAvailViaGroup {
            get {
                return this.tableViewDashAvailViaGroup;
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
            dsViewDash cln = ((dsViewDash)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableViewDashboard = ((ViewDashboardDataTable)(base.Tables["ViewDashboard"]));
            if ((initTable == true)) {
                if ((this.tableViewDashboard != null)) {
                    this.tableViewDashboard.InitVars();
                }
            }
            this.tableViewDashAvailViaGroup = ((ViewDashAvailViaGroupDataTable)(base.Tables["ViewDashAvailViaGroup"]));
            if ((initTable == true)) {
                if ((this.tableViewDashAvailViaGroup != null)) {
                    this.tableViewDashAvailViaGroup.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsViewDash";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsViewDash.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableViewDashboard = new ViewDashboardDataTable();
            base.Tables.Add(this.tableViewDashboard);
            this.tableViewDashAvailViaGroup = new ViewDashAvailViaGroupDataTable();
            base.Tables.Add(this.tableViewDashAvailViaGroup);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDashboardDataTable : global::System.Data.TypedTableBase<ViewDashboardRow> {
            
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
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDashboardDataTable() {
                this.TableName = "ViewDashboard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDashboardDataTable(global::System.Data.DataTable table) {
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
            protected ViewDashboardDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewDashboardRow this[int index] {
                get {
                    return ((ViewDashboardRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDashboardRow(ViewDashboardRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDashboardDataTable cln = ((ViewDashboardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDashboardDataTable();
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
                this.columnOwner = base.Columns["Owner"];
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
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDashboardRow NewViewDashboardRow() {
                return ((ViewDashboardRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDashboardRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDashboardRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDashboardRow(ViewDashboardRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDashboardRow : global::System.Data.DataRow {
            
            private ViewDashboardDataTable tableViewDashboard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDashboardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDashboard = ((ViewDashboardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.DashboardNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashboardName\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashTypeName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.DashTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashTypeName\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DashTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ColumnsCount {
                get {
                    try {
                        return ((short)(this[this.tableViewDashboard.ColumnsCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnsCount\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.ColumnsCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Summary {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.SummaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summary\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.SummaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DashletBGColour {
                get {
                    try {
                        return ((int)(this[this.tableViewDashboard.DashletBGColourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashletBGColour\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DashletBGColourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DashletFGColour {
                get {
                    try {
                        return ((int)(this[this.tableViewDashboard.DashletFGColourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashletFGColour\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DashletFGColourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableViewDashboard.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableViewDashboard.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowMultipleInstances {
                get {
                    try {
                        return ((bool)(this[this.tableViewDashboard.AllowMultipleInstancesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowMultipleInstances\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.AllowMultipleInstancesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowRefresh {
                get {
                    try {
                        return ((bool)(this[this.tableViewDashboard.AllowRefreshColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowRefresh\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.AllowRefreshColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemo {
                get {
                    try {
                        return ((bool)(this[this.tableViewDashboard.IsDemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDemo\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.IsDemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableViewDashboard.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ViewDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashboard.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashboardNameNull() {
                return this.IsNull(this.tableViewDashboard.DashboardNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashboardNameNull() {
                this[this.tableViewDashboard.DashboardNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashTypeNameNull() {
                return this.IsNull(this.tableViewDashboard.DashTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashTypeNameNull() {
                this[this.tableViewDashboard.DashTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnsCountNull() {
                return this.IsNull(this.tableViewDashboard.ColumnsCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnsCountNull() {
                this[this.tableViewDashboard.ColumnsCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSummaryNull() {
                return this.IsNull(this.tableViewDashboard.SummaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSummaryNull() {
                this[this.tableViewDashboard.SummaryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashletBGColourNull() {
                return this.IsNull(this.tableViewDashboard.DashletBGColourColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashletBGColourNull() {
                this[this.tableViewDashboard.DashletBGColourColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashletFGColourNull() {
                return this.IsNull(this.tableViewDashboard.DashletFGColourColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashletFGColourNull() {
                this[this.tableViewDashboard.DashletFGColourColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableViewDashboard.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableViewDashboard.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableViewDashboard.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableViewDashboard.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableViewDashboard.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableViewDashboard.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableViewDashboard.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableViewDashboard.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowMultipleInstancesNull() {
                return this.IsNull(this.tableViewDashboard.AllowMultipleInstancesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowMultipleInstancesNull() {
                this[this.tableViewDashboard.AllowMultipleInstancesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowRefreshNull() {
                return this.IsNull(this.tableViewDashboard.AllowRefreshColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowRefreshNull() {
                this[this.tableViewDashboard.AllowRefreshColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDemoNull() {
                return this.IsNull(this.tableViewDashboard.IsDemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDemoNull() {
                this[this.tableViewDashboard.IsDemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableViewDashboard.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableViewDashboard.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDashAvailViaGroupDataTable : global::System.Data.TypedTableBase<ViewDashAvailViaGroupRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDashAvailViaGroupDataTable() {
                this.TableName = "ViewDashAvailViaGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDashAvailViaGroupDataTable(global::System.Data.DataTable table) {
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
            protected ViewDashAvailViaGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn OwnerNameColumn {
                get {
                    return this.columnOwnerName;
                }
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
            public ViewDashAvailViaGroupRow this[int index] {
                get {
                    return ((ViewDashAvailViaGroupRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDashAvailViaGroupRow(ViewDashAvailViaGroupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDashAvailViaGroupDataTable cln = ((ViewDashAvailViaGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDashAvailViaGroupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnOwnerName = base.Columns["OwnerName"];
                this.columnUsergroupName = base.Columns["UsergroupName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDashAvailViaGroupRow NewViewDashAvailViaGroupRow() {
                return ((ViewDashAvailViaGroupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDashAvailViaGroupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDashAvailViaGroupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDashAvailViaGroupRow(ViewDashAvailViaGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDashAvailViaGroupRow : global::System.Data.DataRow {
            
            private ViewDashAvailViaGroupDataTable tableViewDashAvailViaGroup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDashAvailViaGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDashAvailViaGroup = ((ViewDashAvailViaGroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashAvailViaGroup.DashboardNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashboardName\' in table \'ViewDashAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashAvailViaGroup.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashAvailViaGroup.OwnerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OwnerName\' in table \'ViewDashAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashAvailViaGroup.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    try {
                        return ((string)(this[this.tableViewDashAvailViaGroup.UsergroupNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UsergroupName\' in table \'ViewDashAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDashAvailViaGroup.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashboardNameNull() {
                return this.IsNull(this.tableViewDashAvailViaGroup.DashboardNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashboardNameNull() {
                this[this.tableViewDashAvailViaGroup.DashboardNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNameNull() {
                return this.IsNull(this.tableViewDashAvailViaGroup.OwnerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNameNull() {
                this[this.tableViewDashAvailViaGroup.OwnerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsergroupNameNull() {
                return this.IsNull(this.tableViewDashAvailViaGroup.UsergroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsergroupNameNull() {
                this[this.tableViewDashAvailViaGroup.UsergroupNameColumn] = global::System.Convert.DBNull;
            }
        }
        
    }
}

#pragma warning restore 1591
