#pragma warning disable 1591

namespace eXPorter2DataSets.dsViewReportTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewReportItemTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictTable AS IDItem, TableSchema, Description AS Name, Description, CAST(0 AS bit) AS IsView, CAST(NULL AS int) AS IDReportTable, TableName AS DictTableName FROM dbo.DictTable",
                    "SELECT t.IDDictTable AS IDItem, t.TableSchema, t.Description AS Name, t.Description, CAST(0 AS bit) AS IsView, CAST(NULL AS int) AS IDReportTable, t.TableName AS DictTableName FROM dbo.DictTable t WHERE (t.DictName = @dictName) UNION ALL SELECT v.IDReport, NULL, v.ViewName, v.ViewName, CAST(1 AS bit), NULL, NULL FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE (r.DictName = @dictName)",
                    "SELECT COALESCE(rt.IDDictTable, rt.ViewIDReport) AS IDItem, t.TableSchema, COALESCE(t.Description, v.ViewName) AS Name, COALESCE(t.Description, v.ViewName) AS Description, CAST(CASE WHEN rt.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsView, rt.IDReportTable, t.TableName AS DictTableName FROM dbo.ReportTable rt LEFT OUTER JOIN dbo.DictTable t ON t.IDDictTable = rt.IDDictTable LEFT OUTER JOIN dbo.[View] v ON v.IDReport = rt.ViewIDReport WHERE (rt.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)) AND (rt.IDDictTable IS NOT NULL OR rt.ViewIDReport IS NOT NULL) ORDER BY rt.Sequence",
                    "SELECT COALESCE(rt.IDDictTable, rt.ViewIDReport) AS IDItem, t.TableSchema, COALESCE(t.Description, v.ViewName) AS Name, COALESCE(t.Description, v.ViewName) AS Description, CAST(CASE WHEN rt.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsView, rt.IDReportTable, t.TableName AS DictTableName FROM dbo.ReportTable rt LEFT OUTER JOIN dbo.DictTable t ON t.IDDictTable = rt.IDDictTable LEFT OUTER JOIN dbo.[View] v ON v.IDReport = rt.ViewIDReport WHERE (rt.IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName)) AND (rt.IDDictTable IS NOT NULL OR rt.ViewIDReport IS NOT NULL) ORDER BY rt.Sequence"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewReportItem", new string[] {
                        "IDItem",
                        "TableSchema",
                        "Name",
                        "Description",
                        "IsView",
                        "IDReportTable",
                        "DictTableName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable();
            this.FillBy(2, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetDataByViewName(string viewName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemDataTable();
            this.FillBy(3, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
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
    public partial class ViewReportItemColumnTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT c.Description, CAST(NULL AS int) AS GroupByOrder, CAST(NULL AS tinyint) AS GroupFunction, CAST(NULL AS int) AS SortNum, CAST(NULL AS bit) AS SortDirection, c.Sequence, c.Sequence AS OutputSequence, CAST(NULL AS int) AS SubtotalFunction, c.Description AS Name, c.DataType, c.MaxLength, c.IDDictColumn AS IDColumn, t.Description AS TableDescription, CAST(0 AS bit) AS IsComputedField, c.Selected AS IsSelected, CAST(0 AS bit) AS Exclude, CAST(NULL AS tinyint) AS ColumnType, CAST(NULL AS int) AS IDViewReportColumn, CAST(NULL AS nvarchar(max)) AS Formula, CAST(0 AS bit) AS ReplaceNull, CAST(0 AS bit) AS ForceDataType, CAST(NULL AS int) AS IDReportColumn, CAST(0 AS bit) AS IsUsedInDrilldowns FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable",
                    "SELECT rc.Description, rc.GroupByOrder, rc.GroupFunction, rc.SortNum, rc.SortDirection, rc.Sequence, rc.OutputSequence, rc.SubtotalFunction, COALESCE(c.Description, cf.Name, vc.Description) AS Name, c.DataType, c.MaxLength, COALESCE(rc.IDDictColumn, rc.IDComputedField, rc.IDViewReportColumn) AS IDColumn, COALESCE(t.Description, v.ViewName) AS TableDescription, CAST(CASE WHEN rc.IDComputedField IS NULL THEN 0 ELSE 1 END AS bit) AS IsComputedField, rc.IsSelected, rc.Exclude, rc.ColumnType, rc.IDViewReportColumn, CAST(cf.Formula AS nvarchar(max)) AS Formula, ISNULL(cf.ReplaceNULL, 0) AS ReplaceNull, ISNULL(cf.ForceDataType, 0) AS ForceDataType, rc.IDReportColumn, CAST(0 AS bit) AS IsUsedInDrilldowns FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable LEFT OUTER JOIN dbo.DictColumn c ON c.IDDictColumn = rc.IDDictColumn LEFT OUTER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable LEFT OUTER JOIN dbo.ComputedField cf ON cf.IDComputedField = rc.IDComputedField LEFT OUTER JOIN dbo.ReportColumn vc ON vc.IDReportColumn = rc.IDViewReportColumn LEFT OUTER JOIN dbo.[View] v ON v.IDReport = rt.ViewIDReport WHERE (rt.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)) ORDER BY rc.Sequence",
                    "SELECT c.Description, CAST(NULL AS int) AS GroupByOrder, CAST(NULL AS tinyint) AS GroupFunction, CAST(NULL AS int) AS SortNum, CAST(NULL AS bit) AS SortDirection, c.Sequence, c.Sequence AS OutputSequence, CAST(NULL AS int) AS SubtotalFunction, c.Description AS Name, c.DataType, c.MaxLength, c.IDDictColumn AS IDColumn, t.Description AS TableDescription, CAST(0 AS bit) AS IsComputedField, c.Selected AS IsSelected, CAST(0 AS bit) AS Exclude, CAST(NULL AS tinyint) AS ColumnType, CAST(NULL AS int) AS IDViewReportColumn, CAST(NULL AS nvarchar(max)) AS Formula, CAST(0 AS bit) AS ReplaceNull, CAST(0 AS bit) AS ForceDataType, CAST(NULL AS int) AS IDReportColumn, CAST(0 AS bit) AS IsUsedInDrilldowns FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (c.IDDictTable = @idDictTable) ORDER BY c.Sequence",
                    "SELECT rc.Description, rc.GroupByOrder, rc.GroupFunction, rc.SortNum, rc.SortDirection, rc.Sequence, rc.OutputSequence, rc.SubtotalFunction, rc.Description AS Name, c.DataType, c.MaxLength, COALESCE(rc.IDDictColumn, rc.IDComputedField, rc.IDViewReportColumn) AS IDColumn, COALESCE(t.Description, v.ViewName) AS TableDescription, CAST(0 AS bit) AS IsComputedField, rc.IsSelected, rc.Exclude, rc.ColumnType, rc.IDReportColumn AS IDViewReportColumn, CAST(cf.Formula AS nvarchar(max)) AS Formula, ISNULL(cf.ReplaceNULL, 0) AS ReplaceNull, ISNULL(cf.ForceDataType, 0) AS ForceDataType, CAST(NULL AS int) AS IDReportColumn, CAST(0 AS bit) AS IsUsedInDrilldowns FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable LEFT OUTER JOIN dbo.DictColumn c ON c.IDDictColumn = rc.IDDictColumn LEFT OUTER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable LEFT OUTER JOIN dbo.ComputedField cf ON cf.IDComputedField = rc.IDComputedField LEFT OUTER JOIN dbo.ReportColumn vc ON vc.IDReportColumn = rc.IDViewReportColumn LEFT OUTER JOIN dbo.[View] v ON v.IDReport = rt.ViewIDReport WHERE (rt.IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName)) ORDER BY rc.Sequence",
                    "SELECT rc.Description, rc.GroupByOrder, rc.GroupFunction, rc.SortNum, rc.SortDirection, rc.Sequence, rc.OutputSequence, rc.SubtotalFunction, COALESCE(c.Description, cf.Name, vc.Description) AS Name, c.DataType, c.MaxLength, COALESCE(rc.IDDictColumn, rc.IDComputedField, rc.IDViewReportColumn) AS IDColumn, COALESCE(t.Description, v.ViewName) AS TableDescription, CAST(CASE WHEN rc.IDComputedField IS NULL THEN 0 ELSE 1 END AS bit) AS IsComputedField, rc.IsSelected, rc.Exclude, rc.ColumnType, rc.IDViewReportColumn, CAST(cf.Formula AS nvarchar(max)) AS Formula, ISNULL(cf.ReplaceNULL, 0) AS ReplaceNull, ISNULL(cf.ForceDataType, 0) AS ForceDataType, rc.IDReportColumn, CAST(0 AS bit) AS IsUsedInDrilldowns FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable LEFT OUTER JOIN dbo.DictColumn c ON c.IDDictColumn = rc.IDDictColumn LEFT OUTER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable LEFT OUTER JOIN dbo.ComputedField cf ON cf.IDComputedField = rc.IDComputedField LEFT OUTER JOIN dbo.ReportColumn vc ON vc.IDReportColumn = rc.IDViewReportColumn LEFT OUTER JOIN dbo.[View] v ON v.IDReport = rt.ViewIDReport WHERE (rc.IDReportTable = @idReportTable) ORDER BY rc.Sequence"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewReportItemColumn", new string[] {
                        "Description",
                        "GroupByOrder",
                        "GroupFunction",
                        "SortNum",
                        "SortDirection",
                        "Sequence",
                        "OutputSequence",
                        "SubtotalFunction",
                        "Name",
                        "DataType",
                        "MaxLength",
                        "IDColumn",
                        "TableDescription",
                        "IsComputedField",
                        "IsSelected",
                        "Exclude",
                        "ColumnType",
                        "IDViewReportColumn",
                        "Formula",
                        "ReplaceNull",
                        "ForceDataType",
                        "IDReportColumn",
                        "IsUsedInDrilldowns"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable GetDataByEPName(string dictName, string epName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName", "@epName"}, dictName, epName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable GetDataByIDDictTable(int idDictTable) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable();
            this.FillBy(2, dataTable, new string[] {"@idDictTable"}, idDictTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable GetDataByViewName(string viewName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable();
            this.FillBy(3, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable OpenReportTable(int idReportTable) {
            global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable();
            this.FillBy(4, dataTable, new string[] {"@idReportTable"}, idReportTable);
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
    public partial class ViewReportRelationTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT tp.Description AS ARTtablePrimaryDesc, ts.Description AS ARTtableSecondaryDesc, cp.Description AS ARTcolumnPrimaryDesc, cs.Description AS ARTcolumnSecondaryDesc, r.IDTablePrimary AS IDItemPrimary, r.IDTableSecondary AS IDItemSecondary, cp.Description AS PrimaryColumnName, cs.Description AS SecondaryColumnName, r.RelationType, d.Operator, CAST(1 AS bit) AS CanAddToDictionary, CAST(0 AS bit) AS IsViewPrimary, CAST(0 AS bit) AS IsViewSecondary, CAST(NULL AS int) AS IDReportTablePrimary, CAST(NULL AS int) AS IDReportTableSecondary FROM dbo.DictRelation r INNER JOIN dbo.DictRelationDetails d ON d.IDDictRelation = r.IDDictRelation INNER JOIN dbo.DictTable tp ON tp.IDDictTable = r.IDTablePrimary INNER JOIN dbo.DictTable ts ON ts.IDDictTable = r.IDTableSecondary INNER JOIN dbo.DictColumn cp ON cp.IDDictColumn = d.IDColumnPrimary INNER JOIN dbo.DictColumn cs ON cs.IDDictColumn = d.IDColumnSecondary",
                    "SELECT tp.Description AS ARTtablePrimaryDesc, ts.Description AS ARTtableSecondaryDesc, cp.Description AS ARTcolumnPrimaryDesc, cs.Description AS ARTcolumnSecondaryDesc, r.IDTablePrimary AS IDItemPrimary, r.IDTableSecondary AS IDItemSecondary, cp.Description AS PrimaryColumnName, cs.Description AS SecondaryColumnName, r.RelationType, d.Operator, CAST(1 AS bit) AS CanAddToDictionary, CAST(0 AS bit) AS IsViewPrimary, CAST(0 AS bit) AS IsViewSecondary, CAST(NULL AS int) AS IDReportTablePrimary, CAST(NULL AS int) AS IDReportTableSecondary FROM dbo.DictRelation r INNER JOIN dbo.DictRelationDetails d ON d.IDDictRelation = r.IDDictRelation INNER JOIN dbo.DictTable tp ON tp.IDDictTable = r.IDTablePrimary INNER JOIN dbo.DictTable ts ON ts.IDDictTable = r.IDTableSecondary INNER JOIN dbo.DictColumn cp ON cp.IDDictColumn = d.IDColumnPrimary INNER JOIN dbo.DictColumn cs ON cs.IDDictColumn = d.IDColumnSecondary WHERE (tp.DictName = @dictName)",
                    "SELECT COALESCE(tp.Description, vp.ViewName) AS ARTtablePrimaryDesc, COALESCE(ts.Description, vs.ViewName) AS ARTtableSecondaryDesc, cp.Description AS ARTcolumnPrimaryDesc, cs.Description AS ARTcolumnSecondaryDesc, COALESCE(rtp.IDDictTable, rtp.ViewIDReport) AS IDItemPrimary, COALESCE(rts.IDDictTable, rts.ViewIDReport) AS IDItemSecondary, COALESCE(dcp.Description, cp.Description) AS PrimaryColumnName, COALESCE(dcs.Description, cs.Description) AS SecondaryColumnName, r.RelationType, d.Operator, CAST(CASE WHEN rtp.ViewIDReport IS NULL AND rts.ViewIDReport IS NULL THEN 1 ELSE 0 END AS bit) AS CanAddToDictionary, CAST(CASE WHEN rtp.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsViewPrimary, CAST(CASE WHEN rts.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsViewSecondary, r.IDReportTablePrimary, r.IDReportTableSecondary FROM dbo.ReportRelation r INNER JOIN dbo.ReportRelationDetails d ON d.IDReportRelation = r.IDReportRelation INNER JOIN dbo.ReportTable rtp ON rtp.IDReportTable = r.IDReportTablePrimary INNER JOIN dbo.ReportTable rts ON rts.IDReportTable = r.IDReportTableSecondary LEFT OUTER JOIN dbo.DictTable tp ON tp.IDDictTable = rtp.IDDictTable LEFT OUTER JOIN dbo.DictTable ts ON ts.IDDictTable = rts.IDDictTable LEFT OUTER JOIN dbo.[View] vp ON vp.IDReport = rtp.ViewIDReport LEFT OUTER JOIN dbo.[View] vs ON vs.IDReport = rts.ViewIDReport INNER JOIN dbo.ReportColumn cp ON cp.IDReportColumn = d.IDReportColumnPrimary INNER JOIN dbo.ReportColumn cs ON cs.IDReportColumn = d.IDReportColumnSecondary LEFT OUTER JOIN dbo.DictColumn dcp ON dcp.IDDictColumn = cp.IDDictColumn LEFT OUTER JOIN dbo.DictColumn dcs ON dcs.IDDictColumn = cs.IDDictColumn WHERE (rtp.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))",
                    "SELECT COALESCE(tp.Description, vp.ViewName) AS ARTtablePrimaryDesc, COALESCE(ts.Description, vs.ViewName) AS ARTtableSecondaryDesc, cp.Description AS ARTcolumnPrimaryDesc, cs.Description AS ARTcolumnSecondaryDesc, COALESCE(rtp.IDDictTable, rtp.ViewIDReport) AS IDItemPrimary, COALESCE(rts.IDDictTable, rts.ViewIDReport) AS IDItemSecondary, COALESCE(dcp.Description, cp.Description) AS PrimaryColumnName, COALESCE(dcs.Description, cs.Description) AS SecondaryColumnName, r.RelationType, d.Operator, CAST(CASE WHEN rtp.ViewIDReport IS NULL AND rts.ViewIDReport IS NULL THEN 1 ELSE 0 END AS bit) AS CanAddToDictionary, CAST(CASE WHEN rtp.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsViewPrimary, CAST(CASE WHEN rts.ViewIDReport IS NULL THEN 0 ELSE 1 END AS bit) AS IsViewSecondary, r.IDReportTablePrimary, r.IDReportTableSecondary FROM dbo.ReportRelation r INNER JOIN dbo.ReportRelationDetails d ON d.IDReportRelation = r.IDReportRelation INNER JOIN dbo.ReportTable rtp ON rtp.IDReportTable = r.IDReportTablePrimary INNER JOIN dbo.ReportTable rts ON rts.IDReportTable = r.IDReportTableSecondary LEFT OUTER JOIN dbo.DictTable tp ON tp.IDDictTable = rtp.IDDictTable LEFT OUTER JOIN dbo.DictTable ts ON ts.IDDictTable = rts.IDDictTable LEFT OUTER JOIN dbo.[View] vp ON vp.IDReport = rtp.ViewIDReport LEFT OUTER JOIN dbo.[View] vs ON vs.IDReport = rts.ViewIDReport INNER JOIN dbo.ReportColumn cp ON cp.IDReportColumn = d.IDReportColumnPrimary INNER JOIN dbo.ReportColumn cs ON cs.IDReportColumn = d.IDReportColumnSecondary LEFT OUTER JOIN dbo.DictColumn dcp ON dcp.IDDictColumn = cp.IDDictColumn LEFT OUTER JOIN dbo.DictColumn dcs ON dcs.IDDictColumn = cs.IDDictColumn WHERE (rtp.IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewReportRelation", new string[] {
                        "ARTtablePrimaryDesc",
                        "ARTtableSecondaryDesc",
                        "ARTcolumnPrimaryDesc",
                        "ARTcolumnSecondaryDesc",
                        "IDItemPrimary",
                        "IDItemSecondary",
                        "PrimaryColumnName",
                        "SecondaryColumnName",
                        "RelationType",
                        "Operator",
                        "CanAddToDictionary",
                        "IsViewPrimary",
                        "IsViewSecondary",
                        "IDReportTablePrimary",
                        "IDReportTableSecondary"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable OpenEP(string epName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable();
            this.FillBy(2, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable OpenView(string viewName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable();
            this.FillBy(3, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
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
    public partial class ViewViewListTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT v.ViewName, r.CreatorName, r.DictName, v.AllowModify, v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport",
                    "SELECT v.ViewName, r.CreatorName, r.DictName, v.AllowModify, v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport",
                    "SELECT v.ViewName, r.CreatorName, r.DictName, v.AllowModify, v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE (r.DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewViewList", new string[] {
                        "ViewName",
                        "CreatorName",
                        "DictName",
                        "AllowModify",
                        "IDReport"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable GetAllData() {
            global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable();
            this.FillBy(1, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewViewListDataTable();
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
    public partial class DepReportsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DISTINCT ViewIDReport AS IDReport FROM dbo.ReportTable WHERE (ViewIDReport IS NOT NULL)",
                    "SELECT DISTINCT IDReport FROM dbo.ReportTable WHERE (ViewIDReport = @idReport)",
                    "SELECT DISTINCT ViewIDReport AS IDReport FROM dbo.ReportTable WHERE (IDReport = @idReport) AND (ViewIDReport IS NOT NULL)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DepReports", new string[] {
                        "IDReport"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.DepReportsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.DepReportsDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.DepReportsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.DepReportsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.DepReportsDataTable GetParentReports(int idReport) {
            global::eXPorter2DataSets.dsViewReport.DepReportsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.DepReportsDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.DepReportsDataTable GetChildReports(int idReport) {
            global::eXPorter2DataSets.dsViewReport.DepReportsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.DepReportsDataTable();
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
    public partial class ViewEPListTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, r.CreatorName, CAST(CASE WHEN e.UserQuery IS NULL THEN 0 ELSE 1 END AS bit) AS SqlModified, e.AllowModify, e.DateLastRun, e.IsHiddenFromMediumUsers FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport",
                    "SELECT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, r.CreatorName, CAST(CASE WHEN e.UserQuery IS NULL THEN 0 ELSE 1 END AS bit) AS SqlModified, e.AllowModify, e.DateLastRun, e.IsHiddenFromMediumUsers FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport",
                    "SELECT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, r.CreatorName, CAST(CASE WHEN e.UserQuery IS NULL THEN 0 ELSE 1 END AS bit) AS SqlModified, e.AllowModify, e.DateLastRun, e.IsHiddenFromMediumUsers FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE ((o.UserName = @userName) OR e.IDReport IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName)) OR e.IDReport IN (SELECT g.EPIDReport FROM dbo.UsergroupEP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName)",
                    "SELECT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, r.CreatorName, CAST(CASE WHEN e.UserQuery IS NULL THEN 0 ELSE 1 END AS bit) AS SqlModified, e.AllowModify, e.DateLastRun, e.IsHiddenFromMediumUsers FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE (r.DictName = @dictName) AND (((o.UserName = @userName) OR e.IDReport IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName)) OR e.IDReport IN (SELECT g.EPIDReport FROM dbo.UsergroupEP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName WHERE u.UserName = @userName))",
                    "SELECT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, r.CreatorName, CAST(CASE WHEN e.UserQuery IS NULL THEN 0 ELSE 1 END AS bit) AS SqlModified, e.AllowModify, e.DateLastRun, e.IsHiddenFromMediumUsers FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE (r.DictName = @dictName) AND ((o.UserName = @userName) OR e.IDReport IN (SELECT EPIDReport FROM dbo.UserEP WHERE UserName = @userName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewEPList", new string[] {
                        "EPName",
                        "Owner",
                        "DateCreated",
                        "DateModified",
                        "EPTypeName",
                        "DictName",
                        "IDReport",
                        "CreatorName",
                        "SqlModified",
                        "AllowModify",
                        "DateLastRun",
                        "IsHiddenFromMediumUsers"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetAllData() {
            global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable();
            this.FillBy(1, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetDataByUserNameAndDictName(string dictName, string userName) {
            global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable();
            this.FillBy(3, dataTable, new string[] {"@dictName", "@userName"}, dictName, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetDataByUserAndDictOnly(string dictName, string userName) {
            global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPListDataTable();
            this.FillBy(4, dataTable, new string[] {"@dictName", "@userName"}, dictName, userName);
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
    public partial class ViewReportCriteriaTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT rc.IDReportCriteria, rc.AndOr, rc.BracketLevel, rc.AndOrLevel, rc.Operation, rc.IDComputedField, rc.IDReportColumn_list, rc.IDVarRuntimeMin, rc.IDVarRuntimeMax, rc.IDVarPredefinedMin, rc.IDVarPredefinedMax, rc.IDVarRuntime, rc.IDVarPredefined, rc.IDReportColumnValue, rc.ValueList, rc.ValueMin, rc.ValueMax, rc.ValueSingle, rc.Sequence, rc.IDReportColumn, col.IDReportTable, col.Description AS ColumnDesc, col.ColumnType FROM dbo.ReportCriteria rc LEFT OUTER JOIN dbo.ReportColumn col ON col.IDReportColumn = rc.IDReportColumn",
                    "SELECT rc.IDReportCriteria, rc.AndOr, rc.BracketLevel, rc.AndOrLevel, rc.Operation, rc.IDComputedField, rc.IDReportColumn_list, rc.IDVarRuntimeMin, rc.IDVarRuntimeMax, rc.IDVarPredefinedMin, rc.IDVarPredefinedMax, rc.IDVarRuntime, rc.IDVarPredefined, rc.IDReportColumnValue, rc.ValueList, rc.ValueMin, rc.ValueMax, rc.ValueSingle, rc.Sequence, rc.IDReportColumn, col.IDReportTable, col.Description AS ColumnDesc, col.ColumnType FROM dbo.ReportCriteria rc LEFT OUTER JOIN dbo.ReportColumn col ON col.IDReportColumn = rc.IDReportColumn WHERE rc.IDReportCriteria IN (SELECT c2.IDReportCriteria FROM dbo.ReportCriteria c2 INNER JOIN dbo.ReportColumn k ON k.IDReportColumn = c2.IDReportColumn INNER JOIN dbo.ReportTable t ON t.IDReportTable = k.IDReportTable WHERE t.IDReport = @idReport) OR rc.IDComputedField IN (SELECT IDComputedField FROM dbo.ComputedField WHERE IDReport = @idReport) ORDER BY rc.Sequence"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewReportCriteria", new string[] {
                        "IDReportCriteria",
                        "AndOr",
                        "BracketLevel",
                        "AndOrLevel",
                        "Operation",
                        "IDComputedField",
                        "IDReportColumn_list",
                        "IDVarRuntimeMin",
                        "IDVarRuntimeMax",
                        "IDVarPredefinedMin",
                        "IDVarPredefinedMax",
                        "IDVarRuntime",
                        "IDVarPredefined",
                        "IDReportColumnValue",
                        "ValueList",
                        "ValueMin",
                        "ValueMax",
                        "ValueSingle",
                        "Sequence",
                        "IDReportTable",
                        "ColumnDesc",
                        "ColumnType"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable GetDataByIDReport(int idReport) {
            global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewReportCriteriaDataTable();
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
    public partial class EPUserQueryTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, UserQuery FROM dbo.EP",
                    "SELECT IDReport, UserQuery FROM dbo.EP WHERE (IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPUserQuery", new string[] {
                        "IDReport",
                        "UserQuery"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable GetDataByEPIDReport(int idReport) {
            global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.EPUserQueryDataTable();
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
    public partial class ReportQueryTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT Query, IDReport, QueryForUseInUserQuery, QueryForDrilldown FROM dbo.Report",
                    "SELECT Query, IDReport, QueryForUseInUserQuery, QueryForDrilldown FROM dbo.Report WHERE (IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportQuery", new string[] {
                        "Query",
                        "IDReport",
                        "QueryForUseInUserQuery",
                        "QueryForDrilldown"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable GetDataByIDReport(int idReport) {
            global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportQueryDataTable();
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
    public partial class TableInquiryTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT Name, Owner FROM dbo.[TableInquiry]",
                    "SELECT DISTINCT e.EPName AS Name, o.UserName AS Owner FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReport = r.IDReport INNER JOIN dbo.DictTable t ON t.IDDictTable = rt.IDDictTable WHERE (t.DictName = @dictName) AND (ISNULL(t.TableSchema, '') = ISNULL(@tableSchema, '')) AND (t.TableName = @tableName)",
                    "SELECT DISTINCT vr.Name, vr.OwnerName AS Owner FROM dbo.VarRuntime vr INNER JOIN dbo.DictColumn c ON c.IDDictColumn IN (vr.IDDictColumn_value, vr.IDDictColumn_desc) INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName) AND (ISNULL(t.TableSchema, '') = ISNULL(@tableSchema, '')) AND (t.TableName = @tableName)",
                    "SELECT DISTINCT v.ViewName AS Name, r.CreatorName AS Owner FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport INNER JOIN dbo.ReportTable rt ON rt.IDReport = r.IDReport INNER JOIN dbo.DictTable t ON t.IDDictTable = rt.IDDictTable WHERE (t.DictName = @dictName) AND (ISNULL(t.TableSchema, '') = ISNULL(@tableSchema, '')) AND (t.TableName = @tableName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "TableInquiry", new string[] {
                        "Name",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable GetDataForEPs(string dictName, string tableSchema, string tableName) {
            global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName", "@tableSchema", "@tableName"}, dictName, tableSchema, tableName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable GetDataForVars(string dictName, string tableSchema, string tableName) {
            global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName", "@tableSchema", "@tableName"}, dictName, tableSchema, tableName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable GetDataForViews(string dictName, string tableSchema, string tableName) {
            global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.TableInquiryDataTable();
            this.FillBy(3, dataTable, new string[] {"@dictName", "@tableSchema", "@tableName"}, dictName, tableSchema, tableName);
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
    public partial class ViewEPsAvailViaGroupTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, OwnerName, UsergroupName FROM dbo.[ViewEPsAvailViaGroup]",
                    "SELECT e.EPName, o.UserName AS OwnerName, g.UsergroupName FROM dbo.UsergroupEP g INNER JOIN dbo.[User] u ON u.UsergroupName = g.UsergroupName INNER JOIN dbo.EP e ON e.IDReport = g.EPIDReport INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE (u.UserName = @userName) AND (r.DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewEPsAvailViaGroup", new string[] {
                        "EPName",
                        "OwnerName",
                        "UsergroupName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable GetDataByUserNameAndDictName(string userName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@dictName"}, userName, dictName);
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
    public partial class ReportDetailsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT r.IDReport, r.UseDistinct, r.CreatorName AS Owner, CAST(1 AS bit) AS AllowModify FROM dbo.Report r",
                    "SELECT r.IDReport, r.UseDistinct, r.CreatorName AS Owner, v.AllowModify FROM dbo.Report r INNER JOIN dbo.[View] v ON v.IDReport = r.IDReport WHERE (r.IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName))",
                    "SELECT r.IDReport, r.UseDistinct, o.UserName AS Owner, e.AllowModify FROM dbo.Report r INNER JOIN dbo.EP e ON e.IDReport = r.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = r.IDReport WHERE (r.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportDetails", new string[] {
                        "IDReport",
                        "UseDistinct",
                        "Owner",
                        "AllowModify"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable GetDataByViewName(string viewName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable();
            this.FillBy(1, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportDetailsDataTable();
            this.FillBy(2, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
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
    public partial class ReportsByVariableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, ViewName, EPName, DictName FROM dbo.[ReportsByVariable]",
                    "SELECT DISTINCT r.IDReport, v.ViewName, e.EPName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarPredefined IN (c.IDVarPredefined, c.IDVarPredefinedMin, c.IDVarPredefinedMax)) UNION SELECT cf.IDReport FROM dbo.ComputedFieldVarPredefined x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarPredefined = @idVarPredefined))",
                    "SELECT DISTINCT r.IDReport, v.ViewName, e.EPName, r.DictName FROM dbo.Report r LEFT OUTER JOIN dbo.[View] v ON v.IDReport = r.IDReport LEFT OUTER JOIN dbo.EP e ON e.IDReport = r.IDReport WHERE r.IDReport IN (SELECT rt.IDReport FROM dbo.ReportCriteria c INNER JOIN dbo.ReportColumn rc ON rc.IDReportColumn = c.IDReportColumn INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (@idVarRuntime IN (c.IDVarRuntime, c.IDVarRuntimeMin, c.IDVarRuntimeMax)) UNION SELECT cf.IDReport FROM dbo.ComputedFieldVarRuntime x INNER JOIN dbo.ComputedField cf ON cf.IDComputedField = x.IDComputedField WHERE (x.IDVarRuntime = @idVarRuntime))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportsByVariable", new string[] {
                        "IDReport",
                        "ViewName",
                        "EPName",
                        "DictName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable GetDataByIDVarPredefined(int? idVarPredefined) {
            global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable();
            this.FillBy(1, dataTable, new string[] {"@idVarPredefined"}, idVarPredefined);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable GetDataByIDVarRuntime(int? idVarRuntime) {
            global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ReportsByVariableDataTable();
            this.FillBy(2, dataTable, new string[] {"@idVarRuntime"}, idVarRuntime);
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
    public partial class VariableIDTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT VariableID FROM dbo.[VariableID]",
                    "SELECT IDVarPredefined AS VariableID FROM dbo.VarPredefined WHERE (OwnerName = @ownerName)",
                    "SELECT IDVarRuntime AS VariableID FROM dbo.VarRuntime WHERE (OwnerName = @ownerName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "VariableID", new string[] {
                        "VariableID"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.VariableIDDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.VariableIDDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.VariableIDDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.VariableIDDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.VariableIDDataTable GetIDPreVarsByOwnerName(string ownerName) {
            global::eXPorter2DataSets.dsViewReport.VariableIDDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.VariableIDDataTable();
            this.FillBy(1, dataTable, new string[] {"@ownerName"}, ownerName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.VariableIDDataTable GetIDRunVarsByOwnerName(string ownerName) {
            global::eXPorter2DataSets.dsViewReport.VariableIDDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.VariableIDDataTable();
            this.FillBy(2, dataTable, new string[] {"@ownerName"}, ownerName);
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
    public partial class ViewInfoTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT ViewName, DictName, Owner, AllowModify FROM dbo.[ViewInfo]",
                    "SELECT v.ViewName, r.DictName, r.CreatorName AS Owner, v.AllowModify FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE (v.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewInfo", new string[] {
                        "ViewName",
                        "DictName",
                        "Owner",
                        "AllowModify"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable GetDataByViewIDReport(int? idReport) {
            global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.ViewInfoDataTable();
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
    public partial class EPInfoTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPName, DictName, Owner FROM dbo.[EPInfo]",
                    "SELECT e.EPName, r.DictName, o.UserName AS Owner FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE (e.IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPInfo", new string[] {
                        "EPName",
                        "DictName",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.EPInfoDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.EPInfoDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.EPInfoDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.EPInfoDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.EPInfoDataTable GetDataByEPIDReport(int? idReport) {
            global::eXPorter2DataSets.dsViewReport.EPInfoDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.EPInfoDataTable();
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
    public partial class OwnEPListTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DISTINCT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, l.LPName, r.CreatorName FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport LEFT OUTER JOIN dbo.LPLineParamEP p ON p.IDReport = e.IDReport LEFT OUTER JOIN dbo.LPLine l ON l.IDLPLine = p.IDLPLine",
                    "SELECT DISTINCT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, l.LPName, r.CreatorName FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport LEFT OUTER JOIN dbo.LPLineParamEP p ON p.IDReport = e.IDReport LEFT OUTER JOIN dbo.LPLine l ON l.IDLPLine = p.IDLPLine",
                    "SELECT DISTINCT e.EPName, o.UserName AS Owner, r.DateCreated, r.DateModified, e.EPTypeName, r.DictName, e.IDReport, l.LPName, r.CreatorName FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport LEFT OUTER JOIN dbo.LPLineParamEP p ON p.IDReport = e.IDReport LEFT OUTER JOIN dbo.LPLine l ON l.IDLPLine = p.IDLPLine WHERE (@xmlData LIKE N'%LPName=\"' + l.LPName + N'\"%')"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnEPList", new string[] {
                        "EPName",
                        "Owner",
                        "DateCreated",
                        "DateModified",
                        "EPTypeName",
                        "DictName",
                        "IDReport",
                        "LPName",
                        "CreatorName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable GetData() {
            global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable GetAllData() {
            global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable();
            this.FillBy(1, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable GetDataByLPs(string xmlData) {
            global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable dataTable = new global::eXPorter2DataSets.dsViewReport.OwnEPListDataTable();
            this.FillBy(2, dataTable, new string[] {"@xmlData"}, xmlData);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
