#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    public partial class dsViewDict : global::System.Data.DataSet {
        
        private ViewUsersDataTable tableViewUsers;
        
        private ViewDictionariesDataTable tableViewDictionaries;
        
        private ViewDictsAvailViaGroupDataTable tableViewDictsAvailViaGroup;
        
        private ViewCriteriasDataTable tableViewCriterias;
        
        private ViewDictRelationsDataTable tableViewDictRelations;
        
        private ViewDictRelationDetailsDataTable tableViewDictRelationDetails;
        
        private ViewCFsDataTable tableViewCFs;
        
        private SysTablesViewsDataTable tableSysTablesViews;
        
        private SysColumnsDataTable tableSysColumns;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsViewDict() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewUsersDataTable ViewUsers {
            get {
                return this.tableViewUsers;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDictionariesDataTable ViewDictionaries {
            get {
                return this.tableViewDictionaries;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDictsAvailViaGroupDataTable ViewDictsAvailViaGroup {
            get {
                return this.tableViewDictsAvailViaGroup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewCriteriasDataTable ViewCriterias {
            get {
                return this.tableViewCriterias;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDictRelationsDataTable ViewDictRelations {
            get {
                return this.tableViewDictRelations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewDictRelationDetailsDataTable ViewDictRelationDetails {
            get {
                return this.tableViewDictRelationDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewCFsDataTable ViewCFs {
            get {
                return this.tableViewCFs;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SysTablesViewsDataTable SysTablesViews {
            get {
                return this.tableSysTablesViews;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SysColumnsDataTable SysColumns {
            get {
                return this.tableSysColumns;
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
            dsViewDict cln = ((dsViewDict)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableViewUsers = ((ViewUsersDataTable)(base.Tables["ViewUsers"]));
            if ((initTable == true)) {
                if ((this.tableViewUsers != null)) {
                    this.tableViewUsers.InitVars();
                }
            }
            this.tableViewDictionaries = ((ViewDictionariesDataTable)(base.Tables["ViewDictionaries"]));
            if ((initTable == true)) {
                if ((this.tableViewDictionaries != null)) {
                    this.tableViewDictionaries.InitVars();
                }
            }
            this.tableViewDictsAvailViaGroup = ((ViewDictsAvailViaGroupDataTable)(base.Tables["ViewDictsAvailViaGroup"]));
            if ((initTable == true)) {
                if ((this.tableViewDictsAvailViaGroup != null)) {
                    this.tableViewDictsAvailViaGroup.InitVars();
                }
            }
            this.tableViewCriterias = ((ViewCriteriasDataTable)(base.Tables["ViewCriterias"]));
            if ((initTable == true)) {
                if ((this.tableViewCriterias != null)) {
                    this.tableViewCriterias.InitVars();
                }
            }
            this.tableViewDictRelations = ((ViewDictRelationsDataTable)(base.Tables["ViewDictRelations"]));
            if ((initTable == true)) {
                if ((this.tableViewDictRelations != null)) {
                    this.tableViewDictRelations.InitVars();
                }
            }
            this.tableViewDictRelationDetails = ((ViewDictRelationDetailsDataTable)(base.Tables["ViewDictRelationDetails"]));
            if ((initTable == true)) {
                if ((this.tableViewDictRelationDetails != null)) {
                    this.tableViewDictRelationDetails.InitVars();
                }
            }
            this.tableViewCFs = ((ViewCFsDataTable)(base.Tables["ViewCFs"]));
            if ((initTable == true)) {
                if ((this.tableViewCFs != null)) {
                    this.tableViewCFs.InitVars();
                }
            }
            this.tableSysTablesViews = ((SysTablesViewsDataTable)(base.Tables["SysTablesViews"]));
            if ((initTable == true)) {
                if ((this.tableSysTablesViews != null)) {
                    this.tableSysTablesViews.InitVars();
                }
            }
            this.tableSysColumns = ((SysColumnsDataTable)(base.Tables["SysColumns"]));
            if ((initTable == true)) {
                if ((this.tableSysColumns != null)) {
                    this.tableSysColumns.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsViewDict";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsViewDict.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableViewUsers = new ViewUsersDataTable();
            base.Tables.Add(this.tableViewUsers);
            this.tableViewDictionaries = new ViewDictionariesDataTable();
            base.Tables.Add(this.tableViewDictionaries);
            this.tableViewDictsAvailViaGroup = new ViewDictsAvailViaGroupDataTable();
            base.Tables.Add(this.tableViewDictsAvailViaGroup);
            this.tableViewCriterias = new ViewCriteriasDataTable();
            base.Tables.Add(this.tableViewCriterias);
            this.tableViewDictRelations = new ViewDictRelationsDataTable();
            base.Tables.Add(this.tableViewDictRelations);
            this.tableViewDictRelationDetails = new ViewDictRelationDetailsDataTable();
            base.Tables.Add(this.tableViewDictRelationDetails);
            this.tableViewCFs = new ViewCFsDataTable();
            base.Tables.Add(this.tableViewCFs);
            this.tableSysTablesViews = new SysTablesViewsDataTable();
            base.Tables.Add(this.tableSysTablesViews);
            this.tableSysColumns = new SysColumnsDataTable();
            base.Tables.Add(this.tableSysColumns);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewUsersDataTable : global::System.Data.TypedTableBase<ViewUsersRow> {
            
            private global::System.Data.DataColumn columnARTProUserType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewUsersDataTable() {
                this.TableName = "ViewUsers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewUsersDataTable(global::System.Data.DataTable table) {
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
            protected ViewUsersDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTProUserTypeColumn {
                get {
                    return this.columnARTProUserType;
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
            public ViewUsersRow this[int index] {
                get {
                    return ((ViewUsersRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewUsersRow(ViewUsersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewUsersDataTable cln = ((ViewUsersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewUsersDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnARTProUserType = base.Columns["ARTProUserType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnARTProUserType = new global::System.Data.DataColumn("ARTProUserType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTProUserType);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewUsersRow NewViewUsersRow() {
                return ((ViewUsersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewUsersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewUsersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewUsersRow(ViewUsersRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class ViewUsersRow : global::System.Data.DataRow {
            
            private ViewUsersDataTable tableViewUsers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewUsersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewUsers = ((ViewUsersDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDictionariesDataTable : global::System.Data.TypedTableBase<ViewDictionariesRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnDSN;
            
            private global::System.Data.DataColumn columnDatabaseType;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictionariesDataTable() {
                this.TableName = "ViewDictionaries";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictionariesDataTable(global::System.Data.DataTable table) {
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
            protected ViewDictionariesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DatabaseTypeColumn {
                get {
                    return this.columnDatabaseType;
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
            public ViewDictionariesRow this[int index] {
                get {
                    return ((ViewDictionariesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDictionariesRow(ViewDictionariesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDictionariesDataTable cln = ((ViewDictionariesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDictionariesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnDSN = base.Columns["DSN"];
                this.columnDatabaseType = base.Columns["DatabaseType"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnOwner = base.Columns["Owner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnDSN = new global::System.Data.DataColumn("DSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSN);
                this.columnDatabaseType = new global::System.Data.DataColumn("DatabaseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatabaseType);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictionariesRow NewViewDictionariesRow() {
                return ((ViewDictionariesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDictionariesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDictionariesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDictionariesRow(ViewDictionariesRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDictsAvailViaGroupDataTable : global::System.Data.TypedTableBase<ViewDictsAvailViaGroupRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictsAvailViaGroupDataTable() {
                this.TableName = "ViewDictsAvailViaGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictsAvailViaGroupDataTable(global::System.Data.DataTable table) {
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
            protected ViewDictsAvailViaGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewDictsAvailViaGroupRow this[int index] {
                get {
                    return ((ViewDictsAvailViaGroupRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDictsAvailViaGroupRow(ViewDictsAvailViaGroupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDictsAvailViaGroupDataTable cln = ((ViewDictsAvailViaGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDictsAvailViaGroupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnOwnerName = base.Columns["OwnerName"];
                this.columnUsergroupName = base.Columns["UsergroupName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictsAvailViaGroupRow NewViewDictsAvailViaGroupRow() {
                return ((ViewDictsAvailViaGroupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDictsAvailViaGroupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDictsAvailViaGroupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDictsAvailViaGroupRow(ViewDictsAvailViaGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewCriteriasDataTable : global::System.Data.TypedTableBase<ViewCriteriasRow> {
            
            private global::System.Data.DataColumn columnAndOr;
            
            private global::System.Data.DataColumn columnCriteriaType;
            
            private global::System.Data.DataColumn columnValueSingle;
            
            private global::System.Data.DataColumn columnValueMin;
            
            private global::System.Data.DataColumn columnValueMax;
            
            private global::System.Data.DataColumn columnValueList;
            
            private global::System.Data.DataColumn columnApplyToAllTables;
            
            private global::System.Data.DataColumn columnTableDescription;
            
            private global::System.Data.DataColumn columnColumnDescription;
            
            private global::System.Data.DataColumn columnARTcriteria;
            
            private global::System.Data.DataColumn columnARToperation;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewCriteriasDataTable() {
                this.TableName = "ViewCriterias";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewCriteriasDataTable(global::System.Data.DataTable table) {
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
            protected ViewCriteriasDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            public global::System.Data.DataColumn TableDescriptionColumn {
                get {
                    return this.columnTableDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescriptionColumn {
                get {
                    return this.columnColumnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTcriteriaColumn {
                get {
                    return this.columnARTcriteria;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARToperationColumn {
                get {
                    return this.columnARToperation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableSchemaColumn {
                get {
                    return this.columnTableSchema;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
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
            public ViewCriteriasRow this[int index] {
                get {
                    return ((ViewCriteriasRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewCriteriasRow(ViewCriteriasRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewCriteriasDataTable cln = ((ViewCriteriasDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewCriteriasDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAndOr = base.Columns["AndOr"];
                this.columnCriteriaType = base.Columns["CriteriaType"];
                this.columnValueSingle = base.Columns["ValueSingle"];
                this.columnValueMin = base.Columns["ValueMin"];
                this.columnValueMax = base.Columns["ValueMax"];
                this.columnValueList = base.Columns["ValueList"];
                this.columnApplyToAllTables = base.Columns["ApplyToAllTables"];
                this.columnTableDescription = base.Columns["TableDescription"];
                this.columnColumnDescription = base.Columns["ColumnDescription"];
                this.columnARTcriteria = base.Columns["ARTcriteria"];
                this.columnARToperation = base.Columns["ARToperation"];
                this.columnTableName = base.Columns["TableName"];
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnColumnName = base.Columns["ColumnName"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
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
                this.columnTableDescription = new global::System.Data.DataColumn("TableDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDescription);
                this.columnColumnDescription = new global::System.Data.DataColumn("ColumnDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDescription);
                this.columnARTcriteria = new global::System.Data.DataColumn("ARTcriteria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTcriteria);
                this.columnARToperation = new global::System.Data.DataColumn("ARToperation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARToperation);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnName);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewCriteriasRow NewViewCriteriasRow() {
                return ((ViewCriteriasRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewCriteriasRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewCriteriasRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewCriteriasRow(ViewCriteriasRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDictRelationsDataTable : global::System.Data.TypedTableBase<ViewDictRelationsRow> {
            
            private global::System.Data.DataColumn columnIDDictRelation;
            
            private global::System.Data.DataColumn columnRelationType;
            
            private global::System.Data.DataColumn columnTableSchemaPrimary;
            
            private global::System.Data.DataColumn columnTableNamePrimary;
            
            private global::System.Data.DataColumn columnTableDescriptionPrimary;
            
            private global::System.Data.DataColumn columnTableSchemaSecondary;
            
            private global::System.Data.DataColumn columnTableNameSecondary;
            
            private global::System.Data.DataColumn columnTableDescriptionSecondary;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictRelationsDataTable() {
                this.TableName = "ViewDictRelations";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictRelationsDataTable(global::System.Data.DataTable table) {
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
            protected ViewDictRelationsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn RelationTypeColumn {
                get {
                    return this.columnRelationType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableSchemaPrimaryColumn {
                get {
                    return this.columnTableSchemaPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNamePrimaryColumn {
                get {
                    return this.columnTableNamePrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableDescriptionPrimaryColumn {
                get {
                    return this.columnTableDescriptionPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableSchemaSecondaryColumn {
                get {
                    return this.columnTableSchemaSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameSecondaryColumn {
                get {
                    return this.columnTableNameSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableDescriptionSecondaryColumn {
                get {
                    return this.columnTableDescriptionSecondary;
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
            public ViewDictRelationsRow this[int index] {
                get {
                    return ((ViewDictRelationsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDictRelationsRow(ViewDictRelationsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDictRelationsDataTable cln = ((ViewDictRelationsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDictRelationsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDDictRelation = base.Columns["IDDictRelation"];
                this.columnRelationType = base.Columns["RelationType"];
                this.columnTableSchemaPrimary = base.Columns["TableSchemaPrimary"];
                this.columnTableNamePrimary = base.Columns["TableNamePrimary"];
                this.columnTableDescriptionPrimary = base.Columns["TableDescriptionPrimary"];
                this.columnTableSchemaSecondary = base.Columns["TableSchemaSecondary"];
                this.columnTableNameSecondary = base.Columns["TableNameSecondary"];
                this.columnTableDescriptionSecondary = base.Columns["TableDescriptionSecondary"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDDictRelation = new global::System.Data.DataColumn("IDDictRelation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDictRelation);
                this.columnRelationType = new global::System.Data.DataColumn("RelationType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelationType);
                this.columnTableSchemaPrimary = new global::System.Data.DataColumn("TableSchemaPrimary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchemaPrimary);
                this.columnTableNamePrimary = new global::System.Data.DataColumn("TableNamePrimary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableNamePrimary);
                this.columnTableDescriptionPrimary = new global::System.Data.DataColumn("TableDescriptionPrimary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDescriptionPrimary);
                this.columnTableSchemaSecondary = new global::System.Data.DataColumn("TableSchemaSecondary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchemaSecondary);
                this.columnTableNameSecondary = new global::System.Data.DataColumn("TableNameSecondary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableNameSecondary);
                this.columnTableDescriptionSecondary = new global::System.Data.DataColumn("TableDescriptionSecondary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDescriptionSecondary);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictRelationsRow NewViewDictRelationsRow() {
                return ((ViewDictRelationsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDictRelationsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDictRelationsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDictRelationsRow(ViewDictRelationsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewDictRelationDetailsDataTable : global::System.Data.TypedTableBase<ViewDictRelationDetailsRow> {
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnColumnNamePrimary;
            
            private global::System.Data.DataColumn columnColumnDescriptionPrimary;
            
            private global::System.Data.DataColumn columnColumnDataTypePrimary;
            
            private global::System.Data.DataColumn columnColumnNameSecondary;
            
            private global::System.Data.DataColumn columnColumnDescriptionSecondary;
            
            private global::System.Data.DataColumn columnColumnDataTypeSecondary;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictRelationDetailsDataTable() {
                this.TableName = "ViewDictRelationDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictRelationDetailsDataTable(global::System.Data.DataTable table) {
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
            protected ViewDictRelationDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnNamePrimaryColumn {
                get {
                    return this.columnColumnNamePrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescriptionPrimaryColumn {
                get {
                    return this.columnColumnDescriptionPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDataTypePrimaryColumn {
                get {
                    return this.columnColumnDataTypePrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnNameSecondaryColumn {
                get {
                    return this.columnColumnNameSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescriptionSecondaryColumn {
                get {
                    return this.columnColumnDescriptionSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDataTypeSecondaryColumn {
                get {
                    return this.columnColumnDataTypeSecondary;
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
            public ViewDictRelationDetailsRow this[int index] {
                get {
                    return ((ViewDictRelationDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewDictRelationDetailsRow(ViewDictRelationDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewDictRelationDetailsDataTable cln = ((ViewDictRelationDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewDictRelationDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOperator = base.Columns["Operator"];
                this.columnColumnNamePrimary = base.Columns["ColumnNamePrimary"];
                this.columnColumnDescriptionPrimary = base.Columns["ColumnDescriptionPrimary"];
                this.columnColumnDataTypePrimary = base.Columns["ColumnDataTypePrimary"];
                this.columnColumnNameSecondary = base.Columns["ColumnNameSecondary"];
                this.columnColumnDescriptionSecondary = base.Columns["ColumnDescriptionSecondary"];
                this.columnColumnDataTypeSecondary = base.Columns["ColumnDataTypeSecondary"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnColumnNamePrimary = new global::System.Data.DataColumn("ColumnNamePrimary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnNamePrimary);
                this.columnColumnDescriptionPrimary = new global::System.Data.DataColumn("ColumnDescriptionPrimary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDescriptionPrimary);
                this.columnColumnDataTypePrimary = new global::System.Data.DataColumn("ColumnDataTypePrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDataTypePrimary);
                this.columnColumnNameSecondary = new global::System.Data.DataColumn("ColumnNameSecondary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnNameSecondary);
                this.columnColumnDescriptionSecondary = new global::System.Data.DataColumn("ColumnDescriptionSecondary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDescriptionSecondary);
                this.columnColumnDataTypeSecondary = new global::System.Data.DataColumn("ColumnDataTypeSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDataTypeSecondary);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewDictRelationDetailsRow NewViewDictRelationDetailsRow() {
                return ((ViewDictRelationDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewDictRelationDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewDictRelationDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewDictRelationDetailsRow(ViewDictRelationDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewCFsDataTable : global::System.Data.TypedTableBase<ViewCFsRow> {
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnTableDescription;
            
            private global::System.Data.DataColumn columnColumnName;
            
            private global::System.Data.DataColumn columnColumnDescription;
            
            private global::System.Data.DataColumn columnCFOperation;
            
            private global::System.Data.DataColumn columnCFValue;
            
            private global::System.Data.DataColumn columnARTid;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewCFsDataTable() {
                this.TableName = "ViewCFs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewCFsDataTable(global::System.Data.DataTable table) {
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
            protected ViewCFsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            public global::System.Data.DataColumn TableDescriptionColumn {
                get {
                    return this.columnTableDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnNameColumn {
                get {
                    return this.columnColumnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnDescriptionColumn {
                get {
                    return this.columnColumnDescription;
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
            public global::System.Data.DataColumn ARTidColumn {
                get {
                    return this.columnARTid;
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
            public ViewCFsRow this[int index] {
                get {
                    return ((ViewCFsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewCFsRow(ViewCFsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewCFsDataTable cln = ((ViewCFsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewCFsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnTableName = base.Columns["TableName"];
                this.columnTableDescription = base.Columns["TableDescription"];
                this.columnColumnName = base.Columns["ColumnName"];
                this.columnColumnDescription = base.Columns["ColumnDescription"];
                this.columnCFOperation = base.Columns["CFOperation"];
                this.columnCFValue = base.Columns["CFValue"];
                this.columnARTid = base.Columns["ARTid"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnTableDescription = new global::System.Data.DataColumn("TableDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDescription);
                this.columnColumnName = new global::System.Data.DataColumn("ColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnName);
                this.columnColumnDescription = new global::System.Data.DataColumn("ColumnDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnDescription);
                this.columnCFOperation = new global::System.Data.DataColumn("CFOperation", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFOperation);
                this.columnCFValue = new global::System.Data.DataColumn("CFValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFValue);
                this.columnARTid = new global::System.Data.DataColumn("ARTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTid);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewCFsRow NewViewCFsRow() {
                return ((ViewCFsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewCFsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewCFsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewCFsRow(ViewCFsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SysTablesViewsDataTable : global::System.Data.TypedTableBase<SysTablesViewsRow> {
            
            private global::System.Data.DataColumn columnname;
            
            private global::System.Data.DataColumn columnowner;
            
            private global::System.Data.DataColumn columnARTchecked;
            
            private global::System.Data.DataColumn columnARTdescription;
            
            private global::System.Data.DataColumn columnARTname;
            
            private global::System.Data.DataColumn columnisView;
            
            private global::System.Data.DataColumn columnARTsequence;
            
            private global::System.Data.DataColumn columnremarks;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SysTablesViewsDataTable() {
                this.TableName = "SysTablesViews";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SysTablesViewsDataTable(global::System.Data.DataTable table) {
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
            protected SysTablesViewsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ownerColumn {
                get {
                    return this.columnowner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTcheckedColumn {
                get {
                    return this.columnARTchecked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTdescriptionColumn {
                get {
                    return this.columnARTdescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTnameColumn {
                get {
                    return this.columnARTname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isViewColumn {
                get {
                    return this.columnisView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTsequenceColumn {
                get {
                    return this.columnARTsequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn remarksColumn {
                get {
                    return this.columnremarks;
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
            public SysTablesViewsRow this[int index] {
                get {
                    return ((SysTablesViewsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSysTablesViewsRow(SysTablesViewsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SysTablesViewsDataTable cln = ((SysTablesViewsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SysTablesViewsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnname = base.Columns["name"];
                this.columnowner = base.Columns["owner"];
                this.columnARTchecked = base.Columns["ARTchecked"];
                this.columnARTdescription = base.Columns["ARTdescription"];
                this.columnARTname = base.Columns["ARTname"];
                this.columnisView = base.Columns["isView"];
                this.columnARTsequence = base.Columns["ARTsequence"];
                this.columnremarks = base.Columns["remarks"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnowner = new global::System.Data.DataColumn("owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnowner);
                this.columnARTchecked = new global::System.Data.DataColumn("ARTchecked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTchecked);
                this.columnARTdescription = new global::System.Data.DataColumn("ARTdescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTdescription);
                this.columnARTname = new global::System.Data.DataColumn("ARTname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTname);
                this.columnisView = new global::System.Data.DataColumn("isView", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisView);
                this.columnARTsequence = new global::System.Data.DataColumn("ARTsequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTsequence);
                this.columnremarks = new global::System.Data.DataColumn("remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnremarks);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SysTablesViewsRow NewSysTablesViewsRow() {
                return ((SysTablesViewsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SysTablesViewsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SysTablesViewsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSysTablesViewsRow(SysTablesViewsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SysColumnsDataTable : global::System.Data.TypedTableBase<SysColumnsRow> {
            
            private global::System.Data.DataColumn columnname;
            
            private global::System.Data.DataColumn columntype;
            
            private global::System.Data.DataColumn columnlength;
            
            private global::System.Data.DataColumn columnselected;
            
            private global::System.Data.DataColumn columnARTdescription;
            
            private global::System.Data.DataColumn columnARTsequence;
            
            private global::System.Data.DataColumn columnremarks;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SysColumnsDataTable() {
                this.TableName = "SysColumns";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SysColumnsDataTable(global::System.Data.DataTable table) {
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
            protected SysColumnsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn lengthColumn {
                get {
                    return this.columnlength;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn selectedColumn {
                get {
                    return this.columnselected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTdescriptionColumn {
                get {
                    return this.columnARTdescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTsequenceColumn {
                get {
                    return this.columnARTsequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn remarksColumn {
                get {
                    return this.columnremarks;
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
            public SysColumnsRow this[int index] {
                get {
                    return ((SysColumnsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSysColumnsRow(SysColumnsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SysColumnsDataTable cln = ((SysColumnsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SysColumnsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnname = base.Columns["name"];
                this.columntype = base.Columns["type"];
                this.columnlength = base.Columns["length"];
                this.columnselected = base.Columns["selected"];
                this.columnARTdescription = base.Columns["ARTdescription"];
                this.columnARTsequence = base.Columns["ARTsequence"];
                this.columnremarks = base.Columns["remarks"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columntype = new global::System.Data.DataColumn("type", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntype);
                this.columnlength = new global::System.Data.DataColumn("length", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlength);
                this.columnselected = new global::System.Data.DataColumn("selected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnselected);
                this.columnARTdescription = new global::System.Data.DataColumn("ARTdescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTdescription);
                this.columnARTsequence = new global::System.Data.DataColumn("ARTsequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTsequence);
                this.columnremarks = new global::System.Data.DataColumn("remarks", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnremarks);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SysColumnsRow NewSysColumnsRow() {
                return ((SysColumnsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SysColumnsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SysColumnsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSysColumnsRow(SysColumnsRow row) {
                this.Rows.Remove(row);
            }
        }
        

    }
}

#pragma warning restore 1591
