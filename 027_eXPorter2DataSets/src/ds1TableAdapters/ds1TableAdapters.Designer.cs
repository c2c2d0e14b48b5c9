#pragma warning disable 1591

namespace eXPorter2DataSets.ds1TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ComputedFieldTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDComputedField, IDReport, Name, Description, Formula, ColumnType, ReplaceNULL, ForceDataType FROM dbo.[ComputedField]",
                    "DELETE FROM dbo.ComputedField WHERE (IDReport = @idReport)",
                    "SELECT * FROM dbo.ComputedField WHERE (IDComputedField = @idComputedField)",
                    "SELECT * FROM dbo.ComputedField WHERE (IDReport = @idReport)",
                    "INSERT INTO dbo.ComputedField (IDReport, Name, Description, Formula, ColumnType, ReplaceNULL, ForceDataType) VALUES (@idReport, @name, @description, N'', @columnType, @replaceNULL, @forceDataType); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.ComputedField SET Formula = @formula WHERE (IDComputedField = @idComputedField)",
                    "UPDATE dbo.ComputedField SET Description = @description, ColumnType = @columnType, ReplaceNULL = @replaceNULL, ForceDataType = @forceDataType WHERE (IDComputedField = @idComputedField)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ComputedField", new string[] {
                        "IDComputedField",
                        "IDReport",
                        "Name",
                        "Description",
                        "Formula",
                        "ColumnType",
                        "ReplaceNULL",
                        "ForceDataType"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ComputedField] WHERE ([IDComputedField] = @Original_IDComputedField)");
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ComputedField] ([IDReport], [Name], [Description], [Formula], [ColumnType], [ReplaceNULL], [ForceDataType]) VALUES (@IDReport, @Name, @Description, @Formula, @ColumnType, @ReplaceNULL, @ForceDataType); SELECT IDComputedField, IDReport, Name, Description, Formula, ColumnType, ReplaceNULL, ForceDataType FROM dbo.[ComputedField] WHERE (IDComputedField = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Formula", global::System.Data.SqlDbType.NVarChar, "Formula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ReplaceNULL", global::System.Data.SqlDbType.Bit, "ReplaceNULL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ForceDataType", global::System.Data.SqlDbType.Bit, "ForceDataType", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ComputedField] SET [IDReport] = @IDReport, [Name] = @Name, [Description] = @Description, [Formula] = @Formula, [ColumnType] = @ColumnType, [ReplaceNULL] = @ReplaceNULL, [ForceDataType] = @ForceDataType WHERE ([IDComputedField] = @Original_IDComputedField)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Formula", global::System.Data.SqlDbType.NVarChar, "Formula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ReplaceNULL", global::System.Data.SqlDbType.Bit, "ReplaceNULL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ForceDataType", global::System.Data.SqlDbType.Bit, "ForceDataType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ComputedFieldDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldDataTable GetData() {
            global::eXPorter2DataSets.ds1.ComputedFieldDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(1, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldDataTable GetDataByIDComputedField(int? idComputedField) {
            global::eXPorter2DataSets.ds1.ComputedFieldDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldDataTable();
            this.FillBy(2, dataTable, new string[] {"@idComputedField"}, idComputedField);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.ds1.ComputedFieldDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldDataTable();
            this.FillBy(3, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(int? idReport, string name, string description, byte? columnType, bool? replaceNULL, bool? forceDataType) {
            return this.ScalarQuery(4, new string[] {"@idReport", "@name", "@description", "@columnType", "@replaceNULL", "@forceDataType"}, idReport, name, description, columnType, replaceNULL, forceDataType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateFormula(string formula, int? idComputedField) {
            return this.NonQuery(5, new string[] {"@formula", "@idComputedField"}, formula, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string description, byte? columnType, bool? replaceNULL, bool? forceDataType, int? idComputedField) {
            return this.NonQuery(6, new string[] {"@description", "@columnType", "@replaceNULL", "@forceDataType", "@idComputedField"}, description, columnType, replaceNULL, forceDataType, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ComputedFieldDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ComputedField);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ComputedFieldComputedFieldTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDComputedField, IDComputedFieldUsed FROM dbo.[ComputedFieldComputedField]",
                    "DELETE FROM dbo.ComputedFieldComputedField WHERE (IDComputedField = @idComputedField)",
                    "DELETE FROM dbo.ComputedFieldComputedField WHERE IDComputedField IN (SELECT IDComputedField FROM dbo.ComputedField WHERE IDReport = @idReport)",
                    "INSERT INTO dbo.ComputedFieldComputedField (IDComputedField, IDComputedFieldUsed) VALUES (@idComputedField, @idComputedFieldUsed)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ComputedFieldComputedField", new string[] {
                        "IDComputedField",
                        "IDComputedFieldUsed"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ComputedFieldComputedField] WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDComputedFieldUsed] = @Original_IDComputedFieldUsed)");
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedFieldUsed", global::System.Data.SqlDbType.Int, "IDComputedFieldUsed", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ComputedFieldComputedField] ([IDComputedField], [IDComputedFieldUsed]) VALUES (@IDComputedField, @IDComputedFieldUsed)");
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDComputedFieldUsed", global::System.Data.SqlDbType.Int, "IDComputedFieldUsed", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ComputedFieldComputedField] SET [IDComputedField] = @IDComputedField, [IDComputedFieldUsed] = @IDComputedFieldUsed WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDComputedFieldUsed] = @Original_IDComputedFieldUsed)");
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDComputedFieldUsed", global::System.Data.SqlDbType.Int, "IDComputedFieldUsed", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedFieldUsed", global::System.Data.SqlDbType.Int, "IDComputedFieldUsed", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable GetData() {
            global::eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDComputedField(int? idComputedField) {
            return this.NonQuery(1, new string[] {"@idComputedField"}, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(2, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idComputedField, int? idComputedFieldUsed) {
            return this.NonQuery(3, new string[] {"@idComputedField", "@idComputedFieldUsed"}, idComputedField, idComputedFieldUsed);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ComputedFieldComputedFieldDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ComputedFieldComputedField);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ComputedFieldReportColumnTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDComputedField, IDReportColumn FROM dbo.[ComputedFieldReportColumn]",
                    "DELETE FROM dbo.ComputedFieldReportColumn WHERE (IDComputedField = @idComputedField)",
                    "DELETE FROM dbo.ComputedFieldReportColumn WHERE IDComputedField IN (SELECT IDComputedField FROM dbo.ComputedField WHERE IDReport = @idReport)",
                    "INSERT INTO dbo.ComputedFieldReportColumn (IDComputedField, IDReportColumn) VALUES (@idComputedField, @idReportColumn)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ComputedFieldReportColumn", new string[] {
                        "IDComputedField",
                        "IDReportColumn"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ComputedFieldReportColumn] WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDReportColumn] = @Original_IDReportColumn)");
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ComputedFieldReportColumn] ([IDComputedField], [IDReportColumn]) VALUES (@IDComputedField, @IDReportColumn)");
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ComputedFieldReportColumn] SET [IDComputedField] = @IDComputedField, [IDReportColumn] = @IDReportColumn WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDReportColumn] = @Original_IDReportColumn)");
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable GetData() {
            global::eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDComputedField(int? idComputedField) {
            return this.NonQuery(1, new string[] {"@idComputedField"}, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(2, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idComputedField, int? idReportColumn) {
            return this.NonQuery(3, new string[] {"@idComputedField", "@idReportColumn"}, idComputedField, idReportColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ComputedFieldReportColumnDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ComputedFieldReportColumn);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ComputedFieldVarPredefinedTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDComputedField, IDVarPredefined FROM dbo.[ComputedFieldVarPredefined]",
                    "DELETE FROM dbo.ComputedFieldVarPredefined WHERE (IDComputedField = @idComputedField)",
                    "DELETE FROM dbo.ComputedFieldVarPredefined WHERE IDComputedField IN (SELECT IDComputedField FROM dbo.ComputedField WHERE IDReport = @idReport)",
                    "INSERT INTO dbo.ComputedFieldVarPredefined (IDComputedField, IDVarPredefined) VALUES (@idComputedField, @idVarPredefined)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ComputedFieldVarPredefined", new string[] {
                        "IDComputedField",
                        "IDVarPredefined"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ComputedFieldVarPredefined] WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDVarPredefined] = @Original_IDVarPredefined)");
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ComputedFieldVarPredefined] ([IDComputedField], [IDVarPredefined]) VALUES (@IDComputedField, @IDVarPredefined)");
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ComputedFieldVarPredefined] SET [IDComputedField] = @IDComputedField, [IDVarPredefined] = @IDVarPredefined WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDVarPredefined] = @Original_IDVarPredefined)");
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable GetData() {
            global::eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDComputedField(int? idComputedField) {
            return this.NonQuery(1, new string[] {"@idComputedField"}, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(2, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idComputedField, int? idVarPredefined) {
            return this.NonQuery(3, new string[] {"@idComputedField", "@idVarPredefined"}, idComputedField, idVarPredefined);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ComputedFieldVarPredefinedDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ComputedFieldVarPredefined);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ComputedFieldVarRuntimeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDComputedField, IDVarRuntime FROM dbo.[ComputedFieldVarRuntime]",
                    "DELETE FROM dbo.ComputedFieldVarRuntime WHERE (IDComputedField = @idComputedField)",
                    "DELETE FROM dbo.ComputedFieldVarRuntime WHERE IDComputedField IN (SELECT IDComputedField FROM dbo.ComputedField WHERE IDReport = @idReport)",
                    "INSERT INTO dbo.ComputedFieldVarRuntime (IDComputedField, IDVarRuntime) VALUES (@idComputedField, @idVarRuntime)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ComputedFieldVarRuntime", new string[] {
                        "IDComputedField",
                        "IDVarRuntime"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ComputedFieldVarRuntime] WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.DeleteCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ComputedFieldVarRuntime] ([IDComputedField], [IDVarRuntime]) VALUES (@IDComputedField, @IDVarRuntime)");
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ComputedFieldVarRuntime] SET [IDComputedField] = @IDComputedField, [IDVarRuntime] = @IDVarRuntime WHERE ([IDComputedField] = @Original_IDComputedField) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable GetData() {
            global::eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDComputedField(int? idComputedField) {
            return this.NonQuery(1, new string[] {"@idComputedField"}, idComputedField);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(2, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idComputedField, int? idVarRuntime) {
            return this.NonQuery(3, new string[] {"@idComputedField", "@idVarRuntime"}, idComputedField, idVarRuntime);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ComputedFieldVarRuntimeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ComputedFieldVarRuntime);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DashLPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DashboardName, LPName, Sequence FROM dbo.[DashLP]",
                    "SELECT DashboardName, LPName, Sequence FROM dbo.DashLP WHERE (DashboardName = @dashboardName) ORDER BY Sequence",
                    "DELETE FROM dbo.DashLP WHERE (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.DashLP (DashboardName, LPName, Sequence) VALUES (@dashboardName, @lpName, @sequence)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DashLP", new string[] {
                        "DashboardName",
                        "LPName",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DashLP] WHERE ([DashboardName] = @Original_DashboardName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DashLP] ([DashboardName], [LPName], [Sequence]) VALUES (@DashboardName, @LPName, @Sequence)");
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DashLP] SET [DashboardName] = @DashboardName, [LPName] = @LPName, [Sequence] = @Sequence WHERE ([DashboardName] = @Original_DashboardName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DashLPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DashLPDataTable GetData() {
            global::eXPorter2DataSets.ds1.DashLPDataTable dataTable = new global::eXPorter2DataSets.ds1.DashLPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DashLPDataTable GetDataByDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds1.DashLPDataTable dataTable = new global::eXPorter2DataSets.ds1.DashLPDataTable();
            this.FillBy(1, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDashboardName(string dashboardName) {
            return this.NonQuery(2, new string[] {"@dashboardName"}, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dashboardName, string lpName, short sequence) {
            return this.NonQuery(3, new string[] {"@dashboardName", "@lpName", "@sequence"}, dashboardName, lpName, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DashLPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DashLP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DashboardTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DashboardName, DashTypeName, ColumnsCount, Summary, DashletBGColour, DashletFGColour, CreatorName, DateCreated, ModificatorName, DateModified, AllowMultipleInstances, AllowRefresh, IsDemo FROM dbo.[Dashboard]",
                    "SELECT * FROM dbo.Dashboard WHERE (DashboardName = @dashboardName)",
                    "UPDATE dbo.Dashboard SET DashboardName = @dashboardName, DashTypeName = @dashTypeName, ColumnsCount = @columnsCount, Summary = @summary, DashletBGColour = @dashletBGColour, DashletFGColour = @dashletFGColour, ModificatorName = @modificatorName, DateModified = GETDATE(), AllowMultipleInstances = @allowMultipleInstances, AllowRefresh = @allowRefresh WHERE (DashboardName = @oldDashboardName)",
                    "DELETE FROM dbo.Dashboard WHERE (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.Dashboard (DashboardName, DashTypeName, ColumnsCount, Summary, DashletBGColour, DashletFGColour, CreatorName, DateCreated, ModificatorName, DateModified, AllowMultipleInstances, AllowRefresh, IsDemo) VALUES (@dashboardName, @dashTypeName, @columnsCount, @summary, @dashletBGColour, @dashletFGColour, @creatorName, @dateCreated, @modificatorName, @dateModified, @allowMultipleInstances, @allowRefresh, @isDemo)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Dashboard", new string[] {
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
                        "IsDemo"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Dashboard] WHERE ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Dashboard] ([DashboardName], [DashTypeName], [ColumnsCount], [Summary], [DashletBGColour], [DashletFGColour], [CreatorName], [DateCreated], [ModificatorName], [DateModified], [AllowMultipleInstances], [AllowRefresh], [IsDemo]) VALUES (@DashboardName, @DashTypeName, @ColumnsCount, @Summary, @DashletBGColour, @DashletFGColour, @CreatorName, @DateCreated, @ModificatorName, @DateModified, @AllowMultipleInstances, @AllowRefresh, @IsDemo)");
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashTypeName", global::System.Data.SqlDbType.NVarChar, "DashTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnsCount", global::System.Data.SqlDbType.SmallInt, "ColumnsCount", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Summary", global::System.Data.SqlDbType.NVarChar, "Summary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashletBGColour", global::System.Data.SqlDbType.Int, "DashletBGColour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashletFGColour", global::System.Data.SqlDbType.Int, "DashletFGColour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowMultipleInstances", global::System.Data.SqlDbType.Bit, "AllowMultipleInstances", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowRefresh", global::System.Data.SqlDbType.Bit, "AllowRefresh", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Dashboard] SET [DashboardName] = @DashboardName, [DashTypeName] = @DashTypeName, [ColumnsCount] = @ColumnsCount, [Summary] = @Summary, [DashletBGColour] = @DashletBGColour, [DashletFGColour] = @DashletFGColour, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [ModificatorName] = @ModificatorName, [DateModified] = @DateModified, [AllowMultipleInstances] = @AllowMultipleInstances, [AllowRefresh] = @AllowRefresh, [IsDemo] = @IsDemo WHERE ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashTypeName", global::System.Data.SqlDbType.NVarChar, "DashTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnsCount", global::System.Data.SqlDbType.SmallInt, "ColumnsCount", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Summary", global::System.Data.SqlDbType.NVarChar, "Summary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashletBGColour", global::System.Data.SqlDbType.Int, "DashletBGColour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashletFGColour", global::System.Data.SqlDbType.Int, "DashletFGColour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowMultipleInstances", global::System.Data.SqlDbType.Bit, "AllowMultipleInstances", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowRefresh", global::System.Data.SqlDbType.Bit, "AllowRefresh", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DashboardDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DashboardDataTable GetData() {
            global::eXPorter2DataSets.ds1.DashboardDataTable dataTable = new global::eXPorter2DataSets.ds1.DashboardDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DashboardDataTable GetDataByDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds1.DashboardDataTable dataTable = new global::eXPorter2DataSets.ds1.DashboardDataTable();
            this.FillBy(1, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string dashboardName, string dashTypeName, short columnsCount, string summary, int? dashletBGColour, int? dashletFGColour, string modificatorName, bool allowMultipleInstances, bool allowRefresh, string oldDashboardName) {
            return this.NonQuery(2, new string[] {"@dashboardName", "@dashTypeName", "@columnsCount", "@summary", "@dashletBGColour", "@dashletFGColour", "@modificatorName", "@allowMultipleInstances", "@allowRefresh", "@oldDashboardName"}, dashboardName, dashTypeName, columnsCount, summary, dashletBGColour, dashletFGColour, modificatorName, allowMultipleInstances, allowRefresh, oldDashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string dashboardName) {
            return this.NonQuery(3, new string[] {"@dashboardName"}, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dashboardName, string dashTypeName, short? columnsCount, string summary, int? dashletBGColour, int? dashletFGColour, string creatorName, System.DateTime? dateCreated, string modificatorName, System.DateTime? dateModified, bool? allowMultipleInstances, bool? allowRefresh, bool? isDemo) {
            return this.NonQuery(4, new string[] {"@dashboardName", "@dashTypeName", "@columnsCount", "@summary", "@dashletBGColour", "@dashletFGColour", "@creatorName", "@dateCreated", "@modificatorName", "@dateModified", "@allowMultipleInstances", "@allowRefresh", "@isDemo"}, dashboardName, dashTypeName, columnsCount, summary, dashletBGColour, dashletFGColour, creatorName, dateCreated, modificatorName, dateModified, allowMultipleInstances, allowRefresh, isDemo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DashboardDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Dashboard);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DashletTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DashboardName, Name, Sequence, PathImage, PathLevelsXml, Summary FROM dbo.[Dashlet]",
                    "SELECT * FROM dbo.Dashlet WHERE (DashboardName = @dashboardName) ORDER BY Sequence",
                    "DELETE FROM dbo.Dashlet WHERE (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.Dashlet (DashboardName, Name, Sequence, PathImage, PathLevelsXml, Summary) VALUES (@dashboardName, @name, @sequence, @pathImage, @pathLevelsXml, @summary)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Dashlet", new string[] {
                        "DashboardName",
                        "Name",
                        "Sequence",
                        "PathImage",
                        "PathLevelsXml",
                        "Summary"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Dashlet] WHERE ([DashboardName] = @Original_DashboardName) AND ([Name] = @Original_Name)");
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Dashlet] ([DashboardName], [Name], [Sequence], [PathImage], [PathLevelsXml], [Summary]) VALUES (@DashboardName, @Name, @Sequence, @PathImage, @PathLevelsXml, @Summary)");
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PathImage", global::System.Data.SqlDbType.NVarChar, "PathImage", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PathLevelsXml", global::System.Data.SqlDbType.NVarChar, "PathLevelsXml", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Summary", global::System.Data.SqlDbType.NVarChar, "Summary", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Dashlet] SET [DashboardName] = @DashboardName, [Name] = @Name, [Sequence] = @Sequence, [PathImage] = @PathImage, [PathLevelsXml] = @PathLevelsXml, [Summary] = @Summary WHERE ([DashboardName] = @Original_DashboardName) AND ([Name] = @Original_Name)");
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PathImage", global::System.Data.SqlDbType.NVarChar, "PathImage", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PathLevelsXml", global::System.Data.SqlDbType.NVarChar, "PathLevelsXml", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Summary", global::System.Data.SqlDbType.NVarChar, "Summary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DashletDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DashletDataTable GetData() {
            global::eXPorter2DataSets.ds1.DashletDataTable dataTable = new global::eXPorter2DataSets.ds1.DashletDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DashletDataTable GetDataByDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds1.DashletDataTable dataTable = new global::eXPorter2DataSets.ds1.DashletDataTable();
            this.FillBy(1, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDashboardName(string dashboardName) {
            return this.NonQuery(2, new string[] {"@dashboardName"}, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dashboardName, string name, short sequence, string pathImage, string pathLevelsXml, string summary) {
            return this.NonQuery(3, new string[] {"@dashboardName", "@name", "@sequence", "@pathImage", "@pathLevelsXml", "@summary"}, dashboardName, name, sequence, pathImage, pathLevelsXml, summary);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DashletDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Dashlet);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictColumnTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictColumn, IDDictTable, Name, DataType, Description, MaxLength, Selected, Sequence, CFOperation, CFValue FROM dbo.[DictColumn]",
                    "SELECT * FROM dbo.DictColumn WHERE (IDDictColumn = @idDictColumn)",
                    "SELECT c.* FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName) AND (ISNULL(t.TableSchema, '') = ISNULL(@tableSchema, '')) AND (t.TableName = @tableName) ORDER BY c.Sequence",
                    "DELETE FROM dbo.DictColumn WHERE IDDictTable IN (SELECT IDDictTable FROM dbo.DictTable WHERE DictName = @dictName)",
                    "SELECT * FROM dbo.DictColumn WHERE (IDDictTable = @idDictTable) AND (Name = @name)",
                    "INSERT INTO dbo.DictColumn (IDDictTable, Name, DataType, Description, MaxLength, Selected, Sequence, CFOperation, CFValue) VALUES (@idDictTable, @name, @dataType, @description, @maxLength, @selected, @sequence, @cfOperation, @cfValue); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.DictColumn SET DataType = @dataType, Description = @description, MaxLength = @maxLength, Selected = @selected, Sequence = @sequence, CFOperation = @cfOperation, CFValue = @cfValue WHERE (IDDictTable = @idDictTable) AND (Name = @name)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DictColumn", new string[] {
                        "IDDictColumn",
                        "IDDictTable",
                        "Name",
                        "DataType",
                        "Description",
                        "MaxLength",
                        "Selected",
                        "Sequence",
                        "CFOperation",
                        "CFValue"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DictColumn] WHERE ([IDDictColumn] = @Original_IDDictColumn)");
            AddParameter(adapter.DeleteCommand, "@Original_IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DictColumn] ([IDDictTable], [Name], [DataType], [Description], [MaxLength], [Selected], [Sequence], [CFOperation], [CFValue]) VALUES (@IDDictTable, @Name, @DataType, @Description, @MaxLength, @Selected, @Sequence, @CFOperation, @CFValue); SELECT IDDictColumn, IDDictTable, Name, DataType, Description, MaxLength, Selected, Sequence, CFOperation, CFValue FROM dbo.[DictColumn] WHERE (IDDictColumn = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DataType", global::System.Data.SqlDbType.Int, "DataType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@MaxLength", global::System.Data.SqlDbType.Int, "MaxLength", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Selected", global::System.Data.SqlDbType.Bit, "Selected", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CFOperation", global::System.Data.SqlDbType.SmallInt, "CFOperation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CFValue", global::System.Data.SqlDbType.Float, "CFValue", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DictColumn] SET [IDDictTable] = @IDDictTable, [Name] = @Name, [DataType] = @DataType, [Description] = @Description, [MaxLength] = @MaxLength, [Selected] = @Selected, [Sequence] = @Sequence, [CFOperation] = @CFOperation, [CFValue] = @CFValue WHERE ([IDDictColumn] = @Original_IDDictColumn)");
            AddParameter(adapter.UpdateCommand, "@IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DataType", global::System.Data.SqlDbType.Int, "DataType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@MaxLength", global::System.Data.SqlDbType.Int, "MaxLength", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Selected", global::System.Data.SqlDbType.Bit, "Selected", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CFOperation", global::System.Data.SqlDbType.SmallInt, "CFOperation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CFValue", global::System.Data.SqlDbType.Float, "CFValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictColumnDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.DictColumnDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictColumnDataTable GetDataByIdColumn(int idDictColumn) {
            global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.DictColumnDataTable();
            this.FillBy(1, dataTable, new string[] {"@idDictColumn"}, idDictColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictColumnDataTable GetDataByTable(string dictName, string tableSchema, string tableName) {
            global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.DictColumnDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName", "@tableSchema", "@tableName"}, dictName, tableSchema, tableName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteCascadeByDictName(string dictName) {
            return this.NonQuery(3, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictColumnDataTable GetDataByTableAndColumnName(int? idDictTable, string name) {
            global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.DictColumnDataTable();
            this.FillBy(4, dataTable, new string[] {"@idDictTable", "@name"}, idDictTable, name);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(int? idDictTable, string name, int? dataType, string description, int? maxLength, bool? selected, int? sequence, short? cfOperation, double? cfValue) {
            return this.ScalarQuery(5, new string[] {"@idDictTable", "@name", "@dataType", "@description", "@maxLength", "@selected", "@sequence", "@cfOperation", "@cfValue"}, idDictTable, name, dataType, description, maxLength, selected, sequence, cfOperation, cfValue);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(int? dataType, string description, int? maxLength, bool? selected, int? sequence, short? cfOperation, double? cfValue, int? idDictTable, string name) {
            return this.NonQuery(6, new string[] {"@dataType", "@description", "@maxLength", "@selected", "@sequence", "@cfOperation", "@cfValue", "@idDictTable", "@name"}, dataType, description, maxLength, selected, sequence, cfOperation, cfValue, idDictTable, name);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictColumnDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DictColumn);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictCriteriaTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictCriteria, IDDictColumn, AndOr, CriteriaType, ValueSingle, ValueMin, ValueMax, ValueList, ApplyToAllTables, Sequence FROM dbo.[DictCriteria]",
                    "DELETE FROM dbo.DictCriteria WHERE IDDictColumn IN (SELECT c.IDDictColumn FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE t.DictName = @dictName)",
                    "INSERT INTO dbo.DictCriteria (IDDictColumn, AndOr, CriteriaType, ValueSingle, ValueMin, ValueMax, ValueList, ApplyToAllTables, Sequence) SELECT c.IDDictColumn, @andOr, @criteriaType, @valueSingle, @valueMin, @valueMax, @valueList, @applyToAllTables, @sequence FROM dbo.DictColumn c INNER JOIN dbo.DictTable t ON t.IDDictTable = c.IDDictTable WHERE (t.DictName = @dictName) AND (ISNULL(t.TableSchema, '') = ISNULL(@tableSchema, '')) AND (t.TableName = @tableName) AND (c.Name = @columnName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DictCriteria", new string[] {
                        "IDDictCriteria",
                        "IDDictColumn",
                        "AndOr",
                        "CriteriaType",
                        "ValueSingle",
                        "ValueMin",
                        "ValueMax",
                        "ValueList",
                        "ApplyToAllTables",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DictCriteria] WHERE ([IDDictCriteria] = @Original_IDDictCriteria)");
            AddParameter(adapter.DeleteCommand, "@Original_IDDictCriteria", global::System.Data.SqlDbType.Int, "IDDictCriteria", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DictCriteria] ([IDDictColumn], [AndOr], [CriteriaType], [ValueSingle], [ValueMin], [ValueMax], [ValueList], [ApplyToAllTables], [Sequence]) VALUES (@IDDictColumn, @AndOr, @CriteriaType, @ValueSingle, @ValueMin, @ValueMax, @ValueList, @ApplyToAllTables, @Sequence); SELECT IDDictCriteria, IDDictColumn, AndOr, CriteriaType, ValueSingle, ValueMin, ValueMax, ValueList, ApplyToAllTables, Sequence FROM dbo.[DictCriteria] WHERE (IDDictCriteria = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AndOr", global::System.Data.SqlDbType.Bit, "AndOr", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CriteriaType", global::System.Data.SqlDbType.SmallInt, "CriteriaType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueSingle", global::System.Data.SqlDbType.NVarChar, "ValueSingle", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueMin", global::System.Data.SqlDbType.NVarChar, "ValueMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueMax", global::System.Data.SqlDbType.NVarChar, "ValueMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ApplyToAllTables", global::System.Data.SqlDbType.Bit, "ApplyToAllTables", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DictCriteria] SET [IDDictColumn] = @IDDictColumn, [AndOr] = @AndOr, [CriteriaType] = @CriteriaType, [ValueSingle] = @ValueSingle, [ValueMin] = @ValueMin, [ValueMax] = @ValueMax, [ValueList] = @ValueList, [ApplyToAllTables] = @ApplyToAllTables, [Sequence] = @Sequence WHERE ([IDDictCriteria] = @Original_IDDictCriteria)");
            AddParameter(adapter.UpdateCommand, "@IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AndOr", global::System.Data.SqlDbType.Bit, "AndOr", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CriteriaType", global::System.Data.SqlDbType.SmallInt, "CriteriaType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueSingle", global::System.Data.SqlDbType.NVarChar, "ValueSingle", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueMin", global::System.Data.SqlDbType.NVarChar, "ValueMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueMax", global::System.Data.SqlDbType.NVarChar, "ValueMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ApplyToAllTables", global::System.Data.SqlDbType.Bit, "ApplyToAllTables", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDDictCriteria", global::System.Data.SqlDbType.Int, "IDDictCriteria", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictCriteriaDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictCriteriaDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictCriteriaDataTable dataTable = new global::eXPorter2DataSets.ds1.DictCriteriaDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDictName(string dictName) {
            return this.NonQuery(1, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string columnName, string dictName, string tableSchema, string tableName, bool? andOr, short? criteriaType, string valueSingle, string valueMin, string valueMax, string valueList, bool? applyToAllTables, int? sequence) {
            return this.NonQuery(2, new string[] {"@columnName", "@dictName", "@tableSchema", "@tableName", "@andOr", "@criteriaType", "@valueSingle", "@valueMin", "@valueMax", "@valueList", "@applyToAllTables", "@sequence"}, columnName, dictName, tableSchema, tableName, andOr, criteriaType, valueSingle, valueMin, valueMax, valueList, applyToAllTables, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictCriteriaDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DictCriteria);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictRelationTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictRelation, IDTablePrimary, IDTableSecondary, RelationType, Sequence FROM dbo.[DictRelation]",
                    "SELECT * FROM dbo.DictRelation WHERE (IDTablePrimary = @idTablePrimary) AND (IDTableSecondary = @idTableSecondary)",
                    "INSERT INTO dbo.DictRelation (IDTablePrimary, IDTableSecondary, RelationType, Sequence) VALUES (@idTablePrimary, @idTableSecondary, @relationType, 0); SELECT SCOPE_IDENTITY()",
                    "DELETE FROM dbo.DictRelationDetails WHERE IDDictRelation IN (SELECT r.IDDictRelation FROM dbo.DictRelation r INNER JOIN dbo.DictTable t ON t.IDDictTable = r.IDTablePrimary WHERE t.DictName = @dictName); DELETE FROM dbo.DictRelation WHERE IDTablePrimary IN (SELECT IDDictTable FROM dbo.DictTable WHERE DictName = @dictName)",
                    "INSERT INTO dbo.DictRelation (IDTablePrimary, IDTableSecondary, RelationType, Sequence) SELECT tp.IDDictTable, ts.IDDictTable, @relationType, @sequence FROM dbo.DictTable tp, dbo.DictTable ts WHERE (tp.DictName = @dictName) AND (ISNULL(tp.TableSchema, '') = ISNULL(@primarySchema, '')) AND (tp.TableName = @primaryTableName) AND (ts.DictName = @dictName) AND (ISNULL(ts.TableSchema, '') = ISNULL(@secondarySchema, '')) AND (ts.TableName = @secondaryTableName); SELECT SCOPE_IDENTITY()"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DictRelation", new string[] {
                        "IDDictRelation",
                        "IDTablePrimary",
                        "IDTableSecondary",
                        "RelationType",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DictRelation] WHERE ([IDDictRelation] = @Original_IDDictRelation)");
            AddParameter(adapter.DeleteCommand, "@Original_IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DictRelation] ([IDTablePrimary], [IDTableSecondary], [RelationType], [Sequence]) VALUES (@IDTablePrimary, @IDTableSecondary, @RelationType, @Sequence); SELECT IDDictRelation, IDTablePrimary, IDTableSecondary, RelationType, Sequence FROM dbo.[DictRelation] WHERE (IDDictRelation = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDTablePrimary", global::System.Data.SqlDbType.Int, "IDTablePrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDTableSecondary", global::System.Data.SqlDbType.Int, "IDTableSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RelationType", global::System.Data.SqlDbType.SmallInt, "RelationType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DictRelation] SET [IDTablePrimary] = @IDTablePrimary, [IDTableSecondary] = @IDTableSecondary, [RelationType] = @RelationType, [Sequence] = @Sequence WHERE ([IDDictRelation] = @Original_IDDictRelation)");
            AddParameter(adapter.UpdateCommand, "@IDTablePrimary", global::System.Data.SqlDbType.Int, "IDTablePrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDTableSecondary", global::System.Data.SqlDbType.Int, "IDTableSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RelationType", global::System.Data.SqlDbType.SmallInt, "RelationType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictRelationDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictRelationDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictRelationDataTable dataTable = new global::eXPorter2DataSets.ds1.DictRelationDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictRelationDataTable GetDataByIDs(int idTablePrimary, int idTableSecondary) {
            global::eXPorter2DataSets.ds1.DictRelationDataTable dataTable = new global::eXPorter2DataSets.ds1.DictRelationDataTable();
            this.FillBy(1, dataTable, new string[] {"@idTablePrimary", "@idTableSecondary"}, idTablePrimary, idTableSecondary);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertByIDs(int idTablePrimary, int idTableSecondary, short relationType) {
            return this.ScalarQuery(2, new string[] {"@idTablePrimary", "@idTableSecondary", "@relationType"}, idTablePrimary, idTableSecondary, relationType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteCascadeByDictName(string dictName) {
            return this.NonQuery(3, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(string dictName, string primarySchema, string primaryTableName, string secondarySchema, string secondaryTableName, short? relationType, int? sequence) {
            return this.ScalarQuery(4, new string[] {"@dictName", "@primarySchema", "@primaryTableName", "@secondarySchema", "@secondaryTableName", "@relationType", "@sequence"}, dictName, primarySchema, primaryTableName, secondarySchema, secondaryTableName, relationType, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictRelationDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DictRelation);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictRelationDetailsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictRelation, IDColumnPrimary, IDColumnSecondary, Operator FROM dbo.[DictRelationDetails]",
                    "INSERT INTO dbo.DictRelationDetails (IDDictRelation, IDColumnPrimary, IDColumnSecondary, Operator) SELECT @idDictRelation, cp.IDDictColumn, cs.IDDictColumn, @operator_ FROM dbo.DictColumn cp INNER JOIN dbo.DictColumn cs ON cs.IDDictTable = @idTableSecondary AND cs.Description = @secondaryColumnName WHERE (cp.IDDictTable = @idTablePrimary) AND (cp.Description = @primaryColumnName)",
                    "INSERT INTO dbo.DictRelationDetails (IDDictRelation, IDColumnPrimary, IDColumnSecondary, Operator) SELECT @idDictRelation, cp.IDDictColumn, cs.IDDictColumn, @operator_ FROM dbo.DictTable tp INNER JOIN dbo.DictColumn cp ON cp.IDDictTable = tp.IDDictTable, dbo.DictTable ts INNER JOIN dbo.DictColumn cs ON cs.IDDictTable = ts.IDDictTable WHERE (tp.DictName = @dictName) AND (ISNULL(tp.TableSchema, '') = ISNULL(@primarySchema, '')) AND (tp.TableName = @primaryTableName) AND (ts.DictName = @dictName) AND (ISNULL(ts.TableSchema, '') = ISNULL(@secondarySchema, '')) AND (ts.TableName = @secondaryTableName) AND (cp.Name = @primaryColumnName) AND (cs.Name = @secondaryColumnName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DictRelationDetails", new string[] {
                        "IDDictRelation",
                        "IDColumnPrimary",
                        "IDColumnSecondary",
                        "Operator"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DictRelationDetails] WHERE ([IDDictRelation] = @Original_IDDictRelation) AND ([IDColumnPrimary] = @Original_IDColumnPrimary) AND ([IDColumnSecondary] = @Original_IDColumnSecondary)");
            AddParameter(adapter.DeleteCommand, "@Original_IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDColumnPrimary", global::System.Data.SqlDbType.Int, "IDColumnPrimary", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDColumnSecondary", global::System.Data.SqlDbType.Int, "IDColumnSecondary", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DictRelationDetails] ([IDDictRelation], [IDColumnPrimary], [IDColumnSecondary], [Operator]) VALUES (@IDDictRelation, @IDColumnPrimary, @IDColumnSecondary, @Operator)");
            AddParameter(adapter.InsertCommand, "@IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDColumnPrimary", global::System.Data.SqlDbType.Int, "IDColumnPrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDColumnSecondary", global::System.Data.SqlDbType.Int, "IDColumnSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Operator", global::System.Data.SqlDbType.SmallInt, "Operator", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DictRelationDetails] SET [IDDictRelation] = @IDDictRelation, [IDColumnPrimary] = @IDColumnPrimary, [IDColumnSecondary] = @IDColumnSecondary, [Operator] = @Operator WHERE ([IDDictRelation] = @Original_IDDictRelation) AND ([IDColumnPrimary] = @Original_IDColumnPrimary) AND ([IDColumnSecondary] = @Original_IDColumnSecondary)");
            AddParameter(adapter.UpdateCommand, "@IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDColumnPrimary", global::System.Data.SqlDbType.Int, "IDColumnPrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDColumnSecondary", global::System.Data.SqlDbType.Int, "IDColumnSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Operator", global::System.Data.SqlDbType.SmallInt, "Operator", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDDictRelation", global::System.Data.SqlDbType.Int, "IDDictRelation", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDColumnPrimary", global::System.Data.SqlDbType.Int, "IDColumnPrimary", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDColumnSecondary", global::System.Data.SqlDbType.Int, "IDColumnSecondary", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictRelationDetailsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictRelationDetailsDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictRelationDetailsDataTable dataTable = new global::eXPorter2DataSets.ds1.DictRelationDetailsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryByColDesc(int idDictRelation, string primaryColumnName, int idTablePrimary, string secondaryColumnName, int idTableSecondary, short operator_) {
            return this.NonQuery(1, new string[] {"@idDictRelation", "@primaryColumnName", "@idTablePrimary", "@secondaryColumnName", "@idTableSecondary", "@operator_"}, idDictRelation, primaryColumnName, idTablePrimary, secondaryColumnName, idTableSecondary, operator_);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idDictRelation, string dictName, string primarySchema, string primaryTableName, string primaryColumnName, string secondarySchema, string secondaryTableName, string secondaryColumnName, short? operator_) {
            return this.NonQuery(2, new string[] {"@idDictRelation", "@dictName", "@primarySchema", "@primaryTableName", "@primaryColumnName", "@secondarySchema", "@secondaryTableName", "@secondaryColumnName", "@operator_"}, idDictRelation, dictName, primarySchema, primaryTableName, primaryColumnName, secondarySchema, secondaryTableName, secondaryColumnName, operator_);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictRelationDetailsDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DictRelationDetails);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictTableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDDictTable, DictName, TableSchema, TableName, Description, IsView, Sequence FROM dbo.[DictTable]",
                    "SELECT * FROM dbo.DictTable WHERE (DictName = @dictName) ORDER BY Sequence",
                    "DELETE FROM dbo.DictTable WHERE (DictName = @dictName)",
                    "SELECT * FROM dbo.DictTable WHERE (IDDictTable = @idDictTable)",
                    "INSERT INTO dbo.DictTable (DictName, TableSchema, TableName, Description, IsView, Sequence) VALUES (@dictName, @tableSchema, @tableName, @description, @isView, @sequence); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.DictTable SET Description = @description, Sequence = @sequence WHERE (DictName = @dictName) AND (ISNULL(TableSchema, '') = ISNULL(@tableSchema, '')) AND (TableName = @tableName); SELECT IDDictTable FROM dbo.DictTable WHERE (DictName = @dictName) AND (ISNULL(TableSchema, '') = ISNULL(@tableSchema, '')) AND (TableName = @tableName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "DictTable", new string[] {
                        "IDDictTable",
                        "DictName",
                        "TableSchema",
                        "TableName",
                        "Description",
                        "IsView",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[DictTable] WHERE ([IDDictTable] = @Original_IDDictTable)");
            AddParameter(adapter.DeleteCommand, "@Original_IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[DictTable] ([DictName], [TableSchema], [TableName], [Description], [IsView], [Sequence]) VALUES (@DictName, @TableSchema, @TableName, @Description, @IsView, @Sequence); SELECT IDDictTable, DictName, TableSchema, TableName, Description, IsView, Sequence FROM dbo.[DictTable] WHERE (IDDictTable = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TableSchema", global::System.Data.SqlDbType.NVarChar, "TableSchema", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsView", global::System.Data.SqlDbType.Bit, "IsView", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[DictTable] SET [DictName] = @DictName, [TableSchema] = @TableSchema, [TableName] = @TableName, [Description] = @Description, [IsView] = @IsView, [Sequence] = @Sequence WHERE ([IDDictTable] = @Original_IDDictTable)");
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TableSchema", global::System.Data.SqlDbType.NVarChar, "TableSchema", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsView", global::System.Data.SqlDbType.Bit, "IsView", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictTableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictTableDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictTableDataTable dataTable = new global::eXPorter2DataSets.ds1.DictTableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictTableDataTable GetDataByDictionary(string dictName) {
            global::eXPorter2DataSets.ds1.DictTableDataTable dataTable = new global::eXPorter2DataSets.ds1.DictTableDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDictName(string dictName) {
            return this.NonQuery(2, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictTableDataTable GetDataByIDDictTable(int? idDictTable) {
            global::eXPorter2DataSets.ds1.DictTableDataTable dataTable = new global::eXPorter2DataSets.ds1.DictTableDataTable();
            this.FillBy(3, dataTable, new string[] {"@idDictTable"}, idDictTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(string dictName, string tableSchema, string tableName, string description, bool? isView, int? sequence) {
            return this.ScalarQuery(4, new string[] {"@dictName", "@tableSchema", "@tableName", "@description", "@isView", "@sequence"}, dictName, tableSchema, tableName, description, isView, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarUpdateQuery(string description, int? sequence, string dictName, string tableSchema, string tableName) {
            return this.ScalarQuery(5, new string[] {"@description", "@sequence", "@dictName", "@tableSchema", "@tableName"}, description, sequence, dictName, tableSchema, tableName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictTableDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.DictTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DictionaryTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictName, DSN, CreatorName, DateCreated, ModificatorName, DateModified, DriverName, Username, Password, IsDemo FROM dbo.[Dictionary]",
                    "SELECT * FROM dbo.Dictionary WHERE (DictName = @dictName)",
                    "DELETE FROM dbo.Dictionary WHERE (DictName = @dictName)",
                    "SELECT d.* FROM dbo.Dictionary d INNER JOIN dbo.DictTable t ON t.DictName = d.DictName INNER JOIN dbo.DictColumn c ON c.IDDictTable = t.IDDictTable WHERE (c.IDDictColumn = @idDictColumn)",
                    "INSERT INTO dbo.Dictionary (DictName, DSN, CreatorName, DateCreated, ModificatorName, DateModified, DriverName, Username, Password, IsDemo) VALUES (@dictName, @dsn, @creatorName, @dateCreated, @modificatorName, @dateModified, @driverName, @username, @password, @isDemo)",
                    "UPDATE dbo.Dictionary SET DictName = @newDictName WHERE (DictName = @orgDictName)",
                    "UPDATE dbo.Dictionary SET DSN = @dsn, ModificatorName = @modificatorName, DateModified = GETDATE(), DriverName = @driverName, Username = @username, Password = @password WHERE (DictName = @orgDictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Dictionary", new string[] {
                        "DictName",
                        "DSN",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "DriverName",
                        "Username",
                        "Password",
                        "IsDemo"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Dictionary] WHERE ([DictName] = @Original_DictName)");
            AddParameter(adapter.DeleteCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Dictionary] ([DictName], [DSN], [CreatorName], [DateCreated], [ModificatorName], [DateModified], [DriverName], [Username], [Password], [IsDemo]) VALUES (@DictName, @DSN, @CreatorName, @DateCreated, @ModificatorName, @DateModified, @DriverName, @Username, @Password, @IsDemo)");
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DSN", global::System.Data.SqlDbType.NVarChar, "DSN", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DriverName", global::System.Data.SqlDbType.NVarChar, "DriverName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Username", global::System.Data.SqlDbType.NVarChar, "Username", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Dictionary] SET [DictName] = @DictName, [DSN] = @DSN, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [ModificatorName] = @ModificatorName, [DateModified] = @DateModified, [DriverName] = @DriverName, [Username] = @Username, [Password] = @Password, [IsDemo] = @IsDemo WHERE ([DictName] = @Original_DictName)");
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DSN", global::System.Data.SqlDbType.NVarChar, "DSN", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DriverName", global::System.Data.SqlDbType.NVarChar, "DriverName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Username", global::System.Data.SqlDbType.NVarChar, "Username", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.DictionaryDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.DictionaryDataTable GetData() {
            global::eXPorter2DataSets.ds1.DictionaryDataTable dataTable = new global::eXPorter2DataSets.ds1.DictionaryDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictionaryDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.ds1.DictionaryDataTable dataTable = new global::eXPorter2DataSets.ds1.DictionaryDataTable();
            this.FillBy(1, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string dictName) {
            return this.NonQuery(2, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.DictionaryDataTable GetDataByIDDictColumn(int? idDictColumn) {
            global::eXPorter2DataSets.ds1.DictionaryDataTable dataTable = new global::eXPorter2DataSets.ds1.DictionaryDataTable();
            this.FillBy(3, dataTable, new string[] {"@idDictColumn"}, idDictColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dictName, string dsn, string creatorName, System.DateTime? dateCreated, string modificatorName, System.DateTime? dateModified, string driverName, string username, string password, bool? isDemo) {
            return this.NonQuery(4, new string[] {"@dictName", "@dsn", "@creatorName", "@dateCreated", "@modificatorName", "@dateModified", "@driverName", "@username", "@password", "@isDemo"}, dictName, dsn, creatorName, dateCreated, modificatorName, dateModified, driverName, username, password, isDemo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int RenameDict(string newDictName, string orgDictName) {
            return this.NonQuery(5, new string[] {"@newDictName", "@orgDictName"}, newDictName, orgDictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string dsn, string modificatorName, string driverName, string username, string password, string orgDictName) {
            return this.NonQuery(6, new string[] {"@dsn", "@modificatorName", "@driverName", "@username", "@password", "@orgDictName"}, dsn, modificatorName, driverName, username, password, orgDictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.DictionaryDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Dictionary);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, EPName, EPTypeName, UserQuery, Description, AllowModify, DateTimeFormat, UsableInDrilldown, DateLastRun, IsHiddenFromMediumUsers, IsDemo, SimpleTimePeriod FROM dbo.[EP]",
                    "SELECT * FROM dbo.EP WHERE (IDReport = @idReport)",
                    "DELETE FROM dbo.EP WHERE (IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))",
                    "SELECT e.* FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE (e.EPName = @epName) AND (r.DictName = @dictName)",
                    "INSERT INTO dbo.EP (IDReport, EPName, EPTypeName, UserQuery, Description, AllowModify, DateTimeFormat, UsableInDrilldown, IsHiddenFromMediumUsers, IsDemo, SimpleTimePeriod) VALUES (@idReport, @epName, @epTypeName, @userQuery, @description, @allowModify, @dateTimeFormat, @usableInDrilldown, @isHiddenFromMediumUsers, @isDemo, @simpleTimePeriod)",
                    "UPDATE dbo.EP SET EPName = @epName, EPTypeName = @epTypeName, UserQuery = @userQuery, Description = @description, AllowModify = @allowModify, DateTimeFormat = @dateTimeFormat, UsableInDrilldown = @usableInDrilldown, IsHiddenFromMediumUsers = @isHiddenFromMediumUsers, SimpleTimePeriod = @simpleTimePeriod WHERE (IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @oldEPName AND r.DictName = @dictName))",
                    "UPDATE dbo.EP SET EPName = @epName, UserQuery = @userQuery WHERE (IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @oldEPName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EP", new string[] {
                        "IDReport",
                        "EPName",
                        "EPTypeName",
                        "UserQuery",
                        "Description",
                        "AllowModify",
                        "DateTimeFormat",
                        "UsableInDrilldown",
                        "DateLastRun",
                        "IsHiddenFromMediumUsers",
                        "IsDemo",
                        "SimpleTimePeriod"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EP] WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EP] ([IDReport], [EPName], [EPTypeName], [UserQuery], [Description], [AllowModify], [DateTimeFormat], [UsableInDrilldown], [DateLastRun], [IsHiddenFromMediumUsers], [IsDemo], [SimpleTimePeriod]) VALUES (@IDReport, @EPName, @EPTypeName, @UserQuery, @Description, @AllowModify, @DateTimeFormat, @UsableInDrilldown, @DateLastRun, @IsHiddenFromMediumUsers, @IsDemo, @SimpleTimePeriod)");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@EPName", global::System.Data.SqlDbType.NVarChar, "EPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserQuery", global::System.Data.SqlDbType.NVarChar, "UserQuery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateTimeFormat", global::System.Data.SqlDbType.NVarChar, "DateTimeFormat", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UsableInDrilldown", global::System.Data.SqlDbType.Bit, "UsableInDrilldown", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateLastRun", global::System.Data.SqlDbType.DateTime, "DateLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsHiddenFromMediumUsers", global::System.Data.SqlDbType.Bit, "IsHiddenFromMediumUsers", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SimpleTimePeriod", global::System.Data.SqlDbType.Int, "SimpleTimePeriod", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EP] SET [IDReport] = @IDReport, [EPName] = @EPName, [EPTypeName] = @EPTypeName, [UserQuery] = @UserQuery, [Description] = @Description, [AllowModify] = @AllowModify, [DateTimeFormat] = @DateTimeFormat, [UsableInDrilldown] = @UsableInDrilldown, [DateLastRun] = @DateLastRun, [IsHiddenFromMediumUsers] = @IsHiddenFromMediumUsers, [IsDemo] = @IsDemo, [SimpleTimePeriod] = @SimpleTimePeriod WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@EPName", global::System.Data.SqlDbType.NVarChar, "EPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserQuery", global::System.Data.SqlDbType.NVarChar, "UserQuery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateTimeFormat", global::System.Data.SqlDbType.NVarChar, "DateTimeFormat", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UsableInDrilldown", global::System.Data.SqlDbType.Bit, "UsableInDrilldown", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateLastRun", global::System.Data.SqlDbType.DateTime, "DateLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsHiddenFromMediumUsers", global::System.Data.SqlDbType.Bit, "IsHiddenFromMediumUsers", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDemo", global::System.Data.SqlDbType.Bit, "IsDemo", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SimpleTimePeriod", global::System.Data.SqlDbType.Int, "SimpleTimePeriod", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPDataTable dataTable = new global::eXPorter2DataSets.ds1.EPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPDataTable GetDataByIDReport(int idReport) {
            global::eXPorter2DataSets.ds1.EPDataTable dataTable = new global::eXPorter2DataSets.ds1.EPDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string epName, string dictName) {
            return this.NonQuery(2, new string[] {"@epName", "@dictName"}, epName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.ds1.EPDataTable dataTable = new global::eXPorter2DataSets.ds1.EPDataTable();
            this.FillBy(3, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idReport, string epName, string epTypeName, string userQuery, string description, bool? allowModify, string dateTimeFormat, bool? usableInDrilldown, bool? isHiddenFromMediumUsers, bool? isDemo, int? simpleTimePeriod) {
            return this.NonQuery(4, new string[] {"@idReport", "@epName", "@epTypeName", "@userQuery", "@description", "@allowModify", "@dateTimeFormat", "@usableInDrilldown", "@isHiddenFromMediumUsers", "@isDemo", "@simpleTimePeriod"}, idReport, epName, epTypeName, userQuery, description, allowModify, dateTimeFormat, usableInDrilldown, isHiddenFromMediumUsers, isDemo, simpleTimePeriod);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string epName, string epTypeName, string userQuery, string description, bool? allowModify, string dateTimeFormat, bool? usableInDrilldown, bool? isHiddenFromMediumUsers, int? simpleTimePeriod, string oldEPName, string dictName) {
            return this.NonQuery(5, new string[] {"@epName", "@epTypeName", "@userQuery", "@description", "@allowModify", "@dateTimeFormat", "@usableInDrilldown", "@isHiddenFromMediumUsers", "@simpleTimePeriod", "@oldEPName", "@dictName"}, epName, epTypeName, userQuery, description, allowModify, dateTimeFormat, usableInDrilldown, isHiddenFromMediumUsers, simpleTimePeriod, oldEPName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery_Simple(string epName, string userQuery, string oldEPName, string dictName) {
            return this.NonQuery(6, new string[] {"@epName", "@userQuery", "@oldEPName", "@dictName"}, epName, userQuery, oldEPName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPAccessTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, DatabaseName, TableName, Replace, Use2007FileFormat FROM dbo.[EPAccess]",
                    "DELETE FROM dbo.EPAccess WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPAccess WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPAccess (EPIDReport, DestFolder, DatabaseName, TableName, Replace, Use2007FileFormat) VALUES (@epidReport, @destFolder, @databaseName, @tableName, @replace, @use2007FileFormat)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPAccess", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "DatabaseName",
                        "TableName",
                        "Replace",
                        "Use2007FileFormat"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPAccess] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPAccess] ([EPIDReport], [DestFolder], [DatabaseName], [TableName], [Replace], [Use2007FileFormat]) VALUES (@EPIDReport, @DestFolder, @DatabaseName, @TableName, @Replace, @Use2007FileFormat)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DatabaseName", global::System.Data.SqlDbType.NVarChar, "DatabaseName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Use2007FileFormat", global::System.Data.SqlDbType.Bit, "Use2007FileFormat", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPAccess] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [DatabaseName] = @DatabaseName, [TableName] = @TableName, [Replace] = @Replace, [Use2007FileFormat] = @Use2007FileFormat WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DatabaseName", global::System.Data.SqlDbType.NVarChar, "DatabaseName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Use2007FileFormat", global::System.Data.SqlDbType.Bit, "Use2007FileFormat", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPAccessDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPAccessDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPAccessDataTable dataTable = new global::eXPorter2DataSets.ds1.EPAccessDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPAccessDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPAccessDataTable dataTable = new global::eXPorter2DataSets.ds1.EPAccessDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string databaseName, string tableName, byte? replace, bool? use2007FileFormat) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@databaseName", "@tableName", "@replace", "@use2007FileFormat"}, epidReport, destFolder, databaseName, tableName, replace, use2007FileFormat);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPAccessDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPAccess);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPCSVTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, Filename, IncludeHeaders, ColumnDelimiter, OutputFileCopyFormula FROM dbo.[EPCSV]",
                    "DELETE FROM dbo.EPCSV WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPCSV WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPCSV (EPIDReport, DestFolder, Filename, IncludeHeaders, OutputFileCopyFormula, ColumnDelimiter) VALUES (@epidReport, @destFolder, @filename, @includeHeaders, @outputFileCopyFormula, @columnDelimiter)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPCSV", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "Filename",
                        "IncludeHeaders",
                        "ColumnDelimiter",
                        "OutputFileCopyFormula"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPCSV] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPCSV] ([EPIDReport], [DestFolder], [Filename], [IncludeHeaders], [ColumnDelimiter], [OutputFileCopyFormula]) VALUES (@EPIDReport, @DestFolder, @Filename, @IncludeHeaders, @ColumnDelimiter, @OutputFileCopyFormula)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IncludeHeaders", global::System.Data.SqlDbType.Bit, "IncludeHeaders", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnDelimiter", global::System.Data.SqlDbType.NVarChar, "ColumnDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPCSV] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [Filename] = @Filename, [IncludeHeaders] = @IncludeHeaders, [ColumnDelimiter] = @ColumnDelimiter, [OutputFileCopyFormula] = @OutputFileCopyFormula WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IncludeHeaders", global::System.Data.SqlDbType.Bit, "IncludeHeaders", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnDelimiter", global::System.Data.SqlDbType.NVarChar, "ColumnDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPCSVDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPCSVDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPCSVDataTable dataTable = new global::eXPorter2DataSets.ds1.EPCSVDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPCSVDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPCSVDataTable dataTable = new global::eXPorter2DataSets.ds1.EPCSVDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string filename, bool? includeHeaders, string OutputFileCopyFormula, string columnDelimiter) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@filename", "@includeHeaders", "@OutputFileCopyFormula", "@columnDelimiter"}, epidReport, destFolder, filename, includeHeaders, OutputFileCopyFormula, columnDelimiter);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPCSVDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPCSV);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPExcelTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, Filename, Sheetname, RowNum, ColumnNum, Replace, SuppressHeaders, NumOfRecords, AllowMacros, UseStyles, ClearFormatting, NoDataUpdating, OutputFileCopyFormula FROM dbo.[EPExcel]",
                    "DELETE FROM dbo.EPExcel WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPExcel WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPExcel (EPIDReport, DestFolder, Filename, Sheetname, RowNum, ColumnNum, Replace, UseStyles, ClearFormatting, NoDataUpdating, SuppressHeaders, AllowMacros, NumOfRecords, OutputFileCopyFormula) VALUES (@epidReport, @destFolder, @filename, @sheetname, @rowNum, @columnNum, @replace, @useStyles, @clearFormatting, @noDataUpdating, @suppressHeaders, @allowMacros, @numOfRecords, @outputFileCopyFormula)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPExcel", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "Filename",
                        "Sheetname",
                        "RowNum",
                        "ColumnNum",
                        "Replace",
                        "SuppressHeaders",
                        "NumOfRecords",
                        "AllowMacros",
                        "UseStyles",
                        "ClearFormatting",
                        "NoDataUpdating",
                        "OutputFileCopyFormula"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPExcel] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPExcel] ([EPIDReport], [DestFolder], [Filename], [Sheetname], [RowNum], [ColumnNum], [Replace], [SuppressHeaders], [NumOfRecords], [AllowMacros], [UseStyles], [ClearFormatting], [NoDataUpdating], [OutputFileCopyFormula]) VALUES (@EPIDReport, @DestFolder, @Filename, @Sheetname, @RowNum, @ColumnNum, @Replace, @SuppressHeaders, @NumOfRecords, @AllowMacros, @UseStyles, @ClearFormatting, @NoDataUpdating, @OutputFileCopyFormula)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sheetname", global::System.Data.SqlDbType.NVarChar, "Sheetname", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RowNum", global::System.Data.SqlDbType.Int, "RowNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnNum", global::System.Data.SqlDbType.Int, "ColumnNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SuppressHeaders", global::System.Data.SqlDbType.Bit, "SuppressHeaders", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@NumOfRecords", global::System.Data.SqlDbType.Int, "NumOfRecords", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowMacros", global::System.Data.SqlDbType.Bit, "AllowMacros", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UseStyles", global::System.Data.SqlDbType.Bit, "UseStyles", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ClearFormatting", global::System.Data.SqlDbType.Bit, "ClearFormatting", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@NoDataUpdating", global::System.Data.SqlDbType.Bit, "NoDataUpdating", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPExcel] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [Filename] = @Filename, [Sheetname] = @Sheetname, [RowNum] = @RowNum, [ColumnNum] = @ColumnNum, [Replace] = @Replace, [SuppressHeaders] = @SuppressHeaders, [NumOfRecords] = @NumOfRecords, [AllowMacros] = @AllowMacros, [UseStyles] = @UseStyles, [ClearFormatting] = @ClearFormatting, [NoDataUpdating] = @NoDataUpdating, [OutputFileCopyFormula] = @OutputFileCopyFormula WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sheetname", global::System.Data.SqlDbType.NVarChar, "Sheetname", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RowNum", global::System.Data.SqlDbType.Int, "RowNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnNum", global::System.Data.SqlDbType.Int, "ColumnNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SuppressHeaders", global::System.Data.SqlDbType.Bit, "SuppressHeaders", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@NumOfRecords", global::System.Data.SqlDbType.Int, "NumOfRecords", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowMacros", global::System.Data.SqlDbType.Bit, "AllowMacros", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UseStyles", global::System.Data.SqlDbType.Bit, "UseStyles", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ClearFormatting", global::System.Data.SqlDbType.Bit, "ClearFormatting", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@NoDataUpdating", global::System.Data.SqlDbType.Bit, "NoDataUpdating", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPExcelDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPExcelDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPExcelDataTable dataTable = new global::eXPorter2DataSets.ds1.EPExcelDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPExcelDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPExcelDataTable dataTable = new global::eXPorter2DataSets.ds1.EPExcelDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string filename, string sheetname, int? rowNum, int? columnNum, byte? replace, bool? useStyles, bool? ClearFormatting, bool? NoDataUpdating, bool? suppressHeaders, bool? allowMacros, int? numOfRecords, string OutputFileCopyFormula) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@filename", "@sheetname", "@rowNum", "@columnNum", "@replace", "@useStyles", "@ClearFormatting", "@NoDataUpdating", "@suppressHeaders", "@allowMacros", "@numOfRecords", "@OutputFileCopyFormula"}, epidReport, destFolder, filename, sheetname, rowNum, columnNum, replace, useStyles, ClearFormatting, NoDataUpdating, suppressHeaders, allowMacros, numOfRecords, OutputFileCopyFormula);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPExcelDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPExcel);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPHTMLTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, Filename FROM dbo.[EPHTML]",
                    "DELETE FROM dbo.EPHTML WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPHTML WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPHTML (EPIDReport, DestFolder, Filename) VALUES (@epidReport, @destFolder, @filename)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPHTML", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "Filename"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPHTML] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPHTML] ([EPIDReport], [DestFolder], [Filename]) VALUES (@EPIDReport, @DestFolder, @Filename)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPHTML] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [Filename] = @Filename WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPHTMLDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPHTMLDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPHTMLDataTable dataTable = new global::eXPorter2DataSets.ds1.EPHTMLDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPHTMLDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPHTMLDataTable dataTable = new global::eXPorter2DataSets.ds1.EPHTMLDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string filename) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@filename"}, epidReport, destFolder, filename);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPHTMLDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPHTML);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPSQLServerTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, WindowsAuth, Username, Password, Server, DatabaseName, TableName, Replace FROM dbo.[EPSQLServer]",
                    "DELETE FROM dbo.EPSQLServer WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPSQLServer WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPSQLServer (EPIDReport, WindowsAuth, Username, Password, Server, DatabaseName, TableName, Replace) VALUES (@epidReport, @windowsAuth, @username, @password, @server, @databaseName, @tableName, @replace)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPSQLServer", new string[] {
                        "EPIDReport",
                        "WindowsAuth",
                        "Username",
                        "Password",
                        "Server",
                        "DatabaseName",
                        "TableName",
                        "Replace"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPSQLServer] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPSQLServer] ([EPIDReport], [WindowsAuth], [Username], [Password], [Server], [DatabaseName], [TableName], [Replace]) VALUES (@EPIDReport, @WindowsAuth, @Username, @Password, @Server, @DatabaseName, @TableName, @Replace)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WindowsAuth", global::System.Data.SqlDbType.Bit, "WindowsAuth", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Username", global::System.Data.SqlDbType.NVarChar, "Username", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Server", global::System.Data.SqlDbType.NVarChar, "Server", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DatabaseName", global::System.Data.SqlDbType.NVarChar, "DatabaseName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPSQLServer] SET [EPIDReport] = @EPIDReport, [WindowsAuth] = @WindowsAuth, [Username] = @Username, [Password] = @Password, [Server] = @Server, [DatabaseName] = @DatabaseName, [TableName] = @TableName, [Replace] = @Replace WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WindowsAuth", global::System.Data.SqlDbType.Bit, "WindowsAuth", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Username", global::System.Data.SqlDbType.NVarChar, "Username", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Server", global::System.Data.SqlDbType.NVarChar, "Server", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DatabaseName", global::System.Data.SqlDbType.NVarChar, "DatabaseName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TableName", global::System.Data.SqlDbType.NVarChar, "TableName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Replace", global::System.Data.SqlDbType.TinyInt, "Replace", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPSQLServerDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPSQLServerDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPSQLServerDataTable dataTable = new global::eXPorter2DataSets.ds1.EPSQLServerDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPSQLServerDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPSQLServerDataTable dataTable = new global::eXPorter2DataSets.ds1.EPSQLServerDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, bool? windowsAuth, string username, string password, string server, string databaseName, string tableName, byte? replace) {
            return this.NonQuery(3, new string[] {"@epidReport", "@windowsAuth", "@username", "@password", "@server", "@databaseName", "@tableName", "@replace"}, epidReport, windowsAuth, username, password, server, databaseName, tableName, replace);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPSQLServerDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPSQLServer);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPTextTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, Filename, ColumnDelimiter, RowDelimiter, FileExt, OutputFileCopyFormula FROM dbo.[EPText]",
                    "DELETE FROM dbo.EPText WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPText WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPText (EPIDReport, DestFolder, Filename, ColumnDelimiter, RowDelimiter, FileExt, OutputFileCopyFormula) VALUES (@epidReport, @destFolder, @filename, @columnDelimiter, @rowDelimiter, @fileExt, @outputFileCopyFormula)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPText", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "Filename",
                        "ColumnDelimiter",
                        "RowDelimiter",
                        "FileExt",
                        "OutputFileCopyFormula"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPText] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPText] ([EPIDReport], [DestFolder], [Filename], [ColumnDelimiter], [RowDelimiter], [FileExt], [OutputFileCopyFormula]) VALUES (@EPIDReport, @DestFolder, @Filename, @ColumnDelimiter, @RowDelimiter, @FileExt, @OutputFileCopyFormula)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnDelimiter", global::System.Data.SqlDbType.NVarChar, "ColumnDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RowDelimiter", global::System.Data.SqlDbType.NVarChar, "RowDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@FileExt", global::System.Data.SqlDbType.NVarChar, "FileExt", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPText] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [Filename] = @Filename, [ColumnDelimiter] = @ColumnDelimiter, [RowDelimiter] = @RowDelimiter, [FileExt] = @FileExt, [OutputFileCopyFormula] = @OutputFileCopyFormula WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnDelimiter", global::System.Data.SqlDbType.NVarChar, "ColumnDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RowDelimiter", global::System.Data.SqlDbType.NVarChar, "RowDelimiter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@FileExt", global::System.Data.SqlDbType.NVarChar, "FileExt", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPTextDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPTextDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPTextDataTable dataTable = new global::eXPorter2DataSets.ds1.EPTextDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPTextDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPTextDataTable dataTable = new global::eXPorter2DataSets.ds1.EPTextDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string filename, string columnDelimiter, string rowDelimiter, string fileExt, string OutputFileCopyFormula) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@filename", "@columnDelimiter", "@rowDelimiter", "@fileExt", "@OutputFileCopyFormula"}, epidReport, destFolder, filename, columnDelimiter, rowDelimiter, fileExt, OutputFileCopyFormula);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPTextDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPText);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPTypeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPTypeName FROM dbo.[EPType]",
                    "DELETE FROM dbo.EPType WHERE (EPTypeName = @epTypeName)",
                    "INSERT INTO dbo.EPType (EPTypeName) VALUES (@epTypeName)",
                    "UPDATE dbo.EPType SET EPTypeName = @newName WHERE (EPTypeName = @oldName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPType", new string[] {
                        "EPTypeName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPType] WHERE ([EPTypeName] = @Original_EPTypeName)");
            AddParameter(adapter.DeleteCommand, "@Original_EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPType] ([EPTypeName]) VALUES (@EPTypeName)");
            AddParameter(adapter.InsertCommand, "@EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPType] SET [EPTypeName] = @EPTypeName WHERE ([EPTypeName] = @Original_EPTypeName)");
            AddParameter(adapter.UpdateCommand, "@EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPTypeName", global::System.Data.SqlDbType.NVarChar, "EPTypeName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPTypeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPTypeDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPTypeDataTable dataTable = new global::eXPorter2DataSets.ds1.EPTypeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string epTypeName) {
            return this.NonQuery(1, new string[] {"@epTypeName"}, epTypeName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string epTypeName) {
            return this.NonQuery(2, new string[] {"@epTypeName"}, epTypeName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string newName, string oldName) {
            return this.NonQuery(3, new string[] {"@newName", "@oldName"}, newName, oldName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPTypeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPType);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EPXMLTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, DestFolder, Filename, OutputFileCopyFormula FROM dbo.[EPXML]",
                    "DELETE FROM dbo.EPXML WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.EPXML WHERE (EPIDReport = @epidReport)",
                    "INSERT INTO dbo.EPXML (EPIDReport, DestFolder, Filename, OutputFileCopyFormula) VALUES (@epidReport, @destFolder, @filename, @outputFileCopyFormula)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EPXML", new string[] {
                        "EPIDReport",
                        "DestFolder",
                        "Filename",
                        "OutputFileCopyFormula"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[EPXML] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[EPXML] ([EPIDReport], [DestFolder], [Filename], [OutputFileCopyFormula]) VALUES (@EPIDReport, @DestFolder, @Filename, @OutputFileCopyFormula)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[EPXML] SET [EPIDReport] = @EPIDReport, [DestFolder] = @DestFolder, [Filename] = @Filename, [OutputFileCopyFormula] = @OutputFileCopyFormula WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DestFolder", global::System.Data.SqlDbType.NVarChar, "DestFolder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OutputFileCopyFormula", global::System.Data.SqlDbType.NVarChar, "OutputFileCopyFormula", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.EPXMLDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.EPXMLDataTable GetData() {
            global::eXPorter2DataSets.ds1.EPXMLDataTable dataTable = new global::eXPorter2DataSets.ds1.EPXMLDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? epidReport) {
            return this.NonQuery(1, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.EPXMLDataTable GetDataByIDReport(int? epidReport) {
            global::eXPorter2DataSets.ds1.EPXMLDataTable dataTable = new global::eXPorter2DataSets.ds1.EPXMLDataTable();
            this.FillBy(2, dataTable, new string[] {"@epidReport"}, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? epidReport, string destFolder, string filename, string OutputFileCopyFormula) {
            return this.NonQuery(3, new string[] {"@epidReport", "@destFolder", "@filename", "@OutputFileCopyFormula"}, epidReport, destFolder, filename, OutputFileCopyFormula);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.EPXMLDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.EPXML);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName, Description, LPTypeName, AllowModify, CreatorName, DateCreated, ModificatorName, DateModified, DateLastRun, IsSystemLP FROM dbo.[LP]",
                    "SELECT * FROM dbo.LP WHERE (LPName = @lpName)",
                    "DELETE FROM dbo.LP WHERE (LPName = @lpName)",
                    "INSERT INTO dbo.LP (LPName, Description, LPTypeName, AllowModify, CreatorName, DateCreated, ModificatorName, DateModified, IsSystemLP) VALUES (@lpName, @description, @lpTypeName, @allowModify, @creatorName, @dateCreated, @modificatorName, @dateModified, 0)",
                    "UPDATE dbo.LP SET LPName = @newLPName, Description = @description, LPTypeName = @lpTypeName, AllowModify = @allowModify, ModificatorName = @modificatorName, DateModified = GETDATE() WHERE (LPName = @oldLPName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LP", new string[] {
                        "LPName",
                        "Description",
                        "LPTypeName",
                        "AllowModify",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "DateLastRun",
                        "IsSystemLP"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LP] WHERE ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LP] ([LPName], [Description], [LPTypeName], [AllowModify], [CreatorName], [DateCreated], [ModificatorName], [DateModified], [DateLastRun], [IsSystemLP]) VALUES (@LPName, @Description, @LPTypeName, @AllowModify, @CreatorName, @DateCreated, @ModificatorName, @DateModified, @DateLastRun, @IsSystemLP)");
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateLastRun", global::System.Data.SqlDbType.DateTime, "DateLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsSystemLP", global::System.Data.SqlDbType.Bit, "IsSystemLP", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LP] SET [LPName] = @LPName, [Description] = @Description, [LPTypeName] = @LPTypeName, [AllowModify] = @AllowModify, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [ModificatorName] = @ModificatorName, [DateModified] = @DateModified, [DateLastRun] = @DateLastRun, [IsSystemLP] = @IsSystemLP WHERE ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateLastRun", global::System.Data.SqlDbType.DateTime, "DateLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsSystemLP", global::System.Data.SqlDbType.Bit, "IsSystemLP", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPDataTable dataTable = new global::eXPorter2DataSets.ds1.LPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds1.LPDataTable dataTable = new global::eXPorter2DataSets.ds1.LPDataTable();
            this.FillBy(1, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string lpName) {
            return this.NonQuery(2, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string lpName, string description, string lpTypeName, bool? allowModify, string creatorName, System.DateTime? dateCreated, string modificatorName, System.DateTime? dateModified) {
            return this.NonQuery(3, new string[] {"@lpName", "@description", "@lpTypeName", "@allowModify", "@creatorName", "@dateCreated", "@modificatorName", "@dateModified"}, lpName, description, lpTypeName, allowModify, creatorName, dateCreated, modificatorName, dateModified);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string newLPName, string description, string lpTypeName, bool? allowModify, string modificatorName, string oldLPName) {
            return this.NonQuery(4, new string[] {"@newLPName", "@description", "@lpTypeName", "@allowModify", "@modificatorName", "@oldLPName"}, newLPName, description, lpTypeName, allowModify, modificatorName, oldLPName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, LPName, Sequence, LPLineType, Name, OnSuccess, OnFailure, OnNoData FROM dbo.[LPLine]",
                    "SELECT * FROM dbo.LPLine WHERE (LPName = @lpName) ORDER BY Sequence",
                    "SELECT l.* FROM dbo.LPLine l INNER JOIN dbo.Schedule s ON s.LPName = l.LPName INNER JOIN dbo.ScheduleInst i ON i.IDSchedule = s.IDSchedule WHERE (i.IDScheduleInst = @idScheduleInst) ORDER BY l.Sequence",
                    "DELETE FROM dbo.LPLine WHERE IDLPLine IN (SELECT IDLPLine FROM dbo.LPLineParamEP WHERE IDReport = @idReport)",
                    "DELETE FROM dbo.LPLine WHERE (LPName = @lpName) AND (IDLPLine NOT IN (SELECT IDLPLine FROM dbo.LPLineParamEP))",
                    "DELETE FROM dbo.LPLine WHERE (LPName = @lpName)",
                    "INSERT INTO dbo.LPLine (LPName, Sequence, LPLineType, Name, OnSuccess, OnFailure, OnNoData) VALUES (@lpName, @sequence, @lpLineType, @name, @onSuccess, @onFailure, @onNoData); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.LPLine SET LPName = @lpName, Sequence = @sequence, Name = @name, OnSuccess = @onSuccess, OnFailure = @onFailure, OnNoData = @onNoData WHERE (IDLPLine = @idLPLine)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLine", new string[] {
                        "IDLPLine",
                        "LPName",
                        "Sequence",
                        "LPLineType",
                        "Name",
                        "OnSuccess",
                        "OnFailure",
                        "OnNoData"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLine] WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLine] ([LPName], [Sequence], [LPLineType], [Name], [OnSuccess], [OnFailure], [OnNoData]) VALUES (@LPName, @Sequence, @LPLineType, @Name, @OnSuccess, @OnFailure, @OnNoData); SELECT IDLPLine, LPName, Sequence, LPLineType, Name, OnSuccess, OnFailure, OnNoData FROM dbo.[LPLine] WHERE (IDLPLine = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPLineType", global::System.Data.SqlDbType.TinyInt, "LPLineType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OnSuccess", global::System.Data.SqlDbType.Int, "OnSuccess", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OnFailure", global::System.Data.SqlDbType.Int, "OnFailure", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OnNoData", global::System.Data.SqlDbType.Int, "OnNoData", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLine] SET [LPName] = @LPName, [Sequence] = @Sequence, [LPLineType] = @LPLineType, [Name] = @Name, [OnSuccess] = @OnSuccess, [OnFailure] = @OnFailure, [OnNoData] = @OnNoData WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPLineType", global::System.Data.SqlDbType.TinyInt, "LPLineType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OnSuccess", global::System.Data.SqlDbType.Int, "OnSuccess", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OnFailure", global::System.Data.SqlDbType.Int, "OnFailure", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OnNoData", global::System.Data.SqlDbType.Int, "OnNoData", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds1.LPLineDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineDataTable();
            this.FillBy(1, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineDataTable GetDataByIdScheduleInst(int idScheduleInst) {
            global::eXPorter2DataSets.ds1.LPLineDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineDataTable();
            this.FillBy(2, dataTable, new string[] {"@idScheduleInst"}, idScheduleInst);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(3, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteNonEP(string lpName) {
            return this.NonQuery(4, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string lpName) {
            return this.NonQuery(5, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(string lpName, int? sequence, byte? lpLineType, string name, int? onSuccess, int? onFailure, int? onNoData) {
            return this.ScalarQuery(6, new string[] {"@lpName", "@sequence", "@lpLineType", "@name", "@onSuccess", "@onFailure", "@onNoData"}, lpName, sequence, lpLineType, name, onSuccess, onFailure, onNoData);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string lpName, int? sequence, string name, int? onSuccess, int? onFailure, int? onNoData, int? idlpLine) {
            return this.NonQuery(7, new string[] {"@lpName", "@sequence", "@name", "@onSuccess", "@onFailure", "@onNoData", "@idlpLine"}, lpName, sequence, name, onSuccess, onFailure, onNoData, idlpLine);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLine);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineParamEPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, IDReport FROM dbo.[LPLineParamEP]",
                    "SELECT * FROM dbo.LPLineParamEP WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPLineParamEP (IDLPLine, IDReport) VALUES (@idLPLine, @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLineParamEP", new string[] {
                        "IDLPLine",
                        "IDReport"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLineParamEP] WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLineParamEP] ([IDLPLine], [IDReport]) VALUES (@IDLPLine, @IDReport)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLineParamEP] SET [IDLPLine] = @IDLPLine, [IDReport] = @IDReport WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineParamEPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamEPDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineParamEPDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamEPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamEPDataTable GetDataByIDLPLine(int idLPLine) {
            global::eXPorter2DataSets.ds1.LPLineParamEPDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamEPDataTable();
            this.FillBy(1, dataTable, new string[] {"@idLPLine"}, idLPLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idlpLine, int? idReport) {
            return this.NonQuery(2, new string[] {"@idlpLine", "@idReport"}, idlpLine, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineParamEPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLineParamEP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineParamMacroTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, Filename, MacroName FROM dbo.[LPLineParamMacro]",
                    "SELECT * FROM dbo.LPLineParamMacro WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPLineParamMacro (IDLPLine, Filename, MacroName) VALUES (@idLPLine, @filename, @macroName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLineParamMacro", new string[] {
                        "IDLPLine",
                        "Filename",
                        "MacroName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLineParamMacro] WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLineParamMacro] ([IDLPLine], [Filename], [MacroName]) VALUES (@IDLPLine, @Filename, @MacroName)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@MacroName", global::System.Data.SqlDbType.NVarChar, "MacroName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLineParamMacro] SET [IDLPLine] = @IDLPLine, [Filename] = @Filename, [MacroName] = @MacroName WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Filename", global::System.Data.SqlDbType.NVarChar, "Filename", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@MacroName", global::System.Data.SqlDbType.NVarChar, "MacroName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable GetDataByIDLPLine(int idLPLine) {
            global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable();
            this.FillBy(1, dataTable, new string[] {"@idLPLine"}, idLPLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idlpLine, string filename, string macroName) {
            return this.NonQuery(2, new string[] {"@idlpLine", "@filename", "@macroName"}, idlpLine, filename, macroName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineParamMacroDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLineParamMacro);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineParamProcControlTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, Command, GotoStepIndex, WaitForSeconds, WaitUntilHour, WaitUntilMinute, WaitUntilSecond, WaitUntilDayNight FROM dbo.[LPLineParamProcControl]",
                    "SELECT * FROM dbo.LPLineParamProcControl WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPLineParamProcControl (IDLPLine, Command) VALUES (@idLPLine, 2)",
                    "INSERT INTO dbo.LPLineParamProcControl (IDLPLine, Command, GotoStepIndex) VALUES (@idLPLine, 1, @gotoStepIndex)",
                    "INSERT INTO dbo.LPLineParamProcControl (IDLPLine, Command, WaitForSeconds) VALUES (@idLPLine, 0, @waitForSeconds)",
                    "INSERT INTO dbo.LPLineParamProcControl (IDLPLine, Command, WaitUntilHour, WaitUntilMinute, WaitUntilSecond, WaitUntilDayNight) VALUES (@idLPLine, 0, @waitUntilHour, @waitUntilMinute, @waitUntilSecond, @waitUntilDayNight)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLineParamProcControl", new string[] {
                        "IDLPLine",
                        "Command",
                        "GotoStepIndex",
                        "WaitForSeconds",
                        "WaitUntilHour",
                        "WaitUntilMinute",
                        "WaitUntilSecond",
                        "WaitUntilDayNight"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLineParamProcControl] WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLineParamProcControl] ([IDLPLine], [Command], [GotoStepIndex], [WaitForSeconds], [WaitUntilHour], [WaitUntilMinute], [WaitUntilSecond], [WaitUntilDayNight]) VALUES (@IDLPLine, @Command, @GotoStepIndex, @WaitForSeconds, @WaitUntilHour, @WaitUntilMinute, @WaitUntilSecond, @WaitUntilDayNight)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Command", global::System.Data.SqlDbType.TinyInt, "Command", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@GotoStepIndex", global::System.Data.SqlDbType.Int, "GotoStepIndex", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WaitForSeconds", global::System.Data.SqlDbType.Int, "WaitForSeconds", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WaitUntilHour", global::System.Data.SqlDbType.SmallInt, "WaitUntilHour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WaitUntilMinute", global::System.Data.SqlDbType.SmallInt, "WaitUntilMinute", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WaitUntilSecond", global::System.Data.SqlDbType.SmallInt, "WaitUntilSecond", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WaitUntilDayNight", global::System.Data.SqlDbType.Bit, "WaitUntilDayNight", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLineParamProcControl] SET [IDLPLine] = @IDLPLine, [Command] = @Command, [GotoStepIndex] = @GotoStepIndex, [WaitForSeconds] = @WaitForSeconds, [WaitUntilHour] = @WaitUntilHour, [WaitUntilMinute] = @WaitUntilMinute, [WaitUntilSecond] = @WaitUntilSecond, [WaitUntilDayNight] = @WaitUntilDayNight WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Command", global::System.Data.SqlDbType.TinyInt, "Command", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@GotoStepIndex", global::System.Data.SqlDbType.Int, "GotoStepIndex", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WaitForSeconds", global::System.Data.SqlDbType.Int, "WaitForSeconds", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WaitUntilHour", global::System.Data.SqlDbType.SmallInt, "WaitUntilHour", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WaitUntilMinute", global::System.Data.SqlDbType.SmallInt, "WaitUntilMinute", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WaitUntilSecond", global::System.Data.SqlDbType.SmallInt, "WaitUntilSecond", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WaitUntilDayNight", global::System.Data.SqlDbType.Bit, "WaitUntilDayNight", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable GetDataByIDLPLine(int idLPLine) {
            global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable();
            this.FillBy(1, dataTable, new string[] {"@idLPLine"}, idLPLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryForEnd(int? idlpLine) {
            return this.NonQuery(2, new string[] {"@idlpLine"}, idlpLine);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryForGoTo(int? idlpLine, int? gotoStepIndex) {
            return this.NonQuery(3, new string[] {"@idlpLine", "@gotoStepIndex"}, idlpLine, gotoStepIndex);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryForWaitForSeconds(int? idlpLine, int? waitForSeconds) {
            return this.NonQuery(4, new string[] {"@idlpLine", "@waitForSeconds"}, idlpLine, waitForSeconds);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryForWaitUntil(int? idlpLine, short? waitUntilHour, short? waitUntilMinute, short? waitUntilSecond, bool? waitUntilDayNight) {
            return this.NonQuery(5, new string[] {"@idlpLine", "@waitUntilHour", "@waitUntilMinute", "@waitUntilSecond", "@waitUntilDayNight"}, idlpLine, waitUntilHour, waitUntilMinute, waitUntilSecond, waitUntilDayNight);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineParamProcControlDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLineParamProcControl);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineParamSystemProcTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, IDProcess FROM dbo.[LPLineParamSystemProc]",
                    "SELECT * FROM dbo.LPLineParamSystemProc WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPLineParamSystemProc (IDLPLine, IDProcess) VALUES (@idLPLine, @idProcess)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLineParamSystemProc", new string[] {
                        "IDLPLine",
                        "IDProcess"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLineParamSystemProc] WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLineParamSystemProc] ([IDLPLine], [IDProcess]) VALUES (@IDLPLine, @IDProcess)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLineParamSystemProc] SET [IDLPLine] = @IDLPLine, [IDProcess] = @IDProcess WHERE ([IDLPLine] = @Original_IDLPLine)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable GetDataByIDLPLine(int idLPLine) {
            global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable();
            this.FillBy(1, dataTable, new string[] {"@idLPLine"}, idLPLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idlpLine, int? idProcess) {
            return this.NonQuery(2, new string[] {"@idlpLine", "@idProcess"}, idlpLine, idProcess);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineParamSystemProcDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLineParamSystemProc);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPLineParamSystemProcParamsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, Sequence, ParamValue FROM dbo.[LPLineParamSystemProcParams]",
                    "SELECT * FROM dbo.LPLineParamSystemProcParams WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPLineParamSystemProcParams (IDLPLine, Sequence, ParamValue) VALUES (@idLPLine, @sequence, @paramValue)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPLineParamSystemProcParams", new string[] {
                        "IDLPLine",
                        "Sequence",
                        "ParamValue"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPLineParamSystemProcParams] WHERE ([IDLPLine] = @Original_IDLPLine) AND ([Sequence] = @Original_Sequence)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPLineParamSystemProcParams] ([IDLPLine], [Sequence], [ParamValue]) VALUES (@IDLPLine, @Sequence, @ParamValue)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ParamValue", global::System.Data.SqlDbType.NVarChar, "ParamValue", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPLineParamSystemProcParams] SET [IDLPLine] = @IDLPLine, [Sequence] = @Sequence, [ParamValue] = @ParamValue WHERE ([IDLPLine] = @Original_IDLPLine) AND ([Sequence] = @Original_Sequence)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ParamValue", global::System.Data.SqlDbType.NVarChar, "ParamValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable GetDataByIDLPLine(int idLPLine) {
            global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable dataTable = new global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable();
            this.FillBy(1, dataTable, new string[] {"@idLPLine"}, idLPLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idlpLine, int? sequence, string paramValue) {
            return this.NonQuery(2, new string[] {"@idlpLine", "@sequence", "@paramValue"}, idlpLine, sequence, paramValue);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPLineParamSystemProcParamsDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPLineParamSystemProcParams);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPTypeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPTypeName FROM dbo.[LPType]",
                    "DELETE FROM dbo.LPType WHERE (LPTypeName = @lpTypeName)",
                    "INSERT INTO dbo.LPType (LPTypeName) VALUES (@lpTypeName)",
                    "UPDATE dbo.LPType SET LPTypeName = @newName WHERE (LPTypeName = @oldName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPType", new string[] {
                        "LPTypeName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPType] WHERE ([LPTypeName] = @Original_LPTypeName)");
            AddParameter(adapter.DeleteCommand, "@Original_LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPType] ([LPTypeName]) VALUES (@LPTypeName)");
            AddParameter(adapter.InsertCommand, "@LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPType] SET [LPTypeName] = @LPTypeName WHERE ([LPTypeName] = @Original_LPTypeName)");
            AddParameter(adapter.UpdateCommand, "@LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_LPTypeName", global::System.Data.SqlDbType.NVarChar, "LPTypeName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPTypeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPTypeDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPTypeDataTable dataTable = new global::eXPorter2DataSets.ds1.LPTypeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string lpTypeName) {
            return this.NonQuery(1, new string[] {"@lpTypeName"}, lpTypeName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string lpTypeName) {
            return this.NonQuery(2, new string[] {"@lpTypeName"}, lpTypeName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string newName, string oldName) {
            return this.NonQuery(3, new string[] {"@newName", "@oldName"}, newName, oldName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPTypeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPType);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LPVariableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy FROM dbo.[LPVariable]",
                    "SELECT v.* FROM dbo.LPVariable v INNER JOIN dbo.LPLine l ON l.IDLPLine = v.IDLPLine WHERE (l.LPName = @lpName)",
                    "DELETE FROM dbo.LPVariable WHERE IDLPLine IN (SELECT IDLPLine FROM dbo.LPLine WHERE LPName = @lpName)",
                    "DELETE FROM dbo.LPVariable WHERE IDVarRuntime IN (SELECT IDVarRuntime FROM dbo.VarRuntime WHERE Name = @name)",
                    "SELECT * FROM dbo.LPVariable WHERE (IDLPLine = @idLPLine)",
                    "INSERT INTO dbo.LPVariable (IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy) VALUES (@idLPLine, @idVarRuntime, @value, @idLPLineCopy, @idVarRuntimeCopy)",
                    "UPDATE dbo.LPVariable SET IDVarRuntime = @idVarDest WHERE (IDVarRuntime = @idVarSrc) AND (IDLPLine IN (SELECT IDLPLine FROM dbo.LPLineParamEP WHERE IDReport = @idReport))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "LPVariable", new string[] {
                        "IDLPLine",
                        "IDVarRuntime",
                        "Value",
                        "IDLPLineCopy",
                        "IDVarRuntimeCopy"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[LPVariable] WHERE ([IDLPLine] = @Original_IDLPLine) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[LPVariable] ([IDLPLine], [IDVarRuntime], [Value], [IDLPLineCopy], [IDVarRuntimeCopy]) VALUES (@IDLPLine, @IDVarRuntime, @Value, @IDLPLineCopy, @IDVarRuntimeCopy)");
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[LPVariable] SET [IDLPLine] = @IDLPLine, [IDVarRuntime] = @IDVarRuntime, [Value] = @Value, [IDLPLineCopy] = @IDLPLineCopy, [IDVarRuntimeCopy] = @IDVarRuntimeCopy WHERE ([IDLPLine] = @Original_IDLPLine) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.LPVariableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.LPVariableDataTable GetData() {
            global::eXPorter2DataSets.ds1.LPVariableDataTable dataTable = new global::eXPorter2DataSets.ds1.LPVariableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPVariableDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds1.LPVariableDataTable dataTable = new global::eXPorter2DataSets.ds1.LPVariableDataTable();
            this.FillBy(1, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByLPName(string lpName) {
            return this.NonQuery(2, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByVarRuntimeName(string name) {
            return this.NonQuery(3, new string[] {"@name"}, name);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.LPVariableDataTable GetDataByIDLPLine(int? idlpLine) {
            global::eXPorter2DataSets.ds1.LPVariableDataTable dataTable = new global::eXPorter2DataSets.ds1.LPVariableDataTable();
            this.FillBy(4, dataTable, new string[] {"@idlpLine"}, idlpLine);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idlpLine, int? idVarRuntime, string value, int? idlpLineCopy, int? idVarRuntimeCopy) {
            return this.NonQuery(5, new string[] {"@idlpLine", "@idVarRuntime", "@value", "@idlpLineCopy", "@idVarRuntimeCopy"}, idlpLine, idVarRuntime, value, idlpLineCopy, idVarRuntimeCopy);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateIDRunVarOnEPOwnerChange(int? idVarDest, int? idVarSrc, int? idReport) {
            return this.NonQuery(6, new string[] {"@idVarDest", "@idVarSrc", "@idReport"}, idVarDest, idVarSrc, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.LPVariableDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.LPVariable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ProcessTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDProcess, SystemProcId, Name, ProgramName, ClassName, FuncName, IsDLL, CreatorName, CreatesLink FROM dbo.[Process]",
                    "SELECT * FROM dbo.Process WHERE (Name = @name)",
                    "SELECT * FROM dbo.Process WHERE (IDProcess = @idProcess)",
                    "DELETE FROM dbo.Process WHERE (IDProcess = @idProcess)",
                    "INSERT INTO dbo.Process (Name, ProgramName, IsDLL, CreatorName, CreatesLink) VALUES (@name, @programName, 0, @creatorName, 0); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.Process (Name, ProgramName, ClassName, FuncName, IsDLL, CreatorName, CreatesLink) VALUES (@name, @programName, @className, @funcName, 1, @creatorName, @createsLink); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.Process SET Name = @name, ProgramName = @programName, ClassName = NULL, FuncName = NULL, IsDLL = 0 WHERE (IDProcess = @idProcess)",
                    "UPDATE dbo.Process SET Name = @name, ProgramName = @programName, ClassName = @className, FuncName = @funcName, CreatesLink = @createsLink, IsDLL = 1 WHERE (IDProcess = @idProcess)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Process", new string[] {
                        "IDProcess",
                        "SystemProcId",
                        "Name",
                        "ProgramName",
                        "ClassName",
                        "FuncName",
                        "IsDLL",
                        "CreatorName",
                        "CreatesLink"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Process] WHERE ([IDProcess] = @Original_IDProcess)");
            AddParameter(adapter.DeleteCommand, "@Original_IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [ClassName], [FuncName], [IsDLL], [CreatorName], [CreatesLink]) VALUES (@SystemProcId, @Name, @ProgramName, @ClassName, @FuncName, @IsDLL, @CreatorName, @CreatesLink); SELECT IDProcess, SystemProcId, Name, ProgramName, ClassName, FuncName, IsDLL, CreatorName, CreatesLink FROM dbo.[Process] WHERE (IDProcess = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@SystemProcId", global::System.Data.SqlDbType.Int, "SystemProcId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ProgramName", global::System.Data.SqlDbType.NVarChar, "ProgramName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ClassName", global::System.Data.SqlDbType.NVarChar, "ClassName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@FuncName", global::System.Data.SqlDbType.NVarChar, "FuncName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDLL", global::System.Data.SqlDbType.Bit, "IsDLL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatesLink", global::System.Data.SqlDbType.Bit, "CreatesLink", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Process] SET [SystemProcId] = @SystemProcId, [Name] = @Name, [ProgramName] = @ProgramName, [ClassName] = @ClassName, [FuncName] = @FuncName, [IsDLL] = @IsDLL, [CreatorName] = @CreatorName, [CreatesLink] = @CreatesLink WHERE ([IDProcess] = @Original_IDProcess)");
            AddParameter(adapter.UpdateCommand, "@SystemProcId", global::System.Data.SqlDbType.Int, "SystemProcId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ProgramName", global::System.Data.SqlDbType.NVarChar, "ProgramName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ClassName", global::System.Data.SqlDbType.NVarChar, "ClassName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@FuncName", global::System.Data.SqlDbType.NVarChar, "FuncName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDLL", global::System.Data.SqlDbType.Bit, "IsDLL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatesLink", global::System.Data.SqlDbType.Bit, "CreatesLink", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ProcessDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ProcessDataTable GetData() {
            global::eXPorter2DataSets.ds1.ProcessDataTable dataTable = new global::eXPorter2DataSets.ds1.ProcessDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ProcessDataTable GetDataByName(string name) {
            global::eXPorter2DataSets.ds1.ProcessDataTable dataTable = new global::eXPorter2DataSets.ds1.ProcessDataTable();
            this.FillBy(1, dataTable, new string[] {"@name"}, name);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ProcessDataTable GetDataByIDProcess(int idProcess) {
            global::eXPorter2DataSets.ds1.ProcessDataTable dataTable = new global::eXPorter2DataSets.ds1.ProcessDataTable();
            this.FillBy(2, dataTable, new string[] {"@idProcess"}, idProcess);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int idProcess) {
            return this.NonQuery(3, new string[] {"@idProcess"}, idProcess);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQueryForExe(string name, string programName, string creatorName) {
            return this.ScalarQuery(4, new string[] {"@name", "@programName", "@creatorName"}, name, programName, creatorName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQueryForDll(string name, string programName, string className, string funcName, string creatorName, bool createsLink) {
            return this.ScalarQuery(5, new string[] {"@name", "@programName", "@className", "@funcName", "@creatorName", "@createsLink"}, name, programName, className, funcName, creatorName, createsLink);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQueryForExe(string name, string programName, int idProcess) {
            return this.NonQuery(6, new string[] {"@name", "@programName", "@idProcess"}, name, programName, idProcess);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQueryForDll(string name, string programName, string className, string funcName, bool createsLink, int idProcess) {
            return this.NonQuery(7, new string[] {"@name", "@programName", "@className", "@funcName", "@createsLink", "@idProcess"}, name, programName, className, funcName, createsLink, idProcess);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ProcessDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Process);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ProcessParamTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDProcess, Sequence, Name, Required, DefaultValue, ExtFilter FROM dbo.[ProcessParam]",
                    "SELECT * FROM dbo.ProcessParam WHERE (IDProcess = @idProcess) ORDER BY Sequence",
                    "DELETE FROM dbo.ProcessParam WHERE (IDProcess = @idProcess)",
                    "INSERT INTO dbo.ProcessParam (IDProcess, Sequence, Name, Required, DefaultValue, ExtFilter) VALUES (@idProcess, @sequence, @name, @required, @defaultValue, @extFilter)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ProcessParam", new string[] {
                        "IDProcess",
                        "Sequence",
                        "Name",
                        "Required",
                        "DefaultValue",
                        "ExtFilter"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ProcessParam] WHERE ([IDProcess] = @Original_IDProcess) AND ([Sequence] = @Original_Sequence)");
            AddParameter(adapter.DeleteCommand, "@Original_IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [DefaultValue], [ExtFilter]) VALUES (@IDProcess, @Sequence, @Name, @Required, @DefaultValue, @ExtFilter)");
            AddParameter(adapter.InsertCommand, "@IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Required", global::System.Data.SqlDbType.Bit, "Required", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DefaultValue", global::System.Data.SqlDbType.NVarChar, "DefaultValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ExtFilter", global::System.Data.SqlDbType.NVarChar, "ExtFilter", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ProcessParam] SET [IDProcess] = @IDProcess, [Sequence] = @Sequence, [Name] = @Name, [Required] = @Required, [DefaultValue] = @DefaultValue, [ExtFilter] = @ExtFilter WHERE ([IDProcess] = @Original_IDProcess) AND ([Sequence] = @Original_Sequence)");
            AddParameter(adapter.UpdateCommand, "@IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Required", global::System.Data.SqlDbType.Bit, "Required", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DefaultValue", global::System.Data.SqlDbType.NVarChar, "DefaultValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ExtFilter", global::System.Data.SqlDbType.NVarChar, "ExtFilter", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDProcess", global::System.Data.SqlDbType.Int, "IDProcess", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_Sequence", global::System.Data.SqlDbType.SmallInt, "Sequence", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ProcessParamDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ProcessParamDataTable GetData() {
            global::eXPorter2DataSets.ds1.ProcessParamDataTable dataTable = new global::eXPorter2DataSets.ds1.ProcessParamDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ProcessParamDataTable GetDataByIDProcess(int idProcess) {
            global::eXPorter2DataSets.ds1.ProcessParamDataTable dataTable = new global::eXPorter2DataSets.ds1.ProcessParamDataTable();
            this.FillBy(1, dataTable, new string[] {"@idProcess"}, idProcess);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int idProcess) {
            return this.NonQuery(2, new string[] {"@idProcess"}, idProcess);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int idProcess, short sequence, string name, bool required, string defaultValue, string extFilter) {
            return this.NonQuery(3, new string[] {"@idProcess", "@sequence", "@name", "@required", "@defaultValue", "@extFilter"}, idProcess, sequence, name, required, defaultValue, extFilter);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ProcessParamDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ProcessParam);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, DictName, CreatorName, DateCreated, ModificatorName, DateModified, UseDistinct, Query, QueryForUseInUserQuery, ReplaceNullColumns, TrimColumns, CriteriasCI, TrimCriterias, QueryForDrilldown FROM dbo.[Report]",
                    "DELETE FROM dbo.Report WHERE (IDReport = @idReport)",
                    "SELECT * FROM dbo.Report WHERE (IDReport = @idReport)",
                    "INSERT INTO dbo.Report (DictName, Query, QueryForUseInUserQuery, QueryForDrilldown, CreatorName, DateCreated, ModificatorName, DateModified, UseDistinct, ReplaceNullColumns, TrimColumns, CriteriasCI, TrimCriterias) VALUES (@dictName, @query, @queryForUseInUserQuery, @queryForDrilldown, @creatorName, @dateCreated, @modificatorName, @dateModified, @useDistinct, @replaceNullColumns, @trimColumns, @criteriasCI, @trimCriterias); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.Report SET Query = @query, QueryForUseInUserQuery = @queryForUseInUserQuery, QueryForDrilldown = @queryForDrilldown, ModificatorName = @modificatorName, UseDistinct = @useDistinct, ReplaceNullColumns = @replaceNullColumns, TrimColumns = @trimColumns, CriteriasCI = @criteriasCI, TrimCriterias = @trimCriterias, DateModified = GETDATE() WHERE (IDReport = @idReport)",
                    "UPDATE dbo.Report SET Query = @query, QueryForUseInUserQuery = @queryForUseInUserQuery, QueryForDrilldown = @queryForDrilldown, ModificatorName = @modificatorName, DateModified = GETDATE() WHERE (IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Report", new string[] {
                        "IDReport",
                        "DictName",
                        "CreatorName",
                        "DateCreated",
                        "ModificatorName",
                        "DateModified",
                        "UseDistinct",
                        "Query",
                        "QueryForUseInUserQuery",
                        "ReplaceNullColumns",
                        "TrimColumns",
                        "CriteriasCI",
                        "TrimCriterias",
                        "QueryForDrilldown"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Report] WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Report] ([DictName], [CreatorName], [DateCreated], [ModificatorName], [DateModified], [UseDistinct], [Query], [QueryForUseInUserQuery], [ReplaceNullColumns], [TrimColumns], [CriteriasCI], [TrimCriterias], [QueryForDrilldown]) VALUES (@DictName, @CreatorName, @DateCreated, @ModificatorName, @DateModified, @UseDistinct, @Query, @QueryForUseInUserQuery, @ReplaceNullColumns, @TrimColumns, @CriteriasCI, @TrimCriterias, @QueryForDrilldown); SELECT IDReport, DictName, CreatorName, DateCreated, ModificatorName, DateModified, UseDistinct, Query, QueryForUseInUserQuery, ReplaceNullColumns, TrimColumns, CriteriasCI, TrimCriterias, QueryForDrilldown FROM dbo.[Report] WHERE (IDReport = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UseDistinct", global::System.Data.SqlDbType.Bit, "UseDistinct", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Query", global::System.Data.SqlDbType.NVarChar, "Query", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@QueryForUseInUserQuery", global::System.Data.SqlDbType.NVarChar, "QueryForUseInUserQuery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ReplaceNullColumns", global::System.Data.SqlDbType.Bit, "ReplaceNullColumns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TrimColumns", global::System.Data.SqlDbType.Bit, "TrimColumns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CriteriasCI", global::System.Data.SqlDbType.Bit, "CriteriasCI", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TrimCriterias", global::System.Data.SqlDbType.Bit, "TrimCriterias", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@QueryForDrilldown", global::System.Data.SqlDbType.NVarChar, "QueryForDrilldown", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Report] SET [DictName] = @DictName, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [ModificatorName] = @ModificatorName, [DateModified] = @DateModified, [UseDistinct] = @UseDistinct, [Query] = @Query, [QueryForUseInUserQuery] = @QueryForUseInUserQuery, [ReplaceNullColumns] = @ReplaceNullColumns, [TrimColumns] = @TrimColumns, [CriteriasCI] = @CriteriasCI, [TrimCriterias] = @TrimCriterias, [QueryForDrilldown] = @QueryForDrilldown WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ModificatorName", global::System.Data.SqlDbType.NVarChar, "ModificatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateModified", global::System.Data.SqlDbType.DateTime, "DateModified", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UseDistinct", global::System.Data.SqlDbType.Bit, "UseDistinct", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Query", global::System.Data.SqlDbType.NVarChar, "Query", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@QueryForUseInUserQuery", global::System.Data.SqlDbType.NVarChar, "QueryForUseInUserQuery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ReplaceNullColumns", global::System.Data.SqlDbType.Bit, "ReplaceNullColumns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TrimColumns", global::System.Data.SqlDbType.Bit, "TrimColumns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CriteriasCI", global::System.Data.SqlDbType.Bit, "CriteriasCI", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TrimCriterias", global::System.Data.SqlDbType.Bit, "TrimCriterias", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@QueryForDrilldown", global::System.Data.SqlDbType.NVarChar, "QueryForDrilldown", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? idReport) {
            return this.NonQuery(1, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.ds1.ReportDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(string dictName, string query, string queryForUseInUserQuery, string queryForDrilldown, string creatorName, System.DateTime? dateCreated, string modificatorName, System.DateTime? dateModified, bool? useDistinct, bool? replaceNullColumns, bool? trimColumns, bool? criteriasCI, bool? trimCriterias) {
            return this.ScalarQuery(3, new string[] {"@dictName", "@query", "@queryForUseInUserQuery", "@queryForDrilldown", "@creatorName", "@dateCreated", "@modificatorName", "@dateModified", "@useDistinct", "@replaceNullColumns", "@trimColumns", "@criteriasCI", "@trimCriterias"}, dictName, query, queryForUseInUserQuery, queryForDrilldown, creatorName, dateCreated, modificatorName, dateModified, useDistinct, replaceNullColumns, trimColumns, criteriasCI, trimCriterias);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string query, string queryForUseInUserQuery, string queryForDrilldown, string modificatorName, bool? useDistinct, bool? replaceNullColumns, bool? trimColumns, bool? criteriasCI, bool? trimCriterias, int? idReport) {
            return this.NonQuery(4, new string[] {"@query", "@queryForUseInUserQuery", "@queryForDrilldown", "@modificatorName", "@useDistinct", "@replaceNullColumns", "@trimColumns", "@criteriasCI", "@trimCriterias", "@idReport"}, query, queryForUseInUserQuery, queryForDrilldown, modificatorName, useDistinct, replaceNullColumns, trimColumns, criteriasCI, trimCriterias, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQueryOnly(string query, string queryForUseInUserQuery, string queryForDrilldown, string modificatorName, int? idReport) {
            return this.NonQuery(5, new string[] {"@query", "@queryForUseInUserQuery", "@queryForDrilldown", "@modificatorName", "@idReport"}, query, queryForUseInUserQuery, queryForDrilldown, modificatorName, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Report);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportColumnTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportColumn, IDReportTable, IDDictColumn, IDComputedField, IDViewReportColumn, Description, GroupByOrder, GroupFunction, SortNum, SortDirection, Sequence, OutputSequence, SubtotalFunction, Exclude, IsSelected, ColumnType FROM dbo.[ReportColumn]",
                    "DELETE FROM dbo.ReportColumn WHERE (IDReportTable = @idReportTable)",
                    "SELECT rc.* FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE (rt.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)) AND (rc.Description = @description)",
                    "SELECT * FROM dbo.ReportColumn WHERE (IDComputedField = @idComputedField)",
                    "SELECT * FROM dbo.ReportColumn WHERE (IDReportColumn = @idReportColumn)",
                    "SELECT * FROM dbo.ReportColumn WHERE (IDReportTable = @idReportTable) ORDER BY Sequence",
                    "INSERT INTO dbo.ReportColumn (IDReportTable, IDDictColumn, Description, Sequence, OutputSequence, Exclude, IsSelected, ColumnType) VALUES (@idReportTable, @idDictColumn, @description, @sequence, @sequence, 0, 0, @columnType)",
                    "INSERT INTO dbo.ReportColumn (IDReportTable, IDViewReportColumn, Description, Sequence, OutputSequence, Exclude, IsSelected, ColumnType) VALUES (@idReportTable, @idViewReportColumn, @description, @sequence, @sequence, 0, 0, @columnType)",
                    "INSERT INTO dbo.ReportColumn (IDReportTable, IDComputedField, Description, GroupByOrder, GroupFunction, SortNum, SortDirection, Sequence, OutputSequence, SubtotalFunction, Exclude, IsSelected, ColumnType) VALUES (@idReportTable, @idComputedField, @description, @groupByOrder, @groupFunction, @sortNum, @sortDirection, @sequence, @outputSequence, @subtotalFunction, @exclude, @isSelected, @columnType); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.ReportColumn (IDReportTable, IDDictColumn, Description, GroupByOrder, GroupFunction, SortNum, SortDirection, Sequence, OutputSequence, SubtotalFunction, Exclude, IsSelected, ColumnType) VALUES (@idReportTable, @idDictColumn, @description, @groupByOrder, @groupFunction, @sortNum, @sortDirection, @sequence, @outputSequence, @subtotalFunction, @exclude, @isSelected, @columnType); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.ReportColumn (IDReportTable, IDViewReportColumn, Description, GroupByOrder, GroupFunction, SortNum, SortDirection, Sequence, OutputSequence, SubtotalFunction, Exclude, IsSelected, ColumnType) VALUES (@idReportTable, @idViewReportColumn, @description, @groupByOrder, @groupFunction, @sortNum, @sortDirection, @sequence, @outputSequence, @subtotalFunction, @exclude, @isSelected, @columnType); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.ReportColumn SET ColumnType = @columnType WHERE (IDDictColumn = @idDictColumn); SELECT @@ROWCOUNT",
                    "UPDATE dbo.ReportColumn SET Description = @description, GroupByOrder = @groupByOrder, GroupFunction = @groupFunction, SortNum = @sortNum, SortDirection = @sortDirection, Sequence = @sequence, OutputSequence = @outputSequence, SubtotalFunction = @subtotalFunction, Exclude = @exclude, IsSelected = @isSelected, ColumnType = @columnType WHERE (IDReportColumn = @idReportColumn)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportColumn", new string[] {
                        "IDReportColumn",
                        "IDReportTable",
                        "IDDictColumn",
                        "IDComputedField",
                        "IDViewReportColumn",
                        "Description",
                        "GroupByOrder",
                        "GroupFunction",
                        "SortNum",
                        "SortDirection",
                        "Sequence",
                        "OutputSequence",
                        "SubtotalFunction",
                        "Exclude",
                        "IsSelected",
                        "ColumnType"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ReportColumn] WHERE ([IDReportColumn] = @Original_IDReportColumn)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ReportColumn] ([IDReportTable], [IDDictColumn], [IDComputedField], [IDViewReportColumn], [Description], [GroupByOrder], [GroupFunction], [SortNum], [SortDirection], [Sequence], [OutputSequence], [SubtotalFunction], [Exclude], [IsSelected], [ColumnType]) VALUES (@IDReportTable, @IDDictColumn, @IDComputedField, @IDViewReportColumn, @Description, @GroupByOrder, @GroupFunction, @SortNum, @SortDirection, @Sequence, @OutputSequence, @SubtotalFunction, @Exclude, @IsSelected, @ColumnType); SELECT IDReportColumn, IDReportTable, IDDictColumn, IDComputedField, IDViewReportColumn, Description, GroupByOrder, GroupFunction, SortNum, SortDirection, Sequence, OutputSequence, SubtotalFunction, Exclude, IsSelected, ColumnType FROM dbo.[ReportColumn] WHERE (IDReportColumn = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDReportTable", global::System.Data.SqlDbType.Int, "IDReportTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDViewReportColumn", global::System.Data.SqlDbType.Int, "IDViewReportColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@GroupByOrder", global::System.Data.SqlDbType.Int, "GroupByOrder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@GroupFunction", global::System.Data.SqlDbType.TinyInt, "GroupFunction", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SortNum", global::System.Data.SqlDbType.Int, "SortNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SortDirection", global::System.Data.SqlDbType.Bit, "SortDirection", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OutputSequence", global::System.Data.SqlDbType.Int, "OutputSequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SubtotalFunction", global::System.Data.SqlDbType.Int, "SubtotalFunction", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Exclude", global::System.Data.SqlDbType.Bit, "Exclude", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsSelected", global::System.Data.SqlDbType.Bit, "IsSelected", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ReportColumn] SET [IDReportTable] = @IDReportTable, [IDDictColumn] = @IDDictColumn, [IDComputedField] = @IDComputedField, [IDViewReportColumn] = @IDViewReportColumn, [Description] = @Description, [GroupByOrder] = @GroupByOrder, [GroupFunction] = @GroupFunction, [SortNum] = @SortNum, [SortDirection] = @SortDirection, [Sequence] = @Sequence, [OutputSequence] = @OutputSequence, [SubtotalFunction] = @SubtotalFunction, [Exclude] = @Exclude, [IsSelected] = @IsSelected, [ColumnType] = @ColumnType WHERE ([IDReportColumn] = @Original_IDReportColumn)");
            AddParameter(adapter.UpdateCommand, "@IDReportTable", global::System.Data.SqlDbType.Int, "IDReportTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDDictColumn", global::System.Data.SqlDbType.Int, "IDDictColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDViewReportColumn", global::System.Data.SqlDbType.Int, "IDViewReportColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@GroupByOrder", global::System.Data.SqlDbType.Int, "GroupByOrder", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@GroupFunction", global::System.Data.SqlDbType.TinyInt, "GroupFunction", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SortNum", global::System.Data.SqlDbType.Int, "SortNum", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SortDirection", global::System.Data.SqlDbType.Bit, "SortDirection", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OutputSequence", global::System.Data.SqlDbType.Int, "OutputSequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SubtotalFunction", global::System.Data.SqlDbType.Int, "SubtotalFunction", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Exclude", global::System.Data.SqlDbType.Bit, "Exclude", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsSelected", global::System.Data.SqlDbType.Bit, "IsSelected", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportColumnDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportColumnDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReportTable(int? idReportTable) {
            return this.NonQuery(1, new string[] {"@idReportTable"}, idReportTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportColumnDataTable GetDataByEPColumn(string dictName, string epName, string description) {
            global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportColumnDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName", "@epName", "@description"}, dictName, epName, description);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportColumnDataTable GetDataByIDComputedField(int? idComputedField) {
            global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportColumnDataTable();
            this.FillBy(3, dataTable, new string[] {"@idComputedField"}, idComputedField);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportColumnDataTable GetDataByIDReportColumn(int? idReportColumn) {
            global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportColumnDataTable();
            this.FillBy(4, dataTable, new string[] {"@idReportColumn"}, idReportColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportColumnDataTable GetDataByIDReportTable(int? idReportTable) {
            global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportColumnDataTable();
            this.FillBy(5, dataTable, new string[] {"@idReportTable"}, idReportTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertWhenUpdatingDict(int? idReportTable, int? idDictColumn, string description, int? sequence, byte? columnType) {
            return this.NonQuery(6, new string[] {"@idReportTable", "@idDictColumn", "@description", "@sequence", "@columnType"}, idReportTable, idDictColumn, description, sequence, columnType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertWhenUpdatingLowerReport(int? idReportTable, int? idViewReportColumn, string description, int? sequence, byte? columnType) {
            return this.NonQuery(7, new string[] {"@idReportTable", "@idViewReportColumn", "@description", "@sequence", "@columnType"}, idReportTable, idViewReportColumn, description, sequence, columnType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertComputedFieldReportColumn(int? idReportTable, int? idComputedField, string description, int? groupByOrder, byte? groupFunction, int? sortNum, bool? sortDirection, int? sequence, int? outputSequence, int? subtotalFunction, bool? exclude, bool? isSelected, byte? columnType) {
            return this.ScalarQuery(8, new string[] {"@idReportTable", "@idComputedField", "@description", "@groupByOrder", "@groupFunction", "@sortNum", "@sortDirection", "@sequence", "@outputSequence", "@subtotalFunction", "@exclude", "@isSelected", "@columnType"}, idReportTable, idComputedField, description, groupByOrder, groupFunction, sortNum, sortDirection, sequence, outputSequence, subtotalFunction, exclude, isSelected, columnType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertDictReportColumn(int? idReportTable, int? idDictColumn, string description, int? groupByOrder, byte? groupFunction, int? sortNum, bool? sortDirection, int? sequence, int? outputSequence, int? subtotalFunction, bool? exclude, bool? isSelected, byte? columnType) {
            return this.ScalarQuery(9, new string[] {"@idReportTable", "@idDictColumn", "@description", "@groupByOrder", "@groupFunction", "@sortNum", "@sortDirection", "@sequence", "@outputSequence", "@subtotalFunction", "@exclude", "@isSelected", "@columnType"}, idReportTable, idDictColumn, description, groupByOrder, groupFunction, sortNum, sortDirection, sequence, outputSequence, subtotalFunction, exclude, isSelected, columnType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertViewReportColumn(int? idReportTable, int? idViewReportColumn, string description, int? groupByOrder, byte? groupFunction, int? sortNum, bool? sortDirection, int? sequence, int? outputSequence, int? subtotalFunction, bool? exclude, bool? isSelected, byte? columnType) {
            return this.ScalarQuery(10, new string[] {"@idReportTable", "@idViewReportColumn", "@description", "@groupByOrder", "@groupFunction", "@sortNum", "@sortDirection", "@sequence", "@outputSequence", "@subtotalFunction", "@exclude", "@isSelected", "@columnType"}, idReportTable, idViewReportColumn, description, groupByOrder, groupFunction, sortNum, sortDirection, sequence, outputSequence, subtotalFunction, exclude, isSelected, columnType);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarUpdateDataType(byte? columnType, int? idDictColumn) {
            return this.ScalarQuery(11, new string[] {"@columnType", "@idDictColumn"}, columnType, idDictColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string description, int? groupByOrder, byte? groupFunction, int? sortNum, bool? sortDirection, int? sequence, int? outputSequence, int? subtotalFunction, bool? exclude, bool? isSelected, byte? columnType, int? idReportColumn) {
            return this.NonQuery(12, new string[] {"@description", "@groupByOrder", "@groupFunction", "@sortNum", "@sortDirection", "@sequence", "@outputSequence", "@subtotalFunction", "@exclude", "@isSelected", "@columnType", "@idReportColumn"}, description, groupByOrder, groupFunction, sortNum, sortDirection, sequence, outputSequence, subtotalFunction, exclude, isSelected, columnType, idReportColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportColumnDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ReportColumn);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportCriteriaTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportCriteria, IDReportColumn, AndOr, BracketLevel, AndOrLevel, Operation, IDComputedField, IDReportColumn_list, IDVarRuntimeMin, IDVarRuntimeMax, IDVarPredefinedMin, IDVarPredefinedMax, IDVarRuntime, IDVarPredefined, IDReportColumnValue, ValueList, ValueMin, ValueMax, ValueSingle, Sequence FROM dbo.[ReportCriteria]",
                    "DELETE FROM dbo.ReportCriteria WHERE IDReportColumn IN (SELECT rc.IDReportColumn FROM dbo.ReportColumn rc INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = rc.IDReportTable WHERE rt.IDReport = @idReport)",
                    "DELETE FROM dbo.ReportCriteria WHERE (@idVarPredefined IN (IDVarPredefined, IDVarPredefinedMin, IDVarPredefinedMax))",
                    "DELETE FROM dbo.ReportCriteria WHERE (@idVarRuntime IN (IDVarRuntime, IDVarRuntimeMin, IDVarRuntimeMax))",
                    "SELECT * FROM dbo.ReportCriteria WHERE (IDReportColumn = @idReportColumn) ORDER BY Sequence",
                    "INSERT INTO dbo.ReportCriteria (IDReportColumn, AndOr, BracketLevel, AndOrLevel, Operation, IDComputedField, IDReportColumn_list, IDVarRuntimeMin, IDVarRuntimeMax, IDVarPredefinedMin, IDVarPredefinedMax, IDVarRuntime, IDVarPredefined, IDReportColumnValue, ValueList, ValueMin, ValueMax, ValueSingle, Sequence) VALUES (@idReportColumn, @andOr, @bracketLevel, @andOrLevel, @operation, @idComputedField, @idReportColumn_list, @idVarRuntimeMin, @idVarRuntimeMax, @idVarPredefinedMin, @idVarPredefinedMax, @idVarRuntime, @idVarPredefined, @idReportColumnValue, @valueList, @valueMin, @valueMax, @valueSingle, @sequence)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportCriteria", new string[] {
                        "IDReportCriteria",
                        "IDReportColumn",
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
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ReportCriteria] WHERE ([IDReportCriteria] = @Original_IDReportCriteria)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReportCriteria", global::System.Data.SqlDbType.Int, "IDReportCriteria", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ReportCriteria] ([IDReportColumn], [AndOr], [BracketLevel], [AndOrLevel], [Operation], [IDComputedField], [IDReportColumn_list], [IDVarRuntimeMin], [IDVarRuntimeMax], [IDVarPredefinedMin], [IDVarPredefinedMax], [IDVarRuntime], [IDVarPredefined], [IDReportColumnValue], [ValueList], [ValueMin], [ValueMax], [ValueSingle], [Sequence]) VALUES (@IDReportColumn, @AndOr, @BracketLevel, @AndOrLevel, @Operation, @IDComputedField, @IDReportColumn_list, @IDVarRuntimeMin, @IDVarRuntimeMax, @IDVarPredefinedMin, @IDVarPredefinedMax, @IDVarRuntime, @IDVarPredefined, @IDReportColumnValue, @ValueList, @ValueMin, @ValueMax, @ValueSingle, @Sequence); SELECT IDReportCriteria, IDReportColumn, AndOr, BracketLevel, AndOrLevel, Operation, IDComputedField, IDReportColumn_list, IDVarRuntimeMin, IDVarRuntimeMax, IDVarPredefinedMin, IDVarPredefinedMax, IDVarRuntime, IDVarPredefined, IDReportColumnValue, ValueList, ValueMin, ValueMax, ValueSingle, Sequence FROM dbo.[ReportCriteria] WHERE (IDReportCriteria = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AndOr", global::System.Data.SqlDbType.Bit, "AndOr", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@BracketLevel", global::System.Data.SqlDbType.SmallInt, "BracketLevel", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AndOrLevel", global::System.Data.SqlDbType.SmallInt, "AndOrLevel", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Operation", global::System.Data.SqlDbType.SmallInt, "Operation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportColumn_list", global::System.Data.SqlDbType.Int, "IDReportColumn_list", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntimeMin", global::System.Data.SqlDbType.Int, "IDVarRuntimeMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntimeMax", global::System.Data.SqlDbType.Int, "IDVarRuntimeMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarPredefinedMin", global::System.Data.SqlDbType.Int, "IDVarPredefinedMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarPredefinedMax", global::System.Data.SqlDbType.Int, "IDVarPredefinedMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportColumnValue", global::System.Data.SqlDbType.Int, "IDReportColumnValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueMin", global::System.Data.SqlDbType.NVarChar, "ValueMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueMax", global::System.Data.SqlDbType.NVarChar, "ValueMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueSingle", global::System.Data.SqlDbType.NVarChar, "ValueSingle", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ReportCriteria] SET [IDReportColumn] = @IDReportColumn, [AndOr] = @AndOr, [BracketLevel] = @BracketLevel, [AndOrLevel] = @AndOrLevel, [Operation] = @Operation, [IDComputedField] = @IDComputedField, [IDReportColumn_list] = @IDReportColumn_list, [IDVarRuntimeMin] = @IDVarRuntimeMin, [IDVarRuntimeMax] = @IDVarRuntimeMax, [IDVarPredefinedMin] = @IDVarPredefinedMin, [IDVarPredefinedMax] = @IDVarPredefinedMax, [IDVarRuntime] = @IDVarRuntime, [IDVarPredefined] = @IDVarPredefined, [IDReportColumnValue] = @IDReportColumnValue, [ValueList] = @ValueList, [ValueMin] = @ValueMin, [ValueMax] = @ValueMax, [ValueSingle] = @ValueSingle, [Sequence] = @Sequence WHERE ([IDReportCriteria] = @Original_IDReportCriteria)");
            AddParameter(adapter.UpdateCommand, "@IDReportColumn", global::System.Data.SqlDbType.Int, "IDReportColumn", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AndOr", global::System.Data.SqlDbType.Bit, "AndOr", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@BracketLevel", global::System.Data.SqlDbType.SmallInt, "BracketLevel", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AndOrLevel", global::System.Data.SqlDbType.SmallInt, "AndOrLevel", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Operation", global::System.Data.SqlDbType.SmallInt, "Operation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDComputedField", global::System.Data.SqlDbType.Int, "IDComputedField", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportColumn_list", global::System.Data.SqlDbType.Int, "IDReportColumn_list", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntimeMin", global::System.Data.SqlDbType.Int, "IDVarRuntimeMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntimeMax", global::System.Data.SqlDbType.Int, "IDVarRuntimeMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarPredefinedMin", global::System.Data.SqlDbType.Int, "IDVarPredefinedMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarPredefinedMax", global::System.Data.SqlDbType.Int, "IDVarPredefinedMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportColumnValue", global::System.Data.SqlDbType.Int, "IDReportColumnValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueMin", global::System.Data.SqlDbType.NVarChar, "ValueMin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueMax", global::System.Data.SqlDbType.NVarChar, "ValueMax", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueSingle", global::System.Data.SqlDbType.NVarChar, "ValueSingle", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportCriteria", global::System.Data.SqlDbType.Int, "IDReportCriteria", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportCriteriaDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportCriteriaDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportCriteriaDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportCriteriaDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(1, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDVarPredefined(int? idVarPredefined) {
            return this.NonQuery(2, new string[] {"@idVarPredefined"}, idVarPredefined);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDVarRuntime(int? idVarRuntime) {
            return this.NonQuery(3, new string[] {"@idVarRuntime"}, idVarRuntime);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportCriteriaDataTable GetDataByIDReportColumn(int? idReportColumn) {
            global::eXPorter2DataSets.ds1.ReportCriteriaDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportCriteriaDataTable();
            this.FillBy(4, dataTable, new string[] {"@idReportColumn"}, idReportColumn);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idReportColumn, bool? andOr, short? bracketLevel, short? andOrLevel, short? operation, int? idComputedField, int? idReportColumn_list, int? idVarRuntimeMin, int? idVarRuntimeMax, int? idVarPredefinedMin, int? idVarPredefinedMax, int? idVarRuntime, int? idVarPredefined, int? idReportColumnValue, string valueList, string valueMin, string valueMax, string valueSingle, int? sequence) {
            return this.NonQuery(5, new string[] {"@idReportColumn", "@andOr", "@bracketLevel", "@andOrLevel", "@operation", "@idComputedField", "@idReportColumn_list", "@idVarRuntimeMin", "@idVarRuntimeMax", "@idVarPredefinedMin", "@idVarPredefinedMax", "@idVarRuntime", "@idVarPredefined", "@idReportColumnValue", "@valueList", "@valueMin", "@valueMax", "@valueSingle", "@sequence"}, idReportColumn, andOr, bracketLevel, andOrLevel, operation, idComputedField, idReportColumn_list, idVarRuntimeMin, idVarRuntimeMax, idVarPredefinedMin, idVarPredefinedMax, idVarRuntime, idVarPredefined, idReportColumnValue, valueList, valueMin, valueMax, valueSingle, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportCriteriaDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ReportCriteria);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportRelationTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportRelation, IDReportTablePrimary, IDReportTableSecondary, RelationType, Sequence FROM dbo.[ReportRelation]",
                    "DELETE FROM dbo.ReportRelationDetails WHERE IDReportRelation IN (SELECT IDReportRelation FROM dbo.ReportRelation WHERE @idReportTable IN (IDReportTablePrimary, IDReportTableSecondary)); DELETE FROM dbo.ReportRelation WHERE (@idReportTable IN (IDReportTablePrimary, IDReportTableSecondary))",
                    "SELECT r.* FROM dbo.ReportRelation r INNER JOIN dbo.ReportTable rt ON rt.IDReportTable = r.IDReportTablePrimary WHERE (rt.IDReport = @idReport) ORDER BY r.Sequence",
                    "INSERT INTO dbo.ReportRelation (IDReportTablePrimary, IDReportTableSecondary, RelationType, Sequence) VALUES (@idReportTablePrimary, @idReportTableSecondary, @relationType, @sequence); SELECT SCOPE_IDENTITY()"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportRelation", new string[] {
                        "IDReportRelation",
                        "IDReportTablePrimary",
                        "IDReportTableSecondary",
                        "RelationType",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ReportRelation] WHERE ([IDReportRelation] = @Original_IDReportRelation)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ReportRelation] ([IDReportTablePrimary], [IDReportTableSecondary], [RelationType], [Sequence]) VALUES (@IDReportTablePrimary, @IDReportTableSecondary, @RelationType, @Sequence); SELECT IDReportRelation, IDReportTablePrimary, IDReportTableSecondary, RelationType, Sequence FROM dbo.[ReportRelation] WHERE (IDReportRelation = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDReportTablePrimary", global::System.Data.SqlDbType.Int, "IDReportTablePrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportTableSecondary", global::System.Data.SqlDbType.Int, "IDReportTableSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RelationType", global::System.Data.SqlDbType.SmallInt, "RelationType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ReportRelation] SET [IDReportTablePrimary] = @IDReportTablePrimary, [IDReportTableSecondary] = @IDReportTableSecondary, [RelationType] = @RelationType, [Sequence] = @Sequence WHERE ([IDReportRelation] = @Original_IDReportRelation)");
            AddParameter(adapter.UpdateCommand, "@IDReportTablePrimary", global::System.Data.SqlDbType.Int, "IDReportTablePrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportTableSecondary", global::System.Data.SqlDbType.Int, "IDReportTableSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RelationType", global::System.Data.SqlDbType.SmallInt, "RelationType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportRelationDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportRelationDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportRelationDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportRelationDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteCascadeByIDReportTable(int? idReportTable) {
            return this.NonQuery(1, new string[] {"@idReportTable"}, idReportTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportRelationDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.ds1.ReportRelationDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportRelationDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(int? idReportTablePrimary, int? idReportTableSecondary, short? relationType, int? sequence) {
            return this.ScalarQuery(3, new string[] {"@idReportTablePrimary", "@idReportTableSecondary", "@relationType", "@sequence"}, idReportTablePrimary, idReportTableSecondary, relationType, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportRelationDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ReportRelation);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportRelationDetailsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportRelation, IDReportColumnPrimary, IDReportColumnSecondary, Operator FROM dbo.[ReportRelationDetails]",
                    "SELECT * FROM dbo.ReportRelationDetails WHERE (IDReportRelation = @idReportRelation)",
                    "INSERT INTO dbo.ReportRelationDetails (IDReportRelation, IDReportColumnPrimary, IDReportColumnSecondary, Operator) VALUES (@idReportRelation, @idReportColumnPrimary, @idReportColumnSecondary, @operator_)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportRelationDetails", new string[] {
                        "IDReportRelation",
                        "IDReportColumnPrimary",
                        "IDReportColumnSecondary",
                        "Operator"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ReportRelationDetails] WHERE ([IDReportRelation] = @Original_IDReportRelation) AND ([IDReportColumnPrimary] = @Original_IDReportColumnPrimary) AND ([IDReportColumnSecondary] = @Original_IDReportColumnSecondary)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDReportColumnPrimary", global::System.Data.SqlDbType.Int, "IDReportColumnPrimary", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDReportColumnSecondary", global::System.Data.SqlDbType.Int, "IDReportColumnSecondary", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ReportRelationDetails] ([IDReportRelation], [IDReportColumnPrimary], [IDReportColumnSecondary], [Operator]) VALUES (@IDReportRelation, @IDReportColumnPrimary, @IDReportColumnSecondary, @Operator)");
            AddParameter(adapter.InsertCommand, "@IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportColumnPrimary", global::System.Data.SqlDbType.Int, "IDReportColumnPrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReportColumnSecondary", global::System.Data.SqlDbType.Int, "IDReportColumnSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Operator", global::System.Data.SqlDbType.SmallInt, "Operator", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ReportRelationDetails] SET [IDReportRelation] = @IDReportRelation, [IDReportColumnPrimary] = @IDReportColumnPrimary, [IDReportColumnSecondary] = @IDReportColumnSecondary, [Operator] = @Operator WHERE ([IDReportRelation] = @Original_IDReportRelation) AND ([IDReportColumnPrimary] = @Original_IDReportColumnPrimary) AND ([IDReportColumnSecondary] = @Original_IDReportColumnSecondary)");
            AddParameter(adapter.UpdateCommand, "@IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportColumnPrimary", global::System.Data.SqlDbType.Int, "IDReportColumnPrimary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReportColumnSecondary", global::System.Data.SqlDbType.Int, "IDReportColumnSecondary", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Operator", global::System.Data.SqlDbType.SmallInt, "Operator", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportRelation", global::System.Data.SqlDbType.Int, "IDReportRelation", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportColumnPrimary", global::System.Data.SqlDbType.Int, "IDReportColumnPrimary", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportColumnSecondary", global::System.Data.SqlDbType.Int, "IDReportColumnSecondary", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable GetDataByIDReportRelation(int? idReportRelation) {
            global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReportRelation"}, idReportRelation);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idReportRelation, int? idReportColumnPrimary, int? idReportColumnSecondary, short? operator_) {
            return this.NonQuery(2, new string[] {"@idReportRelation", "@idReportColumnPrimary", "@idReportColumnSecondary", "@operator_"}, idReportRelation, idReportColumnPrimary, idReportColumnSecondary, operator_);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportRelationDetailsDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ReportRelationDetails);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ReportTableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReportTable, IDReport, IDDictTable, ViewIDReport, Sequence FROM dbo.[ReportTable]",
                    "SELECT rt.* FROM dbo.ReportTable rt WHERE (rt.IDReport = @idReport) AND (rt.IDDictTable IS NULL) AND (rt.ViewIDReport IS NULL)",
                    "SELECT rt.* FROM dbo.ReportTable rt WHERE (rt.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)) AND (rt.IDDictTable IS NULL) AND (rt.ViewIDReport IS NULL)",
                    "DELETE FROM dbo.ReportTable WHERE (IDReport = @idReport)",
                    "SELECT * FROM dbo.ReportTable WHERE (IDReport = @idReport) ORDER BY Sequence",
                    "SELECT * FROM dbo.ReportTable WHERE (IDReportTable = @idReportTable)",
                    "INSERT INTO dbo.ReportTable (IDReport, IDDictTable, Sequence) VALUES (@idReport, @idDictTable, @sequence); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.ReportTable (IDReport, Sequence) VALUES (@idReport, 0); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.ReportTable (IDReport, ViewIDReport, Sequence) VALUES (@idReport, @viewIDReport, @sequence); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.ReportTable SET Sequence = @sequence WHERE (IDReportTable = @idReportTable)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ReportTable", new string[] {
                        "IDReportTable",
                        "IDReport",
                        "IDDictTable",
                        "ViewIDReport",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ReportTable] WHERE ([IDReportTable] = @Original_IDReportTable)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReportTable", global::System.Data.SqlDbType.Int, "IDReportTable", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ReportTable] ([IDReport], [IDDictTable], [ViewIDReport], [Sequence]) VALUES (@IDReport, @IDDictTable, @ViewIDReport, @Sequence); SELECT IDReportTable, IDReport, IDDictTable, ViewIDReport, Sequence FROM dbo.[ReportTable] WHERE (IDReportTable = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ViewIDReport", global::System.Data.SqlDbType.Int, "ViewIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ReportTable] SET [IDReport] = @IDReport, [IDDictTable] = @IDDictTable, [ViewIDReport] = @ViewIDReport, [Sequence] = @Sequence WHERE ([IDReportTable] = @Original_IDReportTable)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDDictTable", global::System.Data.SqlDbType.Int, "IDDictTable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ViewIDReport", global::System.Data.SqlDbType.Int, "ViewIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReportTable", global::System.Data.SqlDbType.Int, "IDReportTable", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ReportTableDataTable GetData() {
            global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportTableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportTableDataTable GetComputedFieldReportTable(int idReport) {
            global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportTableDataTable();
            this.FillBy(1, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportTableDataTable GetComputedFieldReportTableByEp(string epName, string dictName) {
            global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportTableDataTable();
            this.FillBy(2, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDReport(int? idReport) {
            return this.NonQuery(3, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportTableDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportTableDataTable();
            this.FillBy(4, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ReportTableDataTable GetDataByIDReportTable(int? idReportTable) {
            global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable = new global::eXPorter2DataSets.ds1.ReportTableDataTable();
            this.FillBy(5, dataTable, new string[] {"@idReportTable"}, idReportTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertDictItem(int? idReport, int? idDictTable, int? sequence) {
            return this.ScalarQuery(6, new string[] {"@idReport", "@idDictTable", "@sequence"}, idReport, idDictTable, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertForComputedFields(int? idReport) {
            return this.ScalarQuery(7, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertView(int? idReport, int? viewIDReport, int? sequence) {
            return this.ScalarQuery(8, new string[] {"@idReport", "@viewIDReport", "@sequence"}, idReport, viewIDReport, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(int? sequence, int? idReportTable) {
            return this.NonQuery(9, new string[] {"@sequence", "@idReportTable"}, sequence, idReportTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ReportTableDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ReportTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDSchedule, LPName, UserName, TaskName, StartDate, EndDate, MDayIndex, WDays, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever FROM dbo.[Schedule]",
                    "DELETE FROM dbo.Schedule WHERE (IDSchedule = @idSchedule)",
                    "SELECT * FROM dbo.Schedule WHERE (UserName = @userName)",
                    "SELECT * FROM dbo.Schedule WHERE (IDSchedule = @idSchedule)",
                    "SELECT * FROM dbo.Schedule WHERE (LPName = @lpName)",
                    "INSERT INTO dbo.Schedule (TaskName, LPName, UserName, StartDate, EndDate, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever) VALUES (N'', @lpName, @userName, @startDate, @endDate, @repeatTaskEvery, @repeatTaskEveryUnit, @repeatForADurationOf, @repeatForADurationOfUnit, @repeatForever); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.Schedule (TaskName, LPName, UserName, StartDate, EndDate, WDays, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever) VALUES (N'', @lpName, @userName, @startDate, @endDate, @wDays, @repeatTaskEvery, @repeatTaskEveryUnit, @repeatForADurationOf, @repeatForADurationOfUnit, @repeatForever); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.Schedule (TaskName, LPName, UserName, StartDate, EndDate, MDayIndex, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever) VALUES (N'', @lpName, @userName, @startDate, @endDate, @mDayIndex, @repeatTaskEvery, @repeatTaskEveryUnit, @repeatForADurationOf, @repeatForADurationOfUnit, @repeatForever); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.Schedule (TaskName, LPName, UserName, StartDate, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever) VALUES (N'', @lpName, @userName, @startDate, @repeatTaskEvery, @repeatTaskEveryUnit, @repeatForADurationOf, @repeatForADurationOfUnit, @repeatForever); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.Schedule SET TaskName = @taskName, RepeatTaskEvery = @repeatTaskEvery, RepeatTaskEveryUnit = @repeatTaskEveryUnit, RepeatForADurationOf = @repeatForADurationOf, RepeatForADurationOfUnit = @repeatForADurationOfUnit, RepeatForever = @repeatForever WHERE (IDSchedule = @idSchedule)",
                    "UPDATE dbo.Schedule SET StartDate = @startDate, EndDate = @endDate, WDays = NULL, MDayIndex = NULL, RepeatTaskEvery = @repeatTaskEvery, RepeatTaskEveryUnit = @repeatTaskEveryUnit, RepeatForADurationOf = @repeatForADurationOf, RepeatForADurationOfUnit = @repeatForADurationOfUnit, RepeatForever = @repeatForever WHERE (IDSchedule = @idSchedule)",
                    "UPDATE dbo.Schedule SET StartDate = @startDate, EndDate = @endDate, WDays = @wDays, MDayIndex = NULL, RepeatTaskEvery = @repeatTaskEvery, RepeatTaskEveryUnit = @repeatTaskEveryUnit, RepeatForADurationOf = @repeatForADurationOf, RepeatForADurationOfUnit = @repeatForADurationOfUnit, RepeatForever = @repeatForever WHERE (IDSchedule = @idSchedule)",
                    "UPDATE dbo.Schedule SET StartDate = @startDate, EndDate = @endDate, WDays = NULL, MDayIndex = @mDayIndex, RepeatTaskEvery = @repeatTaskEvery, RepeatTaskEveryUnit = @repeatTaskEveryUnit, RepeatForADurationOf = @repeatForADurationOf, RepeatForADurationOfUnit = @repeatForADurationOfUnit, RepeatForever = @repeatForever WHERE (IDSchedule = @idSchedule)",
                    "UPDATE dbo.Schedule SET StartDate = @startDate, EndDate = NULL, WDays = NULL, MDayIndex = NULL, RepeatTaskEvery = @repeatTaskEvery, RepeatTaskEveryUnit = @repeatTaskEveryUnit, RepeatForADurationOf = @repeatForADurationOf, RepeatForADurationOfUnit = @repeatForADurationOfUnit, RepeatForever = @repeatForever WHERE (IDSchedule = @idSchedule)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Schedule", new string[] {
                        "IDSchedule",
                        "LPName",
                        "UserName",
                        "TaskName",
                        "StartDate",
                        "EndDate",
                        "MDayIndex",
                        "WDays",
                        "RepeatTaskEvery",
                        "RepeatTaskEveryUnit",
                        "RepeatForADurationOf",
                        "RepeatForADurationOfUnit",
                        "RepeatForever"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Schedule] WHERE ([IDSchedule] = @Original_IDSchedule)");
            AddParameter(adapter.DeleteCommand, "@Original_IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Schedule] ([LPName], [UserName], [TaskName], [StartDate], [EndDate], [MDayIndex], [WDays], [RepeatTaskEvery], [RepeatTaskEveryUnit], [RepeatForADurationOf], [RepeatForADurationOfUnit], [RepeatForever]) VALUES (@LPName, @UserName, @TaskName, @StartDate, @EndDate, @MDayIndex, @WDays, @RepeatTaskEvery, @RepeatTaskEveryUnit, @RepeatForADurationOf, @RepeatForADurationOfUnit, @RepeatForever); SELECT IDSchedule, LPName, UserName, TaskName, StartDate, EndDate, MDayIndex, WDays, RepeatTaskEvery, RepeatTaskEveryUnit, RepeatForADurationOf, RepeatForADurationOfUnit, RepeatForever FROM dbo.[Schedule] WHERE (IDSchedule = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TaskName", global::System.Data.SqlDbType.NVarChar, "TaskName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@StartDate", global::System.Data.SqlDbType.DateTime, "StartDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@EndDate", global::System.Data.SqlDbType.DateTime, "EndDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@MDayIndex", global::System.Data.SqlDbType.SmallInt, "MDayIndex", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@WDays", global::System.Data.SqlDbType.TinyInt, "WDays", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RepeatTaskEvery", global::System.Data.SqlDbType.Int, "RepeatTaskEvery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RepeatTaskEveryUnit", global::System.Data.SqlDbType.Int, "RepeatTaskEveryUnit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RepeatForADurationOf", global::System.Data.SqlDbType.Int, "RepeatForADurationOf", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RepeatForADurationOfUnit", global::System.Data.SqlDbType.Int, "RepeatForADurationOfUnit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RepeatForever", global::System.Data.SqlDbType.Bit, "RepeatForever", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Schedule] SET [LPName] = @LPName, [UserName] = @UserName, [TaskName] = @TaskName, [StartDate] = @StartDate, [EndDate] = @EndDate, [MDayIndex] = @MDayIndex, [WDays] = @WDays, [RepeatTaskEvery] = @RepeatTaskEvery, [RepeatTaskEveryUnit] = @RepeatTaskEveryUnit, [RepeatForADurationOf] = @RepeatForADurationOf, [RepeatForADurationOfUnit] = @RepeatForADurationOfUnit, [RepeatForever] = @RepeatForever WHERE ([IDSchedule] = @Original_IDSchedule)");
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TaskName", global::System.Data.SqlDbType.NVarChar, "TaskName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@StartDate", global::System.Data.SqlDbType.DateTime, "StartDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@EndDate", global::System.Data.SqlDbType.DateTime, "EndDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@MDayIndex", global::System.Data.SqlDbType.SmallInt, "MDayIndex", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@WDays", global::System.Data.SqlDbType.TinyInt, "WDays", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RepeatTaskEvery", global::System.Data.SqlDbType.Int, "RepeatTaskEvery", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RepeatTaskEveryUnit", global::System.Data.SqlDbType.Int, "RepeatTaskEveryUnit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RepeatForADurationOf", global::System.Data.SqlDbType.Int, "RepeatForADurationOf", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RepeatForADurationOfUnit", global::System.Data.SqlDbType.Int, "RepeatForADurationOfUnit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RepeatForever", global::System.Data.SqlDbType.Bit, "RepeatForever", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDSchedule(int? idSchedule) {
            return this.NonQuery(1, new string[] {"@idSchedule"}, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDataTable GetDataByCreator(string userName) {
            global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDataTable GetDataByIDSchedule(int? idSchedule) {
            global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDataTable();
            this.FillBy(3, dataTable, new string[] {"@idSchedule"}, idSchedule);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDataTable();
            this.FillBy(4, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertDaily(string lpName, string userName, System.DateTime? startDate, System.DateTime? endDate, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever) {
            return this.ScalarQuery(5, new string[] {"@lpName", "@userName", "@startDate", "@endDate", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever"}, lpName, userName, startDate, endDate, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertWeekly(string lpName, string userName, System.DateTime? startDate, System.DateTime? endDate, byte? wDays, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever) {
            return this.ScalarQuery(6, new string[] {"@lpName", "@userName", "@startDate", "@endDate", "@wDays", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever"}, lpName, userName, startDate, endDate, wDays, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertMonthly(string lpName, string userName, System.DateTime? startDate, System.DateTime? endDate, short? mDayIndex, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever) {
            return this.ScalarQuery(7, new string[] {"@lpName", "@userName", "@startDate", "@endDate", "@mDayIndex", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever"}, lpName, userName, startDate, endDate, mDayIndex, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertOneTimeOnly(string lpName, string userName, System.DateTime? startDate, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever) {
            return this.ScalarQuery(8, new string[] {"@lpName", "@userName", "@startDate", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever"}, lpName, userName, startDate, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateTaskName(string taskName, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever, int? idSchedule) {
            return this.NonQuery(9, new string[] {"@taskName", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever", "@idSchedule"}, taskName, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateDaily(System.DateTime? startDate, System.DateTime? endDate, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever, int? idSchedule) {
            return this.NonQuery(10, new string[] {"@startDate", "@endDate", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever", "@idSchedule"}, startDate, endDate, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateWeekly(System.DateTime? startDate, System.DateTime? endDate, byte? wDays, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever, int? idSchedule) {
            return this.NonQuery(11, new string[] {"@startDate", "@endDate", "@wDays", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever", "@idSchedule"}, startDate, endDate, wDays, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateMonthly(System.DateTime? startDate, System.DateTime? endDate, short? mDayIndex, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever, int? idSchedule) {
            return this.NonQuery(12, new string[] {"@startDate", "@endDate", "@mDayIndex", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever", "@idSchedule"}, startDate, endDate, mDayIndex, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateOneTimeOnly(System.DateTime? startDate, int? repeatTaskEvery, int? repeatTaskEveryUnit, int? repeatForADurationOf, int? repeatForADurationOfUnit, bool? repeatForever, int? idSchedule) {
            return this.NonQuery(13, new string[] {"@startDate", "@repeatTaskEvery", "@repeatTaskEveryUnit", "@repeatForADurationOf", "@repeatForADurationOfUnit", "@repeatForever", "@idSchedule"}, startDate, repeatTaskEvery, repeatTaskEveryUnit, repeatForADurationOf, repeatForADurationOfUnit, repeatForever, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Schedule);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleDefLPVarTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDScheduleDefLPVar, IDSchedule, IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy FROM dbo.[ScheduleDefLPVar]",
                    "DELETE FROM dbo.ScheduleDefLPVar WHERE (IDSchedule = @idSchedule)",
                    "SELECT * FROM dbo.ScheduleDefLPVar WHERE (IDSchedule = @idSchedule)",
                    "INSERT INTO dbo.ScheduleDefLPVar (IDSchedule, IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy) VALUES (@idSchedule, @idlpLine, @idVarRuntime, @value, @idlpLineCopy, @idVarRuntimeCopy)",
                    "UPDATE dbo.ScheduleDefLPVar SET IDVarRuntime = @idVarDest WHERE (IDVarRuntime = @idVarSrc) AND (IDLPLine IN (SELECT IDLPLine FROM dbo.LPLineParamEP WHERE IDReport = @idReport))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleDefLPVar", new string[] {
                        "IDScheduleDefLPVar",
                        "IDSchedule",
                        "IDLPLine",
                        "IDVarRuntime",
                        "Value",
                        "IDLPLineCopy",
                        "IDVarRuntimeCopy"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ScheduleDefLPVar] WHERE ([IDScheduleDefLPVar] = @Original_IDScheduleDefLPVar)");
            AddParameter(adapter.DeleteCommand, "@Original_IDScheduleDefLPVar", global::System.Data.SqlDbType.Int, "IDScheduleDefLPVar", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ScheduleDefLPVar] ([IDSchedule], [IDLPLine], [IDVarRuntime], [Value], [IDLPLineCopy], [IDVarRuntimeCopy]) VALUES (@IDSchedule, @IDLPLine, @IDVarRuntime, @Value, @IDLPLineCopy, @IDVarRuntimeCopy); SELECT IDScheduleDefLPVar, IDSchedule, IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy FROM dbo.[ScheduleDefLPVar] WHERE (IDScheduleDefLPVar = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ScheduleDefLPVar] SET [IDSchedule] = @IDSchedule, [IDLPLine] = @IDLPLine, [IDVarRuntime] = @IDVarRuntime, [Value] = @Value, [IDLPLineCopy] = @IDLPLineCopy, [IDVarRuntimeCopy] = @IDVarRuntimeCopy WHERE ([IDScheduleDefLPVar] = @Original_IDScheduleDefLPVar)");
            AddParameter(adapter.UpdateCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDScheduleDefLPVar", global::System.Data.SqlDbType.Int, "IDScheduleDefLPVar", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByIDSchedule(int? idSchedule) {
            return this.NonQuery(1, new string[] {"@idSchedule"}, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable GetDataByIDSchedule(int? idSchedule) {
            global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable();
            this.FillBy(2, dataTable, new string[] {"@idSchedule"}, idSchedule);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idSchedule, int? idlpLine, int? idVarRuntime, string value, int? idlpLineCopy, int? idVarRuntimeCopy) {
            return this.NonQuery(3, new string[] {"@idSchedule", "@idlpLine", "@idVarRuntime", "@value", "@idlpLineCopy", "@idVarRuntimeCopy"}, idSchedule, idlpLine, idVarRuntime, value, idlpLineCopy, idVarRuntimeCopy);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateIDRunVarOnEPOwnerChange(int? idVarDest, int? idVarSrc, int? idReport) {
            return this.NonQuery(4, new string[] {"@idVarDest", "@idVarSrc", "@idReport"}, idVarDest, idVarSrc, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleDefLPVarDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ScheduleDefLPVar);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleExpandTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDSchedule, LastExpandDate, LastExpandedInstDate FROM dbo.[ScheduleExpand]",
                    "INSERT INTO dbo.ScheduleExpand (IDSchedule, LastExpandDate, LastExpandedInstDate) VALUES (@idSchedule, @lastExpandDate, @lastExpandedInstDate)",
                    "UPDATE dbo.ScheduleExpand SET LastExpandDate = @lastExpandDate, LastExpandedInstDate = @lastExpandedInstDate WHERE (IDSchedule = @idSchedule)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleExpand", new string[] {
                        "IDSchedule",
                        "LastExpandDate",
                        "LastExpandedInstDate"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ScheduleExpand] WHERE ([IDSchedule] = @Original_IDSchedule)");
            AddParameter(adapter.DeleteCommand, "@Original_IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ScheduleExpand] ([IDSchedule], [LastExpandDate], [LastExpandedInstDate]) VALUES (@IDSchedule, @LastExpandDate, @LastExpandedInstDate)");
            AddParameter(adapter.InsertCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LastExpandDate", global::System.Data.SqlDbType.DateTime, "LastExpandDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LastExpandedInstDate", global::System.Data.SqlDbType.DateTime, "LastExpandedInstDate", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ScheduleExpand] SET [IDSchedule] = @IDSchedule, [LastExpandDate] = @LastExpandDate, [LastExpandedInstDate] = @LastExpandedInstDate WHERE ([IDSchedule] = @Original_IDSchedule)");
            AddParameter(adapter.UpdateCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LastExpandDate", global::System.Data.SqlDbType.DateTime, "LastExpandDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LastExpandedInstDate", global::System.Data.SqlDbType.DateTime, "LastExpandedInstDate", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleExpandDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleExpandDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleExpandDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleExpandDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idSchedule, System.DateTime? lastExpandDate, System.DateTime? lastExpandedInstDate) {
            return this.NonQuery(1, new string[] {"@idSchedule", "@lastExpandDate", "@lastExpandedInstDate"}, idSchedule, lastExpandDate, lastExpandedInstDate);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(System.DateTime? lastExpandDate, System.DateTime? lastExpandedInstDate, int? idSchedule) {
            return this.NonQuery(2, new string[] {"@lastExpandDate", "@lastExpandedInstDate", "@idSchedule"}, lastExpandDate, lastExpandedInstDate, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleExpandDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ScheduleExpand);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleInstTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDScheduleInst, IDSchedule, DateTime, Enabled FROM dbo.[ScheduleInst]",
                    "DELETE FROM dbo.ScheduleInstLPVariable WHERE IDScheduleInst IN (SELECT i.IDScheduleInst FROM dbo.ScheduleInst i WHERE (i.IDSchedule = @idSchedule) AND (i.IDScheduleInst NOT IN (SELECT IDScheduleInst FROM dbo.ScheduleInstResults))); DELETE FROM dbo.ScheduleInst WHERE IDScheduleInst IN (SELECT i.IDScheduleInst FROM dbo.ScheduleInst i WHERE (i.IDSchedule = @idSchedule) AND (i.IDScheduleInst NOT IN (SELECT IDScheduleInst FROM dbo.ScheduleInstResults)))",
                    "UPDATE dbo.ScheduleInst SET Enabled = @enabled WHERE (IDScheduleInst = @idScheduleInst)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleInst", new string[] {
                        "IDScheduleInst",
                        "IDSchedule",
                        "DateTime",
                        "Enabled"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ScheduleInst] WHERE ([IDScheduleInst] = @Original_IDScheduleInst)");
            AddParameter(adapter.DeleteCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ScheduleInst] ([IDSchedule], [DateTime], [Enabled]) VALUES (@IDSchedule, @DateTime, @Enabled); SELECT IDScheduleInst, IDSchedule, DateTime, Enabled FROM dbo.[ScheduleInst] WHERE (IDScheduleInst = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateTime", global::System.Data.SqlDbType.DateTime, "DateTime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Enabled", global::System.Data.SqlDbType.Bit, "Enabled", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ScheduleInst] SET [IDSchedule] = @IDSchedule, [DateTime] = @DateTime, [Enabled] = @Enabled WHERE ([IDScheduleInst] = @Original_IDScheduleInst)");
            AddParameter(adapter.UpdateCommand, "@IDSchedule", global::System.Data.SqlDbType.Int, "IDSchedule", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateTime", global::System.Data.SqlDbType.DateTime, "DateTime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Enabled", global::System.Data.SqlDbType.Bit, "Enabled", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleInstDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleInstDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleInstDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleInstDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteCascadeNotRunYet(int? idSchedule) {
            return this.NonQuery(1, new string[] {"@idSchedule"}, idSchedule);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateEnableDisable(bool? enabled, int? idScheduleInst) {
            return this.NonQuery(2, new string[] {"@enabled", "@idScheduleInst"}, enabled, idScheduleInst);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleInstDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ScheduleInst);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleInstLPVariableTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDScheduleInst, IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy FROM dbo.[ScheduleInstLPVariable]",
                    "SELECT * FROM dbo.ScheduleInstLPVariable WHERE (IDScheduleInst = @idScheduleInst)",
                    "DELETE FROM dbo.ScheduleInstLPVariable WHERE IDLPLine IN (SELECT IDLPLine FROM dbo.LPLine WHERE LPName = @lpName)",
                    "INSERT INTO dbo.ScheduleInstLPVariable (IDScheduleInst, IDLPLine, IDVarRuntime, Value, IDLPLineCopy, IDVarRuntimeCopy) VALUES (@idScheduleInst, @idlpLine, @idVarRuntime, @value, @idlpLineCopy, @idVarRuntimeCopy)",
                    "UPDATE dbo.ScheduleInstLPVariable SET IDVarRuntime = @idVarDest WHERE (IDVarRuntime = @idVarSrc) AND (IDLPLine IN (SELECT IDLPLine FROM dbo.LPLineParamEP WHERE IDReport = @idReport))",
                    "UPDATE dbo.ScheduleInstLPVariable SET Value = @value, IDLPLineCopy = @idLPLineCopy, IDVarRuntimeCopy = @idVarRuntimeCopy WHERE (IDScheduleInst = @idScheduleInst) AND (IDLPLine = @idLPLine) AND (IDVarRuntime = @idVarRuntime)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleInstLPVariable", new string[] {
                        "IDScheduleInst",
                        "IDLPLine",
                        "IDVarRuntime",
                        "Value",
                        "IDLPLineCopy",
                        "IDVarRuntimeCopy"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ScheduleInstLPVariable] WHERE ([IDScheduleInst] = @Original_IDScheduleInst) AND ([IDLPLine] = @Original_IDLPLine) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.DeleteCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ScheduleInstLPVariable] ([IDScheduleInst], [IDLPLine], [IDVarRuntime], [Value], [IDLPLineCopy], [IDVarRuntimeCopy]) VALUES (@IDScheduleInst, @IDLPLine, @IDVarRuntime, @Value, @IDLPLineCopy, @IDVarRuntimeCopy)");
            AddParameter(adapter.InsertCommand, "@IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ScheduleInstLPVariable] SET [IDScheduleInst] = @IDScheduleInst, [IDLPLine] = @IDLPLine, [IDVarRuntime] = @IDVarRuntime, [Value] = @Value, [IDLPLineCopy] = @IDLPLineCopy, [IDVarRuntimeCopy] = @IDVarRuntimeCopy WHERE ([IDScheduleInst] = @Original_IDScheduleInst) AND ([IDLPLine] = @Original_IDLPLine) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.UpdateCommand, "@IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Value", global::System.Data.SqlDbType.NVarChar, "Value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDLPLineCopy", global::System.Data.SqlDbType.Int, "IDLPLineCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntimeCopy", global::System.Data.SqlDbType.Int, "IDVarRuntimeCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDLPLine", global::System.Data.SqlDbType.Int, "IDLPLine", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable GetDataByIDScheduleInst(int idScheduleInst) {
            global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable();
            this.FillBy(1, dataTable, new string[] {"@idScheduleInst"}, idScheduleInst);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByLPName(string lpName) {
            return this.NonQuery(2, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idScheduleInst, int? idlpLine, int? idVarRuntime, string value, int? idlpLineCopy, int? idVarRuntimeCopy) {
            return this.NonQuery(3, new string[] {"@idScheduleInst", "@idlpLine", "@idVarRuntime", "@value", "@idlpLineCopy", "@idVarRuntimeCopy"}, idScheduleInst, idlpLine, idVarRuntime, value, idlpLineCopy, idVarRuntimeCopy);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateIDRunVarOnEPOwnerChange(int? idVarDest, int? idVarSrc, int? idReport) {
            return this.NonQuery(4, new string[] {"@idVarDest", "@idVarSrc", "@idReport"}, idVarDest, idVarSrc, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateValue(string value, int? idlpLineCopy, int? idVarRuntimeCopy, int? idScheduleInst, int? idlpLine, int? idVarRuntime) {
            return this.NonQuery(5, new string[] {"@value", "@idlpLineCopy", "@idVarRuntimeCopy", "@idScheduleInst", "@idlpLine", "@idVarRuntime"}, value, idlpLineCopy, idVarRuntimeCopy, idScheduleInst, idlpLine, idVarRuntime);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleInstLPVariableDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ScheduleInstLPVariable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ScheduleInstResultsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDScheduleInst, Successful, MessageHtml, FilenamesXml FROM dbo.[ScheduleInstResults]",
                    "SELECT * FROM dbo.ScheduleInstResults WHERE (IDScheduleInst = @idScheduleInst)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ScheduleInstResults", new string[] {
                        "IDScheduleInst",
                        "Successful",
                        "MessageHtml",
                        "FilenamesXml"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[ScheduleInstResults] WHERE ([IDScheduleInst] = @Original_IDScheduleInst)");
            AddParameter(adapter.DeleteCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[ScheduleInstResults] ([IDScheduleInst], [Successful], [MessageHtml], [FilenamesXml]) VALUES (@IDScheduleInst, @Successful, @MessageHtml, @FilenamesXml)");
            AddParameter(adapter.InsertCommand, "@IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Successful", global::System.Data.SqlDbType.Bit, "Successful", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@MessageHtml", global::System.Data.SqlDbType.NVarChar, "MessageHtml", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@FilenamesXml", global::System.Data.SqlDbType.NVarChar, "FilenamesXml", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[ScheduleInstResults] SET [IDScheduleInst] = @IDScheduleInst, [Successful] = @Successful, [MessageHtml] = @MessageHtml, [FilenamesXml] = @FilenamesXml WHERE ([IDScheduleInst] = @Original_IDScheduleInst)");
            AddParameter(adapter.UpdateCommand, "@IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Successful", global::System.Data.SqlDbType.Bit, "Successful", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@MessageHtml", global::System.Data.SqlDbType.NVarChar, "MessageHtml", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@FilenamesXml", global::System.Data.SqlDbType.NVarChar, "FilenamesXml", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDScheduleInst", global::System.Data.SqlDbType.Int, "IDScheduleInst", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable GetData() {
            global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable GetDataByIDScheduleInst(int? idScheduleInst) {
            global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable dataTable = new global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable();
            this.FillBy(1, dataTable, new string[] {"@idScheduleInst"}, idScheduleInst);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ScheduleInstResultsDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.ScheduleInstResults);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ServerAddressTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, ServerAddress FROM dbo.[ServerAddress]",
                    "SELECT UserName, ServerAddress FROM dbo.ServerAddress WHERE (UserName = @userName)",
                    "INSERT INTO dbo.ServerAddress (UserName, ServerAddress) VALUES (@userName, @serverAddress)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "ServerAddress", new string[] {
                        "UserName",
                        "ServerAddress"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ServerAddressDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ServerAddressDataTable GetData() {
            global::eXPorter2DataSets.ds1.ServerAddressDataTable dataTable = new global::eXPorter2DataSets.ds1.ServerAddressDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ServerAddressDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.ds1.ServerAddressDataTable dataTable = new global::eXPorter2DataSets.ds1.ServerAddressDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string userName, string serverAddress) {
            return this.NonQuery(2, new string[] {"@userName", "@serverAddress"}, userName, serverAddress);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, Password, FullName, Email, IsAdmin, IsDesigner, IsNonDesigner, IsDashDesigner, IsDashUser, UsergroupName, LastRole, Lang, DefWorkbook, DefSheet, PreviewRecCount, UserType, RuntimeVarListLimit, DashboardNameDef, AllowModifySQL, AllowInteractiveFileCopy, SMSAddress, CSSName, PagesizeEPs, PagesizeLPs, PagesizeOutputs, ShowColDictName, ShowColRunVar, ShowColEPType, ShowColLPType, ShowColSize, ShowColType, ShowColDateMod, ShowColEPLastRun, ShowColLPLastRun, Active, ReplaceNullColumnsDef, TrimColumnsDef, CriteriasCIDef, TrimCriteriasDef, IsDrillDesigner, IsDrillUser, CountAllRowsInPreview, DisplayDemoDashboards, DisplayDemoDrilldowns, IsKpiDesigner, IsKpiUser, IsProDesigner, IsProUser, DisplayDemoKpis FROM dbo.[User]",
                    "SELECT * FROM dbo.[User] WHERE (DashboardNameDef = @dashboardName)",
                    "UPDATE dbo.[User] SET DashboardNameDef = @dashboardName WHERE (UserName = @userName)",
                    "UPDATE dbo.[User] SET DashboardNameDef = NULL WHERE (DashboardNameDef = @dashboardName)",
                    "UPDATE dbo.[User] SET UserName = @userName, FullName = @fullName, Email = @email, IsAdmin = @isAdmin, IsDesigner = @isDesigner, IsNonDesigner = @isNonDesigner, IsDashDesigner = @isDashDesigner, IsDashUser = @isDashUser, IsDrillDesigner = @isDrillDesigner, IsDrillUser = @isDrillUser, IsKpiDesigner = @isKpiDesigner, IsKpiUser = @isKpiUser, IsProDesigner = @isProDesigner, IsProUser = @isProUser, UsergroupName = @usergroupName, UserType = @userType, AllowModifySQL = @report, AllowInteractiveFileCopy = @reportUser, SMSAddress = @smsAddress, Active = @active, Password = @password WHERE (UserName = @originalUserName)",
                    "UPDATE dbo.[User] SET UserName = @userName, FullName = @fullName, Email = @email, IsAdmin = @isAdmin, IsDesigner = @isDesigner, IsNonDesigner = @isNonDesigner, IsDashDesigner = @isDashDesigner, IsDashUser = @isDashUser, IsDrillDesigner = @isDrillDesigner, IsDrillUser = @isDrillUser, IsKpiDesigner = @isKpiDesigner, IsKpiUser = @isKpiUser, IsProDesigner = @isProDesigner, IsProUser = @isProUser, UsergroupName = @usergroupName, UserType = @userType, AllowModifySQL = @report, AllowInteractiveFileCopy = @reportUser, SMSAddress = @smsAddress, Active = @active WHERE (UserName = @originalUserName)",
                    "UPDATE dbo.[User] SET Password = @password WHERE (UserName = @userName)",
                    "UPDATE dbo.[User] SET LastRole = @lastRole WHERE (UserName = @userName)",
                    "UPDATE dbo.[User] SET DefWorkbook = @defWorkbook, DefSheet = @defSheet, PreviewRecCount = @previewRecCount, RuntimeVarListLimit = @runtimeVarListLimit, Lang = @lang, ReplaceNullColumnsDef = @replaceNullColumnsDef, TrimColumnsDef = @trimColumnsDef, CriteriasCIDef = @criteriasCIDef, TrimCriteriasDef = @trimCriteriasDef, CountAllRowsInPreview = @countAllRowsInPreview, DisplayDemoDashboards = @displayDemoDashboards, DisplayDemoDrilldowns = @displayDemoDrilldowns, DisplayDemoKpis = @displayDemoKpis WHERE (UserName = @userName)",
                    "UPDATE dbo.[User] SET UsergroupName = NULL WHERE (UsergroupName = @usergroupName)",
                    "UPDATE dbo.[User] SET PagesizeEPs = @pagesizeEPs, PagesizeLPs = @pagesizeLPs, ShowColDictName = @showColDictName, ShowColRunVar = @showColRunVar, ShowColEPType = @showColEPType, ShowColLPType = @showColLPType, ShowColEPLastRun = @showColEPLastRun, ShowColLPLastRun = @showColLPLastRun WHERE (UserName = @userName)",
                    "INSERT INTO dbo.[User] (UserName, Password, FullName, Email, IsAdmin, IsDesigner, IsNonDesigner, IsDashDesigner, IsDashUser, IsDrillDesigner, IsDrillUser, IsKpiDesigner, IsKpiUser, IsProDesigner, IsProUser, UsergroupName, UserType, AllowModifySQL, AllowInteractiveFileCopy, SMSAddress, Active) VALUES (@userName, @password, @fullName, @email, @isAdmin, @isDesigner, @isNonDesigner, @isDashDesigner, @isDashUser, @isDrillDesigner, @isDrillUser, @isKpiDesigner, @isKpiUser, @isProDesigner, @isProUser, @usergroupName, @userType, @report, @reportUser, @smsAddress, @active)",
                    "DELETE FROM dbo.[User] WHERE (UserName = @userName)",
                    "UPDATE dbo.[User] SET Active = @active WHERE (UserName = @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "User", new string[] {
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
                        "DisplayDemoKpis"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[User] WHERE ([UserName] = @Original_UserName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[User] ([UserName], [Password], [FullName], [Email], [IsAdmin], [IsDesigner], [IsNonDesigner], [IsDashDesigner], [IsDashUser], [UsergroupName], [LastRole], [Lang], [DefWorkbook], [DefSheet], [PreviewRecCount], [UserType], [RuntimeVarListLimit], [DashboardNameDef], [AllowModifySQL], [AllowInteractiveFileCopy], [SMSAddress], [CSSName], [PagesizeEPs], [PagesizeLPs], [PagesizeOutputs], [ShowColDictName], [ShowColRunVar], [ShowColEPType], [ShowColLPType], [ShowColSize], [ShowColType], [ShowColDateMod], [ShowColEPLastRun], [ShowColLPLastRun], [Active], [ReplaceNullColumnsDef], [TrimColumnsDef], [CriteriasCIDef], [TrimCriteriasDef], [IsDrillDesigner], [IsDrillUser], [CountAllRowsInPreview], [DisplayDemoDashboards], [DisplayDemoDrilldowns], [IsKpiDesigner], [IsKpiUser], [IsProDesigner], [IsProUser], [DisplayDemoKpis]) VALUES (@UserName, @Password, @FullName, @Email, @IsAdmin, @IsDesigner, @IsNonDesigner, @IsDashDesigner, @IsDashUser, @UsergroupName, @LastRole, @Lang, @DefWorkbook, @DefSheet, @PreviewRecCount, @UserType, @RuntimeVarListLimit, @DashboardNameDef, @AllowModifySQL, @AllowInteractiveFileCopy, @SMSAddress, @CSSName, @PagesizeEPs, @PagesizeLPs, @PagesizeOutputs, @ShowColDictName, @ShowColRunVar, @ShowColEPType, @ShowColLPType, @ShowColSize, @ShowColType, @ShowColDateMod, @ShowColEPLastRun, @ShowColLPLastRun, @Active, @ReplaceNullColumnsDef, @TrimColumnsDef, @CriteriasCIDef, @TrimCriteriasDef, @IsDrillDesigner, @IsDrillUser, @CountAllRowsInPreview, @DisplayDemoDashboards, @DisplayDemoDrilldowns, @IsKpiDesigner, @IsKpiUser, @IsProDesigner, @IsProUser, @DisplayDemoKpis)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@FullName", global::System.Data.SqlDbType.NVarChar, "FullName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Email", global::System.Data.SqlDbType.NVarChar, "Email", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsAdmin", global::System.Data.SqlDbType.Bit, "IsAdmin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDesigner", global::System.Data.SqlDbType.Bit, "IsDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsNonDesigner", global::System.Data.SqlDbType.Bit, "IsNonDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDashDesigner", global::System.Data.SqlDbType.Bit, "IsDashDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDashUser", global::System.Data.SqlDbType.Bit, "IsDashUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LastRole", global::System.Data.SqlDbType.TinyInt, "LastRole", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Lang", global::System.Data.SqlDbType.Int, "Lang", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DefWorkbook", global::System.Data.SqlDbType.NVarChar, "DefWorkbook", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DefSheet", global::System.Data.SqlDbType.NVarChar, "DefSheet", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PreviewRecCount", global::System.Data.SqlDbType.Int, "PreviewRecCount", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserType", global::System.Data.SqlDbType.Int, "UserType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@RuntimeVarListLimit", global::System.Data.SqlDbType.Int, "RuntimeVarListLimit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashboardNameDef", global::System.Data.SqlDbType.NVarChar, "DashboardNameDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowModifySQL", global::System.Data.SqlDbType.Bit, "AllowModifySQL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowInteractiveFileCopy", global::System.Data.SqlDbType.Bit, "AllowInteractiveFileCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SMSAddress", global::System.Data.SqlDbType.NVarChar, "SMSAddress", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CSSName", global::System.Data.SqlDbType.NVarChar, "CSSName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PagesizeEPs", global::System.Data.SqlDbType.SmallInt, "PagesizeEPs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PagesizeLPs", global::System.Data.SqlDbType.SmallInt, "PagesizeLPs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@PagesizeOutputs", global::System.Data.SqlDbType.SmallInt, "PagesizeOutputs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColDictName", global::System.Data.SqlDbType.Bit, "ShowColDictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColRunVar", global::System.Data.SqlDbType.Bit, "ShowColRunVar", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColEPType", global::System.Data.SqlDbType.Bit, "ShowColEPType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColLPType", global::System.Data.SqlDbType.Bit, "ShowColLPType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColSize", global::System.Data.SqlDbType.Bit, "ShowColSize", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColType", global::System.Data.SqlDbType.Bit, "ShowColType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColDateMod", global::System.Data.SqlDbType.Bit, "ShowColDateMod", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColEPLastRun", global::System.Data.SqlDbType.Bit, "ShowColEPLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ShowColLPLastRun", global::System.Data.SqlDbType.Bit, "ShowColLPLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Active", global::System.Data.SqlDbType.Bit, "Active", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ReplaceNullColumnsDef", global::System.Data.SqlDbType.Bit, "ReplaceNullColumnsDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TrimColumnsDef", global::System.Data.SqlDbType.Bit, "TrimColumnsDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CriteriasCIDef", global::System.Data.SqlDbType.Bit, "CriteriasCIDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@TrimCriteriasDef", global::System.Data.SqlDbType.Bit, "TrimCriteriasDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDrillDesigner", global::System.Data.SqlDbType.Bit, "IsDrillDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsDrillUser", global::System.Data.SqlDbType.Bit, "IsDrillUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CountAllRowsInPreview", global::System.Data.SqlDbType.Bit, "CountAllRowsInPreview", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DisplayDemoDashboards", global::System.Data.SqlDbType.Bit, "DisplayDemoDashboards", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DisplayDemoDrilldowns", global::System.Data.SqlDbType.Bit, "DisplayDemoDrilldowns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsKpiDesigner", global::System.Data.SqlDbType.Bit, "IsKpiDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsKpiUser", global::System.Data.SqlDbType.Bit, "IsKpiUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsProDesigner", global::System.Data.SqlDbType.Bit, "IsProDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IsProUser", global::System.Data.SqlDbType.Bit, "IsProUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DisplayDemoKpis", global::System.Data.SqlDbType.Bit, "DisplayDemoKpis", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[User] SET [UserName] = @UserName, [Password] = @Password, [FullName] = @FullName, [Email] = @Email, [IsAdmin] = @IsAdmin, [IsDesigner] = @IsDesigner, [IsNonDesigner] = @IsNonDesigner, [IsDashDesigner] = @IsDashDesigner, [IsDashUser] = @IsDashUser, [UsergroupName] = @UsergroupName, [LastRole] = @LastRole, [Lang] = @Lang, [DefWorkbook] = @DefWorkbook, [DefSheet] = @DefSheet, [PreviewRecCount] = @PreviewRecCount, [UserType] = @UserType, [RuntimeVarListLimit] = @RuntimeVarListLimit, [DashboardNameDef] = @DashboardNameDef, [AllowModifySQL] = @AllowModifySQL, [AllowInteractiveFileCopy] = @AllowInteractiveFileCopy, [SMSAddress] = @SMSAddress, [CSSName] = @CSSName, [PagesizeEPs] = @PagesizeEPs, [PagesizeLPs] = @PagesizeLPs, [PagesizeOutputs] = @PagesizeOutputs, [ShowColDictName] = @ShowColDictName, [ShowColRunVar] = @ShowColRunVar, [ShowColEPType] = @ShowColEPType, [ShowColLPType] = @ShowColLPType, [ShowColSize] = @ShowColSize, [ShowColType] = @ShowColType, [ShowColDateMod] = @ShowColDateMod, [ShowColEPLastRun] = @ShowColEPLastRun, [ShowColLPLastRun] = @ShowColLPLastRun, [Active] = @Active, [ReplaceNullColumnsDef] = @ReplaceNullColumnsDef, [TrimColumnsDef] = @TrimColumnsDef, [CriteriasCIDef] = @CriteriasCIDef, [TrimCriteriasDef] = @TrimCriteriasDef, [IsDrillDesigner] = @IsDrillDesigner, [IsDrillUser] = @IsDrillUser, [CountAllRowsInPreview] = @CountAllRowsInPreview, [DisplayDemoDashboards] = @DisplayDemoDashboards, [DisplayDemoDrilldowns] = @DisplayDemoDrilldowns, [IsKpiDesigner] = @IsKpiDesigner, [IsKpiUser] = @IsKpiUser, [IsProDesigner] = @IsProDesigner, [IsProUser] = @IsProUser, [DisplayDemoKpis] = @DisplayDemoKpis WHERE ([UserName] = @Original_UserName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Password", global::System.Data.SqlDbType.NVarChar, "Password", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@FullName", global::System.Data.SqlDbType.NVarChar, "FullName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Email", global::System.Data.SqlDbType.NVarChar, "Email", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsAdmin", global::System.Data.SqlDbType.Bit, "IsAdmin", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDesigner", global::System.Data.SqlDbType.Bit, "IsDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsNonDesigner", global::System.Data.SqlDbType.Bit, "IsNonDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDashDesigner", global::System.Data.SqlDbType.Bit, "IsDashDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDashUser", global::System.Data.SqlDbType.Bit, "IsDashUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LastRole", global::System.Data.SqlDbType.TinyInt, "LastRole", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Lang", global::System.Data.SqlDbType.Int, "Lang", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DefWorkbook", global::System.Data.SqlDbType.NVarChar, "DefWorkbook", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DefSheet", global::System.Data.SqlDbType.NVarChar, "DefSheet", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PreviewRecCount", global::System.Data.SqlDbType.Int, "PreviewRecCount", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserType", global::System.Data.SqlDbType.Int, "UserType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@RuntimeVarListLimit", global::System.Data.SqlDbType.Int, "RuntimeVarListLimit", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashboardNameDef", global::System.Data.SqlDbType.NVarChar, "DashboardNameDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowModifySQL", global::System.Data.SqlDbType.Bit, "AllowModifySQL", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowInteractiveFileCopy", global::System.Data.SqlDbType.Bit, "AllowInteractiveFileCopy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SMSAddress", global::System.Data.SqlDbType.NVarChar, "SMSAddress", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CSSName", global::System.Data.SqlDbType.NVarChar, "CSSName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PagesizeEPs", global::System.Data.SqlDbType.SmallInt, "PagesizeEPs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PagesizeLPs", global::System.Data.SqlDbType.SmallInt, "PagesizeLPs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@PagesizeOutputs", global::System.Data.SqlDbType.SmallInt, "PagesizeOutputs", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColDictName", global::System.Data.SqlDbType.Bit, "ShowColDictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColRunVar", global::System.Data.SqlDbType.Bit, "ShowColRunVar", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColEPType", global::System.Data.SqlDbType.Bit, "ShowColEPType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColLPType", global::System.Data.SqlDbType.Bit, "ShowColLPType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColSize", global::System.Data.SqlDbType.Bit, "ShowColSize", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColType", global::System.Data.SqlDbType.Bit, "ShowColType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColDateMod", global::System.Data.SqlDbType.Bit, "ShowColDateMod", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColEPLastRun", global::System.Data.SqlDbType.Bit, "ShowColEPLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ShowColLPLastRun", global::System.Data.SqlDbType.Bit, "ShowColLPLastRun", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Active", global::System.Data.SqlDbType.Bit, "Active", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ReplaceNullColumnsDef", global::System.Data.SqlDbType.Bit, "ReplaceNullColumnsDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TrimColumnsDef", global::System.Data.SqlDbType.Bit, "TrimColumnsDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CriteriasCIDef", global::System.Data.SqlDbType.Bit, "CriteriasCIDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@TrimCriteriasDef", global::System.Data.SqlDbType.Bit, "TrimCriteriasDef", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDrillDesigner", global::System.Data.SqlDbType.Bit, "IsDrillDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsDrillUser", global::System.Data.SqlDbType.Bit, "IsDrillUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CountAllRowsInPreview", global::System.Data.SqlDbType.Bit, "CountAllRowsInPreview", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DisplayDemoDashboards", global::System.Data.SqlDbType.Bit, "DisplayDemoDashboards", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DisplayDemoDrilldowns", global::System.Data.SqlDbType.Bit, "DisplayDemoDrilldowns", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsKpiDesigner", global::System.Data.SqlDbType.Bit, "IsKpiDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsKpiUser", global::System.Data.SqlDbType.Bit, "IsKpiUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsProDesigner", global::System.Data.SqlDbType.Bit, "IsProDesigner", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IsProUser", global::System.Data.SqlDbType.Bit, "IsProUser", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DisplayDemoKpis", global::System.Data.SqlDbType.Bit, "DisplayDemoKpis", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.UserDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.UserDataTable GetData() {
            global::eXPorter2DataSets.ds1.UserDataTable dataTable = new global::eXPorter2DataSets.ds1.UserDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.UserDataTable GetDataByDefDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds1.UserDataTable dataTable = new global::eXPorter2DataSets.ds1.UserDataTable();
            this.FillBy(1, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int ChangeDefDashboard(string dashboardName, string userName) {
            return this.NonQuery(2, new string[] {"@dashboardName", "@userName"}, dashboardName, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int RemoveDefDashboard(string dashboardName) {
            return this.NonQuery(3, new string[] {"@dashboardName"}, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateUser(string userName, string password, string fullName, string email, bool isAdmin, bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser, string usergroupName, int userType, bool report, bool reportUser, string smsAddress, bool active, string originalUserName) {
            return this.NonQuery(4, new string[] {"@userName", "@password", "@fullName", "@email", "@isAdmin", "@isDesigner", "@isNonDesigner", "@isDashDesigner", "@isDashUser", "@isDrillDesigner", "@isDrillUser", "@isKpiDesigner", "@isKpiUser", "@isProDesigner", "@isProUser", "@usergroupName", "@userType", "@report", "@reportUser", "@smsAddress", "@active", "@originalUserName"}, userName, password, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroupName, userType, report, reportUser, smsAddress, active, originalUserName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateUserWithoutPwd(string userName, string fullName, string email, bool isAdmin, bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser, string usergroupName, int userType, bool report, bool reportUser, string smsAddress, bool active, string originalUserName) {
            return this.NonQuery(5, new string[] {"@userName", "@fullName", "@email", "@isAdmin", "@isDesigner", "@isNonDesigner", "@isDashDesigner", "@isDashUser", "@isDrillDesigner", "@isDrillUser", "@isKpiDesigner", "@isKpiUser", "@isProDesigner", "@isProUser", "@usergroupName", "@userType", "@report", "@reportUser", "@smsAddress", "@active", "@originalUserName"}, userName, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroupName, userType, report, reportUser, smsAddress, active, originalUserName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateUserPassword(string password, string userName) {
            return this.NonQuery(6, new string[] {"@password", "@userName"}, password, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int ChangeLastRole(byte lastRole, string userName) {
            return this.NonQuery(7, new string[] {"@lastRole", "@userName"}, lastRole, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateSettings(string defWorkbook, string defSheet, int? previewRecCount, int? runtimeVarListLimit, int lang, bool replaceNullColumnsDef, bool trimColumnsDef, bool criteriasCIDef, bool trimCriteriasDef, bool countAllRowsInPreview, bool displayDemoDashboards, bool displayDemoDrilldowns, bool displayDemoKpis, string userName) {
            return this.NonQuery(8, new string[] {"@defWorkbook", "@defSheet", "@previewRecCount", "@runtimeVarListLimit", "@lang", "@replaceNullColumnsDef", "@trimColumnsDef", "@criteriasCIDef", "@trimCriteriasDef", "@countAllRowsInPreview", "@displayDemoDashboards", "@displayDemoDrilldowns", "@displayDemoKpis", "@userName"}, defWorkbook, defSheet, previewRecCount, runtimeVarListLimit, lang, replaceNullColumnsDef, trimColumnsDef, criteriasCIDef, trimCriteriasDef, countAllRowsInPreview, displayDemoDashboards, displayDemoDrilldowns, displayDemoKpis, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int SetUsergroupsNullForAll(string usergroupName) {
            return this.NonQuery(9, new string[] {"@usergroupName"}, usergroupName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateUserPreferences(short pagesizeEPs, short pagesizeLPs, bool showColDictName, bool showColRunVar, bool showColEPType, bool showColLPType, bool showColEPLastRun, bool showColLPLastRun, string userName) {
            return this.NonQuery(10, new string[] {"@pagesizeEPs", "@pagesizeLPs", "@showColDictName", "@showColRunVar", "@showColEPType", "@showColLPType", "@showColEPLastRun", "@showColLPLastRun", "@userName"}, pagesizeEPs, pagesizeLPs, showColDictName, showColRunVar, showColEPType, showColLPType, showColEPLastRun, showColLPLastRun, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int AddUser(string userName, string password, string fullName, string email, bool? isAdmin, bool? isDesigner, bool? isNonDesigner, bool? isDashDesigner, bool? isDashUser, bool? isDrillDesigner, bool? isDrillUser, bool? isKpiDesigner, bool? isKpiUser, bool? isProDesigner, bool? isProUser, string usergroupName, int? userType, bool? report, bool? reportUser, string smsAddress, bool? active) {
            return this.NonQuery(11, new string[] {"@userName", "@password", "@fullName", "@email", "@isAdmin", "@isDesigner", "@isNonDesigner", "@isDashDesigner", "@isDashUser", "@isDrillDesigner", "@isDrillUser", "@isKpiDesigner", "@isKpiUser", "@isProDesigner", "@isProUser", "@usergroupName", "@userType", "@report", "@reportUser", "@smsAddress", "@active"}, userName, password, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroupName, userType, report, reportUser, smsAddress, active);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string userName) {
            return this.NonQuery(12, new string[] {"@userName"}, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateUserActivation(bool? active, string userName) {
            return this.NonQuery(13, new string[] {"@active", "@userName"}, active, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.UserDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.User);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserDefDictTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, DictName FROM dbo.[UserDefDict]",
                    "DELETE FROM dbo.UserDefDict WHERE (UserName = @userName); INSERT INTO dbo.UserDefDict (UserName, DictName) VALUES (@userName, @dictName)",
                    "SELECT * FROM dbo.UserDefDict WHERE (UserName = @userName)",
                    "DELETE FROM dbo.UserDefDict WHERE (DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserDefDict", new string[] {
                        "UserName",
                        "DictName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserDefDict] WHERE ([UserName] = @Original_UserName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserDefDict] ([UserName], [DictName]) VALUES (@UserName, @DictName)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserDefDict] SET [UserName] = @UserName, [DictName] = @DictName WHERE ([UserName] = @Original_UserName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.UserDefDictDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.UserDefDictDataTable GetData() {
            global::eXPorter2DataSets.ds1.UserDefDictDataTable dataTable = new global::eXPorter2DataSets.ds1.UserDefDictDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int ChangeDefDict(string userName, string dictName) {
            return this.NonQuery(1, new string[] {"@userName", "@dictName"}, userName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.UserDefDictDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.ds1.UserDefDictDataTable dataTable = new global::eXPorter2DataSets.ds1.UserDefDictDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int RemoveDefDict(string dictName) {
            return this.NonQuery(3, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.UserDefDictDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.UserDefDict);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserLPPreferencesTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, LPName, copy FROM dbo.[UserLPPreferences]",
                    "SELECT * FROM dbo.UserLPPreferences WHERE (UserName = @userName) AND (LPName = @lpName)",
                    "DELETE FROM dbo.UserLPPreferences WHERE (UserName = @userName) AND (LPName = @lpName); INSERT INTO dbo.UserLPPreferences (UserName, LPName, copy) VALUES (@userName, @lpName, @copy)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserLPPreferences", new string[] {
                        "UserName",
                        "LPName",
                        "copy"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserLPPreferences] WHERE ([UserName] = @Original_UserName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserLPPreferences] ([UserName], [LPName], [copy]) VALUES (@UserName, @LPName, @copy)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@copy", global::System.Data.SqlDbType.Bit, "copy", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserLPPreferences] SET [UserName] = @UserName, [LPName] = @LPName, [copy] = @copy WHERE ([UserName] = @Original_UserName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@copy", global::System.Data.SqlDbType.Bit, "copy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable GetData() {
            global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable dataTable = new global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable GetData(string userName, string lpName) {
            global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable dataTable = new global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@lpName"}, userName, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int OverwriteQuery(string userName, string lpName, bool? copy) {
            return this.NonQuery(2, new string[] {"@userName", "@lpName", "@copy"}, userName, lpName, copy);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.UserLPPreferencesDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.UserLPPreferences);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserReportPreferencesTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, IDReport, skip, copy FROM dbo.[UserReportPreferences]",
                    "SELECT * FROM dbo.UserReportPreferences WHERE (UserName = @userName) AND (IDReport = @idReport)",
                    "INSERT INTO dbo.UserReportPreferences (UserName, IDReport, skip, copy) VALUES (@userName, @idReport, @skip, 0)",
                    "UPDATE dbo.UserReportPreferences SET skip = @skip, copy = @copy WHERE (UserName = @userName) AND (IDReport = @idReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserReportPreferences", new string[] {
                        "UserName",
                        "IDReport",
                        "skip",
                        "copy"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserReportPreferences] WHERE ([UserName] = @Original_UserName) AND ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserReportPreferences] ([UserName], [IDReport], [skip], [copy]) VALUES (@UserName, @IDReport, @skip, @copy)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@skip", global::System.Data.SqlDbType.Bit, "skip", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@copy", global::System.Data.SqlDbType.Bit, "copy", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserReportPreferences] SET [UserName] = @UserName, [IDReport] = @IDReport, [skip] = @skip, [copy] = @copy WHERE ([UserName] = @Original_UserName) AND ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@skip", global::System.Data.SqlDbType.Bit, "skip", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@copy", global::System.Data.SqlDbType.Bit, "copy", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable GetData() {
            global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable dataTable = new global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable GetData(string userName, int? idReport) {
            global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable dataTable = new global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@idReport"}, userName, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuerySkip(string userName, int? idReport, bool? skip) {
            return this.NonQuery(2, new string[] {"@userName", "@idReport", "@skip"}, userName, idReport, skip);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(bool? skip, bool? copy, string userName, int? idReport) {
            return this.NonQuery(3, new string[] {"@skip", "@copy", "@userName", "@idReport"}, skip, copy, userName, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.UserReportPreferencesDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.UserReportPreferences);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UsergroupTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UsergroupName FROM dbo.[Usergroup]",
                    "UPDATE dbo.Usergroup SET UsergroupName = @usergroupName WHERE (UsergroupName = @originalUsergroupName)",
                    "DELETE FROM dbo.Usergroup WHERE (UsergroupName = @usergroupName)",
                    "INSERT INTO dbo.Usergroup (UsergroupName) VALUES (@usergroupName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Usergroup", new string[] {
                        "UsergroupName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Usergroup] WHERE ([UsergroupName] = @Original_UsergroupName)");
            AddParameter(adapter.DeleteCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Usergroup] ([UsergroupName]) VALUES (@UsergroupName)");
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Usergroup] SET [UsergroupName] = @UsergroupName WHERE ([UsergroupName] = @Original_UsergroupName)");
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.UsergroupDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.UsergroupDataTable GetData() {
            global::eXPorter2DataSets.ds1.UsergroupDataTable dataTable = new global::eXPorter2DataSets.ds1.UsergroupDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(string usergroupName, string originalUsergroupName) {
            return this.NonQuery(1, new string[] {"@usergroupName", "@originalUsergroupName"}, usergroupName, originalUsergroupName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string usergroupName) {
            return this.NonQuery(2, new string[] {"@usergroupName"}, usergroupName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string usergroupName) {
            return this.NonQuery(3, new string[] {"@usergroupName"}, usergroupName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.UsergroupDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.Usergroup);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class VarPredefinedTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDVarPredefined, Name, ColumnType, SystemVariable, VarValue, Description, CreatorName, DateCreated, OwnerName FROM dbo.[VarPredefined]",
                    "DELETE FROM dbo.VarPredefined WHERE (IDVarPredefined = @idVarPredefined)",
                    "SELECT * FROM dbo.VarPredefined WHERE (SystemVariable = 0)",
                    "SELECT * FROM dbo.VarPredefined WHERE (IDVarPredefined = @idVarPredefined)",
                    "SELECT * FROM dbo.VarPredefined WHERE (Name = @name) AND (OwnerName = @ownerName)",
                    "SELECT * FROM dbo.VarPredefined WHERE (SystemVariable = 1)",
                    "SELECT * FROM dbo.VarPredefined WHERE (SystemVariable = 0) AND (OwnerName <> @ownerName)",
                    "INSERT INTO dbo.VarPredefined (Name, ColumnType, SystemVariable, VarValue, Description, CreatorName, DateCreated, OwnerName) VALUES (@name, @columnType, 0, @varValue, @description, @creatorName, @dateCreated, @ownerName); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.VarPredefined SET ColumnType = @columnType, VarValue = @varValue, Description = @description WHERE (IDVarPredefined = @idVarPredefined)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "VarPredefined", new string[] {
                        "IDVarPredefined",
                        "Name",
                        "ColumnType",
                        "SystemVariable",
                        "VarValue",
                        "Description",
                        "CreatorName",
                        "DateCreated",
                        "OwnerName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[VarPredefined] WHERE ([IDVarPredefined] = @Original_IDVarPredefined)");
            AddParameter(adapter.DeleteCommand, "@Original_IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[VarPredefined] ([Name], [ColumnType], [SystemVariable], [VarValue], [Description], [CreatorName], [DateCreated], [OwnerName]) VALUES (@Name, @ColumnType, @SystemVariable, @VarValue, @Description, @CreatorName, @DateCreated, @OwnerName); SELECT IDVarPredefined, Name, ColumnType, SystemVariable, VarValue, Description, CreatorName, DateCreated, OwnerName FROM dbo.[VarPredefined] WHERE (IDVarPredefined = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@SystemVariable", global::System.Data.SqlDbType.Bit, "SystemVariable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@VarValue", global::System.Data.SqlDbType.NVarChar, "VarValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OwnerName", global::System.Data.SqlDbType.NVarChar, "OwnerName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[VarPredefined] SET [Name] = @Name, [ColumnType] = @ColumnType, [SystemVariable] = @SystemVariable, [VarValue] = @VarValue, [Description] = @Description, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [OwnerName] = @OwnerName WHERE ([IDVarPredefined] = @Original_IDVarPredefined)");
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@SystemVariable", global::System.Data.SqlDbType.Bit, "SystemVariable", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@VarValue", global::System.Data.SqlDbType.NVarChar, "VarValue", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OwnerName", global::System.Data.SqlDbType.NVarChar, "OwnerName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarPredefined", global::System.Data.SqlDbType.Int, "IDVarPredefined", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetData() {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? idVarPredefined) {
            return this.NonQuery(1, new string[] {"@idVarPredefined"}, idVarPredefined);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetAllData() {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(2, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetDataByIDVarPredefined(int? idVarPredefined) {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(3, dataTable, new string[] {"@idVarPredefined"}, idVarPredefined);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetDataByNameAndOwner(string name, string ownerName) {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(4, dataTable, new string[] {"@name", "@ownerName"}, name, ownerName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetSystemVariables() {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(5, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarPredefinedDataTable GetVariablesToImport(string ownerName) {
            global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable = new global::eXPorter2DataSets.ds1.VarPredefinedDataTable();
            this.FillBy(6, dataTable, new string[] {"@ownerName"}, ownerName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertQuery(string name, byte? columnType, string varValue, string description, string creatorName, System.DateTime? dateCreated, string ownerName) {
            return this.ScalarQuery(7, new string[] {"@name", "@columnType", "@varValue", "@description", "@creatorName", "@dateCreated", "@ownerName"}, name, columnType, varValue, description, creatorName, dateCreated, ownerName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(byte? columnType, string varValue, string description, int? idVarPredefined) {
            return this.NonQuery(8, new string[] {"@columnType", "@varValue", "@description", "@idVarPredefined"}, columnType, varValue, description, idVarPredefined);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.VarPredefinedDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.VarPredefined);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class VarRuntimeTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDVarRuntime, Name, ColumnType, ValueList, IDDictColumn_value, IDDictColumn_desc, Description, CreatorName, DateCreated, OwnerName FROM dbo.[VarRuntime]",
                    "DELETE FROM dbo.VarRuntime WHERE (IDVarRuntime = @idVarRuntime)",
                    "SELECT * FROM dbo.VarRuntime",
                    "SELECT * FROM dbo.VarRuntime WHERE (IDVarRuntime = @idVarRuntime)",
                    "SELECT * FROM dbo.VarRuntime WHERE (Name = @name) AND (OwnerName = @ownerName)",
                    "SELECT * FROM dbo.VarRuntime WHERE (OwnerName <> @ownerName)",
                    "INSERT INTO dbo.VarRuntime (Name, ColumnType, IDDictColumn_value, IDDictColumn_desc, Description, CreatorName, DateCreated, OwnerName) VALUES (@name, @columnType, @idDictColumn_value, @idDictColumn_desc, @description, @creatorName, @dateCreated, @ownerName); SELECT SCOPE_IDENTITY()",
                    "INSERT INTO dbo.VarRuntime (Name, ColumnType, ValueList, Description, CreatorName, DateCreated, OwnerName) VALUES (@name, @columnType, @valueList, @description, @creatorName, @dateCreated, @ownerName); SELECT SCOPE_IDENTITY()",
                    "UPDATE dbo.VarRuntime SET ColumnType = @columnType, ValueList = @valueList, IDDictColumn_value = @idDictColumn_value, IDDictColumn_desc = @idDictColumn_desc, Description = @description WHERE (IDVarRuntime = @idVarRuntime)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "VarRuntime", new string[] {
                        "IDVarRuntime",
                        "Name",
                        "ColumnType",
                        "ValueList",
                        "IDDictColumn_value",
                        "IDDictColumn_desc",
                        "Description",
                        "CreatorName",
                        "DateCreated",
                        "OwnerName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[VarRuntime] WHERE ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.DeleteCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[VarRuntime] ([Name], [ColumnType], [ValueList], [IDDictColumn_value], [IDDictColumn_desc], [Description], [CreatorName], [DateCreated], [OwnerName]) VALUES (@Name, @ColumnType, @ValueList, @IDDictColumn_value, @IDDictColumn_desc, @Description, @CreatorName, @DateCreated, @OwnerName); SELECT IDVarRuntime, Name, ColumnType, ValueList, IDDictColumn_value, IDDictColumn_desc, Description, CreatorName, DateCreated, OwnerName FROM dbo.[VarRuntime] WHERE (IDVarRuntime = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDDictColumn_value", global::System.Data.SqlDbType.Int, "IDDictColumn_value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDDictColumn_desc", global::System.Data.SqlDbType.Int, "IDDictColumn_desc", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@OwnerName", global::System.Data.SqlDbType.NVarChar, "OwnerName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[VarRuntime] SET [Name] = @Name, [ColumnType] = @ColumnType, [ValueList] = @ValueList, [IDDictColumn_value] = @IDDictColumn_value, [IDDictColumn_desc] = @IDDictColumn_desc, [Description] = @Description, [CreatorName] = @CreatorName, [DateCreated] = @DateCreated, [OwnerName] = @OwnerName WHERE ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.UpdateCommand, "@Name", global::System.Data.SqlDbType.NVarChar, "Name", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ColumnType", global::System.Data.SqlDbType.TinyInt, "ColumnType", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ValueList", global::System.Data.SqlDbType.NVarChar, "ValueList", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDDictColumn_value", global::System.Data.SqlDbType.Int, "IDDictColumn_value", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDDictColumn_desc", global::System.Data.SqlDbType.Int, "IDDictColumn_desc", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Description", global::System.Data.SqlDbType.NVarChar, "Description", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@CreatorName", global::System.Data.SqlDbType.NVarChar, "CreatorName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateCreated", global::System.Data.SqlDbType.DateTime, "DateCreated", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@OwnerName", global::System.Data.SqlDbType.NVarChar, "OwnerName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.VarRuntimeDataTable GetData() {
            global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.VarRuntimeDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? idVarRuntime) {
            return this.NonQuery(1, new string[] {"@idVarRuntime"}, idVarRuntime);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarRuntimeDataTable GetAllData() {
            global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.VarRuntimeDataTable();
            this.FillBy(2, dataTable, new string[] {});
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarRuntimeDataTable GetDataByIDVarRuntime(int? idVarRuntime) {
            global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.VarRuntimeDataTable();
            this.FillBy(3, dataTable, new string[] {"@idVarRuntime"}, idVarRuntime);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarRuntimeDataTable GetDataByNameAndOwner(string name, string ownerName) {
            global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.VarRuntimeDataTable();
            this.FillBy(4, dataTable, new string[] {"@name", "@ownerName"}, name, ownerName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VarRuntimeDataTable GetVariablesToImport(string ownerName) {
            global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable = new global::eXPorter2DataSets.ds1.VarRuntimeDataTable();
            this.FillBy(5, dataTable, new string[] {"@ownerName"}, ownerName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertDictVariable(string name, byte? columnType, int? idDictColumn_value, int? idDictColumn_desc, string description, string creatorName, System.DateTime? dateCreated, string ownerName) {
            return this.ScalarQuery(6, new string[] {"@name", "@columnType", "@idDictColumn_value", "@idDictColumn_desc", "@description", "@creatorName", "@dateCreated", "@ownerName"}, name, columnType, idDictColumn_value, idDictColumn_desc, description, creatorName, dateCreated, ownerName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual object ScalarInsertListVariable(string name, byte? columnType, string valueList, string description, string creatorName, System.DateTime? dateCreated, string ownerName) {
            return this.ScalarQuery(7, new string[] {"@name", "@columnType", "@valueList", "@description", "@creatorName", "@dateCreated", "@ownerName"}, name, columnType, valueList, description, creatorName, dateCreated, ownerName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateQuery(byte? columnType, string valueList, int? idDictColumn_value, int? idDictColumn_desc, string description, int? idVarRuntime) {
            return this.NonQuery(8, new string[] {"@columnType", "@valueList", "@idDictColumn_value", "@idDictColumn_desc", "@description", "@idVarRuntime"}, columnType, valueList, idDictColumn_value, idDictColumn_desc, description, idVarRuntime);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.VarRuntimeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.VarRuntime);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class VariableSequenceTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, IDVarRuntime, Sequence FROM dbo.[VariableSequence]",
                    "DELETE FROM dbo.VariableSequence WHERE (IDReport = @idReport)",
                    "SELECT vs.* FROM dbo.VariableSequence vs WHERE (vs.IDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName)) ORDER BY vs.Sequence",
                    "INSERT INTO dbo.VariableSequence (IDReport, IDVarRuntime, Sequence) VALUES (@idReport, @idVarRuntime, @sequence)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "VariableSequence", new string[] {
                        "IDReport",
                        "IDVarRuntime",
                        "Sequence"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[VariableSequence] WHERE ([IDReport] = @Original_IDReport) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[VariableSequence] ([IDReport], [IDVarRuntime], [Sequence]) VALUES (@IDReport, @IDVarRuntime, @Sequence)");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[VariableSequence] SET [IDReport] = @IDReport, [IDVarRuntime] = @IDVarRuntime, [Sequence] = @Sequence WHERE ([IDReport] = @Original_IDReport) AND ([IDVarRuntime] = @Original_IDVarRuntime)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Sequence", global::System.Data.SqlDbType.Int, "Sequence", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_IDVarRuntime", global::System.Data.SqlDbType.Int, "IDVarRuntime", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.VariableSequenceDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.VariableSequenceDataTable GetData() {
            global::eXPorter2DataSets.ds1.VariableSequenceDataTable dataTable = new global::eXPorter2DataSets.ds1.VariableSequenceDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(int? idReport) {
            return this.NonQuery(1, new string[] {"@idReport"}, idReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.VariableSequenceDataTable GetDataByEPName(string dictName, string epName) {
            global::eXPorter2DataSets.ds1.VariableSequenceDataTable dataTable = new global::eXPorter2DataSets.ds1.VariableSequenceDataTable();
            this.FillBy(2, dataTable, new string[] {"@dictName", "@epName"}, dictName, epName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idReport, int? idVarRuntime, int? sequence) {
            return this.NonQuery(3, new string[] {"@idReport", "@idVarRuntime", "@sequence"}, idReport, idVarRuntime, sequence);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.VariableSequenceDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.VariableSequence);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ViewTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, ViewName, AllowModify FROM dbo.[View]",
                    "DELETE FROM dbo.[View] WHERE (IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @viewName AND r.DictName = @dictName))",
                    "SELECT * FROM dbo.[View] WHERE (IDReport = @idReport)",
                    "SELECT v.* FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE (v.ViewName = @viewName) AND (r.DictName = @dictName)",
                    "INSERT INTO dbo.[View] (IDReport, ViewName, AllowModify) VALUES (@idReport, @viewName, @allowModify)",
                    "UPDATE dbo.[View] SET ViewName = @newViewName, AllowModify = @allowModify WHERE (IDReport = (SELECT v.IDReport FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.ViewName = @oldViewName AND r.DictName = @dictName))"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "View", new string[] {
                        "IDReport",
                        "ViewName",
                        "AllowModify"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[View] WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[View] ([IDReport], [ViewName], [AllowModify]) VALUES (@IDReport, @ViewName, @AllowModify)");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ViewName", global::System.Data.SqlDbType.NVarChar, "ViewName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[View] SET [IDReport] = @IDReport, [ViewName] = @ViewName, [AllowModify] = @AllowModify WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ViewName", global::System.Data.SqlDbType.NVarChar, "ViewName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@AllowModify", global::System.Data.SqlDbType.Bit, "AllowModify", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds1.ViewDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds1.ViewDataTable GetData() {
            global::eXPorter2DataSets.ds1.ViewDataTable dataTable = new global::eXPorter2DataSets.ds1.ViewDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string viewName, string dictName) {
            return this.NonQuery(1, new string[] {"@viewName", "@dictName"}, viewName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ViewDataTable GetDataByIDReport(int? idReport) {
            global::eXPorter2DataSets.ds1.ViewDataTable dataTable = new global::eXPorter2DataSets.ds1.ViewDataTable();
            this.FillBy(2, dataTable, new string[] {"@idReport"}, idReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds1.ViewDataTable GetDataByViewName(string viewName, string dictName) {
            global::eXPorter2DataSets.ds1.ViewDataTable dataTable = new global::eXPorter2DataSets.ds1.ViewDataTable();
            this.FillBy(3, dataTable, new string[] {"@viewName", "@dictName"}, viewName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int? idReport, string viewName, bool? allowModify) {
            return this.NonQuery(4, new string[] {"@idReport", "@viewName", "@allowModify"}, idReport, viewName, allowModify);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateRenameView(string newViewName, bool? allowModify, string oldViewName, string dictName) {
            return this.NonQuery(5, new string[] {"@newViewName", "@allowModify", "@oldViewName", "@dictName"}, newViewName, allowModify, oldViewName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1.ViewDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds1 dataSet) {
            return this.UpdateTable(dataSet.View);
        }
    }
}

#pragma warning restore 1591
