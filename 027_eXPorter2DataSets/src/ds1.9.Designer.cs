namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DashboardRow : global::System.Data.DataRow {
            
            /// <summary>
            ///Gets or sets the value of 'AllowMultipleInstances' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowMultipleInstances {
                get {
                    return ((bool)(this[this.tableDashboard.AllowMultipleInstancesColumn]));
                }
                set {
                    this[this.tableDashboard.AllowMultipleInstancesColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of 'AllowRefresh' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowRefresh {
                get {
                    return ((bool)(this[this.tableDashboard.AllowRefreshColumn]));
                }
                set {
                    this[this.tableDashboard.AllowRefreshColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of 'IsDemo' column.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemo {
                get {
                    return ((bool)(this[this.tableDashboard.IsDemoColumn]));
                }
                set {
                    this[this.tableDashboard.IsDemoColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row of UserRow in FK_Dashboard_CreatorName relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_Dashboard_CreatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Dashboard_CreatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Dashboard_CreatorName"]);
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row of DashTypeRow in FK_Dashboard_DashType relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashTypeRow DashTypeRow {
                get {
                    return ((DashTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_Dashboard_DashType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Dashboard_DashType"]);
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row of UserRow in FK_Dashboard_ModificatorName relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_Dashboard_ModificatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Dashboard_ModificatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Dashboard_ModificatorName"]);
                }
            }
            
            /// <summary>
            ///Indicates whether the 'DashTypeName' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashTypeNameNull() {
                return this.IsNull(this.tableDashboard.DashTypeNameColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'DashTypeName' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashTypeNameNull() {
                this[this.tableDashboard.DashTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'Summary' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSummaryNull() {
                return this.IsNull(this.tableDashboard.SummaryColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'Summary' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSummaryNull() {
                this[this.tableDashboard.SummaryColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'DashletBGColour' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashletBGColourNull() {
                return this.IsNull(this.tableDashboard.DashletBGColourColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'DashletBGColour' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashletBGColourNull() {
                this[this.tableDashboard.DashletBGColourColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'DashletFGColour' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashletFGColourNull() {
                return this.IsNull(this.tableDashboard.DashletFGColourColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'DashletFGColour' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashletFGColourNull() {
                this[this.tableDashboard.DashletFGColourColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'CreatorName' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDashboard.CreatorNameColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'CreatorName' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDashboard.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'ModificatorName' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDashboard.ModificatorNameColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'ModificatorName' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDashboard.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Indicates whether the 'DateModified' column value is null.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDashboard.DateModifiedColumn);
            }
            
            /// <summary>
            ///Assigns a null value to the 'DateModified' column value.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDashboard.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets child rows of UserRow using FK_UserDashboard relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow[] GetUserRows() {
                if ((this.Table.ChildRelations["FK_UserDashboard"] == null)) {
                    return new UserRow[0];
                }
                else {
                    return ((UserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserDashboard"])));
                }
            }
            
            /// <summary>
            ///Gets child rows of DashLPRow using FK_DashLP_Dashboard relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPRow[] GetDashLPRows() {
                if ((this.Table.ChildRelations["FK_DashLP_Dashboard"] == null)) {
                    return new DashLPRow[0];
                }
                else {
                    return ((DashLPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DashLP_Dashboard"])));
                }
            }
            
            /// <summary>
            ///Gets child rows of DashletRow using FK_Dashlet_Dashboard relation.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashletRow[] GetDashletRows() {
                if ((this.Table.ChildRelations["FK_Dashlet_Dashboard"] == null)) {
                    return new DashletRow[0];
                }
                else {
                    return ((DashletRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Dashlet_Dashboard"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserReportPreferencesRow : global::System.Data.DataRow {
            
            private UserReportPreferencesDataTable tableUserReportPreferences;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserReportPreferencesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserReportPreferences = ((UserReportPreferencesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserReportPreferences.UserNameColumn]));
                }
                set {
                    this[this.tableUserReportPreferences.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableUserReportPreferences.IDReportColumn]));
                }
                set {
                    this[this.tableUserReportPreferences.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool skip {
                get {
                    return ((bool)(this[this.tableUserReportPreferences.skipColumn]));
                }
                set {
                    this[this.tableUserReportPreferences.skipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool copy {
                get {
                    return ((bool)(this[this.tableUserReportPreferences.copyColumn]));
                }
                set {
                    this[this.tableUserReportPreferences.copyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserReportPreferences_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserReportPreferences_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserReportPreferences_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserReportPreferences_User"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserLPPreferencesRow : global::System.Data.DataRow {
            
            private UserLPPreferencesDataTable tableUserLPPreferences;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserLPPreferencesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserLPPreferences = ((UserLPPreferencesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserLPPreferences.UserNameColumn]));
                }
                set {
                    this[this.tableUserLPPreferences.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableUserLPPreferences.LPNameColumn]));
                }
                set {
                    this[this.tableUserLPPreferences.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool copy {
                get {
                    return ((bool)(this[this.tableUserLPPreferences.copyColumn]));
                }
                set {
                    this[this.tableUserLPPreferences.copyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow LPRow {
                get {
                    return ((LPRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserLPPreferences_LP"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserLPPreferences_LP"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserLPPreferences_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserLPPreferences_User"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDefDictRow : global::System.Data.DataRow {
            
            private UserDefDictDataTable tableUserDefDict;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDefDictRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserDefDict = ((UserDefDictDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserDefDict.UserNameColumn]));
                }
                set {
                    this[this.tableUserDefDict.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableUserDefDict.DictNameColumn]));
                }
                set {
                    this[this.tableUserDefDict.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow DictionaryRow {
                get {
                    return ((DictionaryRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserDefDict_Dictionary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserDefDict_Dictionary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserDefDict_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserDefDict_User"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VariableSequenceRow : global::System.Data.DataRow {
            
            private VariableSequenceDataTable tableVariableSequence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VariableSequenceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVariableSequence = ((VariableSequenceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableVariableSequence.IDReportColumn]));
                }
                set {
                    this[this.tableVariableSequence.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableVariableSequence.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableVariableSequence.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableVariableSequence.SequenceColumn]));
                }
                set {
                    this[this.tableVariableSequence.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow EPRow {
                get {
                    return ((EPRow)(this.GetParentRow(this.Table.ParentRelations["FK_VariableSequence_EP"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VariableSequence_EP"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow VarRuntimeRow {
                get {
                    return ((VarRuntimeRow)(this.GetParentRow(this.Table.ParentRelations["FK_VariableSequence_VarRuntime"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VariableSequence_VarRuntime"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleDefLPVarRow : global::System.Data.DataRow {
            
            private ScheduleDefLPVarDataTable tableScheduleDefLPVar;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleDefLPVarRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleDefLPVar = ((ScheduleDefLPVarDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleDefLPVar {
                get {
                    return ((int)(this[this.tableScheduleDefLPVar.IDScheduleDefLPVarColumn]));
                }
                set {
                    this[this.tableScheduleDefLPVar.IDScheduleDefLPVarColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSchedule {
                get {
                    return ((int)(this[this.tableScheduleDefLPVar.IDScheduleColumn]));
                }
                set {
                    this[this.tableScheduleDefLPVar.IDScheduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableScheduleDefLPVar.IDLPLineColumn]));
                }
                set {
                    this[this.tableScheduleDefLPVar.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableScheduleDefLPVar.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableScheduleDefLPVar.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableScheduleDefLPVar.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'ScheduleDefLPVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleDefLPVar.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLineCopy {
                get {
                    try {
                        return ((int)(this[this.tableScheduleDefLPVar.IDLPLineCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDLPLineCopy\' in table \'ScheduleDefLPVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleDefLPVar.IDLPLineCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeCopy {
                get {
                    try {
                        return ((int)(this[this.tableScheduleDefLPVar.IDVarRuntimeCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeCopy\' in table \'ScheduleDefLPVar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleDefLPVar.IDVarRuntimeCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableScheduleDefLPVar.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableScheduleDefLPVar.ValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDLPLineCopyNull() {
                return this.IsNull(this.tableScheduleDefLPVar.IDLPLineCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDLPLineCopyNull() {
                this[this.tableScheduleDefLPVar.IDLPLineCopyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeCopyNull() {
                return this.IsNull(this.tableScheduleDefLPVar.IDVarRuntimeCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeCopyNull() {
                this[this.tableScheduleDefLPVar.IDVarRuntimeCopyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleExpandRow : global::System.Data.DataRow {
            
            private ScheduleExpandDataTable tableScheduleExpand;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleExpandRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleExpand = ((ScheduleExpandDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSchedule {
                get {
                    return ((int)(this[this.tableScheduleExpand.IDScheduleColumn]));
                }
                set {
                    this[this.tableScheduleExpand.IDScheduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastExpandDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableScheduleExpand.LastExpandDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastExpandDate\' in table \'ScheduleExpand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleExpand.LastExpandDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastExpandedInstDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableScheduleExpand.LastExpandedInstDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastExpandedInstDate\' in table \'ScheduleExpand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleExpand.LastExpandedInstDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastExpandDateNull() {
                return this.IsNull(this.tableScheduleExpand.LastExpandDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastExpandDateNull() {
                this[this.tableScheduleExpand.LastExpandDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastExpandedInstDateNull() {
                return this.IsNull(this.tableScheduleExpand.LastExpandedInstDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastExpandedInstDateNull() {
                this[this.tableScheduleExpand.LastExpandedInstDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictColumnRowChangeEvent : global::System.EventArgs {
            
            private DictColumnRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRowChangeEvent(DictColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictCriteriaRowChangeEvent : global::System.EventArgs {
            
            private DictCriteriaRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaRowChangeEvent(DictCriteriaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictCriteriaRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictionaryRowChangeEvent : global::System.EventArgs {
            
            private DictionaryRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRowChangeEvent(DictionaryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictTableRowChangeEvent : global::System.EventArgs {
            
            private DictTableRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRowChangeEvent(DictTableRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPTypeRowChangeEvent : global::System.EventArgs {
            
            private EPTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRowChangeEvent(EPTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPTypeRowChangeEvent : global::System.EventArgs {
            
            private LPTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRowChangeEvent(LPTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPVariableRowChangeEvent : global::System.EventArgs {
            
            private LPVariableRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRowChangeEvent(LPVariableRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProcessRowChangeEvent : global::System.EventArgs {
            
            private ProcessRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRowChangeEvent(ProcessRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProcessParamRowChangeEvent : global::System.EventArgs {
            
            private ProcessParamRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRowChangeEvent(ProcessParamRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportRowChangeEvent : global::System.EventArgs {
            
            private ReportRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRowChangeEvent(ReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportColumnRowChangeEvent : global::System.EventArgs {
            
            private ReportColumnRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRowChangeEvent(ReportColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ScheduleRowChangeEvent : global::System.EventArgs {
            
            private ScheduleRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRowChangeEvent(ScheduleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow Row {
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
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleInstRowChangeEvent : global::System.EventArgs {
            
            private ScheduleInstRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRowChangeEvent(ScheduleInstRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRow Row {
                get {
                    return this.eventRow;
                }
            }
        }
    }
}

#pragma warning restore 1591
