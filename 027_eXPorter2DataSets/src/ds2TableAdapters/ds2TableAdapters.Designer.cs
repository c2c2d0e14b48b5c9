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
                    "SELECT AddressFrom, AddressToList, SmtpAddress, SmtpUsername, SmtpPassword, Port, SSL FROM dbo.[EmailSettings]"};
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
                    "SELECT DashboardName, UserName FROM dbo.[OwnershipDashboard]"};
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
                    "SELECT  FROM dbo.[OwnershipDict]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipDict", new string[] {
                        });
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
                    "SELECT  FROM dbo.[OwnershipLP]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipLP", new string[] {
                        });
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
                    "SELECT  FROM dbo.[SMSViaEmailSettings]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "SMSViaEmailSettings", new string[] {
                        });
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
                    "SELECT LicenseKey, ADSynchronizationMode, ADContainerPath, LicenceAgreementUsername, KpiLPDailyDefId, KpiLPWeeklyDefId, KpiLPMonthlyDefId, SettingsId FROM dbo.[Settings]"};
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
                    "SELECT  FROM dbo.[UserDash]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserDash", new string[] {
                        });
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
                    "SELECT  FROM dbo.[UserDict]"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "UserDict", new string[] {
                        });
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
                    "SELECT UserName, EPIDReport, DateAssigned FROM dbo.[UserEP]"};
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
                    "SELECT UserName, LPName, DateAssigned FROM dbo.[UserLP]"};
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
                    "SELECT UsergroupName, DashboardName, DateAssigned FROM dbo.[UsergroupDash]"};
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
                    "SELECT UsergroupName, DictName, DateAssigned FROM dbo.[UsergroupDict]"};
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
                    "SELECT UsergroupName, EPIDReport, DateAssigned FROM dbo.[UsergroupEP]"};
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
                    "SELECT UsergroupName, LPName, DateAssigned FROM dbo.[UsergroupLP]"};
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
