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
            
            private global::System.Data.DataColumn columnARTRole;
            
            private global::System.Data.DataColumn columnARTUserType;
            
            private global::System.Data.DataColumn columnARTReportRole;
            
            private global::System.Data.DataColumn columnARTDashboardUserType;
            
            private global::System.Data.DataColumn columnARTDrilldownUserType;
            
            private global::System.Data.DataColumn columnARTScorecardUserType;
            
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
            public global::System.Data.DataColumn ARTRoleColumn {
                get {
                    return this.columnARTRole;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTUserTypeColumn {
                get {
                    return this.columnARTUserType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTReportRoleColumn {
                get {
                    return this.columnARTReportRole;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTDashboardUserTypeColumn {
                get {
                    return this.columnARTDashboardUserType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTDrilldownUserTypeColumn {
                get {
                    return this.columnARTDrilldownUserType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTScorecardUserTypeColumn {
                get {
                    return this.columnARTScorecardUserType;
                }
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
                this.columnARTRole = base.Columns["ARTRole"];
                this.columnARTUserType = base.Columns["ARTUserType"];
                this.columnARTReportRole = base.Columns["ARTReportRole"];
                this.columnARTDashboardUserType = base.Columns["ARTDashboardUserType"];
                this.columnARTDrilldownUserType = base.Columns["ARTDrilldownUserType"];
                this.columnARTScorecardUserType = base.Columns["ARTScorecardUserType"];
                this.columnARTProUserType = base.Columns["ARTProUserType"];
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
                this.columnARTRole = new global::System.Data.DataColumn("ARTRole", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTRole);
                this.columnARTUserType = new global::System.Data.DataColumn("ARTUserType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTUserType);
                this.columnARTReportRole = new global::System.Data.DataColumn("ARTReportRole", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTReportRole);
                this.columnARTDashboardUserType = new global::System.Data.DataColumn("ARTDashboardUserType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTDashboardUserType);
                this.columnARTDrilldownUserType = new global::System.Data.DataColumn("ARTDrilldownUserType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTDrilldownUserType);
                this.columnARTScorecardUserType = new global::System.Data.DataColumn("ARTScorecardUserType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTScorecardUserType);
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.FullNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FullName\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.FullNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Email {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.EmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Email\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.EmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdmin {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsAdminColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsAdmin\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsAdminColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNonDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsNonDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsNonDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsNonDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsDashDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDashDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsDashDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashUser {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsDashUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDashUser\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsDashUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.UsergroupNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UsergroupName\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte LastRole {
                get {
                    try {
                        return ((byte)(this[this.tableViewUsers.LastRoleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastRole\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.LastRoleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lang {
                get {
                    try {
                        return ((int)(this[this.tableViewUsers.LangColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lang\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.LangColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefWorkbook {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.DefWorkbookColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefWorkbook\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DefWorkbookColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefSheet {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.DefSheetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefSheet\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DefSheetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PreviewRecCount {
                get {
                    try {
                        return ((int)(this[this.tableViewUsers.PreviewRecCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PreviewRecCount\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.PreviewRecCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserType {
                get {
                    try {
                        return ((int)(this[this.tableViewUsers.UserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.UserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RuntimeVarListLimit {
                get {
                    try {
                        return ((int)(this[this.tableViewUsers.RuntimeVarListLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RuntimeVarListLimit\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.RuntimeVarListLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardNameDef {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.DashboardNameDefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DashboardNameDef\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DashboardNameDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModifySQL {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.AllowModifySQLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowModifySQL\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.AllowModifySQLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowInteractiveFileCopy {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.AllowInteractiveFileCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowInteractiveFileCopy\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.AllowInteractiveFileCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SMSAddress {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.SMSAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SMSAddress\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.SMSAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CSSName {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.CSSNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CSSName\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.CSSNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeEPs {
                get {
                    try {
                        return ((short)(this[this.tableViewUsers.PagesizeEPsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PagesizeEPs\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.PagesizeEPsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeLPs {
                get {
                    try {
                        return ((short)(this[this.tableViewUsers.PagesizeLPsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PagesizeLPs\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.PagesizeLPsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeOutputs {
                get {
                    try {
                        return ((short)(this[this.tableViewUsers.PagesizeOutputsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PagesizeOutputs\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.PagesizeOutputsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColDictName {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColDictNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColDictName\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColDictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColRunVar {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColRunVarColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColRunVar\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColRunVarColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColEPType {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColEPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColEPType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColEPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColLPType {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColLPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColLPType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColLPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColSize {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColSize\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColType {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColDateMod {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColDateModColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColDateMod\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColDateModColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColEPLastRun {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColEPLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColEPLastRun\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColEPLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColLPLastRun {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ShowColLPLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowColLPLastRun\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ShowColLPLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Active {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ActiveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Active\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ActiveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceNullColumnsDef {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.ReplaceNullColumnsDefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReplaceNullColumnsDef\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ReplaceNullColumnsDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimColumnsDef {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.TrimColumnsDefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrimColumnsDef\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.TrimColumnsDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CriteriasCIDef {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.CriteriasCIDefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CriteriasCIDef\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.CriteriasCIDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimCriteriasDef {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.TrimCriteriasDefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TrimCriteriasDef\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.TrimCriteriasDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrillDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsDrillDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDrillDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsDrillDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrillUser {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsDrillUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDrillUser\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsDrillUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CountAllRowsInPreview {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.CountAllRowsInPreviewColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CountAllRowsInPreview\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.CountAllRowsInPreviewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoDashboards {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.DisplayDemoDashboardsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DisplayDemoDashboards\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DisplayDemoDashboardsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoDrilldowns {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.DisplayDemoDrilldownsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DisplayDemoDrilldowns\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DisplayDemoDrilldownsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKpiDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsKpiDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsKpiDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsKpiDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKpiUser {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsKpiUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsKpiUser\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsKpiUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProDesigner {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsProDesignerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsProDesigner\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsProDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProUser {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.IsProUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsProUser\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.IsProUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoKpis {
                get {
                    try {
                        return ((bool)(this[this.tableViewUsers.DisplayDemoKpisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DisplayDemoKpis\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.DisplayDemoKpisColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTRole {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTRoleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTRole\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTRoleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTUserType {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTUserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTUserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTUserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTReportRole {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTReportRoleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTReportRole\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTReportRoleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTDashboardUserType {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTDashboardUserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTDashboardUserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTDashboardUserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTDrilldownUserType {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTDrilldownUserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTDrilldownUserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTDrilldownUserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTScorecardUserType {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTScorecardUserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTScorecardUserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTScorecardUserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTProUserType {
                get {
                    try {
                        return ((string)(this[this.tableViewUsers.ARTProUserTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTProUserType\' in table \'ViewUsers\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.ARTProUserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableViewUsers.UserNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableViewUsers.UserNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableViewUsers.PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableViewUsers.PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullNameNull() {
                return this.IsNull(this.tableViewUsers.FullNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullNameNull() {
                this[this.tableViewUsers.FullNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmailNull() {
                return this.IsNull(this.tableViewUsers.EmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmailNull() {
                this[this.tableViewUsers.EmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsAdminNull() {
                return this.IsNull(this.tableViewUsers.IsAdminColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsAdminNull() {
                this[this.tableViewUsers.IsAdminColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDesignerNull() {
                this[this.tableViewUsers.IsDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsNonDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsNonDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsNonDesignerNull() {
                this[this.tableViewUsers.IsNonDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDashDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsDashDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDashDesignerNull() {
                this[this.tableViewUsers.IsDashDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDashUserNull() {
                return this.IsNull(this.tableViewUsers.IsDashUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDashUserNull() {
                this[this.tableViewUsers.IsDashUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsergroupNameNull() {
                return this.IsNull(this.tableViewUsers.UsergroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsergroupNameNull() {
                this[this.tableViewUsers.UsergroupNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastRoleNull() {
                return this.IsNull(this.tableViewUsers.LastRoleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastRoleNull() {
                this[this.tableViewUsers.LastRoleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLangNull() {
                return this.IsNull(this.tableViewUsers.LangColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLangNull() {
                this[this.tableViewUsers.LangColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefWorkbookNull() {
                return this.IsNull(this.tableViewUsers.DefWorkbookColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefWorkbookNull() {
                this[this.tableViewUsers.DefWorkbookColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefSheetNull() {
                return this.IsNull(this.tableViewUsers.DefSheetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefSheetNull() {
                this[this.tableViewUsers.DefSheetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPreviewRecCountNull() {
                return this.IsNull(this.tableViewUsers.PreviewRecCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPreviewRecCountNull() {
                this[this.tableViewUsers.PreviewRecCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserTypeNull() {
                return this.IsNull(this.tableViewUsers.UserTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserTypeNull() {
                this[this.tableViewUsers.UserTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRuntimeVarListLimitNull() {
                return this.IsNull(this.tableViewUsers.RuntimeVarListLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRuntimeVarListLimitNull() {
                this[this.tableViewUsers.RuntimeVarListLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashboardNameDefNull() {
                return this.IsNull(this.tableViewUsers.DashboardNameDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashboardNameDefNull() {
                this[this.tableViewUsers.DashboardNameDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowModifySQLNull() {
                return this.IsNull(this.tableViewUsers.AllowModifySQLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowModifySQLNull() {
                this[this.tableViewUsers.AllowModifySQLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowInteractiveFileCopyNull() {
                return this.IsNull(this.tableViewUsers.AllowInteractiveFileCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowInteractiveFileCopyNull() {
                this[this.tableViewUsers.AllowInteractiveFileCopyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSMSAddressNull() {
                return this.IsNull(this.tableViewUsers.SMSAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSMSAddressNull() {
                this[this.tableViewUsers.SMSAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCSSNameNull() {
                return this.IsNull(this.tableViewUsers.CSSNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCSSNameNull() {
                this[this.tableViewUsers.CSSNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPagesizeEPsNull() {
                return this.IsNull(this.tableViewUsers.PagesizeEPsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPagesizeEPsNull() {
                this[this.tableViewUsers.PagesizeEPsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPagesizeLPsNull() {
                return this.IsNull(this.tableViewUsers.PagesizeLPsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPagesizeLPsNull() {
                this[this.tableViewUsers.PagesizeLPsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPagesizeOutputsNull() {
                return this.IsNull(this.tableViewUsers.PagesizeOutputsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPagesizeOutputsNull() {
                this[this.tableViewUsers.PagesizeOutputsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColDictNameNull() {
                return this.IsNull(this.tableViewUsers.ShowColDictNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColDictNameNull() {
                this[this.tableViewUsers.ShowColDictNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColRunVarNull() {
                return this.IsNull(this.tableViewUsers.ShowColRunVarColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColRunVarNull() {
                this[this.tableViewUsers.ShowColRunVarColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColEPTypeNull() {
                return this.IsNull(this.tableViewUsers.ShowColEPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColEPTypeNull() {
                this[this.tableViewUsers.ShowColEPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColLPTypeNull() {
                return this.IsNull(this.tableViewUsers.ShowColLPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColLPTypeNull() {
                this[this.tableViewUsers.ShowColLPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColSizeNull() {
                return this.IsNull(this.tableViewUsers.ShowColSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColSizeNull() {
                this[this.tableViewUsers.ShowColSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColTypeNull() {
                return this.IsNull(this.tableViewUsers.ShowColTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColTypeNull() {
                this[this.tableViewUsers.ShowColTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColDateModNull() {
                return this.IsNull(this.tableViewUsers.ShowColDateModColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColDateModNull() {
                this[this.tableViewUsers.ShowColDateModColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColEPLastRunNull() {
                return this.IsNull(this.tableViewUsers.ShowColEPLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColEPLastRunNull() {
                this[this.tableViewUsers.ShowColEPLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowColLPLastRunNull() {
                return this.IsNull(this.tableViewUsers.ShowColLPLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowColLPLastRunNull() {
                this[this.tableViewUsers.ShowColLPLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActiveNull() {
                return this.IsNull(this.tableViewUsers.ActiveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActiveNull() {
                this[this.tableViewUsers.ActiveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceNullColumnsDefNull() {
                return this.IsNull(this.tableViewUsers.ReplaceNullColumnsDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceNullColumnsDefNull() {
                this[this.tableViewUsers.ReplaceNullColumnsDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTrimColumnsDefNull() {
                return this.IsNull(this.tableViewUsers.TrimColumnsDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTrimColumnsDefNull() {
                this[this.tableViewUsers.TrimColumnsDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCriteriasCIDefNull() {
                return this.IsNull(this.tableViewUsers.CriteriasCIDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCriteriasCIDefNull() {
                this[this.tableViewUsers.CriteriasCIDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTrimCriteriasDefNull() {
                return this.IsNull(this.tableViewUsers.TrimCriteriasDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTrimCriteriasDefNull() {
                this[this.tableViewUsers.TrimCriteriasDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDrillDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsDrillDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDrillDesignerNull() {
                this[this.tableViewUsers.IsDrillDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDrillUserNull() {
                return this.IsNull(this.tableViewUsers.IsDrillUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDrillUserNull() {
                this[this.tableViewUsers.IsDrillUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountAllRowsInPreviewNull() {
                return this.IsNull(this.tableViewUsers.CountAllRowsInPreviewColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountAllRowsInPreviewNull() {
                this[this.tableViewUsers.CountAllRowsInPreviewColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDisplayDemoDashboardsNull() {
                return this.IsNull(this.tableViewUsers.DisplayDemoDashboardsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDisplayDemoDashboardsNull() {
                this[this.tableViewUsers.DisplayDemoDashboardsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDisplayDemoDrilldownsNull() {
                return this.IsNull(this.tableViewUsers.DisplayDemoDrilldownsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDisplayDemoDrilldownsNull() {
                this[this.tableViewUsers.DisplayDemoDrilldownsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsKpiDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsKpiDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsKpiDesignerNull() {
                this[this.tableViewUsers.IsKpiDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsKpiUserNull() {
                return this.IsNull(this.tableViewUsers.IsKpiUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsKpiUserNull() {
                this[this.tableViewUsers.IsKpiUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsProDesignerNull() {
                return this.IsNull(this.tableViewUsers.IsProDesignerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsProDesignerNull() {
                this[this.tableViewUsers.IsProDesignerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsProUserNull() {
                return this.IsNull(this.tableViewUsers.IsProUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsProUserNull() {
                this[this.tableViewUsers.IsProUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDisplayDemoKpisNull() {
                return this.IsNull(this.tableViewUsers.DisplayDemoKpisColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDisplayDemoKpisNull() {
                this[this.tableViewUsers.DisplayDemoKpisColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTRoleNull() {
                return this.IsNull(this.tableViewUsers.ARTRoleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTRoleNull() {
                this[this.tableViewUsers.ARTRoleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTUserTypeNull() {
                return this.IsNull(this.tableViewUsers.ARTUserTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTUserTypeNull() {
                this[this.tableViewUsers.ARTUserTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTReportRoleNull() {
                return this.IsNull(this.tableViewUsers.ARTReportRoleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTReportRoleNull() {
                this[this.tableViewUsers.ARTReportRoleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTDashboardUserTypeNull() {
                return this.IsNull(this.tableViewUsers.ARTDashboardUserTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTDashboardUserTypeNull() {
                this[this.tableViewUsers.ARTDashboardUserTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTDrilldownUserTypeNull() {
                return this.IsNull(this.tableViewUsers.ARTDrilldownUserTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTDrilldownUserTypeNull() {
                this[this.tableViewUsers.ARTDrilldownUserTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTScorecardUserTypeNull() {
                return this.IsNull(this.tableViewUsers.ARTScorecardUserTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTScorecardUserTypeNull() {
                this[this.tableViewUsers.ARTScorecardUserTypeColumn] = global::System.Convert.DBNull;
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
                // Rows added in the wizard (no IDDictColumn yet) get their own id, below the stored ones.
                this.columnARTid.AutoIncrement = true;
                this.columnARTid.AutoIncrementSeed = -1;
                this.columnARTid.AutoIncrementStep = -1;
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
