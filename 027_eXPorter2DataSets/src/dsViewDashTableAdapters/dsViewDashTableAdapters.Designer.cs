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
                    "SELECT DashboardName, DashTypeName, ColumnsCount, Summary, DashletBGColour, DashletFGColour, CreatorName, DateCreated, ModificatorName, DateModified, AllowMultipleInstances, AllowRefresh, IsDemo, Owner FROM dbo.[ViewDashboard]"};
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
                    "SELECT DashboardName, OwnerName, UsergroupName FROM dbo.[ViewDashAvailViaGroup]"};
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
    }
}

#pragma warning restore 1591
