#pragma warning disable 1591

namespace eXPorter2DataSets.dsImportTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPSelectedColumnsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, Description, ColumnType FROM dbo.[EPSelectedColumns]",
                    "SELECT x.EPName, rc.Description, rc.ColumnType FROM dbo.EP x INNER JOIN dbo.Report r ON r.IDReport = x.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReport = x.IDReport INNER JOIN dbo.ReportColumn rc ON rc.IDReportTable = rt.IDReportTable WHERE (r.DictName = @dictName) AND (rc.IsSelected = 1) AND ((x.IDReport IN (SELECT EPIDReport FROM dbo.OwnershipEP WHERE UserName = @userName)) OR (x.IDReport IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName)) OR (x.IDReport IN (SELECT g.EPIDReport FROM dbo.UsergroupEP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName)))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPSelectedColumns", new string[] {
                        "EPName",
                        "Description",
                        "ColumnType"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable GetData() {
            global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable dataTable = new global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable GetDataByDictName(string dictName, string userName) {
            global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable dataTable = new global::eXPorter2DataSets.dsImport.EPSelectedColumnsDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName", "@userName"}, dictName, userName);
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
    public partial class ViewSelectedColumnsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT ViewName, Description, ColumnType FROM dbo.[ViewSelectedColumns]",
                    "SELECT x.ViewName, rc.Description, rc.ColumnType FROM dbo.[View] x INNER JOIN dbo.Report r ON r.IDReport = x.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReport = x.IDReport INNER JOIN dbo.ReportColumn rc ON rc.IDReportTable = rt.IDReportTable WHERE (r.DictName = @dictName) AND (rc.IsSelected = 1)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewSelectedColumns", new string[] {
                        "ViewName",
                        "Description",
                        "ColumnType"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable GetData() {
            global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable dataTable = new global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable dataTable = new global::eXPorter2DataSets.dsImport.ViewSelectedColumnsDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
