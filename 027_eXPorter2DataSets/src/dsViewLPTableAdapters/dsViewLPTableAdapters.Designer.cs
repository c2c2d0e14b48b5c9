#pragma warning disable 1591

namespace eXPorter2DataSets.dsViewLPTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewLPListTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE (l.IsSystemLP = 0)",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE (l.IsSystemLP = 0) AND (((o.UserName = @userName) OR l.LPName IN (SELECT LPName FROM dbo.UserLP WHERE UserName = @userName)) OR l.LPName IN (SELECT g.LPName FROM dbo.UsergroupLP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName))",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE (l.IsSystemLP = 0) AND ((o.UserName = @userName) OR l.LPName IN (SELECT LPName FROM dbo.UserLP WHERE UserName = @userName))",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE l.LPName IN (SELECT ll.LPName FROM dbo.LPLine ll INNER JOIN dbo.LPLineParamSystemProc p ON p.IDLPLine = ll.IDLPLine WHERE p.IDProcess = @idProcess)",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE (l.IsSystemLP = 0) AND l.LPName IN (SELECT l.LPName FROM dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine WHERE p.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewLPList", new string[] {
                        "LPName",
                        "Description",
                        "LPTypeName",
                        "AllowModify",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "DateLastRun",
                        "IsSystemLP",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetAllData() {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(1, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetAllDataWithSysLPs() {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(2, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(3, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetDataByUserOnly(string userName) {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(4, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetDataByByIDProcess(int idProcess) {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(5, dataTable, new string[] {"@idProcess"}, idProcess);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable GetNonSysLPsUsingEP(string epName, string dictName) {
            global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPListDataTable();
            this.FillBy(6, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewLPsAvailViaGroupTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT g.LPName, o.UserName AS OwnerName, g.UsergroupName FROM dbo.UsergroupLP g LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = g.LPName",
                    "SELECT g.LPName, o.UserName AS OwnerName, g.UsergroupName FROM dbo.UsergroupLP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = g.LPName WHERE (u.UserName = @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewLPsAvailViaGroup", new string[] {
                        "LPName",
                        "OwnerName",
                        "UsergroupName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ViewLPsAvailViaGroupDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPDetailsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName",
                    "SELECT l.*, o.UserName AS Owner FROM dbo.LP l LEFT OUTER JOIN dbo.OwnershipLP o ON o.LPName = l.LPName WHERE (l.LPName = @lpName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPDetails", new string[] {
                        "LPName",
                        "Description",
                        "LPTypeName",
                        "AllowModify",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "DateLastRun",
                        "IsSystemLP",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.LPDetailsDataTable();
            this.FillBy(1, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleInstancesTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDScheduleInst, LineStatus FROM dbo.[ScheduleInstances]",
                    "SELECT i.IDScheduleInst, CASE WHEN res.IDScheduleInst IS NULL THEN 0 END AS LineStatus FROM dbo.ScheduleInst i INNER JOIN dbo.Schedule s ON s.IDSchedule = i.IDSchedule LEFT OUTER JOIN dbo.ScheduleInstResults res ON res.IDScheduleInst = i.IDScheduleInst WHERE (s.UserName = @userName) AND (i.IDScheduleInst = @idScheduleInst)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleInstances", new string[] {
                        "IDScheduleInst",
                        "LineStatus"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable GetDataByIDScheduleInst(string userName, int? idScheduleInst) {
            global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.ScheduleInstancesDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@idScheduleInst"}, userName, idScheduleInst);
            return dataTable;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class SchedulesUsingEPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDSchedule, IDLPLine, IDScheduleInst FROM dbo.[SchedulesUsingEP]",
                    "SELECT s.IDSchedule, l.IDLPLine, i.IDScheduleInst FROM dbo.Schedule s INNER JOIN dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine ON l.LPName = s.LPName LEFT OUTER JOIN dbo.ScheduleInst i ON i.IDSchedule = s.IDSchedule WHERE (p.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "SchedulesUsingEP", new string[] {
                        "IDSchedule",
                        "IDLPLine",
                        "IDScheduleInst"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.SchedulesUsingEPDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DEP_EP_LPScheduleTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName FROM dbo.[DEP_EP_LPSchedule]",
                    "SELECT DISTINCT s.LPName FROM dbo.Schedule s INNER JOIN dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine ON l.LPName = s.LPName WHERE (p.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_EP_LPSchedule", new string[] {
                        "LPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable GetData() {
            global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable GetDataByEPIDReport(int? idReport) {
            global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable dataTable = new global::eXPorter2DataSets.dsViewLP.DEP_EP_LPScheduleDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
