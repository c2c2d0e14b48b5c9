namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ScheduleRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWDaysNull() {
                this[this.tableSchedule.WDaysColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRepeatTaskEveryNull() {
                return this.IsNull(this.tableSchedule.RepeatTaskEveryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRepeatTaskEveryNull() {
                this[this.tableSchedule.RepeatTaskEveryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRepeatTaskEveryUnitNull() {
                return this.IsNull(this.tableSchedule.RepeatTaskEveryUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRepeatTaskEveryUnitNull() {
                this[this.tableSchedule.RepeatTaskEveryUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRepeatForADurationOfNull() {
                return this.IsNull(this.tableSchedule.RepeatForADurationOfColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRepeatForADurationOfNull() {
                this[this.tableSchedule.RepeatForADurationOfColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRepeatForADurationOfUnitNull() {
                return this.IsNull(this.tableSchedule.RepeatForADurationOfUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRepeatForADurationOfUnitNull() {
                this[this.tableSchedule.RepeatForADurationOfUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstRow[] GetScheduleInstRows() {
                if ((this.Table.ChildRelations["FK_ScheduleInst_Schedule"] == null)) {
                    return new ScheduleInstRow[0];
                }
                else {
                    return ((ScheduleInstRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ScheduleInst_Schedule"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ScheduleInstRow : global::System.Data.DataRow {
            
            private ScheduleInstDataTable tableScheduleInst;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleInstRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleInst = ((ScheduleInstDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDScheduleInst {
                get {
                    return ((int)(this[this.tableScheduleInst.IDScheduleInstColumn]));
                }
                set {
                    this[this.tableScheduleInst.IDScheduleInstColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSchedule {
                get {
                    return ((int)(this[this.tableScheduleInst.IDScheduleColumn]));
                }
                set {
                    this[this.tableScheduleInst.IDScheduleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    return ((global::System.DateTime)(this[this.tableScheduleInst.DateTimeColumn]));
                }
                set {
                    this[this.tableScheduleInst.DateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Enabled {
                get {
                    return ((bool)(this[this.tableScheduleInst.EnabledColumn]));
                }
                set {
                    this[this.tableScheduleInst.EnabledColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow ScheduleRow {
                get {
                    return ((ScheduleRow)(this.GetParentRow(this.Table.ParentRelations["FK_ScheduleInst_Schedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ScheduleInst_Schedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow[] GetScheduleInstLPVariableRows() {
                if ((this.Table.ChildRelations["FK_ScheduleInstParams_ScheduleInst"] == null)) {
                    return new ScheduleInstLPVariableRow[0];
                }
                else {
                    return ((ScheduleInstLPVariableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ScheduleInstParams_ScheduleInst"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstResultsRow[] GetScheduleInstResultsRows() {
                if ((this.Table.ChildRelations["FK_ScheduleInstResults_ScheduleInst"] == null)) {
                    return new ScheduleInstResultsRow[0];
                }
                else {
                    return ((ScheduleInstResultsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ScheduleInstResults_ScheduleInst"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ServerAddressRow : global::System.Data.DataRow {
            
            private ServerAddressDataTable tableServerAddress;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerAddressRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServerAddress = ((ServerAddressDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableServerAddress.UserNameColumn]));
                }
                set {
                    this[this.tableServerAddress.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerAddress {
                get {
                    return ((string)(this[this.tableServerAddress.ServerAddressColumn]));
                }
                set {
                    this[this.tableServerAddress.ServerAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_ServerAddress_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ServerAddress_User"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserRow : global::System.Data.DataRow {
            
            private UserDataTable tableUser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUser = ((UserDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUser.UserNameColumn]));
                }
                set {
                    this[this.tableUser.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    return ((string)(this[this.tableUser.PasswordColumn]));
                }
                set {
                    this[this.tableUser.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName {
                get {
                    return ((string)(this[this.tableUser.FullNameColumn]));
                }
                set {
                    this[this.tableUser.FullNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Email {
                get {
                    try {
                        return ((string)(this[this.tableUser.EmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Email\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.EmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdmin {
                get {
                    return ((bool)(this[this.tableUser.IsAdminColumn]));
                }
                set {
                    this[this.tableUser.IsAdminColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNonDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsNonDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsNonDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsDashDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsDashDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashUser {
                get {
                    return ((bool)(this[this.tableUser.IsDashUserColumn]));
                }
                set {
                    this[this.tableUser.IsDashUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    if (this.IsUsergroupNameNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.UsergroupNameColumn]));
                    }
                }
                set {
                    this[this.tableUser.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte LastRole {
                get {
                    try {
                        return ((byte)(this[this.tableUser.LastRoleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastRole\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.LastRoleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lang {
                get {
                    try {
                        return ((int)(this[this.tableUser.LangColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lang\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.LangColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefWorkbook {
                get {
                    if (this.IsDefWorkbookNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.DefWorkbookColumn]));
                    }
                }
                set {
                    this[this.tableUser.DefWorkbookColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefSheet {
                get {
                    if (this.IsDefSheetNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.DefSheetColumn]));
                    }
                }
                set {
                    this[this.tableUser.DefSheetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PreviewRecCount {
                get {
                    try {
                        return ((int)(this[this.tableUser.PreviewRecCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PreviewRecCount\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.PreviewRecCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RuntimeVarListLimit {
                get {
                    try {
                        return ((int)(this[this.tableUser.RuntimeVarListLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RuntimeVarListLimit\' in table \'User\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUser.RuntimeVarListLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardNameDef {
                get {
                    if (this.IsDashboardNameDefNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.DashboardNameDefColumn]));
                    }
                }
                set {
                    this[this.tableUser.DashboardNameDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModifySQL {
                get {
                    return ((bool)(this[this.tableUser.AllowModifySQLColumn]));
                }
                set {
                    this[this.tableUser.AllowModifySQLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowInteractiveFileCopy {
                get {
                    return ((bool)(this[this.tableUser.AllowInteractiveFileCopyColumn]));
                }
                set {
                    this[this.tableUser.AllowInteractiveFileCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SMSAddress {
                get {
                    if (this.IsSMSAddressNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.SMSAddressColumn]));
                    }
                }
                set {
                    this[this.tableUser.SMSAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CSSName {
                get {
                    if (this.IsCSSNameNull()) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableUser.CSSNameColumn]));
                    }
                }
                set {
                    this[this.tableUser.CSSNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeEPs {
                get {
                    return ((short)(this[this.tableUser.PagesizeEPsColumn]));
                }
                set {
                    this[this.tableUser.PagesizeEPsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeLPs {
                get {
                    return ((short)(this[this.tableUser.PagesizeLPsColumn]));
                }
                set {
                    this[this.tableUser.PagesizeLPsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PagesizeOutputs {
                get {
                    return ((short)(this[this.tableUser.PagesizeOutputsColumn]));
                }
                set {
                    this[this.tableUser.PagesizeOutputsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColDictName {
                get {
                    return ((bool)(this[this.tableUser.ShowColDictNameColumn]));
                }
                set {
                    this[this.tableUser.ShowColDictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColRunVar {
                get {
                    return ((bool)(this[this.tableUser.ShowColRunVarColumn]));
                }
                set {
                    this[this.tableUser.ShowColRunVarColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColEPType {
                get {
                    return ((bool)(this[this.tableUser.ShowColEPTypeColumn]));
                }
                set {
                    this[this.tableUser.ShowColEPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColLPType {
                get {
                    return ((bool)(this[this.tableUser.ShowColLPTypeColumn]));
                }
                set {
                    this[this.tableUser.ShowColLPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColSize {
                get {
                    return ((bool)(this[this.tableUser.ShowColSizeColumn]));
                }
                set {
                    this[this.tableUser.ShowColSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColType {
                get {
                    return ((bool)(this[this.tableUser.ShowColTypeColumn]));
                }
                set {
                    this[this.tableUser.ShowColTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColDateMod {
                get {
                    return ((bool)(this[this.tableUser.ShowColDateModColumn]));
                }
                set {
                    this[this.tableUser.ShowColDateModColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Active {
                get {
                    return ((bool)(this[this.tableUser.ActiveColumn]));
                }
                set {
                    this[this.tableUser.ActiveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceNullColumnsDef {
                get {
                    return ((bool)(this[this.tableUser.ReplaceNullColumnsDefColumn]));
                }
                set {
                    this[this.tableUser.ReplaceNullColumnsDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimColumnsDef {
                get {
                    return ((bool)(this[this.tableUser.TrimColumnsDefColumn]));
                }
                set {
                    this[this.tableUser.TrimColumnsDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CriteriasCIDef {
                get {
                    return ((bool)(this[this.tableUser.CriteriasCIDefColumn]));
                }
                set {
                    this[this.tableUser.CriteriasCIDefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimCriteriasDef {
                get {
                    return ((bool)(this[this.tableUser.TrimCriteriasDefColumn]));
                }
                set {
                    this[this.tableUser.TrimCriteriasDefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrillDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsDrillDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsDrillDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDrillUser {
                get {
                    return ((bool)(this[this.tableUser.IsDrillUserColumn]));
                }
                set {
                    this[this.tableUser.IsDrillUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColEPLastRun {
                get {
                    return ((bool)(this[this.tableUser.ShowColEPLastRunColumn]));
                }
                set {
                    this[this.tableUser.ShowColEPLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowColLPLastRun {
                get {
                    return ((bool)(this[this.tableUser.ShowColLPLastRunColumn]));
                }
                set {
                    this[this.tableUser.ShowColLPLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserType {
                get {
                    return ((int)(this[this.tableUser.UserTypeColumn]));
                }
                set {
                    this[this.tableUser.UserTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CountAllRowsInPreview {
                get {
                    return ((bool)(this[this.tableUser.CountAllRowsInPreviewColumn]));
                }
                set {
                    this[this.tableUser.CountAllRowsInPreviewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoDashboards {
                get {
                    return ((bool)(this[this.tableUser.DisplayDemoDashboardsColumn]));
                }
                set {
                    this[this.tableUser.DisplayDemoDashboardsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoDrilldowns {
                get {
                    return ((bool)(this[this.tableUser.DisplayDemoDrilldownsColumn]));
                }
                set {
                    this[this.tableUser.DisplayDemoDrilldownsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKpiDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsKpiDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsKpiDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKpiUser {
                get {
                    return ((bool)(this[this.tableUser.IsKpiUserColumn]));
                }
                set {
                    this[this.tableUser.IsKpiUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProDesigner {
                get {
                    return ((bool)(this[this.tableUser.IsProDesignerColumn]));
                }
                set {
                    this[this.tableUser.IsProDesignerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProUser {
                get {
                    return ((bool)(this[this.tableUser.IsProUserColumn]));
                }
                set {
                    this[this.tableUser.IsProUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DisplayDemoKpis {
                get {
                    return ((bool)(this[this.tableUser.DisplayDemoKpisColumn]));
                }
                set {
                    this[this.tableUser.DisplayDemoKpisColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupRow UsergroupRow {
                get {
                    return ((UsergroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Usergroup"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_Usergroup"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow DashboardRow {
                get {
                    return ((DashboardRow)(this.GetParentRow(this.Table.ParentRelations["FK_UserDashboard"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_UserDashboard"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmailNull() {
                return this.IsNull(this.tableUser.EmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmailNull() {
                this[this.tableUser.EmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsergroupNameNull() {
                return this.IsNull(this.tableUser.UsergroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsergroupNameNull() {
                this[this.tableUser.UsergroupNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastRoleNull() {
                return this.IsNull(this.tableUser.LastRoleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastRoleNull() {
                this[this.tableUser.LastRoleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLangNull() {
                return this.IsNull(this.tableUser.LangColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLangNull() {
                this[this.tableUser.LangColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefWorkbookNull() {
                return this.IsNull(this.tableUser.DefWorkbookColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefWorkbookNull() {
                this[this.tableUser.DefWorkbookColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefSheetNull() {
                return this.IsNull(this.tableUser.DefSheetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefSheetNull() {
                this[this.tableUser.DefSheetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPreviewRecCountNull() {
                return this.IsNull(this.tableUser.PreviewRecCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPreviewRecCountNull() {
                this[this.tableUser.PreviewRecCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRuntimeVarListLimitNull() {
                return this.IsNull(this.tableUser.RuntimeVarListLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRuntimeVarListLimitNull() {
                this[this.tableUser.RuntimeVarListLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDashboardNameDefNull() {
                return this.IsNull(this.tableUser.DashboardNameDefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDashboardNameDefNull() {
                this[this.tableUser.DashboardNameDefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSMSAddressNull() {
                return this.IsNull(this.tableUser.SMSAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSMSAddressNull() {
                this[this.tableUser.SMSAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCSSNameNull() {
                return this.IsNull(this.tableUser.CSSNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCSSNameNull() {
                this[this.tableUser.CSSNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow[] GetDictionaryRowsByFK_Dictionary_CreatorName() {
                if ((this.Table.ChildRelations["FK_Dictionary_CreatorName"] == null)) {
                    return new DictionaryRow[0];
                }
                else {
                    return ((DictionaryRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Dictionary_CreatorName"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow[] GetDictionaryRowsByFK_Dictionary_ModificatorName() {
                if ((this.Table.ChildRelations["FK_Dictionary_ModificatorName"] == null)) {
                    return new DictionaryRow[0];
                }
                else {
                    return ((DictionaryRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Dictionary_ModificatorName"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow[] GetScheduleRows() {
                if ((this.Table.ChildRelations["FK_Schedule_User"] == null)) {
                    return new ScheduleRow[0];
                }
                else {
                    return ((ScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Schedule_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerAddressRow[] GetServerAddressRows() {
                if ((this.Table.ChildRelations["FK_ServerAddress_User"] == null)) {
                    return new ServerAddressRow[0];
                }
                else {
                    return ((ServerAddressRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ServerAddress_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow[] GetLPRowsByFK_LP_CreatorName() {
                if ((this.Table.ChildRelations["FK_LP_CreatorName"] == null)) {
                    return new LPRow[0];
                }
                else {
                    return ((LPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LP_CreatorName"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow[] GetLPRowsByFK_LP_ModificatorName() {
                if ((this.Table.ChildRelations["FK_LP_ModificatorName"] == null)) {
                    return new LPRow[0];
                }
                else {
                    return ((LPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LP_ModificatorName"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow[] GetReportRows() {
                if ((this.Table.ChildRelations["FK_Report_User"] == null)) {
                    return new ReportRow[0];
                }
                else {
                    return ((ReportRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Report_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow[] GetVarRuntimeRows() {
                if ((this.Table.ChildRelations["FK_VarRuntime_User"] == null)) {
                    return new VarRuntimeRow[0];
                }
                else {
                    return ((VarRuntimeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VarRuntime_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow[] GetVarPredefinedRowsByFK_VarPredefined_Creator() {
                if ((this.Table.ChildRelations["FK_VarPredefined_Creator"] == null)) {
                    return new VarPredefinedRow[0];
                }
                else {
                    return ((VarPredefinedRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VarPredefined_Creator"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow[] GetVarPredefinedRowsByFK_VarPredefined_Owner() {
                if ((this.Table.ChildRelations["FK_VarPredefined_Owner"] == null)) {
                    return new VarPredefinedRow[0];
                }
                else {
                    return ((VarPredefinedRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VarPredefined_Owner"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow[] GetVarRuntimeRowsByFK_VarRuntime_Owner() {
                if ((this.Table.ChildRelations["FK_VarRuntime_Owner"] == null)) {
                    return new VarRuntimeRow[0];
                }
                else {
                    return ((VarRuntimeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VarRuntime_Owner"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyRow[] GetFileCopyRows() {
                if ((this.Table.ChildRelations["FK_FileCopy_User"] == null)) {
                    return new FileCopyRow[0];
                }
                else {
                    return ((FileCopyRow[])(base.GetChildRows(this.Table.ChildRelations["FK_FileCopy_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow[] GetProcessRows() {
                if ((this.Table.ChildRelations["FK_Process_User"] == null)) {
                    return new ProcessRow[0];
                }
                else {
                    return ((ProcessRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Process_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow[] GetDashboardRowsByFK_Dashboard_CreatorName() {
                if ((this.Table.ChildRelations["FK_Dashboard_CreatorName"] == null)) {
                    return new DashboardRow[0];
                }
                else {
                    return ((DashboardRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Dashboard_CreatorName"])));
                }
            }
        }
    }
}
