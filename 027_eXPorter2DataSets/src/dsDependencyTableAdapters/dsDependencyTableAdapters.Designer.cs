#pragma warning disable 1591

namespace eXPorter2DataSets.dsDependencyTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DEP_DictColumn_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, ViewName, ReportColumnDesc, DictColumnDesc, DictColumnName, TableSchema, TableName, TableDesc, CreatorName, DateCreated, ModificatorName, DateModified, EPOwner FROM dbo.[DEP_DictColumn_Report]",
                    "SELECT rc.Description AS ReportColumnDesc, c.Description AS DictColumnDesc, c.Name AS DictColumnName, t.TableSchema, t.TableName, t.Description AS TableDesc, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, o.UserName AS EPOwner, v.ViewName, e.EPName FROM dbo.ReportColumn rc INNER JOIN dbo.DictColumn c ON c.IDDictColumn = rc.IDDictColumn INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (c.IDDictColumn = @idDictColumn)",
                    "SELECT rc.Description AS ReportColumnDesc, c.Description AS DictColumnDesc, c.Name AS DictColumnName, t.TableSchema, t.TableName, t.Description AS TableDesc, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, o.UserName AS EPOwner, v.ViewName, e.EPName FROM dbo.ReportColumn rc INNER JOIN dbo.DictColumn c ON c.IDDictColumn = rc.IDDictColumn INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (t.DictName = @dictName) AND (c.Selected = 0)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_DictColumn_Report", new string[] {
                        "EPName",
                        "ViewName",
                        "ReportColumnDesc",
                        "DictColumnDesc",
                        "DictColumnName",
                        "TableSchema",
                        "TableName",
                        "TableDesc",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "EPOwner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable GetDataByIdDictColumn(int? idDictColumn) {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@idDictColumn"}, idDictColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable GetDataForUnselectedColumnsInDictionary(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_ReportDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_DictColumn_VariableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictColumnName, DictColumnDesc, TableSchema, TableName, TableDesc, VariableName, VariableDesc, CreatorName, DateCreated, OwnerName FROM dbo.[DEP_DictColumn_Variable]",
                    "SELECT c.Name AS DictColumnName, c.Description AS DictColumnDesc, t.TableSchema, t.TableName, t.Description AS TableDesc, vr.Name AS VariableName, vr.Description AS VariableDesc, vr.CreatorName, vr.DateCreated, vr.OwnerName FROM dbo.VarRuntime vr INNER JOIN dbo.DictColumn c ON c.IDDictColumn IN (vr.IDDictColumn_value, vr.IDDictColumn_desc) INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (c.IDDictColumn = @idDictColumn)",
                    "SELECT c.Name AS DictColumnName, c.Description AS DictColumnDesc, t.TableSchema, t.TableName, t.Description AS TableDesc, vr.Name AS VariableName, vr.Description AS VariableDesc, vr.CreatorName, vr.DateCreated, vr.OwnerName FROM dbo.VarRuntime vr INNER JOIN dbo.DictColumn c ON c.IDDictColumn IN (vr.IDDictColumn_value, vr.IDDictColumn_desc) INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName) AND (c.Selected = 0)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_DictColumn_Variable", new string[] {
                        "DictColumnName",
                        "DictColumnDesc",
                        "TableSchema",
                        "TableName",
                        "TableDesc",
                        "VariableName",
                        "VariableDesc",
                        "CreatorName",
                        "DateCreated",
                        "OwnerName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable GetDataByIdDictColumn(int? idDictColumn) {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable();
            this.FillBy(1, dataTable, new string[] {"@idDictColumn"}, idDictColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable GetDataForUnselectedColumnsInDictionary(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumn_VariableDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_NonQueryTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictColumn FROM dbo.[DEP_NonQuery]",
                    "DELETE FROM dbo.ReportColumn WHERE IDDictColumn IN (SELECT c.IDDictColumn FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE t.DictName = @dictName AND c.Selected = 0)",
                    "DELETE FROM dbo.ReportColumn WHERE IDViewReportColumn IN (SELECT vc.IDReportColumn FROM dbo.ReportColumn vc INNER JOIN dbo.ReportTable vt ON vt.IDReportTable = vc.IDReportTable WHERE vt.IDReport = @viewIDReport AND vc.IsSelected = 0)",
                    "UPDATE dbo.ReportColumn SET ColumnType = @columnType WHERE (IDViewReportColumn = @idReportColumn)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_NonQuery", new string[] {
                        "IDDictColumn"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_NonQueryDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_NonQueryDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_NonQueryDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_NonQueryDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteUnselectedDictColumnsFromReports(string dictName) {
            return this.NonQuery(1, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteUnselectedViewColumnsFromReports(int? viewIDReport) {
            return this.NonQuery(2, new string[] {"@viewIDReport"}, viewIDReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateColumnTypesOfDependentReportColumns(byte? columnType, int? idReportColumn) {
            return this.NonQuery(3, new string[] {"@columnType", "@idReportColumn"}, columnType, idReportColumn);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DEP_Dict_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, ViewName, CreatorName, DateCreated, ModificatorName, DateModified, Owner FROM dbo.[DEP_Dict_Report]",
                    "SELECT e.EPName, v.ViewName, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, COALESCE(o.UserName, r.CreatorName) AS Owner FROM dbo.Report r LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (r.DictName = @dictName) AND (e.IDReport IS NOT NULL OR v.IDReport IS NOT NULL)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_Dict_Report", new string[] {
                        "EPName",
                        "ViewName",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_Dict_VariableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT VariableName, VariableDesc, CreatorName, DateCreated, OwnerName FROM dbo.[DEP_Dict_Variable]",
                    "SELECT DISTINCT vr.Name AS VariableName, vr.Description AS VariableDesc, vr.CreatorName, vr.DateCreated, vr.OwnerName FROM dbo.VarRuntime vr INNER JOIN dbo.DictColumn c ON c.IDDictColumn IN (vr.IDDictColumn_value, vr.IDDictColumn_desc) INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_Dict_Variable", new string[] {
                        "VariableName",
                        "VariableDesc",
                        "CreatorName",
                        "DateCreated",
                        "OwnerName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_VariableDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_ReportColumn_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT ReportTableName, CreatorName, DateCreated, ModificatorName, DateModified, ViewName, EPName, EPOwner, DepColumnDesc, DepReportTableName, ColumnDesc, IDReportTable, IDReportColumn FROM dbo.[DEP_ReportColumn_Report]",
                    "SELECT ve.EPName AS ReportTableName, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, dv.ViewName, de.EPName, o.UserName AS EPOwner, rc.Description AS DepColumnDesc, COALESCE(dv.ViewName, de.EPName) AS DepReportTableName, vc.Description AS ColumnDesc, rc.IDReportTable, rc.IDReportColumn FROM dbo.ReportCriteria crit INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = crit.IDReportColumn INNER JOIN dbo.ReportColumn vc ON vc.IDReportColumn IN (crit.IDReportColumn_list, crit.IDReportColumnValue) INNER JOIN dbo.ReportTable vt ON vt.IDReportTable = vc.IDReportTable INNER JOIN dbo.EP ve ON ve.IDReport = vt.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP de ON de.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] dv ON dv.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (vc.IDReportColumn = @idReportColumn)",
                    "SELECT vv.ViewName AS ReportTableName, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, dv.ViewName, de.EPName, o.UserName AS EPOwner, rc.Description AS DepColumnDesc, COALESCE(dv.ViewName, de.EPName) AS DepReportTableName, vc.Description AS ColumnDesc, rc.IDReportTable, rc.IDReportColumn FROM dbo.ReportColumn rc INNER JOIN dbo.ReportColumn vc ON vc.IDReportColumn = rc.IDViewReportColumn INNER JOIN dbo.ReportTable vt ON vt.IDReportTable = vc.IDReportTable INNER JOIN dbo.[View] vv ON vv.IDReport = vt.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP de ON de.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] dv ON dv.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (vc.IDReportColumn = @idReportColumn)",
                    "SELECT ve.EPName AS ReportTableName, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, dv.ViewName, de.EPName, o.UserName AS EPOwner, rc.Description AS DepColumnDesc, COALESCE(dv.ViewName, de.EPName) AS DepReportTableName, vc.Description AS ColumnDesc, rc.IDReportTable, rc.IDReportColumn FROM dbo.ReportCriteria crit INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = crit.IDReportColumn INNER JOIN dbo.ReportColumn vc ON vc.IDReportColumn IN (crit.IDReportColumn_list, crit.IDReportColumnValue) INNER JOIN dbo.ReportTable vt ON vt.IDReportTable = vc.IDReportTable INNER JOIN dbo.EP ve ON ve.IDReport = vt.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP de ON de.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] dv ON dv.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (vt.IDReport = @idReport) AND (vc.IsSelected = 0)",
                    "SELECT vv.ViewName AS ReportTableName, r.CreatorName, r.DateCreated, r.ModificatorName, r.DateModified, dv.ViewName, de.EPName, o.UserName AS EPOwner, rc.Description AS DepColumnDesc, COALESCE(dv.ViewName, de.EPName) AS DepReportTableName, vc.Description AS ColumnDesc, rc.IDReportTable, rc.IDReportColumn FROM dbo.ReportColumn rc INNER JOIN dbo.ReportColumn vc ON vc.IDReportColumn = rc.IDViewReportColumn INNER JOIN dbo.ReportTable vt ON vt.IDReportTable = vc.IDReportTable INNER JOIN dbo.[View] vv ON vv.IDReport = vt.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP de ON de.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] dv ON dv.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (vt.IDReport = @idReport) AND (vc.IsSelected = 0)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_ReportColumn_Report", new string[] {
                        "ReportTableName",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "ViewName",
                        "EPName",
                        "EPOwner",
                        "DepColumnDesc",
                        "DepReportTableName",
                        "ColumnDesc",
                        "IDReportTable",
                        "IDReportColumn"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable GetDataByEPIdReportColumn(int? idReportColumn) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReportColumn"}, idReportColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable GetDataByViewIdReportColumn(int? idReportColumn) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReportColumn"}, idReportColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable GetDataForUnselectedColumnsInEP(int? idReport) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable();
            this.FillBy(3, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable GetDataForUnselectedColumnsInView(int? idReport) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumn_ReportDataTable();
            this.FillBy(4, dataTable, new string[] {"@idReport"}, idReport);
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
    public partial class DEP_ReportTablesToAddColumnsToTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportTable FROM dbo.[DEP_ReportTablesToAddColumnsTo]",
                    "SELECT IDReportTable FROM dbo.ReportTable WHERE (ViewIDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_ReportTablesToAddColumnsTo", new string[] {
                        "IDReportTable"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddColumnsToDataTable();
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
    public partial class DEP_ReportColumnsToAddTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportColumn, Description, ColumnType FROM dbo.[DEP_ReportColumnsToAdd]",
                    "SELECT rc.IDReportColumn, rc.Description, rc.ColumnType FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (rt.IDReport = @idReport) AND (rc.IsSelected = 1) AND (rc.IDReportColumn NOT IN (SELECT IDViewReportColumn FROM dbo.ReportColumn WHERE IDViewReportColumn IS NOT NULL))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_ReportColumnsToAdd", new string[] {
                        "IDReportColumn",
                        "Description",
                        "ColumnType"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportColumnsToAddDataTable();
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
    public partial class DEP_ReportTablesToAddDictColumnsToTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportTable, IDDictTable FROM dbo.[DEP_ReportTablesToAddDictColumnsTo]",
                    "SELECT rt.IDReportTable, rt.IDDictTable FROM dbo.ReportTable rt INNER JOIN dbo.DictTable t ON t.IDDictTable = rt.IDDictTable WHERE (t.DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_ReportTablesToAddDictColumnsTo", new string[] {
                        "IDReportTable",
                        "IDDictTable"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_ReportTablesToAddDictColumnsToDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_DictColumnsToAddTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictColumn, Description, DataType, MaxLength FROM dbo.[DEP_DictColumnsToAdd]",
                    "SELECT IDDictColumn, Description, DataType, MaxLength FROM dbo.DictColumn WHERE (IDDictTable = @idDictTable) AND (Selected = 1) AND (IDDictColumn NOT IN (SELECT IDDictColumn FROM dbo.ReportColumn WHERE IDDictColumn IS NOT NULL))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_DictColumnsToAdd", new string[] {
                        "IDDictColumn",
                        "Description",
                        "DataType",
                        "MaxLength"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable GetDataByIDDictTable(int? idDictTable) {
            global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictColumnsToAddDataTable();
            this.FillBy(1, dataTable, new string[] {"@idDictTable"}, idDictTable);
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
    public partial class DEP_Variable_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, ViewName, DictName FROM dbo.[DEP_Variable_Report]",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT cf.IDReport FROM dbo.ComputedFieldVarPredefined x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarPredefined = @idVarPredefined))",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarPredefined IN (c.IDVarPredefined, c.IDVarPredefinedMin, c.IDVarPredefinedMax)))",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT cf.IDReport FROM dbo.ComputedFieldVarRuntime x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarRuntime = @idVarRuntime))",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarRuntime IN (c.IDVarRuntime, c.IDVarRuntimeMin, c.IDVarRuntimeMax)))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_Variable_Report", new string[] {
                        "EPName",
                        "ViewName",
                        "DictName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable GetCFDataByIDVarPredefined(int? idVarPredefined) {
            global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@idVarPredefined"}, idVarPredefined);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable GetCriteriaDataByIDVarPredefined(int? idVarPredefined) {
            global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable();
            this.FillBy(2, dataTable, new string[] {"@idVarPredefined"}, idVarPredefined);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable GetCFDataByIDVarRuntime(int? idVarRuntime) {
            global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable();
            this.FillBy(3, dataTable, new string[] {"@idVarRuntime"}, idVarRuntime);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable GetCriteriaDataByIDVarRuntime(int? idVarRuntime) {
            global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Variable_ReportDataTable();
            this.FillBy(4, dataTable, new string[] {"@idVarRuntime"}, idVarRuntime);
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
    public partial class DEP_View_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT ViewName, EPName FROM dbo.[DEP_View_Report]",
                    "SELECT DISTINCT v.ViewName, e.EPName FROM dbo.ReportTable rt INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE (rt.ViewIDReport = @idReport)",
                    "SELECT DISTINCT v.ViewName, e.EPName FROM dbo.ReportTable rt INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE (rt.ViewIDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_View_Report", new string[] {
                        "ViewName",
                        "EPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable GetDataByViewName(string viewName, string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_View_ReportDataTable();
            this.FillBy(2, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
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
    public partial class DEP_VariableUsageTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, ViewName, IDReport, EPTypeName, DictName, DateCreated, DateModified, CreatorName, ModificatorName, EPOwner FROM dbo.[DEP_VariableUsage]",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.IDReport, e.EPTypeName, r.DictName, r.DateCreated, r.DateModified, r.CreatorName, r.ModificatorName, o.UserName AS EPOwner FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarPredefined IN (c.IDVarPredefined, c.IDVarPredefinedMin, c.IDVarPredefinedMax)) UNION SELECT cf.IDReport FROM dbo.ComputedFieldVarPredefined x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarPredefined = @idVarPredefined))",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.IDReport, e.EPTypeName, r.DictName, r.DateCreated, r.DateModified, r.CreatorName, r.ModificatorName, o.UserName AS EPOwner FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarRuntime IN (c.IDVarRuntime, c.IDVarRuntimeMin, c.IDVarRuntimeMax)) UNION SELECT cf.IDReport FROM dbo.ComputedFieldVarRuntime x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarRuntime = @idVarRuntime))",
                    "SELECT DISTINCT e.EPName, v.ViewName, r.IDReport, e.EPTypeName, r.DictName, r.DateCreated, r.DateModified, r.CreatorName, r.ModificatorName, o.UserName AS EPOwner FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE r.IDReport IN (SELECT IDReport FROM dbo.ReportTable WHERE ViewIDReport = @viewIDReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_VariableUsage", new string[] {
                        "EPName",
                        "ViewName",
                        "IDReport",
                        "EPTypeName",
                        "DictName",
                        "DateCreated",
                        "DateModified",
                        "CreatorName",
                        "ModificatorName",
                        "EPOwner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable GetDataByIDVarPredefined(int? idVarPredefined) {
            global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable();
            this.FillBy(1, dataTable, new string[] {"@idVarPredefined"}, idVarPredefined);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable GetDataByIDVarRuntime(int? idVarRuntime) {
            global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable();
            this.FillBy(2, dataTable, new string[] {"@idVarRuntime"}, idVarRuntime);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable GetDataByViewIDReport(int? viewIDReport) {
            global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VariableUsageDataTable();
            this.FillBy(3, dataTable, new string[] {"@viewIDReport"}, viewIDReport);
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
    public partial class DEP_EP_LPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName FROM dbo.[DEP_EP_LP]",
                    "SELECT DISTINCT l.LPName FROM dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine INNER JOIN dbo.LP lp ON lp.LPName = l.LPName WHERE (lp.IsSystemLP = 0) AND (p.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_EP_LP", new string[] {
                        "LPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable GetNonSysDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EP_LPDataTable();
            this.FillBy(1, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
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
    public partial class DEP_VarRuntime_LPScheduleTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName FROM dbo.[DEP_VarRuntime_LPSchedule]",
                    "SELECT l.LPName FROM dbo.LPVariable lv INNER JOIN dbo.VarRuntime vr ON vr.IDVarRuntime = lv.IDVarRuntime INNER JOIN dbo.LPLine l ON l.IDLPLine = lv.IDLPLine WHERE (vr.Name = @name) UNION SELECT s.LPName FROM dbo.ScheduleDefLPVar sv INNER JOIN dbo.VarRuntime vr ON vr.IDVarRuntime = sv.IDVarRuntime INNER JOIN dbo.Schedule s ON s.IDSchedule = sv.IDSchedule WHERE (vr.Name = @name)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_VarRuntime_LPSchedule", new string[] {
                        "LPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable GetDataByVarRuntimeName(string name) {
            global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_VarRuntime_LPScheduleDataTable();
            this.FillBy(1, dataTable, new string[] {"@name"}, name);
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
    public partial class DEP_LP_DashTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DashboardName FROM dbo.[DEP_LP_Dash]",
                    "SELECT DISTINCT DashboardName FROM dbo.DashLP WHERE (LPName = @lpName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_LP_Dash", new string[] {
                        "DashboardName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_LP_DashDataTable();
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
    public partial class DEP_Dict_UserTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName FROM dbo.[DEP_Dict_User]",
                    "SELECT UserName FROM dbo.UserDict WHERE (DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_Dict_User", new string[] {
                        "UserName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_Dict_UserDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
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
    public partial class DEP_EP_ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictName, EPName, ViewName FROM dbo.[DEP_EP_Report]",
                    "SELECT DISTINCT r.DictName, e.EPName, v.ViewName FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable INNER JOIN dbo.Report r ON r.IDReport = rt.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport WHERE (c.IDReportColumn_list IN (SELECT rc2.IDReportColumn FROM dbo.ReportColumn rc2 INNER JOIN dbo.ReportTable rt2 ON rt2.IDReportTable = rc2.IDReportTable WHERE rt2.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))) OR (c.IDReportColumnValue IN (SELECT rc2.IDReportColumn FROM dbo.ReportColumn rc2 INNER JOIN dbo.ReportTable rt2 ON rt2.IDReportTable = rc2.IDReportTable WHERE rt2.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_EP_Report", new string[] {
                        "DictName",
                        "EPName",
                        "ViewName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable GetDataByEP(string epName, string dictName) {
            global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EP_ReportDataTable();
            this.FillBy(1, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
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
    public partial class DEP_DictAfterUserGroupChangeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictName, EPName FROM dbo.[DEP_DictAfterUserGroupChange]",
                    "SELECT DISTINCT r.DictName, e.EPName FROM dbo.UserEP ue INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = ue.EPIDReport WHERE (ue.UserName = @userName) AND (r.DictName NOT IN (SELECT DictName FROM dbo.UserDict WHERE UserName = @userName)) AND (r.DictName NOT IN (SELECT DictName FROM dbo.OwnershipDict WHERE UserName = @userName)) AND (r.DictName NOT IN (SELECT DictName FROM dbo.UsergroupDict WHERE UsergroupName = @usergroupName))",
                    "SELECT DISTINCT r.DictName, e.EPName FROM dbo.UserEP ue INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = ue.EPIDReport WHERE (ue.UserName = @userName) AND (r.DictName NOT IN (SELECT DictName FROM dbo.UserDict WHERE UserName = @userName)) AND (r.DictName NOT IN (SELECT DictName FROM dbo.OwnershipDict WHERE UserName = @userName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_DictAfterUserGroupChange", new string[] {
                        "DictName",
                        "EPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable GetData(string userName, string usergroupName) {
            global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@usergroupName"}, userName, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable GetDataWhenNewUserGroupIsNull(string userName) {
            global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_DictAfterUserGroupChangeDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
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
    public partial class DEP_EPAfterUserGroupChangeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, DictName, LPName FROM dbo.[DEP_EPAfterUserGroupChange]",
                    "SELECT DISTINCT e.EPName, r.DictName, ul.LPName FROM dbo.UserLP ul INNER JOIN dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine ON l.LPName = ul.LPName INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = p.IDReport WHERE (ul.UserName = @userName) AND (e.IDReport NOT IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName)) AND (e.IDReport NOT IN (SELECT EPIDReport FROM dbo.OwnershipEP WHERE UserName = @userName)) AND (e.IDReport NOT IN (SELECT EPIDReport FROM dbo.UsergroupEP WHERE UsergroupName = @usergroupName))",
                    "SELECT DISTINCT e.EPName, r.DictName, ul.LPName FROM dbo.UserLP ul INNER JOIN dbo.LPLine l INNER JOIN dbo.LPLineParamEP p ON p.IDLPLine = l.IDLPLine ON l.LPName = ul.LPName INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = p.IDReport WHERE (ul.UserName = @userName) AND (e.IDReport NOT IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName)) AND (e.IDReport NOT IN (SELECT EPIDReport FROM dbo.OwnershipEP WHERE UserName = @userName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_EPAfterUserGroupChange", new string[] {
                        "EPName",
                        "DictName",
                        "LPName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable GetData(string userName, string usergroupName) {
            global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@usergroupName"}, userName, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable GetDataWhenNewUserGroupIsNull(string userName) {
            global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_EPAfterUserGroupChangeDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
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
    public partial class DEP_LPAfterUserGroupChangeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName, DashboardName FROM dbo.[DEP_LPAfterUserGroupChange]",
                    "SELECT DISTINCT dl.LPName, ud.DashboardName FROM dbo.UserDash ud INNER JOIN dbo.DashLP dl ON dl.DashboardName = ud.DashboardName WHERE (ud.UserName = @userName) AND (dl.LPName NOT IN (SELECT LPName FROM dbo.UserLP WHERE UserName = @userName)) AND (dl.LPName NOT IN (SELECT LPName FROM dbo.OwnershipLP WHERE UserName = @userName)) AND (dl.LPName NOT IN (SELECT LPName FROM dbo.UsergroupLP WHERE UsergroupName = @usergroupName))",
                    "SELECT DISTINCT dl.LPName, ud.DashboardName FROM dbo.UserDash ud INNER JOIN dbo.DashLP dl ON dl.DashboardName = ud.DashboardName WHERE (ud.UserName = @userName) AND (dl.LPName NOT IN (SELECT LPName FROM dbo.UserLP WHERE UserName = @userName)) AND (dl.LPName NOT IN (SELECT LPName FROM dbo.OwnershipLP WHERE UserName = @userName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DEP_LPAfterUserGroupChange", new string[] {
                        "LPName",
                        "DashboardName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable GetData() {
            global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable GetData(string userName, string usergroupName) {
            global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@usergroupName"}, userName, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable GetDataWhenNewUserGroupIsNull(string userName) {
            global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable dataTable = new global::eXPorter2DataSets.dsDependency.DEP_LPAfterUserGroupChangeDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
