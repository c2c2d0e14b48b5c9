#pragma warning disable 1591

namespace eXPorter2DataSets.dsViewDictTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewUsersTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT u.*, CAST(NULL AS nvarchar(50)) AS ARTRole, CAST(NULL AS nvarchar(50)) AS ARTUserType, CAST(NULL AS nvarchar(50)) AS ARTReportRole, CAST(NULL AS nvarchar(50)) AS ARTDashboardUserType, CAST(NULL AS nvarchar(50)) AS ARTDrilldownUserType, CAST(NULL AS nvarchar(50)) AS ARTScorecardUserType, CAST(NULL AS nvarchar(50)) AS ARTProUserType FROM dbo.[User] u"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewUsers", new string[] {
                        "UserName",
                        "Password",
                        "FullName",
                        "Email",
                        "IsAdmin",
                        "IsDesigner",
                        "IsNonDesigner",
                        "IsDashDesigner",
                        "IsDashUser",
                        "UsergroupName",
                        "LastRole",
                        "Lang",
                        "DefWorkbook",
                        "DefSheet",
                        "PreviewRecCount",
                        "UserType",
                        "RuntimeVarListLimit",
                        "DashboardNameDef",
                        "AllowModifySQL",
                        "AllowInteractiveFileCopy",
                        "SMSAddress",
                        "CSSName",
                        "PagesizeEPs",
                        "PagesizeLPs",
                        "PagesizeOutputs",
                        "ShowColDictName",
                        "ShowColRunVar",
                        "ShowColEPType",
                        "ShowColLPType",
                        "ShowColSize",
                        "ShowColType",
                        "ShowColDateMod",
                        "ShowColEPLastRun",
                        "ShowColLPLastRun",
                        "Active",
                        "ReplaceNullColumnsDef",
                        "TrimColumnsDef",
                        "CriteriasCIDef",
                        "TrimCriteriasDef",
                        "IsDrillDesigner",
                        "IsDrillUser",
                        "CountAllRowsInPreview",
                        "DisplayDemoDashboards",
                        "DisplayDemoDrilldowns",
                        "IsKpiDesigner",
                        "IsKpiUser",
                        "IsProDesigner",
                        "IsProUser",
                        "DisplayDemoKpis",
                        "ARTRole",
                        "ARTUserType",
                        "ARTReportRole",
                        "ARTDashboardUserType",
                        "ARTDrilldownUserType",
                        "ARTScorecardUserType",
                        "ARTProUserType"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewUsersDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewUsersDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewUsersDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewUsersDataTable();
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
    public partial class ViewDictionariesTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT d.DictName, d.DSN, d.DriverName AS DatabaseType, d.DateCreated, d.DateModified, d.CreatorName, o.UserName AS Owner FROM dbo.Dictionary d LEFT OUTER JOIN dbo.OwnershipDict o ON o.DictName = d.DictName",
                    "SELECT d.DictName, d.DSN, d.DriverName AS DatabaseType, d.DateCreated, d.DateModified, d.CreatorName, o.UserName AS Owner FROM dbo.Dictionary d LEFT OUTER JOIN dbo.OwnershipDict o ON o.DictName = d.DictName WHERE (o.UserName = @userName) OR d.DictName IN (SELECT DictName FROM dbo.UserDict WHERE UserName = @userName) OR d.DictName IN (SELECT gd.DictName FROM dbo.UsergroupDict gd INNER JOIN dbo.[User] u ON u.UsergroupName = gd.UsergroupName WHERE u.UserName = @userName)",
                    "SELECT d.DictName, d.DSN, d.DriverName AS DatabaseType, d.DateCreated, d.DateModified, d.CreatorName, o.UserName AS Owner FROM dbo.Dictionary d LEFT OUTER JOIN dbo.OwnershipDict o ON o.DictName = d.DictName WHERE (o.UserName = @userName) OR d.DictName IN (SELECT DictName FROM dbo.UserDict WHERE UserName = @userName)",
                    "SELECT d.DictName, d.DSN, d.DriverName AS DatabaseType, d.DateCreated, d.DateModified, d.CreatorName, o.UserName AS Owner FROM dbo.Dictionary d LEFT OUTER JOIN dbo.OwnershipDict o ON o.DictName = d.DictName WHERE d.DictName IN (SELECT DictName FROM dbo.UsergroupDict WHERE UsergroupName = @usergroupName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDictionaries", new string[] {
                        "DictName",
                        "DSN",
                        "DatabaseType",
                        "DateCreated",
                        "DateModified",
                        "CreatorName",
                        "Owner"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable GetDataByUserNameAndGroup(string userName) {
            global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable GetDataByUserNameOnly(string userName) {
            global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable GetDataByUsergroup(string usergroupName) {
            global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictionariesDataTable();
            this.FillBy(3, dataTable, new string[] {"@usergroupName"}, usergroupName);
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
    public partial class ViewDictsAvailViaGroupTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictName, OwnerName, UsergroupName FROM dbo.[ViewDictsAvailViaGroup]",
                    "SELECT gd.DictName, o.UserName AS OwnerName, gd.UsergroupName FROM dbo.UsergroupDict gd INNER JOIN dbo.[User] u ON u.UsergroupName = gd.UsergroupName LEFT OUTER JOIN dbo.OwnershipDict o ON o.DictName = gd.DictName WHERE (u.UserName = @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDictsAvailViaGroup", new string[] {
                        "DictName",
                        "OwnerName",
                        "UsergroupName"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable GetDataByUsername(string userName) {
            global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictsAvailViaGroupDataTable();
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
    public partial class ViewCriteriasTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT dc.AndOr, dc.CriteriaType, dc.ValueSingle, dc.ValueMin, dc.ValueMax, dc.ValueList, dc.ApplyToAllTables, t.Description AS TableDescription, c.Description AS ColumnDescription, CAST(NULL AS nvarchar(50)) AS ARTcriteria, CAST(NULL AS nvarchar(50)) AS ARToperation, t.TableName, t.TableSchema, c.Name AS ColumnName, dc.Sequence FROM dbo.DictCriteria dc INNER JOIN dbo.DictColumn c ON c.IDDictColumn = dc.IDDictColumn INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable",
                    "SELECT dc.AndOr, dc.CriteriaType, dc.ValueSingle, dc.ValueMin, dc.ValueMax, dc.ValueList, dc.ApplyToAllTables, t.Description AS TableDescription, c.Description AS ColumnDescription, CAST(NULL AS nvarchar(50)) AS ARTcriteria, CAST(NULL AS nvarchar(50)) AS ARToperation, t.TableName, t.TableSchema, c.Name AS ColumnName, dc.Sequence FROM dbo.DictCriteria dc INNER JOIN dbo.DictColumn c ON c.IDDictColumn = dc.IDDictColumn INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName) ORDER BY dc.Sequence"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewCriterias", new string[] {
                        "AndOr",
                        "CriteriaType",
                        "ValueSingle",
                        "ValueMin",
                        "ValueMax",
                        "ValueList",
                        "ApplyToAllTables",
                        "TableDescription",
                        "ColumnDescription",
                        "ARTcriteria",
                        "ARToperation",
                        "TableName",
                        "TableSchema",
                        "ColumnName",
                        "Sequence"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable();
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
    public partial class ViewDictRelationsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT r.IDDictRelation, r.RelationType, tp.TableSchema AS TableSchemaPrimary, tp.TableName AS TableNamePrimary, tp.Description AS TableDescriptionPrimary, ts.TableSchema AS TableSchemaSecondary, ts.TableName AS TableNameSecondary, ts.Description AS TableDescriptionSecondary FROM dbo.DictRelation r INNER JOIN dbo.DictTable tp ON tp.IDDictTable = r.IDTablePrimary INNER JOIN dbo.DictTable ts ON ts.IDDictTable = r.IDTableSecondary",
                    "SELECT r.IDDictRelation, r.RelationType, tp.TableSchema AS TableSchemaPrimary, tp.TableName AS TableNamePrimary, tp.Description AS TableDescriptionPrimary, ts.TableSchema AS TableSchemaSecondary, ts.TableName AS TableNameSecondary, ts.Description AS TableDescriptionSecondary FROM dbo.DictRelation r INNER JOIN dbo.DictTable tp ON tp.IDDictTable = r.IDTablePrimary INNER JOIN dbo.DictTable ts ON ts.IDDictTable = r.IDTableSecondary WHERE (tp.DictName = @dictName) ORDER BY r.Sequence"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDictRelations", new string[] {
                        "IDDictRelation",
                        "RelationType",
                        "TableSchemaPrimary",
                        "TableNamePrimary",
                        "TableDescriptionPrimary",
                        "TableSchemaSecondary",
                        "TableNameSecondary",
                        "TableDescriptionSecondary"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictRelationsDataTable();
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
    public partial class ViewDictRelationDetailsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT d.Operator, cp.Name AS ColumnNamePrimary, cp.Description AS ColumnDescriptionPrimary, cp.DataType AS ColumnDataTypePrimary, cs.Name AS ColumnNameSecondary, cs.Description AS ColumnDescriptionSecondary, cs.DataType AS ColumnDataTypeSecondary FROM dbo.DictRelationDetails d INNER JOIN dbo.DictColumn cp ON cp.IDDictColumn = d.IDColumnPrimary INNER JOIN dbo.DictColumn cs ON cs.IDDictColumn = d.IDColumnSecondary",
                    "SELECT d.Operator, cp.Name AS ColumnNamePrimary, cp.Description AS ColumnDescriptionPrimary, cp.DataType AS ColumnDataTypePrimary, cs.Name AS ColumnNameSecondary, cs.Description AS ColumnDescriptionSecondary, cs.DataType AS ColumnDataTypeSecondary FROM dbo.DictRelationDetails d INNER JOIN dbo.DictColumn cp ON cp.IDDictColumn = d.IDColumnPrimary INNER JOIN dbo.DictColumn cs ON cs.IDDictColumn = d.IDColumnSecondary WHERE (d.IDDictRelation = @idDictRelation)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewDictRelationDetails", new string[] {
                        "Operator",
                        "ColumnNamePrimary",
                        "ColumnDescriptionPrimary",
                        "ColumnDataTypePrimary",
                        "ColumnNameSecondary",
                        "ColumnDescriptionSecondary",
                        "ColumnDataTypeSecondary"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable GetDataByIDDictRelation(int idDictRelation) {
            global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewDictRelationDetailsDataTable();
            this.FillBy(1, dataTable, new string[] {"@idDictRelation"}, idDictRelation);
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
    public partial class ViewCFsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT t.TableSchema, t.TableName, t.Description AS TableDescription, c.Name AS ColumnName, c.Description AS ColumnDescription, c.CFOperation, c.CFValue, c.IDDictColumn AS ARTid FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (c.CFOperation IS NOT NULL)",
                    "SELECT t.TableSchema, t.TableName, t.Description AS TableDescription, c.Name AS ColumnName, c.Description AS ColumnDescription, c.CFOperation, c.CFValue, c.IDDictColumn AS ARTid FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (c.CFOperation IS NOT NULL) AND (t.DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ViewCFs", new string[] {
                        "TableSchema",
                        "TableName",
                        "TableDescription",
                        "ColumnName",
                        "ColumnDescription",
                        "CFOperation",
                        "CFValue",
                        "ARTid"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.ViewCFsDataTable();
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
    public partial class SysTablesViewsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT name, owner, ARTchecked, ARTdescription, ARTname, isView, ARTsequence, remarks FROM dbo.[SysTablesViews]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "SysTablesViews", new string[] {
                        "name",
                        "owner",
                        "ARTchecked",
                        "ARTdescription",
                        "ARTname",
                        "isView",
                        "ARTsequence",
                        "remarks"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable();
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
    public partial class SysColumnsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT name, type, length, selected, ARTdescription, ARTsequence, remarks FROM dbo.[SysColumns]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "SysColumns", new string[] {
                        "name",
                        "type",
                        "length",
                        "selected",
                        "ARTdescription",
                        "ARTsequence",
                        "remarks"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.dsViewDict.SysColumnsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.dsViewDict.SysColumnsDataTable GetData() {
            global::eXPorter2DataSets.dsViewDict.SysColumnsDataTable dataTable = new global::eXPorter2DataSets.dsViewDict.SysColumnsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
