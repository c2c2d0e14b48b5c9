#pragma warning disable 1591

namespace eXPorter2DataSets.dsDrilldownTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DrilldownTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDrilldown, Name, CreatorName FROM dbo.[Drilldown]",
                    "SELECT DISTINCT d.IDDrilldown, d.Name, d.CreatorName FROM dbo.Drilldown d INNER JOIN dbo.DrilldownLayer dl ON dl.IDDrilldown = d.IDDrilldown INNER JOIN dbo.DrilldownGroupColumn g ON g.IDDrilldownGroupColumn = dl.IDDrilldownGroupColumn INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = g.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (rt.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))",
                    "SELECT DISTINCT d.IDDrilldown, d.Name, d.CreatorName FROM dbo.Drilldown d INNER JOIN dbo.DrilldownLayer dl ON dl.IDDrilldown = d.IDDrilldown INNER JOIN dbo.DrilldownGroupColumn g ON g.IDDrilldownGroupColumn = dl.IDDrilldownGroupColumn INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = g.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (rt.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Drilldown", new string[] {
                        "IDDrilldown",
                        "Name",
                        "CreatorName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable GetData() {
            global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable();
            this.FillBy(1, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable GetDataByIdReport(int? idReport) {
            global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DrilldownDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReport"}, idReport);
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
    public partial class DepDrilldownReportColumnTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDrilldown, IDReportColumn, ColumnDescription, Name FROM dbo.[DepDrilldownReportColumn]",
                    "SELECT DISTINCT dl.IDDrilldown, g.IDReportColumn, rc.Description AS ColumnDescription, d.Name FROM dbo.DrilldownLayer dl INNER JOIN dbo.DrilldownGroupColumn g ON g.IDDrilldownGroupColumn = dl.IDDrilldownGroupColumn INNER JOIN dbo.Drilldown d ON d.IDDrilldown = dl.IDDrilldown INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = g.IDReportColumn WHERE g.IDReportColumn IN (SELECT rc.IDReportColumn FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE rt.IDReport = @idReport)",
                    "SELECT DISTINCT dl.IDDrilldown, vc.IDReportColumn, rc.Description AS ColumnDescription, d.Name FROM dbo.DrilldownLayer dl INNER JOIN dbo.DrilldownValueColumn vc ON vc.IDDrilldownLayer = dl.IDDrilldownLayer INNER JOIN dbo.Drilldown d ON d.IDDrilldown = dl.IDDrilldown INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = vc.IDReportColumn WHERE vc.IDReportColumn IN (SELECT rc.IDReportColumn FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE rt.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DepDrilldownReportColumn", new string[] {
                        "IDDrilldown",
                        "IDReportColumn",
                        "ColumnDescription",
                        "Name"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable GetData() {
            global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable GetGroupColumnsByIdReport(int? idReport) {
            global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable GetValueColumnsByIdReport(int? idReport) {
            global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable dataTable = new global::eXPorter2DataSets.dsDrilldown.DepDrilldownReportColumnDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
