#pragma warning disable 1591

namespace eXPorter2DataSets.ds2TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class EmailSettingsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT AddressFrom, AddressToList, SmtpAddress, SmtpUsername, SmtpPassword, Port, SSL FROM dbo.[EmailSettings]",
                    "DELETE FROM dbo.EmailSettings; INSERT INTO dbo.EmailSettings (AddressFrom, AddressToList, SmtpAddress, SmtpUsername, SmtpPassword, Port, SSL) VALUES (@addressFrom, @addressToList, @smtpAddress, @smtpUsername, @smtpPassword, @port, @ssl)",
                    "DELETE FROM dbo.EmailSettings"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "EmailSettings", new string[] {
                        "AddressFrom",
                        "AddressToList",
                        "SmtpAddress",
                        "SmtpUsername",
                        "SmtpPassword",
                        "Port",
                        "SSL"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.EmailSettingsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.EmailSettingsDataTable GetData() {
            global::eXPorter2DataSets.ds2.EmailSettingsDataTable dataTable = new global::eXPorter2DataSets.ds2.EmailSettingsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteAndInsertQuery(string addressFrom, string addressToList, string smtpAddress, string smtpUsername, string smtpPassword, int? port, bool? ssl) {
            return this.NonQuery(1, new string[] {"@addressFrom", "@addressToList", "@smtpAddress", "@smtpUsername", "@smtpPassword", "@port", "@ssl"}, addressFrom, addressToList, smtpAddress, smtpUsername, smtpPassword, port, ssl);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery() {
            return this.NonQuery(2, new string[] {});
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class OwnershipDashboardTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DashboardName, UserName FROM dbo.[OwnershipDashboard]",
                    "DELETE FROM dbo.OwnershipDashboard WHERE (DashboardName = @dashboardName)",
                    "SELECT * FROM dbo.OwnershipDashboard WHERE (UserName = @userName) AND (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.OwnershipDashboard (DashboardName, UserName) VALUES (@dashboardName, @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipDashboard", new string[] {
                        "DashboardName",
                        "UserName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[OwnershipDashboard] WHERE ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[OwnershipDashboard] ([DashboardName], [UserName]) VALUES (@DashboardName, @UserName)");
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[OwnershipDashboard] SET [DashboardName] = @DashboardName, [UserName] = @UserName WHERE ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable GetData() {
            global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDashboardName(string dashboardName) {
            return this.NonQuery(1, new string[] {"@dashboardName"}, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable GetDataByDetails(string userName, string dashboardName) {
            global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName", "@dashboardName"}, userName, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dashboardName, string userName) {
            return this.NonQuery(3, new string[] {"@dashboardName", "@userName"}, dashboardName, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.OwnershipDashboardDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.OwnershipDashboard);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class OwnershipDictTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT DictName, UserName FROM dbo.[OwnershipDict]",
                    "SELECT DictName, UserName FROM dbo.OwnershipDict WHERE (UserName = @userName)",
                    "DELETE FROM dbo.OwnershipDict WHERE (DictName = @dictName)",
                    "SELECT * FROM dbo.OwnershipDict WHERE (UserName = @userName) AND (DictName = @dictName)",
                    "INSERT INTO dbo.OwnershipDict (DictName, UserName) VALUES (@dictName, @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipDict", new string[] {
                        "DictName",
                        "UserName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[OwnershipDict] WHERE ([DictName] = @Original_DictName)");
            AddParameter(adapter.DeleteCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[OwnershipDict] ([DictName], [UserName]) VALUES (@DictName, @UserName)");
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[OwnershipDict] SET [DictName] = @DictName, [UserName] = @UserName WHERE ([DictName] = @Original_DictName)");
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.OwnershipDictDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipDictDataTable GetData() {
            global::eXPorter2DataSets.ds2.OwnershipDictDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipDictDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipDictDataTable GetDataByUserName(string userName) {
            global::eXPorter2DataSets.ds2.OwnershipDictDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipDictDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName"}, userName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByDictName(string dictName) {
            return this.NonQuery(2, new string[] {"@dictName"}, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipDictDataTable GetDataByDetails(string userName, string dictName) {
            global::eXPorter2DataSets.ds2.OwnershipDictDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipDictDataTable();
            this.FillBy(3, dataTable, new string[] {"@userName", "@dictName"}, userName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string dictName, string userName) {
            return this.NonQuery(4, new string[] {"@dictName", "@userName"}, dictName, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.OwnershipDictDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.OwnershipDict);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class OwnershipLPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LPName, UserName FROM dbo.[OwnershipLP]",
                    "DELETE FROM dbo.OwnershipLP WHERE (LPName = @lpName)",
                    "SELECT * FROM dbo.OwnershipLP WHERE (UserName = @userName) AND (LPName = @lpName)",
                    "INSERT INTO dbo.OwnershipLP (LPName, UserName) VALUES (@lpName, @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipLP", new string[] {
                        "LPName",
                        "UserName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[OwnershipLP] WHERE ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[OwnershipLP] ([LPName], [UserName]) VALUES (@LPName, @UserName)");
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[OwnershipLP] SET [LPName] = @LPName, [UserName] = @UserName WHERE ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.OwnershipLPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipLPDataTable GetData() {
            global::eXPorter2DataSets.ds2.OwnershipLPDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipLPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByLPName(string lpName) {
            return this.NonQuery(1, new string[] {"@lpName"}, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipLPDataTable GetDataByDetails(string userName, string lpName) {
            global::eXPorter2DataSets.ds2.OwnershipLPDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipLPDataTable();
            this.FillBy(2, dataTable, new string[] {"@userName", "@lpName"}, userName, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string lpName, string userName) {
            return this.NonQuery(3, new string[] {"@lpName", "@userName"}, lpName, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.OwnershipLPDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.OwnershipLP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class SMSViaEmailSettingsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT AddressFrom, AddressTo, Password, SmtpAddress, SmtpUsername, SmtpPassword, Port, SSL, AddressSuffix FROM dbo.[SMSViaEmailSettings]",
                    "DELETE FROM dbo.SMSViaEmailSettings; INSERT INTO dbo.SMSViaEmailSettings (AddressFrom, AddressTo, Password, SmtpAddress, SmtpUsername, SmtpPassword, Port, SSL) VALUES (@addressFrom, @addressTo, @password, @smtpAddress, @smtpUsername, @smtpPassword, @port, @ssl)",
                    "DELETE FROM dbo.SMSViaEmailSettings"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "SMSViaEmailSettings", new string[] {
                        "AddressFrom",
                        "AddressTo",
                        "Password",
                        "SmtpAddress",
                        "SmtpUsername",
                        "SmtpPassword",
                        "Port",
                        "SSL",
                        "AddressSuffix"});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.SMSViaEmailSettingsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.SMSViaEmailSettingsDataTable GetData() {
            global::eXPorter2DataSets.ds2.SMSViaEmailSettingsDataTable dataTable = new global::eXPorter2DataSets.ds2.SMSViaEmailSettingsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteAndInsertQuery(string addressFrom, string addressTo, string password, string smtpAddress, string smtpUsername, string smtpPassword, int? port, bool? ssl) {
            return this.NonQuery(1, new string[] {"@addressFrom", "@addressTo", "@password", "@smtpAddress", "@smtpUsername", "@smtpPassword", "@port", "@ssl"}, addressFrom, addressTo, password, smtpAddress, smtpUsername, smtpPassword, port, ssl);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery() {
            return this.NonQuery(2, new string[] {});
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class SettingsTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT LicenseKey, ADSynchronizationMode, ADContainerPath, LicenceAgreementUsername, KpiLPDailyDefId, KpiLPWeeklyDefId, KpiLPMonthlyDefId, SettingsId FROM dbo.[Settings]",
                    "UPDATE dbo.Settings SET ADContainerPath = @adContainerPath",
                    "UPDATE dbo.Settings SET ADSynchronizationMode = @adSynchronizationMode",
                    "UPDATE dbo.Settings SET LicenseKey = @licenseKey, LicenceAgreementUsername = @licenceAgreementUsername"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "Settings", new string[] {
                        "LicenseKey",
                        "ADSynchronizationMode",
                        "ADContainerPath",
                        "LicenceAgreementUsername",
                        "KpiLPDailyDefId",
                        "KpiLPWeeklyDefId",
                        "KpiLPMonthlyDefId",
                        "SettingsId"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[Settings] WHERE ([SettingsId] = @Original_SettingsId)");
            AddParameter(adapter.DeleteCommand, "@Original_SettingsId", global::System.Data.SqlDbType.Int, "SettingsId", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[Settings] ([LicenseKey], [ADSynchronizationMode], [ADContainerPath], [LicenceAgreementUsername], [KpiLPDailyDefId], [KpiLPWeeklyDefId], [KpiLPMonthlyDefId]) VALUES (@LicenseKey, @ADSynchronizationMode, @ADContainerPath, @LicenceAgreementUsername, @KpiLPDailyDefId, @KpiLPWeeklyDefId, @KpiLPMonthlyDefId); SELECT LicenseKey, ADSynchronizationMode, ADContainerPath, LicenceAgreementUsername, KpiLPDailyDefId, KpiLPWeeklyDefId, KpiLPMonthlyDefId, SettingsId FROM dbo.[Settings] WHERE (SettingsId = SCOPE_IDENTITY())");
            AddParameter(adapter.InsertCommand, "@LicenseKey", global::System.Data.SqlDbType.NVarChar, "LicenseKey", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ADSynchronizationMode", global::System.Data.SqlDbType.Int, "ADSynchronizationMode", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@ADContainerPath", global::System.Data.SqlDbType.NVarChar, "ADContainerPath", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LicenceAgreementUsername", global::System.Data.SqlDbType.NVarChar, "LicenceAgreementUsername", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@KpiLPDailyDefId", global::System.Data.SqlDbType.Int, "KpiLPDailyDefId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@KpiLPWeeklyDefId", global::System.Data.SqlDbType.Int, "KpiLPWeeklyDefId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@KpiLPMonthlyDefId", global::System.Data.SqlDbType.Int, "KpiLPMonthlyDefId", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[Settings] SET [LicenseKey] = @LicenseKey, [ADSynchronizationMode] = @ADSynchronizationMode, [ADContainerPath] = @ADContainerPath, [LicenceAgreementUsername] = @LicenceAgreementUsername, [KpiLPDailyDefId] = @KpiLPDailyDefId, [KpiLPWeeklyDefId] = @KpiLPWeeklyDefId, [KpiLPMonthlyDefId] = @KpiLPMonthlyDefId WHERE ([SettingsId] = @Original_SettingsId)");
            AddParameter(adapter.UpdateCommand, "@LicenseKey", global::System.Data.SqlDbType.NVarChar, "LicenseKey", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ADSynchronizationMode", global::System.Data.SqlDbType.Int, "ADSynchronizationMode", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@ADContainerPath", global::System.Data.SqlDbType.NVarChar, "ADContainerPath", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LicenceAgreementUsername", global::System.Data.SqlDbType.NVarChar, "LicenceAgreementUsername", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@KpiLPDailyDefId", global::System.Data.SqlDbType.Int, "KpiLPDailyDefId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@KpiLPWeeklyDefId", global::System.Data.SqlDbType.Int, "KpiLPWeeklyDefId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@KpiLPMonthlyDefId", global::System.Data.SqlDbType.Int, "KpiLPMonthlyDefId", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_SettingsId", global::System.Data.SqlDbType.Int, "SettingsId", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.SettingsDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.SettingsDataTable GetData() {
            global::eXPorter2DataSets.ds2.SettingsDataTable dataTable = new global::eXPorter2DataSets.ds2.SettingsDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateADContainerPath(string adContainerPath) {
            return this.NonQuery(1, new string[] {"@adContainerPath"}, adContainerPath);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateADSynchronizationMode(int? adSynchronizationMode) {
            return this.NonQuery(2, new string[] {"@adSynchronizationMode"}, adSynchronizationMode);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateLicenseKey(string licenseKey, string licenceAgreementUsername) {
            return this.NonQuery(3, new string[] {"@licenseKey", "@licenceAgreementUsername"}, licenseKey, licenceAgreementUsername);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.SettingsDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.Settings);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserDashTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, DashboardName, DateAssigned FROM dbo.[UserDash]",
                    "INSERT INTO dbo.UserDash (UserName, DashboardName, DateAssigned) SELECT @userName, @dashboardName, GETDATE() WHERE NOT EXISTS (SELECT * FROM dbo.UserDash WHERE UserName = @userName AND DashboardName = @dashboardName)",
                    "DELETE FROM dbo.UserDash WHERE (UserName = @userName) AND (DashboardName = @dashboardName)",
                    "SELECT * FROM dbo.UserDash WHERE (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.UserDash (UserName, DashboardName, DateAssigned) VALUES (@userName, @dashboardName, @dateAssigned)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserDash", new string[] {
                        "UserName",
                        "DashboardName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserDash] WHERE ([UserName] = @Original_UserName) AND ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserDash] ([UserName], [DashboardName], [DateAssigned]) VALUES (@UserName, @DashboardName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserDash] SET [UserName] = @UserName, [DashboardName] = @DashboardName, [DateAssigned] = @DateAssigned WHERE ([UserName] = @Original_UserName) AND ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UserDashDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UserDashDataTable GetData() {
            global::eXPorter2DataSets.ds2.UserDashDataTable dataTable = new global::eXPorter2DataSets.ds2.UserDashDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string userName, string dashboardName) {
            return this.NonQuery(1, new string[] {"@userName", "@dashboardName"}, userName, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string userName, string dashboardName) {
            return this.NonQuery(2, new string[] {"@userName", "@dashboardName"}, userName, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UserDashDataTable GetDataByDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds2.UserDashDataTable dataTable = new global::eXPorter2DataSets.ds2.UserDashDataTable();
            this.FillBy(3, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithDate(string userName, string dashboardName, System.DateTime? dateAssigned) {
            return this.NonQuery(4, new string[] {"@userName", "@dashboardName", "@dateAssigned"}, userName, dashboardName, dateAssigned);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UserDashDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UserDash);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserDictTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, DictName, DateAssigned FROM dbo.[UserDict]",
                    "SELECT * FROM dbo.UserDict WHERE (UserName = @userName) AND (DictName = @dictName)",
                    "INSERT INTO dbo.UserDict (UserName, DictName, DateAssigned) VALUES (@userName, @dictName, GETDATE())",
                    "DELETE FROM dbo.UserDict WHERE (UserName = @userName) AND (DictName = @dictName)",
                    "SELECT * FROM dbo.UserDict WHERE (DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserDict", new string[] {
                        "UserName",
                        "DictName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserDict] WHERE ([UserName] = @Original_UserName) AND ([DictName] = @Original_DictName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserDict] ([UserName], [DictName], [DateAssigned]) VALUES (@UserName, @DictName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserDict] SET [UserName] = @UserName, [DictName] = @DictName, [DateAssigned] = @DateAssigned WHERE ([UserName] = @Original_UserName) AND ([DictName] = @Original_DictName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UserDictDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UserDictDataTable GetData() {
            global::eXPorter2DataSets.ds2.UserDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UserDictDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UserDictDataTable CheckIfExists(string userName, string dictName) {
            global::eXPorter2DataSets.ds2.UserDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UserDictDataTable();
            this.FillBy(1, dataTable, new string[] {"@userName", "@dictName"}, userName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string userName, string dictName) {
            return this.NonQuery(2, new string[] {"@userName", "@dictName"}, userName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string userName, string dictName) {
            return this.NonQuery(3, new string[] {"@userName", "@dictName"}, userName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UserDictDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.ds2.UserDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UserDictDataTable();
            this.FillBy(4, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UserDictDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UserDict);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserEPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, EPIDReport, DateAssigned FROM dbo.[UserEP]",
                    "INSERT INTO dbo.UserEP (UserName, EPIDReport, DateAssigned) VALUES (@userName, (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName), GETDATE())",
                    "DELETE FROM dbo.UserEP WHERE (UserName = @userName) AND (EPIDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))",
                    "SELECT x.* FROM dbo.UserEP x INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = x.EPIDReport WHERE (e.EPName = @epName) AND (r.DictName = @dictName)",
                    "INSERT INTO dbo.UserEP (UserName, EPIDReport, DateAssigned) VALUES (@userName, @epidReport, GETDATE())",
                    "INSERT INTO dbo.UserEP (UserName, EPIDReport, DateAssigned) VALUES (@userName, @epidReport, @dateAssigned)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserEP", new string[] {
                        "UserName",
                        "EPIDReport",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserEP] WHERE ([UserName] = @Original_UserName) AND ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserEP] ([UserName], [EPIDReport], [DateAssigned]) VALUES (@UserName, @EPIDReport, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserEP] SET [UserName] = @UserName, [EPIDReport] = @EPIDReport, [DateAssigned] = @DateAssigned WHERE ([UserName] = @Original_UserName) AND ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UserEPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UserEPDataTable GetData() {
            global::eXPorter2DataSets.ds2.UserEPDataTable dataTable = new global::eXPorter2DataSets.ds2.UserEPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string userName, string dictName, string epName) {
            return this.NonQuery(1, new string[] {"@userName", "@dictName", "@epName"}, userName, dictName, epName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string userName, string dictName, string epName) {
            return this.NonQuery(2, new string[] {"@userName", "@dictName", "@epName"}, userName, dictName, epName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UserEPDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.ds2.UserEPDataTable dataTable = new global::eXPorter2DataSets.ds2.UserEPDataTable();
            this.FillBy(3, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithIDReport(string userName, int? epidReport) {
            return this.NonQuery(4, new string[] {"@userName", "@epidReport"}, userName, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithIDReportAndDate(string userName, int? epidReport, System.DateTime? dateAssigned) {
            return this.NonQuery(5, new string[] {"@userName", "@epidReport", "@dateAssigned"}, userName, epidReport, dateAssigned);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UserEPDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UserEP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UserLPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UserName, LPName, DateAssigned FROM dbo.[UserLP]",
                    "INSERT INTO dbo.UserLP (UserName, LPName, DateAssigned) SELECT @userName, @lpName, GETDATE() WHERE NOT EXISTS (SELECT * FROM dbo.UserLP WHERE UserName = @userName AND LPName = @lpName)",
                    "DELETE FROM dbo.UserLP WHERE (UserName = @userName) AND (LPName = @lpName)",
                    "SELECT * FROM dbo.UserLP WHERE (LPName = @lpName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserLP", new string[] {
                        "UserName",
                        "LPName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UserLP] WHERE ([UserName] = @Original_UserName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UserLP] ([UserName], [LPName], [DateAssigned]) VALUES (@UserName, @LPName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UserLP] SET [UserName] = @UserName, [LPName] = @LPName, [DateAssigned] = @DateAssigned WHERE ([UserName] = @Original_UserName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UserLPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UserLPDataTable GetData() {
            global::eXPorter2DataSets.ds2.UserLPDataTable dataTable = new global::eXPorter2DataSets.ds2.UserLPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string userName, string lpName) {
            return this.NonQuery(1, new string[] {"@userName", "@lpName"}, userName, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string userName, string lpName) {
            return this.NonQuery(2, new string[] {"@userName", "@lpName"}, userName, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UserLPDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds2.UserLPDataTable dataTable = new global::eXPorter2DataSets.ds2.UserLPDataTable();
            this.FillBy(3, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UserLPDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UserLP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UsergroupDashTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UsergroupName, DashboardName, DateAssigned FROM dbo.[UsergroupDash]",
                    "SELECT * FROM dbo.UsergroupDash WHERE (UsergroupName = @usergroupName)",
                    "INSERT INTO dbo.UsergroupDash (UsergroupName, DashboardName, DateAssigned) SELECT @usergroupName, @dashboardName, GETDATE() WHERE NOT EXISTS (SELECT * FROM dbo.UsergroupDash WHERE UsergroupName = @usergroupName AND DashboardName = @dashboardName)",
                    "DELETE FROM dbo.UsergroupDash WHERE (UsergroupName = @usergroupName) AND (DashboardName = @dashboardName)",
                    "SELECT * FROM dbo.UsergroupDash WHERE (DashboardName = @dashboardName)",
                    "INSERT INTO dbo.UsergroupDash (UsergroupName, DashboardName, DateAssigned) VALUES (@usergroupName, @dashboardName, @dateAssigned)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UsergroupDash", new string[] {
                        "UsergroupName",
                        "DashboardName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UsergroupDash] WHERE ([UsergroupName] = @Original_UsergroupName) AND ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.DeleteCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UsergroupDash] ([UsergroupName], [DashboardName], [DateAssigned]) VALUES (@UsergroupName, @DashboardName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UsergroupDash] SET [UsergroupName] = @UsergroupName, [DashboardName] = @DashboardName, [DateAssigned] = @DateAssigned WHERE ([UsergroupName] = @Original_UsergroupName) AND ([DashboardName] = @Original_DashboardName)");
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_DashboardName", global::System.Data.SqlDbType.NVarChar, "DashboardName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UsergroupDashDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDashDataTable GetData() {
            global::eXPorter2DataSets.ds2.UsergroupDashDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDashDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDashDataTable GetDataByUsergroupName(string usergroupName) {
            global::eXPorter2DataSets.ds2.UsergroupDashDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDashDataTable();
            this.FillBy(1, dataTable, new string[] {"@usergroupName"}, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string usergroupName, string dashboardName) {
            return this.NonQuery(2, new string[] {"@usergroupName", "@dashboardName"}, usergroupName, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string usergroupName, string dashboardName) {
            return this.NonQuery(3, new string[] {"@usergroupName", "@dashboardName"}, usergroupName, dashboardName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDashDataTable GetDataByDashboardName(string dashboardName) {
            global::eXPorter2DataSets.ds2.UsergroupDashDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDashDataTable();
            this.FillBy(4, dataTable, new string[] {"@dashboardName"}, dashboardName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithDate(string usergroupName, string dashboardName, System.DateTime? dateAssigned) {
            return this.NonQuery(5, new string[] {"@usergroupName", "@dashboardName", "@dateAssigned"}, usergroupName, dashboardName, dateAssigned);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UsergroupDashDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UsergroupDash);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UsergroupDictTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UsergroupName, DictName, DateAssigned FROM dbo.[UsergroupDict]",
                    "SELECT * FROM dbo.UsergroupDict WHERE (UsergroupName = @usergroupName)",
                    "SELECT * FROM dbo.UsergroupDict WHERE (UsergroupName = @usergroupName) AND (DictName = @dictName)",
                    "INSERT INTO dbo.UsergroupDict (UsergroupName, DictName, DateAssigned) VALUES (@usergroupName, @dictName, GETDATE())",
                    "DELETE FROM dbo.UsergroupDict WHERE (UsergroupName = @usergroupName) AND (DictName = @dictName)",
                    "SELECT * FROM dbo.UsergroupDict WHERE (DictName = @dictName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UsergroupDict", new string[] {
                        "UsergroupName",
                        "DictName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UsergroupDict] WHERE ([UsergroupName] = @Original_UsergroupName) AND ([DictName] = @Original_DictName)");
            AddParameter(adapter.DeleteCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UsergroupDict] ([UsergroupName], [DictName], [DateAssigned]) VALUES (@UsergroupName, @DictName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UsergroupDict] SET [UsergroupName] = @UsergroupName, [DictName] = @DictName, [DateAssigned] = @DateAssigned WHERE ([UsergroupName] = @Original_UsergroupName) AND ([DictName] = @Original_DictName)");
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_DictName", global::System.Data.SqlDbType.NVarChar, "DictName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDictDataTable GetData() {
            global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDictDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDictDataTable GetDataByUsergroupName(string usergroupName) {
            global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDictDataTable();
            this.FillBy(1, dataTable, new string[] {"@usergroupName"}, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDictDataTable CheckIfExists(string usergroupName, string dictName) {
            global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDictDataTable();
            this.FillBy(2, dataTable, new string[] {"@usergroupName", "@dictName"}, usergroupName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string usergroupName, string dictName) {
            return this.NonQuery(3, new string[] {"@usergroupName", "@dictName"}, usergroupName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string usergroupName, string dictName) {
            return this.NonQuery(4, new string[] {"@usergroupName", "@dictName"}, usergroupName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupDictDataTable GetDataByDictName(string dictName) {
            global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupDictDataTable();
            this.FillBy(5, dataTable, new string[] {"@dictName"}, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UsergroupDictDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UsergroupDict);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UsergroupEPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UsergroupName, EPIDReport, DateAssigned FROM dbo.[UsergroupEP]",
                    "SELECT g.* FROM dbo.UsergroupEP g INNER JOIN dbo.Report r ON r.IDReport = g.EPIDReport WHERE (g.UsergroupName = @usergroupName) AND (r.DictName = @dictName)",
                    "INSERT INTO dbo.UsergroupEP (UsergroupName, EPIDReport, DateAssigned) VALUES (@usergroupName, (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName), GETDATE())",
                    "DELETE FROM dbo.UsergroupEP WHERE (UsergroupName = @usergroupName) AND (EPIDReport = (SELECT e.IDReport FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport WHERE e.EPName = @epName AND r.DictName = @dictName))",
                    "SELECT x.* FROM dbo.UsergroupEP x INNER JOIN dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport ON e.IDReport = x.EPIDReport WHERE (e.EPName = @epName) AND (r.DictName = @dictName)",
                    "INSERT INTO dbo.UsergroupEP (UsergroupName, EPIDReport, DateAssigned) VALUES (@usergroupName, @epidReport, GETDATE())",
                    "INSERT INTO dbo.UsergroupEP (UsergroupName, EPIDReport, DateAssigned) VALUES (@usergroupName, @epidReport, @dateAssigned)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UsergroupEP", new string[] {
                        "UsergroupName",
                        "EPIDReport",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UsergroupEP] WHERE ([UsergroupName] = @Original_UsergroupName) AND ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UsergroupEP] ([UsergroupName], [EPIDReport], [DateAssigned]) VALUES (@UsergroupName, @EPIDReport, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UsergroupEP] SET [UsergroupName] = @UsergroupName, [EPIDReport] = @EPIDReport, [DateAssigned] = @DateAssigned WHERE ([UsergroupName] = @Original_UsergroupName) AND ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UsergroupEPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupEPDataTable GetData() {
            global::eXPorter2DataSets.ds2.UsergroupEPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupEPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupEPDataTable GetDataByUsergroupName(string usergroupName, string dictName) {
            global::eXPorter2DataSets.ds2.UsergroupEPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupEPDataTable();
            this.FillBy(1, dataTable, new string[] {"@usergroupName", "@dictName"}, usergroupName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string usergroupName, string epName, string dictName) {
            return this.NonQuery(2, new string[] {"@usergroupName", "@epName", "@dictName"}, usergroupName, epName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string usergroupName, string epName, string dictName) {
            return this.NonQuery(3, new string[] {"@usergroupName", "@epName", "@dictName"}, usergroupName, epName, dictName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupEPDataTable GetDataByEPName(string epName, string dictName) {
            global::eXPorter2DataSets.ds2.UsergroupEPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupEPDataTable();
            this.FillBy(4, dataTable, new string[] {"@epName", "@dictName"}, epName, dictName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithIDReport(string usergroupName, int? epidReport) {
            return this.NonQuery(5, new string[] {"@usergroupName", "@epidReport"}, usergroupName, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQueryWithIDReportAndDate(string usergroupName, int? epidReport, System.DateTime? dateAssigned) {
            return this.NonQuery(6, new string[] {"@usergroupName", "@epidReport", "@dateAssigned"}, usergroupName, epidReport, dateAssigned);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UsergroupEPDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UsergroupEP);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class UsergroupLPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT UsergroupName, LPName, DateAssigned FROM dbo.[UsergroupLP]",
                    "SELECT * FROM dbo.UsergroupLP WHERE (UsergroupName = @usergroupName)",
                    "INSERT INTO dbo.UsergroupLP (UsergroupName, LPName, DateAssigned) SELECT @usergroupName, @lpName, GETDATE() WHERE NOT EXISTS (SELECT * FROM dbo.UsergroupLP WHERE UsergroupName = @usergroupName AND LPName = @lpName)",
                    "DELETE FROM dbo.UsergroupLP WHERE (UsergroupName = @usergroupName) AND (LPName = @lpName)",
                    "SELECT * FROM dbo.UsergroupLP WHERE (LPName = @lpName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UsergroupLP", new string[] {
                        "UsergroupName",
                        "LPName",
                        "DateAssigned"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[UsergroupLP] WHERE ([UsergroupName] = @Original_UsergroupName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.DeleteCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.DeleteCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[UsergroupLP] ([UsergroupName], [LPName], [DateAssigned]) VALUES (@UsergroupName, @LPName, @DateAssigned)");
            AddParameter(adapter.InsertCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[UsergroupLP] SET [UsergroupName] = @UsergroupName, [LPName] = @LPName, [DateAssigned] = @DateAssigned WHERE ([UsergroupName] = @Original_UsergroupName) AND ([LPName] = @Original_LPName)");
            AddParameter(adapter.UpdateCommand, "@UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@DateAssigned", global::System.Data.SqlDbType.DateTime, "DateAssigned", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_UsergroupName", global::System.Data.SqlDbType.NVarChar, "UsergroupName", global::System.Data.DataRowVersion.Original);
            AddParameter(adapter.UpdateCommand, "@Original_LPName", global::System.Data.SqlDbType.NVarChar, "LPName", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.UsergroupLPDataTable dataTable) {
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupLPDataTable GetData() {
            global::eXPorter2DataSets.ds2.UsergroupLPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupLPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupLPDataTable GetDataByUsergroupName(string usergroupName) {
            global::eXPorter2DataSets.ds2.UsergroupLPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupLPDataTable();
            this.FillBy(1, dataTable, new string[] {"@usergroupName"}, usergroupName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(string usergroupName, string lpName) {
            return this.NonQuery(2, new string[] {"@usergroupName", "@lpName"}, usergroupName, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteQuery(string usergroupName, string lpName) {
            return this.NonQuery(3, new string[] {"@usergroupName", "@lpName"}, usergroupName, lpName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.UsergroupLPDataTable GetDataByLPName(string lpName) {
            global::eXPorter2DataSets.ds2.UsergroupLPDataTable dataTable = new global::eXPorter2DataSets.ds2.UsergroupLPDataTable();
            this.FillBy(4, dataTable, new string[] {"@lpName"}, lpName);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.UsergroupLPDataTable dataTable) {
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
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.UsergroupLP);
        }
    }
}

#pragma warning restore 1591
