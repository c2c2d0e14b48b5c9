#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsViewLP")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class dsViewLP : global::System.Data.DataSet {
        
        private ViewLPListDataTable tableViewLPList;
        
        private ViewLPsAvailViaGroupDataTable tableViewLPsAvailViaGroup;
        
        private LPDetailsDataTable tableLPDetails;
        
        private ScheduleInstancesDataTable tableScheduleInstances;
        
        private SchedulesUsingEPDataTable tableSchedulesUsingEP;
        
        private DEP_EP_LPScheduleDataTable tableDEP_EP_LPSchedule;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsViewLP() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewLPListDataTable ViewLPList {
            get {
                return this.tableViewLPList;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ViewLPsAvailViaGroupDataTable ViewLPsAvailViaGroup {
            get {
                return this.tableViewLPsAvailViaGroup;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LPDetailsDataTable LPDetails {
            get {
                return this.tableLPDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleInstancesDataTable ScheduleInstances {
            get {
                return this.tableScheduleInstances;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SchedulesUsingEPDataTable SchedulesUsingEP {
            get {
                return this.tableSchedulesUsingEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DEP_EP_LPScheduleDataTable DEP_EP_LPSchedule {
            get {
                return this.tableDEP_EP_LPSchedule;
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
            dsViewLP cln = ((dsViewLP)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableViewLPList = ((ViewLPListDataTable)(base.Tables["ViewLPList"]));
            if ((initTable == true)) {
                if ((this.tableViewLPList != null)) {
                    this.tableViewLPList.InitVars();
                }
            }
            this.tableViewLPsAvailViaGroup = ((ViewLPsAvailViaGroupDataTable)(base.Tables["ViewLPsAvailViaGroup"]));
            if ((initTable == true)) {
                if ((this.tableViewLPsAvailViaGroup != null)) {
                    this.tableViewLPsAvailViaGroup.InitVars();
                }
            }
            this.tableLPDetails = ((LPDetailsDataTable)(base.Tables["LPDetails"]));
            if ((initTable == true)) {
                if ((this.tableLPDetails != null)) {
                    this.tableLPDetails.InitVars();
                }
            }
            this.tableScheduleInstances = ((ScheduleInstancesDataTable)(base.Tables["ScheduleInstances"]));
            if ((initTable == true)) {
                if ((this.tableScheduleInstances != null)) {
                    this.tableScheduleInstances.InitVars();
                }
            }
            this.tableSchedulesUsingEP = ((SchedulesUsingEPDataTable)(base.Tables["SchedulesUsingEP"]));
            if ((initTable == true)) {
                if ((this.tableSchedulesUsingEP != null)) {
                    this.tableSchedulesUsingEP.InitVars();
                }
            }
            this.tableDEP_EP_LPSchedule = ((DEP_EP_LPScheduleDataTable)(base.Tables["DEP_EP_LPSchedule"]));
            if ((initTable == true)) {
                if ((this.tableDEP_EP_LPSchedule != null)) {
                    this.tableDEP_EP_LPSchedule.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsViewLP";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsViewLP.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableViewLPList = new ViewLPListDataTable();
            base.Tables.Add(this.tableViewLPList);
            this.tableViewLPsAvailViaGroup = new ViewLPsAvailViaGroupDataTable();
            base.Tables.Add(this.tableViewLPsAvailViaGroup);
            this.tableLPDetails = new LPDetailsDataTable();
            base.Tables.Add(this.tableLPDetails);
            this.tableScheduleInstances = new ScheduleInstancesDataTable();
            base.Tables.Add(this.tableScheduleInstances);
            this.tableSchedulesUsingEP = new SchedulesUsingEPDataTable();
            base.Tables.Add(this.tableSchedulesUsingEP);
            this.tableDEP_EP_LPSchedule = new DEP_EP_LPScheduleDataTable();
            base.Tables.Add(this.tableDEP_EP_LPSchedule);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewLPListDataTable : global::System.Data.TypedTableBase<ViewLPListRow> {
            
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
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewLPListDataTable() {
                this.TableName = "ViewLPList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewLPListDataTable(global::System.Data.DataTable table) {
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
            protected ViewLPListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewLPListRow this[int index] {
                get {
                    return ((ViewLPListRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewLPListRow(ViewLPListRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewLPListDataTable cln = ((ViewLPListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewLPListDataTable();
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
                this.columnOwner = base.Columns["Owner"];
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
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewLPListRow NewViewLPListRow() {
                return ((ViewLPListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewLPListRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewLPListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewLPListRow(ViewLPListRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewLPListRow : global::System.Data.DataRow {
            
            private ViewLPListDataTable tableViewLPList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewLPListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewLPList = ((ViewLPListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.LPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPTypeName\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.LPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    try {
                        return ((bool)(this[this.tableViewLPList.AllowModifyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowModify\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableViewLPList.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableViewLPList.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLastRun {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableViewLPList.DateLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLastRun\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.DateLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemLP {
                get {
                    try {
                        return ((bool)(this[this.tableViewLPList.IsSystemLPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSystemLP\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.IsSystemLPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableViewLPList.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ViewLPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPList.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableViewLPList.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableViewLPList.LPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableViewLPList.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableViewLPList.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPTypeNameNull() {
                return this.IsNull(this.tableViewLPList.LPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPTypeNameNull() {
                this[this.tableViewLPList.LPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowModifyNull() {
                return this.IsNull(this.tableViewLPList.AllowModifyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowModifyNull() {
                this[this.tableViewLPList.AllowModifyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableViewLPList.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableViewLPList.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableViewLPList.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableViewLPList.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableViewLPList.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableViewLPList.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableViewLPList.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableViewLPList.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLastRunNull() {
                return this.IsNull(this.tableViewLPList.DateLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLastRunNull() {
                this[this.tableViewLPList.DateLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSystemLPNull() {
                return this.IsNull(this.tableViewLPList.IsSystemLPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSystemLPNull() {
                this[this.tableViewLPList.IsSystemLPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableViewLPList.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableViewLPList.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewLPsAvailViaGroupDataTable : global::System.Data.TypedTableBase<ViewLPsAvailViaGroupRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnOwnerName;
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewLPsAvailViaGroupDataTable() {
                this.TableName = "ViewLPsAvailViaGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewLPsAvailViaGroupDataTable(global::System.Data.DataTable table) {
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
            protected ViewLPsAvailViaGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public ViewLPsAvailViaGroupRow this[int index] {
                get {
                    return ((ViewLPsAvailViaGroupRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewLPsAvailViaGroupRow(ViewLPsAvailViaGroupRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewLPsAvailViaGroupDataTable cln = ((ViewLPsAvailViaGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewLPsAvailViaGroupDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
                this.columnOwnerName = base.Columns["OwnerName"];
                this.columnUsergroupName = base.Columns["UsergroupName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnOwnerName = new global::System.Data.DataColumn("OwnerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerName);
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewLPsAvailViaGroupRow NewViewLPsAvailViaGroupRow() {
                return ((ViewLPsAvailViaGroupRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewLPsAvailViaGroupRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewLPsAvailViaGroupRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewLPsAvailViaGroupRow(ViewLPsAvailViaGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewLPsAvailViaGroupRow : global::System.Data.DataRow {
            
            private ViewLPsAvailViaGroupDataTable tableViewLPsAvailViaGroup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewLPsAvailViaGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewLPsAvailViaGroup = ((ViewLPsAvailViaGroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPsAvailViaGroup.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'ViewLPsAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPsAvailViaGroup.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPsAvailViaGroup.OwnerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OwnerName\' in table \'ViewLPsAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPsAvailViaGroup.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    try {
                        return ((string)(this[this.tableViewLPsAvailViaGroup.UsergroupNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UsergroupName\' in table \'ViewLPsAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewLPsAvailViaGroup.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableViewLPsAvailViaGroup.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableViewLPsAvailViaGroup.LPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNameNull() {
                return this.IsNull(this.tableViewLPsAvailViaGroup.OwnerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNameNull() {
                this[this.tableViewLPsAvailViaGroup.OwnerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsergroupNameNull() {
                return this.IsNull(this.tableViewLPsAvailViaGroup.UsergroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsergroupNameNull() {
                this[this.tableViewLPsAvailViaGroup.UsergroupNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPDetailsDataTable : global::System.Data.TypedTableBase<LPDetailsRow> {
            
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
            
            private global::System.Data.DataColumn columnOwner;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPDetailsDataTable() {
                this.TableName = "LPDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPDetailsDataTable(global::System.Data.DataTable table) {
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
            protected LPDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public LPDetailsRow this[int index] {
                get {
                    return ((LPDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLPDetailsRow(LPDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LPDetailsDataTable cln = ((LPDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LPDetailsDataTable();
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
                this.columnOwner = base.Columns["Owner"];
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
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPDetailsRow NewLPDetailsRow() {
                return ((LPDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LPDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LPDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveLPDetailsRow(LPDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPDetailsRow : global::System.Data.DataRow {
            
            private LPDetailsDataTable tableLPDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPDetails = ((LPDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.LPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPTypeName\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.LPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    try {
                        return ((bool)(this[this.tableLPDetails.AllowModifyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowModify\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLPDetails.DateCreatedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateCreated\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLPDetails.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLastRun {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLPDetails.DateLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLastRun\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.DateLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemLP {
                get {
                    try {
                        return ((bool)(this[this.tableLPDetails.IsSystemLPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsSystemLP\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.IsSystemLPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableLPDetails.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'LPDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPDetails.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableLPDetails.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableLPDetails.LPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableLPDetails.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableLPDetails.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPTypeNameNull() {
                return this.IsNull(this.tableLPDetails.LPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPTypeNameNull() {
                this[this.tableLPDetails.LPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowModifyNull() {
                return this.IsNull(this.tableLPDetails.AllowModifyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowModifyNull() {
                this[this.tableLPDetails.AllowModifyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableLPDetails.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableLPDetails.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateCreatedNull() {
                return this.IsNull(this.tableLPDetails.DateCreatedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateCreatedNull() {
                this[this.tableLPDetails.DateCreatedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableLPDetails.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableLPDetails.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableLPDetails.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableLPDetails.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLastRunNull() {
                return this.IsNull(this.tableLPDetails.DateLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLastRunNull() {
                this[this.tableLPDetails.DateLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSystemLPNull() {
                return this.IsNull(this.tableLPDetails.IsSystemLPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSystemLPNull() {
                this[this.tableLPDetails.IsSystemLPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableLPDetails.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableLPDetails.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstancesDataTable : global::System.Data.TypedTableBase<ScheduleInstancesRow> {
            
            private global::System.Data.DataColumn columnIDScheduleInst;
            
            private global::System.Data.DataColumn columnLineStatus;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstancesDataTable() {
                this.TableName = "ScheduleInstances";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstancesDataTable(global::System.Data.DataTable table) {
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
            protected ScheduleInstancesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn LineStatusColumn {
                get {
                    return this.columnLineStatus;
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
            public ScheduleInstancesRow this[int index] {
                get {
                    return ((ScheduleInstancesRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddScheduleInstancesRow(ScheduleInstancesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleInstancesDataTable cln = ((ScheduleInstancesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleInstancesDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDScheduleInst = base.Columns["IDScheduleInst"];
                this.columnLineStatus = base.Columns["LineStatus"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDScheduleInst = new global::System.Data.DataColumn("IDScheduleInst", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleInst);
                this.columnLineStatus = new global::System.Data.DataColumn("LineStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineStatus);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstancesRow NewScheduleInstancesRow() {
                return ((ScheduleInstancesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleInstancesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleInstancesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveScheduleInstancesRow(ScheduleInstancesRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstancesRow : global::System.Data.DataRow {
            
            private ScheduleInstancesDataTable tableScheduleInstances;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstancesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleInstances = ((ScheduleInstancesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleInst {
                get {
                    try {
                        return ((int)(this[this.tableScheduleInstances.IDScheduleInstColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDScheduleInst\' in table \'ScheduleInstances\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstances.IDScheduleInstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LineStatus {
                get {
                    try {
                        return ((int)(this[this.tableScheduleInstances.LineStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LineStatus\' in table \'ScheduleInstances\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleInstances.LineStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDScheduleInstNull() {
                return this.IsNull(this.tableScheduleInstances.IDScheduleInstColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDScheduleInstNull() {
                this[this.tableScheduleInstances.IDScheduleInstColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineStatusNull() {
                return this.IsNull(this.tableScheduleInstances.LineStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineStatusNull() {
                this[this.tableScheduleInstances.LineStatusColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SchedulesUsingEPDataTable : global::System.Data.TypedTableBase<SchedulesUsingEPRow> {
            
            private global::System.Data.DataColumn columnIDSchedule;
            
            private global::System.Data.DataColumn columnIDLPLine;
            
            private global::System.Data.DataColumn columnIDScheduleInst;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulesUsingEPDataTable() {
                this.TableName = "SchedulesUsingEP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchedulesUsingEPDataTable(global::System.Data.DataTable table) {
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
            protected SchedulesUsingEPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn IDLPLineColumn {
                get {
                    return this.columnIDLPLine;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDScheduleInstColumn {
                get {
                    return this.columnIDScheduleInst;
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
            public SchedulesUsingEPRow this[int index] {
                get {
                    return ((SchedulesUsingEPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSchedulesUsingEPRow(SchedulesUsingEPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SchedulesUsingEPDataTable cln = ((SchedulesUsingEPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SchedulesUsingEPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnIDSchedule = base.Columns["IDSchedule"];
                this.columnIDLPLine = base.Columns["IDLPLine"];
                this.columnIDScheduleInst = base.Columns["IDScheduleInst"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDSchedule = new global::System.Data.DataColumn("IDSchedule", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDSchedule);
                this.columnIDLPLine = new global::System.Data.DataColumn("IDLPLine", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLPLine);
                this.columnIDScheduleInst = new global::System.Data.DataColumn("IDScheduleInst", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDScheduleInst);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SchedulesUsingEPRow NewSchedulesUsingEPRow() {
                return ((SchedulesUsingEPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SchedulesUsingEPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SchedulesUsingEPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSchedulesUsingEPRow(SchedulesUsingEPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SchedulesUsingEPRow : global::System.Data.DataRow {
            
            private SchedulesUsingEPDataTable tableSchedulesUsingEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SchedulesUsingEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchedulesUsingEP = ((SchedulesUsingEPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSchedule {
                get {
                    try {
                        return ((int)(this[this.tableSchedulesUsingEP.IDScheduleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDSchedule\' in table \'SchedulesUsingEP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedulesUsingEP.IDScheduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    try {
                        return ((int)(this[this.tableSchedulesUsingEP.IDLPLineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDLPLine\' in table \'SchedulesUsingEP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedulesUsingEP.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleInst {
                get {
                    try {
                        return ((int)(this[this.tableSchedulesUsingEP.IDScheduleInstColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDScheduleInst\' in table \'SchedulesUsingEP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedulesUsingEP.IDScheduleInstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDScheduleNull() {
                return this.IsNull(this.tableSchedulesUsingEP.IDScheduleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDScheduleNull() {
                this[this.tableSchedulesUsingEP.IDScheduleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDLPLineNull() {
                return this.IsNull(this.tableSchedulesUsingEP.IDLPLineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDLPLineNull() {
                this[this.tableSchedulesUsingEP.IDLPLineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDScheduleInstNull() {
                return this.IsNull(this.tableSchedulesUsingEP.IDScheduleInstColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDScheduleInstNull() {
                this[this.tableSchedulesUsingEP.IDScheduleInstColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_LPScheduleDataTable : global::System.Data.TypedTableBase<DEP_EP_LPScheduleRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_LPScheduleDataTable() {
                this.TableName = "DEP_EP_LPSchedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_LPScheduleDataTable(global::System.Data.DataTable table) {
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
            protected DEP_EP_LPScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public DEP_EP_LPScheduleRow this[int index] {
                get {
                    return ((DEP_EP_LPScheduleRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDEP_EP_LPScheduleRow(DEP_EP_LPScheduleRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DEP_EP_LPScheduleDataTable cln = ((DEP_EP_LPScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DEP_EP_LPScheduleDataTable();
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
            public DEP_EP_LPScheduleRow NewDEP_EP_LPScheduleRow() {
                return ((DEP_EP_LPScheduleRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEP_EP_LPScheduleRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DEP_EP_LPScheduleRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDEP_EP_LPScheduleRow(DEP_EP_LPScheduleRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_LPScheduleRow : global::System.Data.DataRow {
            
            private DEP_EP_LPScheduleDataTable tableDEP_EP_LPSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_LPScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_EP_LPSchedule = ((DEP_EP_LPScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EP_LPSchedule.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'DEP_EP_LPSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EP_LPSchedule.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableDEP_EP_LPSchedule.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableDEP_EP_LPSchedule.LPNameColumn] = global::System.Convert.DBNull;
            }
        }
        
    }
}

#pragma warning restore 1591
