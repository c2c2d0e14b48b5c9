#pragma warning disable 1591

namespace eXPorter2DataSets.dsViewDashTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewDashboardTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName",
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName",
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName WHERE (d.IsDemo = 1)",
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName WHERE (d.IsDemo = 1) OR ((o.UserName = @userName) OR d.DashboardName IN (SELECT DashboardName FROM dbo.UserDash WHERE UserName = @userName)) OR d.DashboardName IN (SELECT g.DashboardName FROM dbo.UsergroupDash g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName)",
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName WHERE (d.IsDemo = 0) AND (((o.UserName = @userName) OR d.DashboardName IN (SELECT DashboardName FROM dbo.UserDash WHERE UserName = @userName)) OR d.DashboardName IN (SELECT g.DashboardName FROM dbo.UsergroupDash g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName))",
                    "SELECT d.*, o.UserName AS Owner FROM dbo.Dashboard d LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = d.DashboardName WHERE ((o.UserName = @userName) OR d.DashboardName IN (SELECT DashboardName FROM dbo.UserDash WHERE UserName = @userName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDashboard", new string[] {
                        "DashboardName",
                        "DashTypeName",
                        "ColumnsCount",
                        "Summary",
                        "DashletBGColour",
                        "DashletFGColour",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "AllowMultipleInstances",
                        "AllowRefresh",
                        "IsDemo",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetData() {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetAllDashboards() {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(1, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetDataDemoOnly() {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(2, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetDataByUserNameWithDemo(string userName) {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(3, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetDataByUserNameWithoutDemo(string userName) {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(4, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable GetDataByUserOnly(string userName) {
            global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashboardDataTable();
            this.FillBy(5, dataTable, new string[] {"@userName"}, userName);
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
    public partial class ViewDashAvailViaGroupTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT g.DashboardName, o.UserName AS OwnerName, g.UsergroupName FROM dbo.UsergroupDash g LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = g.DashboardName",
                    "SELECT g.DashboardName, o.UserName AS OwnerName, g.UsergroupName FROM dbo.UsergroupDash g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName LEFT OUTER JOIN dbo.OwnershipDashboard o ON o.DashboardName = g.DashboardName WHERE (u.UserName = @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDashAvailViaGroup", new string[] {
                        "DashboardName",
                        "OwnerName",
                        "UsergroupName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable GetData() {
            global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewDash.ViewDashAvailViaGroupDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
