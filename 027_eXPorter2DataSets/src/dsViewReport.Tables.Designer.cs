#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    public partial class dsViewReport : global::System.Data.DataSet {
        
        private ViewReportItemDataTable tableViewReportItem;
        
        private ViewReportItemColumnDataTable tableViewReportItemColumn;
        
        private ViewReportRelationDataTable tableViewReportRelation;
        
        private ViewViewListDataTable tableViewViewList;
        
        private DepReportsDataTable tableDepReports;
        
        private ViewEPListDataTable tableViewEPList;
        
        private ViewReportCriteriaDataTable tableViewReportCriteria;
        
        private EPUserQueryDataTable tableEPUserQuery;
        
        private ReportQueryDataTable tableReportQuery;
        
        private TableInquiryDataTable tableTableInquiry;
        
        private ViewEPsAvailViaGroupDataTable tableViewEPsAvailViaGroup;
        
        private ReportDetailsDataTable tableReportDetails;
        
        private ReportsByVariableDataTable tableReportsByVariable;
        
        private VariableIDDataTable tableVariableID;
        
        private ViewInfoDataTable tableViewInfo;
        
        private EPInfoDataTable tableEPInfo;
        
        private OwnEPListDataTable tableOwnEPList;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsViewReport() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewReportItemDataTable ViewReportItem {
            get {
                return this.tableViewReportItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewReportItemColumnDataTable ViewReportItemColumn {
            get {
                return this.tableViewReportItemColumn;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewReportRelationDataTable ViewReportRelation {
            get {
                return this.tableViewReportRelation;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewViewListDataTable ViewViewList {
            get {
                return this.tableViewViewList;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DepReportsDataTable DepReports {
            get {
                return this.tableDepReports;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewEPListDataTable ViewEPList {
            get {
                return this.tableViewEPList;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewReportCriteriaDataTable ViewReportCriteria {
            get {
                return this.tableViewReportCriteria;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPUserQueryDataTable EPUserQuery {
            get {
                return this.tableEPUserQuery;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportQueryDataTable ReportQuery {
            get {
                return this.tableReportQuery;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TableInquiryDataTable TableInquiry {
            get {
                return this.tableTableInquiry;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewEPsAvailViaGroupDataTable ViewEPsAvailViaGroup {
            get {
                return this.tableViewEPsAvailViaGroup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportDetailsDataTable ReportDetails {
            get {
                return this.tableReportDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportsByVariableDataTable ReportsByVariable {
            get {
                return this.tableReportsByVariable;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VariableIDDataTable VariableID {
            get {
                return this.tableVariableID;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewInfoDataTable ViewInfo {
            get {
                return this.tableViewInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EPInfoDataTable EPInfo {
            get {
                return this.tableEPInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OwnEPListDataTable OwnEPList {
            get {
                return this.tableOwnEPList;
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
            dsViewReport cln = ((dsViewReport)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableViewReportItem = ((ViewReportItemDataTable)(base.Tables["ViewReportItem"]));
            if ((initTable == true)) {
                if ((this.tableViewReportItem != null)) {
                    this.tableViewReportItem.InitVars();
                }
            }
            this.tableViewReportItemColumn = ((ViewReportItemColumnDataTable)(base.Tables["ViewReportItemColumn"]));
            if ((initTable == true)) {
                if ((this.tableViewReportItemColumn != null)) {
                    this.tableViewReportItemColumn.InitVars();
                }
            }
            this.tableViewReportRelation = ((ViewReportRelationDataTable)(base.Tables["ViewReportRelation"]));
            if ((initTable == true)) {
                if ((this.tableViewReportRelation != null)) {
                    this.tableViewReportRelation.InitVars();
                }
            }
            this.tableViewViewList = ((ViewViewListDataTable)(base.Tables["ViewViewList"]));
            if ((initTable == true)) {
                if ((this.tableViewViewList != null)) {
                    this.tableViewViewList.InitVars();
                }
            }
            this.tableDepReports = ((DepReportsDataTable)(base.Tables["DepReports"]));
            if ((initTable == true)) {
                if ((this.tableDepReports != null)) {
                    this.tableDepReports.InitVars();
                }
            }
            this.tableViewEPList = ((ViewEPListDataTable)(base.Tables["ViewEPList"]));
            if ((initTable == true)) {
                if ((this.tableViewEPList != null)) {
                    this.tableViewEPList.InitVars();
                }
            }
            this.tableViewReportCriteria = ((ViewReportCriteriaDataTable)(base.Tables["ViewReportCriteria"]));
            if ((initTable == true)) {
                if ((this.tableViewReportCriteria != null)) {
                    this.tableViewReportCriteria.InitVars();
                }
            }
            this.tableEPUserQuery = ((EPUserQueryDataTable)(base.Tables["EPUserQuery"]));
            if ((initTable == true)) {
                if ((this.tableEPUserQuery != null)) {
                    this.tableEPUserQuery.InitVars();
                }
            }
            this.tableReportQuery = ((ReportQueryDataTable)(base.Tables["ReportQuery"]));
            if ((initTable == true)) {
                if ((this.tableReportQuery != null)) {
                    this.tableReportQuery.InitVars();
                }
            }
            this.tableTableInquiry = ((TableInquiryDataTable)(base.Tables["TableInquiry"]));
            if ((initTable == true)) {
                if ((this.tableTableInquiry != null)) {
                    this.tableTableInquiry.InitVars();
                }
            }
            this.tableViewEPsAvailViaGroup = ((ViewEPsAvailViaGroupDataTable)(base.Tables["ViewEPsAvailViaGroup"]));
            if ((initTable == true)) {
                if ((this.tableViewEPsAvailViaGroup != null)) {
                    this.tableViewEPsAvailViaGroup.InitVars();
                }
            }
            this.tableReportDetails = ((ReportDetailsDataTable)(base.Tables["ReportDetails"]));
            if ((initTable == true)) {
                if ((this.tableReportDetails != null)) {
                    this.tableReportDetails.InitVars();
                }
            }
            this.tableReportsByVariable = ((ReportsByVariableDataTable)(base.Tables["ReportsByVariable"]));
            if ((initTable == true)) {
                if ((this.tableReportsByVariable != null)) {
                    this.tableReportsByVariable.InitVars();
                }
            }
            this.tableVariableID = ((VariableIDDataTable)(base.Tables["VariableID"]));
            if ((initTable == true)) {
                if ((this.tableVariableID != null)) {
                    this.tableVariableID.InitVars();
                }
            }
            this.tableViewInfo = ((ViewInfoDataTable)(base.Tables["ViewInfo"]));
            if ((initTable == true)) {
                if ((this.tableViewInfo != null)) {
                    this.tableViewInfo.InitVars();
                }
            }
            this.tableEPInfo = ((EPInfoDataTable)(base.Tables["EPInfo"]));
            if ((initTable == true)) {
                if ((this.tableEPInfo != null)) {
                    this.tableEPInfo.InitVars();
                }
            }
            this.tableOwnEPList = ((OwnEPListDataTable)(base.Tables["OwnEPList"]));
            if ((initTable == true)) {
                if ((this.tableOwnEPList != null)) {
                    this.tableOwnEPList.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsViewReport";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsViewReport.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableViewReportItem = new ViewReportItemDataTable();
            base.Tables.Add(this.tableViewReportItem);
            this.tableViewReportItemColumn = new ViewReportItemColumnDataTable();
            base.Tables.Add(this.tableViewReportItemColumn);
            this.tableViewReportRelation = new ViewReportRelationDataTable();
            base.Tables.Add(this.tableViewReportRelation);
            this.tableViewViewList = new ViewViewListDataTable();
            base.Tables.Add(this.tableViewViewList);
            this.tableDepReports = new DepReportsDataTable();
            base.Tables.Add(this.tableDepReports);
            this.tableViewEPList = new ViewEPListDataTable();
            base.Tables.Add(this.tableViewEPList);
            this.tableViewReportCriteria = new ViewReportCriteriaDataTable();
            base.Tables.Add(this.tableViewReportCriteria);
            this.tableEPUserQuery = new EPUserQueryDataTable();
            base.Tables.Add(this.tableEPUserQuery);
            this.tableReportQuery = new ReportQueryDataTable();
            base.Tables.Add(this.tableReportQuery);
            this.tableTableInquiry = new TableInquiryDataTable();
            base.Tables.Add(this.tableTableInquiry);
            this.tableViewEPsAvailViaGroup = new ViewEPsAvailViaGroupDataTable();
            base.Tables.Add(this.tableViewEPsAvailViaGroup);
            this.tableReportDetails = new ReportDetailsDataTable();
            base.Tables.Add(this.tableReportDetails);
            this.tableReportsByVariable = new ReportsByVariableDataTable();
            base.Tables.Add(this.tableReportsByVariable);
            this.tableVariableID = new VariableIDDataTable();
            base.Tables.Add(this.tableVariableID);
            this.tableViewInfo = new ViewInfoDataTable();
            base.Tables.Add(this.tableViewInfo);
            this.tableEPInfo = new EPInfoDataTable();
            base.Tables.Add(this.tableEPInfo);
            this.tableOwnEPList = new OwnEPListDataTable();
            base.Tables.Add(this.tableOwnEPList);
        }
        
        public delegate void DepReportsRowChangeEventHandler(object sender, DepReportsRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DepReportsRowChangeEvent : global::System.EventArgs {
            
            private DepReportsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsRowChangeEvent(DepReportsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsRow Row {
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
        
        public delegate void ViewReportCriteriaRowChangeEventHandler(object sender, ViewReportCriteriaRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewReportCriteriaRowChangeEvent : global::System.EventArgs {
            
            private ViewReportCriteriaRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportCriteriaRowChangeEvent(ViewReportCriteriaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportCriteriaRow Row {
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
        
        public delegate void OwnEPListRowChangeEventHandler(object sender, OwnEPListRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OwnEPListRowChangeEvent : global::System.EventArgs {
            
            private OwnEPListRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRowChangeEvent(OwnEPListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRow Row {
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
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportItemDataTable : global::System.Data.TypedTableBase<ViewReportItemRow> {
            
            private global::System.Data.DataColumn columnIDItem;
            
            private global::System.Data.DataColumn columnTableSchema;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnIsView;
            
            private global::System.Data.DataColumn columnIDReportTable;
            
            private global::System.Data.DataColumn columnDictTableName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemDataTable() {
                this.TableName = "ViewReportItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportItemDataTable(global::System.Data.DataTable table) {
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
            protected ViewReportItemDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDItemColumn {
                get {
                    return this.columnIDItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableSchemaColumn {
                get {
                    return this.columnTableSchema;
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
            public global::System.Data.DataColumn IsViewColumn {
                get {
                    return this.columnIsView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportTableColumn {
                get {
                    return this.columnIDReportTable;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictTableNameColumn {
                get {
                    return this.columnDictTableName;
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
            public ViewReportItemRow this[int index] {
                get {
                    return ((ViewReportItemRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewReportItemRow(ViewReportItemRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewReportItemDataTable cln = ((ViewReportItemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewReportItemDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDItem = base.Columns["IDItem"];
                this.columnTableSchema = base.Columns["TableSchema"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsView = base.Columns["IsView"];
                this.columnIDReportTable = base.Columns["IDReportTable"];
                this.columnDictTableName = base.Columns["DictTableName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDItem = new global::System.Data.DataColumn("IDItem", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDItem);
                this.columnTableSchema = new global::System.Data.DataColumn("TableSchema", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableSchema);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnDescription.MaxLength = 100;
                this.columnIsView = new global::System.Data.DataColumn("IsView", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsView);
                this.columnIDReportTable = new global::System.Data.DataColumn("IDReportTable", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTable);
                this.columnDictTableName = new global::System.Data.DataColumn("DictTableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictTableName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemRow NewViewReportItemRow() {
                return ((ViewReportItemRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewReportItemRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewReportItemRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewReportItemRow(ViewReportItemRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportItemColumnDataTable : global::System.Data.TypedTableBase<ViewReportItemColumnRow> {
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnGroupByOrder;
            
            private global::System.Data.DataColumn columnGroupFunction;
            
            private global::System.Data.DataColumn columnSortNum;
            
            private global::System.Data.DataColumn columnSortDirection;
            
            private global::System.Data.DataColumn columnSequence;
            
            private global::System.Data.DataColumn columnOutputSequence;
            
            private global::System.Data.DataColumn columnSubtotalFunction;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDataType;
            
            private global::System.Data.DataColumn columnMaxLength;
            
            private global::System.Data.DataColumn columnIDColumn;
            
            private global::System.Data.DataColumn columnTableDescription;
            
            private global::System.Data.DataColumn columnIsComputedField;
            
            private global::System.Data.DataColumn columnIsSelected;
            
            private global::System.Data.DataColumn columnExclude;
            
            private global::System.Data.DataColumn columnColumnType;
            
            private global::System.Data.DataColumn columnIDViewReportColumn;
            
            private global::System.Data.DataColumn columnFormula;
            
            private global::System.Data.DataColumn columnReplaceNull;
            
            private global::System.Data.DataColumn columnForceDataType;
            
            private global::System.Data.DataColumn columnIDReportColumn;
            
            private global::System.Data.DataColumn columnIsUsedInDrilldowns;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemColumnDataTable() {
                this.TableName = "ViewReportItemColumn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportItemColumnDataTable(global::System.Data.DataTable table) {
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
            protected ViewReportItemColumnDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            public global::System.Data.DataColumn MaxLengthColumn {
                get {
                    return this.columnMaxLength;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumnColumn {
                get {
                    return this.columnIDColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableDescriptionColumn {
                get {
                    return this.columnTableDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsComputedFieldColumn {
                get {
                    return this.columnIsComputedField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsSelectedColumn {
                get {
                    return this.columnIsSelected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExcludeColumn {
                get {
                    return this.columnExclude;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ColumnTypeColumn {
                get {
                    return this.columnColumnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDViewReportColumnColumn {
                get {
                    return this.columnIDViewReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormulaColumn {
                get {
                    return this.columnFormula;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceNullColumn {
                get {
                    return this.columnReplaceNull;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ForceDataTypeColumn {
                get {
                    return this.columnForceDataType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumnColumn {
                get {
                    return this.columnIDReportColumn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsUsedInDrilldownsColumn {
                get {
                    return this.columnIsUsedInDrilldowns;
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
            public ViewReportItemColumnRow this[int index] {
                get {
                    return ((ViewReportItemColumnRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewReportItemColumnRow(ViewReportItemColumnRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewReportItemColumnDataTable cln = ((ViewReportItemColumnDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewReportItemColumnDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDescription = base.Columns["Description"];
                this.columnGroupByOrder = base.Columns["GroupByOrder"];
                this.columnGroupFunction = base.Columns["GroupFunction"];
                this.columnSortNum = base.Columns["SortNum"];
                this.columnSortDirection = base.Columns["SortDirection"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnOutputSequence = base.Columns["OutputSequence"];
                this.columnSubtotalFunction = base.Columns["SubtotalFunction"];
                this.columnName = base.Columns["Name"];
                this.columnDataType = base.Columns["DataType"];
                this.columnMaxLength = base.Columns["MaxLength"];
                this.columnIDColumn = base.Columns["IDColumn"];
                this.columnTableDescription = base.Columns["TableDescription"];
                this.columnIsComputedField = base.Columns["IsComputedField"];
                this.columnIsSelected = base.Columns["IsSelected"];
                this.columnExclude = base.Columns["Exclude"];
                this.columnColumnType = base.Columns["ColumnType"];
                this.columnIDViewReportColumn = base.Columns["IDViewReportColumn"];
                this.columnFormula = base.Columns["Formula"];
                this.columnReplaceNull = base.Columns["ReplaceNull"];
                this.columnForceDataType = base.Columns["ForceDataType"];
                this.columnIDReportColumn = base.Columns["IDReportColumn"];
                this.columnIsUsedInDrilldowns = base.Columns["IsUsedInDrilldowns"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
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
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDataType = new global::System.Data.DataColumn("DataType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataType);
                this.columnMaxLength = new global::System.Data.DataColumn("MaxLength", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxLength);
                this.columnIDColumn = new global::System.Data.DataColumn("IDColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDColumn);
                this.columnTableDescription = new global::System.Data.DataColumn("TableDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableDescription);
                this.columnIsComputedField = new global::System.Data.DataColumn("IsComputedField", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsComputedField);
                this.columnIsSelected = new global::System.Data.DataColumn("IsSelected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSelected);
                this.columnExclude = new global::System.Data.DataColumn("Exclude", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExclude);
                this.columnColumnType = new global::System.Data.DataColumn("ColumnType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumnType);
                this.columnIDViewReportColumn = new global::System.Data.DataColumn("IDViewReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDViewReportColumn);
                this.columnFormula = new global::System.Data.DataColumn("Formula", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormula);
                this.columnReplaceNull = new global::System.Data.DataColumn("ReplaceNull", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceNull);
                this.columnForceDataType = new global::System.Data.DataColumn("ForceDataType", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnForceDataType);
                this.columnIDReportColumn = new global::System.Data.DataColumn("IDReportColumn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportColumn);
                this.columnIsUsedInDrilldowns = new global::System.Data.DataColumn("IsUsedInDrilldowns", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsUsedInDrilldowns);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemColumnRow NewViewReportItemColumnRow() {
                return ((ViewReportItemColumnRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewReportItemColumnRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewReportItemColumnRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewReportItemColumnRow(ViewReportItemColumnRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportRelationDataTable : global::System.Data.TypedTableBase<ViewReportRelationRow> {
            
            private global::System.Data.DataColumn columnARTtablePrimaryDesc;
            
            private global::System.Data.DataColumn columnARTtableSecondaryDesc;
            
            private global::System.Data.DataColumn columnARTcolumnPrimaryDesc;
            
            private global::System.Data.DataColumn columnARTcolumnSecondaryDesc;
            
            private global::System.Data.DataColumn columnIDItemPrimary;
            
            private global::System.Data.DataColumn columnIDItemSecondary;
            
            private global::System.Data.DataColumn columnPrimaryColumnName;
            
            private global::System.Data.DataColumn columnSecondaryColumnName;
            
            private global::System.Data.DataColumn columnRelationType;
            
            private global::System.Data.DataColumn columnOperator;
            
            private global::System.Data.DataColumn columnCanAddToDictionary;
            
            private global::System.Data.DataColumn columnIsViewPrimary;
            
            private global::System.Data.DataColumn columnIsViewSecondary;
            
            private global::System.Data.DataColumn columnIDReportTablePrimary;
            
            private global::System.Data.DataColumn columnIDReportTableSecondary;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportRelationDataTable() {
                this.TableName = "ViewReportRelation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportRelationDataTable(global::System.Data.DataTable table) {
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
            protected ViewReportRelationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTtablePrimaryDescColumn {
                get {
                    return this.columnARTtablePrimaryDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTtableSecondaryDescColumn {
                get {
                    return this.columnARTtableSecondaryDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTcolumnPrimaryDescColumn {
                get {
                    return this.columnARTcolumnPrimaryDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ARTcolumnSecondaryDescColumn {
                get {
                    return this.columnARTcolumnSecondaryDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDItemPrimaryColumn {
                get {
                    return this.columnIDItemPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDItemSecondaryColumn {
                get {
                    return this.columnIDItemSecondary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrimaryColumnNameColumn {
                get {
                    return this.columnPrimaryColumnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecondaryColumnNameColumn {
                get {
                    return this.columnSecondaryColumnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelationTypeColumn {
                get {
                    return this.columnRelationType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CanAddToDictionaryColumn {
                get {
                    return this.columnCanAddToDictionary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsViewPrimaryColumn {
                get {
                    return this.columnIsViewPrimary;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsViewSecondaryColumn {
                get {
                    return this.columnIsViewSecondary;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportRelationRow this[int index] {
                get {
                    return ((ViewReportRelationRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewReportRelationRow(ViewReportRelationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewReportRelationDataTable cln = ((ViewReportRelationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewReportRelationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnARTtablePrimaryDesc = base.Columns["ARTtablePrimaryDesc"];
                this.columnARTtableSecondaryDesc = base.Columns["ARTtableSecondaryDesc"];
                this.columnARTcolumnPrimaryDesc = base.Columns["ARTcolumnPrimaryDesc"];
                this.columnARTcolumnSecondaryDesc = base.Columns["ARTcolumnSecondaryDesc"];
                this.columnIDItemPrimary = base.Columns["IDItemPrimary"];
                this.columnIDItemSecondary = base.Columns["IDItemSecondary"];
                this.columnPrimaryColumnName = base.Columns["PrimaryColumnName"];
                this.columnSecondaryColumnName = base.Columns["SecondaryColumnName"];
                this.columnRelationType = base.Columns["RelationType"];
                this.columnOperator = base.Columns["Operator"];
                this.columnCanAddToDictionary = base.Columns["CanAddToDictionary"];
                this.columnIsViewPrimary = base.Columns["IsViewPrimary"];
                this.columnIsViewSecondary = base.Columns["IsViewSecondary"];
                this.columnIDReportTablePrimary = base.Columns["IDReportTablePrimary"];
                this.columnIDReportTableSecondary = base.Columns["IDReportTableSecondary"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnARTtablePrimaryDesc = new global::System.Data.DataColumn("ARTtablePrimaryDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTtablePrimaryDesc);
                this.columnARTtableSecondaryDesc = new global::System.Data.DataColumn("ARTtableSecondaryDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTtableSecondaryDesc);
                this.columnARTcolumnPrimaryDesc = new global::System.Data.DataColumn("ARTcolumnPrimaryDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTcolumnPrimaryDesc);
                this.columnARTcolumnSecondaryDesc = new global::System.Data.DataColumn("ARTcolumnSecondaryDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARTcolumnSecondaryDesc);
                this.columnIDItemPrimary = new global::System.Data.DataColumn("IDItemPrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDItemPrimary);
                this.columnIDItemSecondary = new global::System.Data.DataColumn("IDItemSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDItemSecondary);
                this.columnPrimaryColumnName = new global::System.Data.DataColumn("PrimaryColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrimaryColumnName);
                this.columnSecondaryColumnName = new global::System.Data.DataColumn("SecondaryColumnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondaryColumnName);
                this.columnRelationType = new global::System.Data.DataColumn("RelationType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelationType);
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnCanAddToDictionary = new global::System.Data.DataColumn("CanAddToDictionary", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanAddToDictionary);
                this.columnIsViewPrimary = new global::System.Data.DataColumn("IsViewPrimary", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsViewPrimary);
                this.columnIsViewSecondary = new global::System.Data.DataColumn("IsViewSecondary", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsViewSecondary);
                this.columnIDReportTablePrimary = new global::System.Data.DataColumn("IDReportTablePrimary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTablePrimary);
                this.columnIDReportTableSecondary = new global::System.Data.DataColumn("IDReportTableSecondary", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReportTableSecondary);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportRelationRow NewViewReportRelationRow() {
                return ((ViewReportRelationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewReportRelationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewReportRelationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewReportRelationRow(ViewReportRelationRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewViewListDataTable : global::System.Data.TypedTableBase<ViewViewListRow> {
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            private global::System.Data.DataColumn columnIDReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewViewListDataTable() {
                this.TableName = "ViewViewList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewViewListDataTable(global::System.Data.DataTable table) {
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
            protected ViewViewListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifyColumn {
                get {
                    return this.columnAllowModify;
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
            public ViewViewListRow this[int index] {
                get {
                    return ((ViewViewListRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewViewListRow(ViewViewListRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewViewListDataTable cln = ((ViewViewListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewViewListDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnViewName = base.Columns["ViewName"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnAllowModify = base.Columns["AllowModify"];
                this.columnIDReport = base.Columns["IDReport"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewViewListRow NewViewViewListRow() {
                return ((ViewViewListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewViewListRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewViewListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewViewListRow(ViewViewListRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DepReportsDataTable : global::System.Data.TypedTableBase<DepReportsRow> {
            
            private DepReportsRowChangeEventHandler ji;
            
            private DepReportsRowChangeEventHandler jj;
            
            private DepReportsRowChangeEventHandler jk;
            
            private DepReportsRowChangeEventHandler jl;
            
            private global::System.Data.DataColumn columnIDReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepReportsDataTable() {
                this.TableName = "DepReports";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepReportsDataTable(global::System.Data.DataTable table) {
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
            protected DepReportsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewEPListDataTable : global::System.Data.TypedTableBase<ViewEPListRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnOwner;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnEPTypeName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            private global::System.Data.DataColumn columnSqlModified;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            private global::System.Data.DataColumn columnDateLastRun;
            
            private global::System.Data.DataColumn columnIsHiddenFromMediumUsers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewEPListDataTable() {
                this.TableName = "ViewEPList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewEPListDataTable(global::System.Data.DataTable table) {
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
            protected ViewEPListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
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
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SqlModifiedColumn {
                get {
                    return this.columnSqlModified;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowModifyColumn {
                get {
                    return this.columnAllowModify;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewEPListRow this[int index] {
                get {
                    return ((ViewEPListRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewEPListRow(ViewEPListRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewEPListDataTable cln = ((ViewEPListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewEPListDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnOwner = base.Columns["Owner"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnEPTypeName = base.Columns["EPTypeName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnCreatorName = base.Columns["CreatorName"];
                this.columnSqlModified = base.Columns["SqlModified"];
                this.columnAllowModify = base.Columns["AllowModify"];
                this.columnDateLastRun = base.Columns["DateLastRun"];
                this.columnIsHiddenFromMediumUsers = base.Columns["IsHiddenFromMediumUsers"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnEPTypeName = new global::System.Data.DataColumn("EPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPTypeName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.columnSqlModified = new global::System.Data.DataColumn("SqlModified", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSqlModified);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
                this.columnDateLastRun = new global::System.Data.DataColumn("DateLastRun", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateLastRun);
                this.columnIsHiddenFromMediumUsers = new global::System.Data.DataColumn("IsHiddenFromMediumUsers", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsHiddenFromMediumUsers);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewEPListRow NewViewEPListRow() {
                return ((ViewEPListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewEPListRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewEPListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewEPListRow(ViewEPListRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ViewReportCriteriaDataTable : global::System.Data.TypedTableBase<ViewReportCriteriaRow> {
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPUserQueryDataTable : global::System.Data.TypedTableBase<EPUserQueryRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnUserQuery;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPUserQueryDataTable() {
                this.TableName = "EPUserQuery";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPUserQueryDataTable(global::System.Data.DataTable table) {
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
            protected EPUserQueryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn UserQueryColumn {
                get {
                    return this.columnUserQuery;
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
            public EPUserQueryRow this[int index] {
                get {
                    return ((EPUserQueryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPUserQueryRow(EPUserQueryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPUserQueryDataTable cln = ((EPUserQueryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPUserQueryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnUserQuery = base.Columns["UserQuery"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnUserQuery = new global::System.Data.DataColumn("UserQuery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserQuery);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPUserQueryRow NewEPUserQueryRow() {
                return ((EPUserQueryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPUserQueryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPUserQueryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPUserQueryRow(EPUserQueryRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportQueryDataTable : global::System.Data.TypedTableBase<ReportQueryRow> {
            
            private global::System.Data.DataColumn columnQuery;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnQueryForUseInUserQuery;
            
            private global::System.Data.DataColumn columnQueryForDrilldown;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportQueryDataTable() {
                this.TableName = "ReportQuery";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportQueryDataTable(global::System.Data.DataTable table) {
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
            protected ReportQueryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QueryColumn {
                get {
                    return this.columnQuery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QueryForUseInUserQueryColumn {
                get {
                    return this.columnQueryForUseInUserQuery;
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
            public ReportQueryRow this[int index] {
                get {
                    return ((ReportQueryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportQueryRow(ReportQueryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportQueryDataTable cln = ((ReportQueryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportQueryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQuery = base.Columns["Query"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnQueryForUseInUserQuery = base.Columns["QueryForUseInUserQuery"];
                this.columnQueryForDrilldown = base.Columns["QueryForDrilldown"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnQuery = new global::System.Data.DataColumn("Query", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuery);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnQueryForUseInUserQuery = new global::System.Data.DataColumn("QueryForUseInUserQuery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueryForUseInUserQuery);
                this.columnQueryForDrilldown = new global::System.Data.DataColumn("QueryForDrilldown", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQueryForDrilldown);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportQueryRow NewReportQueryRow() {
                return ((ReportQueryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportQueryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportQueryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportQueryRow(ReportQueryRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TableInquiryDataTable : global::System.Data.TypedTableBase<TableInquiryRow> {
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableInquiryDataTable() {
                this.TableName = "TableInquiry";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TableInquiryDataTable(global::System.Data.DataTable table) {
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
            protected TableInquiryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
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
            public TableInquiryRow this[int index] {
                get {
                    return ((TableInquiryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTableInquiryRow(TableInquiryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TableInquiryDataTable cln = ((TableInquiryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TableInquiryDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnOwner = base.Columns["Owner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableInquiryRow NewTableInquiryRow() {
                return ((TableInquiryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TableInquiryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TableInquiryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTableInquiryRow(TableInquiryRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewEPsAvailViaGroupDataTable : global::System.Data.TypedTableBase<ViewEPsAvailViaGroupRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewEPsAvailViaGroupDataTable() {
                this.TableName = "ViewEPsAvailViaGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewEPsAvailViaGroupDataTable(global::System.Data.DataTable table) {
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
            protected ViewEPsAvailViaGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewEPsAvailViaGroupRow this[int index] {
                get {
                    return ((ViewEPsAvailViaGroupRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewEPsAvailViaGroupRow(ViewEPsAvailViaGroupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewEPsAvailViaGroupDataTable cln = ((ViewEPsAvailViaGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewEPsAvailViaGroupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnOwnerName = base.Columns["OwnerName"];
                this.columnUsergroupName = base.Columns["UsergroupName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewEPsAvailViaGroupRow NewViewEPsAvailViaGroupRow() {
                return ((ViewEPsAvailViaGroupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewEPsAvailViaGroupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewEPsAvailViaGroupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewEPsAvailViaGroupRow(ViewEPsAvailViaGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportDetailsDataTable : global::System.Data.TypedTableBase<ReportDetailsRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnUseDistinct;
            
            private global::System.Data.DataColumn columnOwner;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportDetailsDataTable() {
                this.TableName = "ReportDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportDetailsDataTable(global::System.Data.DataTable table) {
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
            protected ReportDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn UseDistinctColumn {
                get {
                    return this.columnUseDistinct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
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
            public ReportDetailsRow this[int index] {
                get {
                    return ((ReportDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportDetailsRow(ReportDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportDetailsDataTable cln = ((ReportDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportDetailsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnUseDistinct = base.Columns["UseDistinct"];
                this.columnOwner = base.Columns["Owner"];
                this.columnAllowModify = base.Columns["AllowModify"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnUseDistinct = new global::System.Data.DataColumn("UseDistinct", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseDistinct);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportDetailsRow NewReportDetailsRow() {
                return ((ReportDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportDetailsRow(ReportDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportsByVariableDataTable : global::System.Data.TypedTableBase<ReportsByVariableRow> {
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnDictName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportsByVariableDataTable() {
                this.TableName = "ReportsByVariable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportsByVariableDataTable(global::System.Data.DataTable table) {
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
            protected ReportsByVariableDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportsByVariableRow this[int index] {
                get {
                    return ((ReportsByVariableRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReportsByVariableRow(ReportsByVariableRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReportsByVariableDataTable cln = ((ReportsByVariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReportsByVariableDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDReport = base.Columns["IDReport"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnEPName = base.Columns["EPName"];
                this.columnDictName = base.Columns["DictName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportsByVariableRow NewReportsByVariableRow() {
                return ((ReportsByVariableRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReportsByVariableRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReportsByVariableRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReportsByVariableRow(ReportsByVariableRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VariableIDDataTable : global::System.Data.TypedTableBase<VariableIDRow> {
            
            private global::System.Data.DataColumn columnVariableID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableIDDataTable() {
                this.TableName = "VariableID";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VariableIDDataTable(global::System.Data.DataTable table) {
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
            protected VariableIDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariableIDColumn {
                get {
                    return this.columnVariableID;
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
            public VariableIDRow this[int index] {
                get {
                    return ((VariableIDRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVariableIDRow(VariableIDRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VariableIDDataTable cln = ((VariableIDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VariableIDDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVariableID = base.Columns["VariableID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnVariableID = new global::System.Data.DataColumn("VariableID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariableID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableIDRow NewVariableIDRow() {
                return ((VariableIDRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VariableIDRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VariableIDRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVariableIDRow(VariableIDRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewInfoDataTable : global::System.Data.TypedTableBase<ViewInfoRow> {
            
            private global::System.Data.DataColumn columnViewName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnOwner;
            
            private global::System.Data.DataColumn columnAllowModify;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewInfoDataTable() {
                this.TableName = "ViewInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewInfoDataTable(global::System.Data.DataTable table) {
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
            protected ViewInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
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
            public ViewInfoRow this[int index] {
                get {
                    return ((ViewInfoRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewInfoRow(ViewInfoRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewInfoDataTable cln = ((ViewInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewInfoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnViewName = base.Columns["ViewName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnOwner = base.Columns["Owner"];
                this.columnAllowModify = base.Columns["AllowModify"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnAllowModify = new global::System.Data.DataColumn("AllowModify", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowModify);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewInfoRow NewViewInfoRow() {
                return ((ViewInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewInfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewInfoRow(ViewInfoRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EPInfoDataTable : global::System.Data.TypedTableBase<EPInfoRow> {
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPInfoDataTable() {
                this.TableName = "EPInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPInfoDataTable(global::System.Data.DataTable table) {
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
            protected EPInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public EPInfoRow this[int index] {
                get {
                    return ((EPInfoRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEPInfoRow(EPInfoRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EPInfoDataTable cln = ((EPInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EPInfoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnOwner = base.Columns["Owner"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPInfoRow NewEPInfoRow() {
                return ((EPInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EPInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EPInfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEPInfoRow(EPInfoRow row) {
                this.Rows.Remove(row);
            }
        }
        

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OwnEPListDataTable : global::System.Data.TypedTableBase<OwnEPListRow> {
            
            private OwnEPListRowChangeEventHandler la;
            
            private OwnEPListRowChangeEventHandler lb;
            
            private OwnEPListRowChangeEventHandler lc;
            
            private OwnEPListRowChangeEventHandler ld;
            
            private global::System.Data.DataColumn columnEPName;
            
            private global::System.Data.DataColumn columnOwner;
            
            private global::System.Data.DataColumn columnDateCreated;
            
            private global::System.Data.DataColumn columnDateModified;
            
            private global::System.Data.DataColumn columnEPTypeName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnIDReport;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnCreatorName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListDataTable() {
                this.TableName = "OwnEPList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnEPListDataTable(global::System.Data.DataTable table) {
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
            protected OwnEPListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn OwnerColumn {
                get {
                    return this.columnOwner;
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
        }
        

    }
}

#pragma warning restore 1591
