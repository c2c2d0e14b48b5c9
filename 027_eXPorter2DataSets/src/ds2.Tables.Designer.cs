#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("ds2")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ds2 : global::System.Data.DataSet {
        
        private EmailSettingsDataTable tableEmailSettings;
        
        private OwnershipDashboardDataTable tableOwnershipDashboard;
        
        private OwnershipDictDataTable tableOwnershipDict;
        
        private OwnershipEPDataTable tableOwnershipEP;
        
        private OwnershipLPDataTable tableOwnershipLP;
        
        private SMSViaEmailSettingsDataTable tableSMSViaEmailSettings;
        
        private SettingsDataTable tableSettings;
        
        private UserDashDataTable tableUserDash;
        
        private UserDictDataTable tableUserDict;
        
        private UserEPDataTable tableUserEP;
        
        private UserLPDataTable tableUserLP;
        
        private UsergroupDashDataTable tableUsergroupDash;
        
        private UsergroupDictDataTable tableUsergroupDict;
        
        private UsergroupEPDataTable tableUsergroupEP;
        
        private UsergroupLPDataTable tableUsergroupLP;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ds2() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EmailSettingsDataTable EmailSettings {
            get {
                return this.tableEmailSettings;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OwnershipDashboardDataTable OwnershipDashboard {
            get {
                return this.tableOwnershipDashboard;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OwnershipDictDataTable OwnershipDict {
            get {
                return this.tableOwnershipDict;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OwnershipEPDataTable OwnershipEP {
            get {
                return this.tableOwnershipEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OwnershipLPDataTable OwnershipLP {
            get {
                return this.tableOwnershipLP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SMSViaEmailSettingsDataTable SMSViaEmailSettings {
            get {
                return this.tableSMSViaEmailSettings;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SettingsDataTable Settings {
            get {
                return this.tableSettings;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDashDataTable UserDash {
            get {
                return this.tableUserDash;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDictDataTable UserDict {
            get {
                return this.tableUserDict;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserEPDataTable UserEP {
            get {
                return this.tableUserEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserLPDataTable UserLP {
            get {
                return this.tableUserLP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsergroupDashDataTable UsergroupDash {
            get {
                return this.tableUsergroupDash;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsergroupDictDataTable UsergroupDict {
            get {
                return this.tableUsergroupDict;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsergroupEPDataTable UsergroupEP {
            get {
                return this.tableUsergroupEP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UsergroupLPDataTable UsergroupLP {
            get {
                return this.tableUsergroupLP;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            ds2 cln = ((ds2)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableEmailSettings = ((EmailSettingsDataTable)(base.Tables["EmailSettings"]));
            if ((initTable == true)) {
                if ((this.tableEmailSettings != null)) {
                    this.tableEmailSettings.InitVars();
                }
            }
            this.tableOwnershipDashboard = ((OwnershipDashboardDataTable)(base.Tables["OwnershipDashboard"]));
            if ((initTable == true)) {
                if ((this.tableOwnershipDashboard != null)) {
                    this.tableOwnershipDashboard.InitVars();
                }
            }
            this.tableOwnershipDict = ((OwnershipDictDataTable)(base.Tables["OwnershipDict"]));
            if ((initTable == true)) {
                if ((this.tableOwnershipDict != null)) {
                    this.tableOwnershipDict.InitVars();
                }
            }
            this.tableOwnershipEP = ((OwnershipEPDataTable)(base.Tables["OwnershipEP"]));
            if ((initTable == true)) {
                if ((this.tableOwnershipEP != null)) {
                    this.tableOwnershipEP.InitVars();
                }
            }
            this.tableOwnershipLP = ((OwnershipLPDataTable)(base.Tables["OwnershipLP"]));
            if ((initTable == true)) {
                if ((this.tableOwnershipLP != null)) {
                    this.tableOwnershipLP.InitVars();
                }
            }
            this.tableSMSViaEmailSettings = ((SMSViaEmailSettingsDataTable)(base.Tables["SMSViaEmailSettings"]));
            if ((initTable == true)) {
                if ((this.tableSMSViaEmailSettings != null)) {
                    this.tableSMSViaEmailSettings.InitVars();
                }
            }
            this.tableSettings = ((SettingsDataTable)(base.Tables["Settings"]));
            if ((initTable == true)) {
                if ((this.tableSettings != null)) {
                    this.tableSettings.InitVars();
                }
            }
            this.tableUserDash = ((UserDashDataTable)(base.Tables["UserDash"]));
            if ((initTable == true)) {
                if ((this.tableUserDash != null)) {
                    this.tableUserDash.InitVars();
                }
            }
            this.tableUserDict = ((UserDictDataTable)(base.Tables["UserDict"]));
            if ((initTable == true)) {
                if ((this.tableUserDict != null)) {
                    this.tableUserDict.InitVars();
                }
            }
            this.tableUserEP = ((UserEPDataTable)(base.Tables["UserEP"]));
            if ((initTable == true)) {
                if ((this.tableUserEP != null)) {
                    this.tableUserEP.InitVars();
                }
            }
            this.tableUserLP = ((UserLPDataTable)(base.Tables["UserLP"]));
            if ((initTable == true)) {
                if ((this.tableUserLP != null)) {
                    this.tableUserLP.InitVars();
                }
            }
            this.tableUsergroupDash = ((UsergroupDashDataTable)(base.Tables["UsergroupDash"]));
            if ((initTable == true)) {
                if ((this.tableUsergroupDash != null)) {
                    this.tableUsergroupDash.InitVars();
                }
            }
            this.tableUsergroupDict = ((UsergroupDictDataTable)(base.Tables["UsergroupDict"]));
            if ((initTable == true)) {
                if ((this.tableUsergroupDict != null)) {
                    this.tableUsergroupDict.InitVars();
                }
            }
            this.tableUsergroupEP = ((UsergroupEPDataTable)(base.Tables["UsergroupEP"]));
            if ((initTable == true)) {
                if ((this.tableUsergroupEP != null)) {
                    this.tableUsergroupEP.InitVars();
                }
            }
            this.tableUsergroupLP = ((UsergroupLPDataTable)(base.Tables["UsergroupLP"]));
            if ((initTable == true)) {
                if ((this.tableUsergroupLP != null)) {
                    this.tableUsergroupLP.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "ds2";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ds2.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableEmailSettings = new EmailSettingsDataTable();
            base.Tables.Add(this.tableEmailSettings);
            this.tableOwnershipDashboard = new OwnershipDashboardDataTable();
            base.Tables.Add(this.tableOwnershipDashboard);
            this.tableOwnershipDict = new OwnershipDictDataTable();
            base.Tables.Add(this.tableOwnershipDict);
            this.tableOwnershipEP = new OwnershipEPDataTable();
            base.Tables.Add(this.tableOwnershipEP);
            this.tableOwnershipLP = new OwnershipLPDataTable();
            base.Tables.Add(this.tableOwnershipLP);
            this.tableSMSViaEmailSettings = new SMSViaEmailSettingsDataTable();
            base.Tables.Add(this.tableSMSViaEmailSettings);
            this.tableSettings = new SettingsDataTable();
            base.Tables.Add(this.tableSettings);
            this.tableUserDash = new UserDashDataTable();
            base.Tables.Add(this.tableUserDash);
            this.tableUserDict = new UserDictDataTable();
            base.Tables.Add(this.tableUserDict);
            this.tableUserEP = new UserEPDataTable();
            base.Tables.Add(this.tableUserEP);
            this.tableUserLP = new UserLPDataTable();
            base.Tables.Add(this.tableUserLP);
            this.tableUsergroupDash = new UsergroupDashDataTable();
            base.Tables.Add(this.tableUsergroupDash);
            this.tableUsergroupDict = new UsergroupDictDataTable();
            base.Tables.Add(this.tableUsergroupDict);
            this.tableUsergroupEP = new UsergroupEPDataTable();
            base.Tables.Add(this.tableUsergroupEP);
            this.tableUsergroupLP = new UsergroupLPDataTable();
            base.Tables.Add(this.tableUsergroupLP);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EmailSettingsDataTable : global::System.Data.TypedTableBase<EmailSettingsRow> {
            
            private global::System.Data.DataColumn columnAddressFrom;
            
            private global::System.Data.DataColumn columnAddressToList;
            
            private global::System.Data.DataColumn columnSmtpAddress;
            
            private global::System.Data.DataColumn columnSmtpUsername;
            
            private global::System.Data.DataColumn columnSmtpPassword;
            
            private global::System.Data.DataColumn columnPort;
            
            private global::System.Data.DataColumn columnSSL;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmailSettingsDataTable() {
                this.TableName = "EmailSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EmailSettingsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EmailSettingsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressFromColumn {
                get {
                    return this.columnAddressFrom;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressToListColumn {
                get {
                    return this.columnAddressToList;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpAddressColumn {
                get {
                    return this.columnSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpUsernameColumn {
                get {
                    return this.columnSmtpUsername;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpPasswordColumn {
                get {
                    return this.columnSmtpPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SSLColumn {
                get {
                    return this.columnSSL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmailSettingsRow this[int index] {
                get {
                    return ((EmailSettingsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEmailSettingsRow(EmailSettingsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EmailSettingsDataTable cln = ((EmailSettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EmailSettingsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAddressFrom = base.Columns["AddressFrom"];
                this.columnAddressToList = base.Columns["AddressToList"];
                this.columnSmtpAddress = base.Columns["SmtpAddress"];
                this.columnSmtpUsername = base.Columns["SmtpUsername"];
                this.columnSmtpPassword = base.Columns["SmtpPassword"];
                this.columnPort = base.Columns["Port"];
                this.columnSSL = base.Columns["SSL"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAddressFrom = new global::System.Data.DataColumn("AddressFrom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressFrom);
                this.columnAddressToList = new global::System.Data.DataColumn("AddressToList", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressToList);
                this.columnSmtpAddress = new global::System.Data.DataColumn("SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpAddress);
                this.columnSmtpUsername = new global::System.Data.DataColumn("SmtpUsername", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpUsername);
                this.columnSmtpPassword = new global::System.Data.DataColumn("SmtpPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpPassword);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPort);
                this.columnSSL = new global::System.Data.DataColumn("SSL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSL);
                this.columnPort.AllowDBNull = false;
                this.columnSSL.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EmailSettingsRow NewEmailSettingsRow() {
                return ((EmailSettingsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EmailSettingsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EmailSettingsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEmailSettingsRow(EmailSettingsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EmailSettingsRow : global::System.Data.DataRow {
            
            private EmailSettingsDataTable tableEmailSettings;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EmailSettingsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEmailSettings = ((EmailSettingsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressFrom {
                get {
                    try {
                        return ((string)(this[this.tableEmailSettings.AddressFromColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressFrom\' in table \'EmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailSettings.AddressFromColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressToList {
                get {
                    try {
                        return ((string)(this[this.tableEmailSettings.AddressToListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressToList\' in table \'EmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailSettings.AddressToListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpAddress {
                get {
                    try {
                        return ((string)(this[this.tableEmailSettings.SmtpAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpAddress\' in table \'EmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailSettings.SmtpAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpUsername {
                get {
                    try {
                        return ((string)(this[this.tableEmailSettings.SmtpUsernameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpUsername\' in table \'EmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailSettings.SmtpUsernameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpPassword {
                get {
                    try {
                        return ((string)(this[this.tableEmailSettings.SmtpPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpPassword\' in table \'EmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEmailSettings.SmtpPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Port {
                get {
                    return ((int)(this[this.tableEmailSettings.PortColumn]));
                }
                set {
                    this[this.tableEmailSettings.PortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SSL {
                get {
                    return ((bool)(this[this.tableEmailSettings.SSLColumn]));
                }
                set {
                    this[this.tableEmailSettings.SSLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressFromNull() {
                return this.IsNull(this.tableEmailSettings.AddressFromColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressFromNull() {
                this[this.tableEmailSettings.AddressFromColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressToListNull() {
                return this.IsNull(this.tableEmailSettings.AddressToListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressToListNull() {
                this[this.tableEmailSettings.AddressToListColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpAddressNull() {
                return this.IsNull(this.tableEmailSettings.SmtpAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpAddressNull() {
                this[this.tableEmailSettings.SmtpAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpUsernameNull() {
                return this.IsNull(this.tableEmailSettings.SmtpUsernameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpUsernameNull() {
                this[this.tableEmailSettings.SmtpUsernameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpPasswordNull() {
                return this.IsNull(this.tableEmailSettings.SmtpPasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpPasswordNull() {
                this[this.tableEmailSettings.SmtpPasswordColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipDashboardDataTable : global::System.Data.TypedTableBase<OwnershipDashboardRow> {
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnUserName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDashboardDataTable() {
                this.TableName = "OwnershipDashboard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipDashboardDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OwnershipDashboardDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDashboardRow this[int index] {
                get {
                    return ((OwnershipDashboardRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOwnershipDashboardRow(OwnershipDashboardRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDashboardRow FindByDashboardName(string DashboardName) {
                return ((OwnershipDashboardRow)(this.Rows.Find(new object[] {
                            DashboardName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OwnershipDashboardDataTable cln = ((OwnershipDashboardDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OwnershipDashboardDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnUserName = base.Columns["UserName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDashboardName}, true));
                this.columnDashboardName.AllowDBNull = false;
                this.columnDashboardName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDashboardRow NewOwnershipDashboardRow() {
                return ((OwnershipDashboardRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OwnershipDashboardRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OwnershipDashboardRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOwnershipDashboardRow(OwnershipDashboardRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipDashboardRow : global::System.Data.DataRow {
            
            private OwnershipDashboardDataTable tableOwnershipDashboard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipDashboardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOwnershipDashboard = ((OwnershipDashboardDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableOwnershipDashboard.DashboardNameColumn]));
                }
                set {
                    this[this.tableOwnershipDashboard.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableOwnershipDashboard.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'OwnershipDashboard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnershipDashboard.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableOwnershipDashboard.UserNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableOwnershipDashboard.UserNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipDictDataTable : global::System.Data.TypedTableBase<OwnershipDictRow> {
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnUserName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDictDataTable() {
                this.TableName = "OwnershipDict";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipDictDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OwnershipDictDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDictRow this[int index] {
                get {
                    return ((OwnershipDictRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOwnershipDictRow(OwnershipDictRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDictRow FindByDictName(string DictName) {
                return ((OwnershipDictRow)(this.Rows.Find(new object[] {
                            DictName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OwnershipDictDataTable cln = ((OwnershipDictDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OwnershipDictDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDictName = base.Columns["DictName"];
                this.columnUserName = base.Columns["UserName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDictName}, true));
                this.columnDictName.AllowDBNull = false;
                this.columnDictName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipDictRow NewOwnershipDictRow() {
                return ((OwnershipDictRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OwnershipDictRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OwnershipDictRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOwnershipDictRow(OwnershipDictRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipDictRow : global::System.Data.DataRow {
            
            private OwnershipDictDataTable tableOwnershipDict;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipDictRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOwnershipDict = ((OwnershipDictDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableOwnershipDict.DictNameColumn]));
                }
                set {
                    this[this.tableOwnershipDict.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableOwnershipDict.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'OwnershipDict\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnershipDict.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableOwnershipDict.UserNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableOwnershipDict.UserNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipEPDataTable : global::System.Data.TypedTableBase<OwnershipEPRow> {
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnUserName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipEPDataTable() {
                this.TableName = "OwnershipEP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipEPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OwnershipEPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipEPRow this[int index] {
                get {
                    return ((OwnershipEPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOwnershipEPRow(OwnershipEPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipEPRow FindByEPIDReport(int EPIDReport) {
                return ((OwnershipEPRow)(this.Rows.Find(new object[] {
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OwnershipEPDataTable cln = ((OwnershipEPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OwnershipEPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnUserName = base.Columns["UserName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEPIDReport}, true));
                this.columnEPIDReport.AllowDBNull = false;
                this.columnEPIDReport.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipEPRow NewOwnershipEPRow() {
                return ((OwnershipEPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OwnershipEPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OwnershipEPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOwnershipEPRow(OwnershipEPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipEPRow : global::System.Data.DataRow {
            
            private OwnershipEPDataTable tableOwnershipEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOwnershipEP = ((OwnershipEPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableOwnershipEP.EPIDReportColumn]));
                }
                set {
                    this[this.tableOwnershipEP.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableOwnershipEP.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'OwnershipEP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnershipEP.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableOwnershipEP.UserNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableOwnershipEP.UserNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipLPDataTable : global::System.Data.TypedTableBase<OwnershipLPRow> {
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnUserName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipLPDataTable() {
                this.TableName = "OwnershipLP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipLPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OwnershipLPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipLPRow this[int index] {
                get {
                    return ((OwnershipLPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOwnershipLPRow(OwnershipLPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipLPRow FindByLPName(string LPName) {
                return ((OwnershipLPRow)(this.Rows.Find(new object[] {
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OwnershipLPDataTable cln = ((OwnershipLPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OwnershipLPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLPName = base.Columns["LPName"];
                this.columnUserName = base.Columns["UserName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLPName}, true));
                this.columnLPName.AllowDBNull = false;
                this.columnLPName.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnershipLPRow NewOwnershipLPRow() {
                return ((OwnershipLPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OwnershipLPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OwnershipLPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOwnershipLPRow(OwnershipLPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OwnershipLPRow : global::System.Data.DataRow {
            
            private OwnershipLPDataTable tableOwnershipLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnershipLPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOwnershipLP = ((OwnershipLPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableOwnershipLP.LPNameColumn]));
                }
                set {
                    this[this.tableOwnershipLP.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tableOwnershipLP.UserNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserName\' in table \'OwnershipLP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnershipLP.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserNameNull() {
                return this.IsNull(this.tableOwnershipLP.UserNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserNameNull() {
                this[this.tableOwnershipLP.UserNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SMSViaEmailSettingsDataTable : global::System.Data.TypedTableBase<SMSViaEmailSettingsRow> {
            
            private global::System.Data.DataColumn columnAddressFrom;
            
            private global::System.Data.DataColumn columnAddressTo;
            
            private global::System.Data.DataColumn columnPassword;
            
            private global::System.Data.DataColumn columnSmtpAddress;
            
            private global::System.Data.DataColumn columnSmtpUsername;
            
            private global::System.Data.DataColumn columnSmtpPassword;
            
            private global::System.Data.DataColumn columnPort;
            
            private global::System.Data.DataColumn columnSSL;
            
            private global::System.Data.DataColumn columnAddressSuffix;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SMSViaEmailSettingsDataTable() {
                this.TableName = "SMSViaEmailSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SMSViaEmailSettingsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SMSViaEmailSettingsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressFromColumn {
                get {
                    return this.columnAddressFrom;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressToColumn {
                get {
                    return this.columnAddressTo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpAddressColumn {
                get {
                    return this.columnSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpUsernameColumn {
                get {
                    return this.columnSmtpUsername;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpPasswordColumn {
                get {
                    return this.columnSmtpPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PortColumn {
                get {
                    return this.columnPort;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SSLColumn {
                get {
                    return this.columnSSL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressSuffixColumn {
                get {
                    return this.columnAddressSuffix;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SMSViaEmailSettingsRow this[int index] {
                get {
                    return ((SMSViaEmailSettingsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSMSViaEmailSettingsRow(SMSViaEmailSettingsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SMSViaEmailSettingsDataTable cln = ((SMSViaEmailSettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SMSViaEmailSettingsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAddressFrom = base.Columns["AddressFrom"];
                this.columnAddressTo = base.Columns["AddressTo"];
                this.columnPassword = base.Columns["Password"];
                this.columnSmtpAddress = base.Columns["SmtpAddress"];
                this.columnSmtpUsername = base.Columns["SmtpUsername"];
                this.columnSmtpPassword = base.Columns["SmtpPassword"];
                this.columnPort = base.Columns["Port"];
                this.columnSSL = base.Columns["SSL"];
                this.columnAddressSuffix = base.Columns["AddressSuffix"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAddressFrom = new global::System.Data.DataColumn("AddressFrom", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressFrom);
                this.columnAddressTo = new global::System.Data.DataColumn("AddressTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressTo);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnSmtpAddress = new global::System.Data.DataColumn("SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpAddress);
                this.columnSmtpUsername = new global::System.Data.DataColumn("SmtpUsername", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpUsername);
                this.columnSmtpPassword = new global::System.Data.DataColumn("SmtpPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpPassword);
                this.columnPort = new global::System.Data.DataColumn("Port", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPort);
                this.columnSSL = new global::System.Data.DataColumn("SSL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSL);
                this.columnAddressSuffix = new global::System.Data.DataColumn("AddressSuffix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddressSuffix);
                this.columnPort.AllowDBNull = false;
                this.columnSSL.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SMSViaEmailSettingsRow NewSMSViaEmailSettingsRow() {
                return ((SMSViaEmailSettingsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SMSViaEmailSettingsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SMSViaEmailSettingsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSMSViaEmailSettingsRow(SMSViaEmailSettingsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SMSViaEmailSettingsRow : global::System.Data.DataRow {
            
            private SMSViaEmailSettingsDataTable tableSMSViaEmailSettings;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SMSViaEmailSettingsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSMSViaEmailSettings = ((SMSViaEmailSettingsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressFrom {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.AddressFromColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressFrom\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.AddressFromColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressTo {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.AddressToColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressTo\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.AddressToColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpAddress {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.SmtpAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpAddress\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.SmtpAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpUsername {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.SmtpUsernameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpUsername\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.SmtpUsernameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpPassword {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.SmtpPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpPassword\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.SmtpPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Port {
                get {
                    return ((int)(this[this.tableSMSViaEmailSettings.PortColumn]));
                }
                set {
                    this[this.tableSMSViaEmailSettings.PortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SSL {
                get {
                    return ((bool)(this[this.tableSMSViaEmailSettings.SSLColumn]));
                }
                set {
                    this[this.tableSMSViaEmailSettings.SSLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressSuffix {
                get {
                    try {
                        return ((string)(this[this.tableSMSViaEmailSettings.AddressSuffixColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AddressSuffix\' in table \'SMSViaEmailSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSMSViaEmailSettings.AddressSuffixColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressFromNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.AddressFromColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressFromNull() {
                this[this.tableSMSViaEmailSettings.AddressFromColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressToNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.AddressToColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressToNull() {
                this[this.tableSMSViaEmailSettings.AddressToColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableSMSViaEmailSettings.PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpAddressNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.SmtpAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpAddressNull() {
                this[this.tableSMSViaEmailSettings.SmtpAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpUsernameNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.SmtpUsernameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpUsernameNull() {
                this[this.tableSMSViaEmailSettings.SmtpUsernameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpPasswordNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.SmtpPasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpPasswordNull() {
                this[this.tableSMSViaEmailSettings.SmtpPasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressSuffixNull() {
                return this.IsNull(this.tableSMSViaEmailSettings.AddressSuffixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressSuffixNull() {
                this[this.tableSMSViaEmailSettings.AddressSuffixColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SettingsDataTable : global::System.Data.TypedTableBase<SettingsRow> {
            
            private global::System.Data.DataColumn columnLicenseKey;
            
            private global::System.Data.DataColumn columnADSynchronizationMode;
            
            private global::System.Data.DataColumn columnADContainerPath;
            
            private global::System.Data.DataColumn columnLicenceAgreementUsername;
            
            private global::System.Data.DataColumn columnKpiLPDailyDefId;
            
            private global::System.Data.DataColumn columnKpiLPWeeklyDefId;
            
            private global::System.Data.DataColumn columnKpiLPMonthlyDefId;
            
            private global::System.Data.DataColumn columnSettingsId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SettingsDataTable() {
                this.TableName = "Settings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SettingsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SettingsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseKeyColumn {
                get {
                    return this.columnLicenseKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADSynchronizationModeColumn {
                get {
                    return this.columnADSynchronizationMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ADContainerPathColumn {
                get {
                    return this.columnADContainerPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenceAgreementUsernameColumn {
                get {
                    return this.columnLicenceAgreementUsername;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KpiLPDailyDefIdColumn {
                get {
                    return this.columnKpiLPDailyDefId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KpiLPWeeklyDefIdColumn {
                get {
                    return this.columnKpiLPWeeklyDefId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KpiLPMonthlyDefIdColumn {
                get {
                    return this.columnKpiLPMonthlyDefId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SettingsIdColumn {
                get {
                    return this.columnSettingsId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SettingsRow this[int index] {
                get {
                    return ((SettingsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSettingsRow(SettingsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SettingsRow FindBySettingsId(int SettingsId) {
                return ((SettingsRow)(this.Rows.Find(new object[] {
                            SettingsId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SettingsDataTable cln = ((SettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SettingsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLicenseKey = base.Columns["LicenseKey"];
                this.columnADSynchronizationMode = base.Columns["ADSynchronizationMode"];
                this.columnADContainerPath = base.Columns["ADContainerPath"];
                this.columnLicenceAgreementUsername = base.Columns["LicenceAgreementUsername"];
                this.columnKpiLPDailyDefId = base.Columns["KpiLPDailyDefId"];
                this.columnKpiLPWeeklyDefId = base.Columns["KpiLPWeeklyDefId"];
                this.columnKpiLPMonthlyDefId = base.Columns["KpiLPMonthlyDefId"];
                this.columnSettingsId = base.Columns["SettingsId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLicenseKey = new global::System.Data.DataColumn("LicenseKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseKey);
                this.columnADSynchronizationMode = new global::System.Data.DataColumn("ADSynchronizationMode", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADSynchronizationMode);
                this.columnADContainerPath = new global::System.Data.DataColumn("ADContainerPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADContainerPath);
                this.columnLicenceAgreementUsername = new global::System.Data.DataColumn("LicenceAgreementUsername", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenceAgreementUsername);
                this.columnKpiLPDailyDefId = new global::System.Data.DataColumn("KpiLPDailyDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKpiLPDailyDefId);
                this.columnKpiLPWeeklyDefId = new global::System.Data.DataColumn("KpiLPWeeklyDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKpiLPWeeklyDefId);
                this.columnKpiLPMonthlyDefId = new global::System.Data.DataColumn("KpiLPMonthlyDefId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKpiLPMonthlyDefId);
                this.columnSettingsId = new global::System.Data.DataColumn("SettingsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSettingsId);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSettingsId}, true));
                this.columnSettingsId.AutoIncrement = true;
                this.columnSettingsId.AutoIncrementSeed = -1;
                this.columnSettingsId.AutoIncrementStep = -1;
                this.columnADSynchronizationMode.AllowDBNull = false;
                this.columnKpiLPDailyDefId.AllowDBNull = false;
                this.columnKpiLPWeeklyDefId.AllowDBNull = false;
                this.columnKpiLPMonthlyDefId.AllowDBNull = false;
                this.columnSettingsId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SettingsRow NewSettingsRow() {
                return ((SettingsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SettingsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SettingsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSettingsRow(SettingsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SettingsRow : global::System.Data.DataRow {
            
            private SettingsDataTable tableSettings;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SettingsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSettings = ((SettingsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenseKey {
                get {
                    try {
                        return ((string)(this[this.tableSettings.LicenseKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseKey\' in table \'Settings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSettings.LicenseKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ADSynchronizationMode {
                get {
                    return ((int)(this[this.tableSettings.ADSynchronizationModeColumn]));
                }
                set {
                    this[this.tableSettings.ADSynchronizationModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ADContainerPath {
                get {
                    try {
                        return ((string)(this[this.tableSettings.ADContainerPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ADContainerPath\' in table \'Settings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSettings.ADContainerPathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenceAgreementUsername {
                get {
                    try {
                        return ((string)(this[this.tableSettings.LicenceAgreementUsernameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenceAgreementUsername\' in table \'Settings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSettings.LicenceAgreementUsernameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int KpiLPDailyDefId {
                get {
                    return ((int)(this[this.tableSettings.KpiLPDailyDefIdColumn]));
                }
                set {
                    this[this.tableSettings.KpiLPDailyDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int KpiLPWeeklyDefId {
                get {
                    return ((int)(this[this.tableSettings.KpiLPWeeklyDefIdColumn]));
                }
                set {
                    this[this.tableSettings.KpiLPWeeklyDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int KpiLPMonthlyDefId {
                get {
                    return ((int)(this[this.tableSettings.KpiLPMonthlyDefIdColumn]));
                }
                set {
                    this[this.tableSettings.KpiLPMonthlyDefIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SettingsId {
                get {
                    return ((int)(this[this.tableSettings.SettingsIdColumn]));
                }
                set {
                    this[this.tableSettings.SettingsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseKeyNull() {
                return this.IsNull(this.tableSettings.LicenseKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseKeyNull() {
                this[this.tableSettings.LicenseKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsADContainerPathNull() {
                return this.IsNull(this.tableSettings.ADContainerPathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetADContainerPathNull() {
                this[this.tableSettings.ADContainerPathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenceAgreementUsernameNull() {
                return this.IsNull(this.tableSettings.LicenceAgreementUsernameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenceAgreementUsernameNull() {
                this[this.tableSettings.LicenceAgreementUsernameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDashDataTable : global::System.Data.TypedTableBase<UserDashRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDashDataTable() {
                this.TableName = "UserDash";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDashDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserDashDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDashRow this[int index] {
                get {
                    return ((UserDashRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserDashRow(UserDashRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDashRow FindByUserNameDashboardName(string UserName, string DashboardName) {
                return ((UserDashRow)(this.Rows.Find(new object[] {
                            UserName,
                            DashboardName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserDashDataTable cln = ((UserDashDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDashDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnDashboardName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnDashboardName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDashRow NewUserDashRow() {
                return ((UserDashRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserDashRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserDashRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserDashRow(UserDashRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDashRow : global::System.Data.DataRow {
            
            private UserDashDataTable tableUserDash;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDashRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserDash = ((UserDashDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserDash.UserNameColumn]));
                }
                set {
                    this[this.tableUserDash.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableUserDash.DashboardNameColumn]));
                }
                set {
                    this[this.tableUserDash.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUserDash.DateAssignedColumn]));
                }
                set {
                    this[this.tableUserDash.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDictDataTable : global::System.Data.TypedTableBase<UserDictRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDictDataTable() {
                this.TableName = "UserDict";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDictDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserDictDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDictRow this[int index] {
                get {
                    return ((UserDictRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserDictRow(UserDictRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDictRow FindByUserNameDictName(string UserName, string DictName) {
                return ((UserDictRow)(this.Rows.Find(new object[] {
                            UserName,
                            DictName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserDictDataTable cln = ((UserDictDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDictDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnDictName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnDictName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDictRow NewUserDictRow() {
                return ((UserDictRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserDictRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserDictRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserDictRow(UserDictRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserDictRow : global::System.Data.DataRow {
            
            private UserDictDataTable tableUserDict;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserDictRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserDict = ((UserDictDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserDict.UserNameColumn]));
                }
                set {
                    this[this.tableUserDict.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableUserDict.DictNameColumn]));
                }
                set {
                    this[this.tableUserDict.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUserDict.DateAssignedColumn]));
                }
                set {
                    this[this.tableUserDict.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserEPDataTable : global::System.Data.TypedTableBase<UserEPRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserEPDataTable() {
                this.TableName = "UserEP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserEPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserEPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserEPRow this[int index] {
                get {
                    return ((UserEPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserEPRow(UserEPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserEPRow FindByUserNameEPIDReport(string UserName, int EPIDReport) {
                return ((UserEPRow)(this.Rows.Find(new object[] {
                            UserName,
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserEPDataTable cln = ((UserEPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserEPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnEPIDReport}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnEPIDReport.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserEPRow NewUserEPRow() {
                return ((UserEPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserEPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserEPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserEPRow(UserEPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserEPRow : global::System.Data.DataRow {
            
            private UserEPDataTable tableUserEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserEP = ((UserEPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserEP.UserNameColumn]));
                }
                set {
                    this[this.tableUserEP.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableUserEP.EPIDReportColumn]));
                }
                set {
                    this[this.tableUserEP.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUserEP.DateAssignedColumn]));
                }
                set {
                    this[this.tableUserEP.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserLPDataTable : global::System.Data.TypedTableBase<UserLPRow> {
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPDataTable() {
                this.TableName = "UserLP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserLPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UserLPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPRow this[int index] {
                get {
                    return ((UserLPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUserLPRow(UserLPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPRow FindByUserNameLPName(string UserName, string LPName) {
                return ((UserLPRow)(this.Rows.Find(new object[] {
                            UserName,
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UserLPDataTable cln = ((UserLPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UserLPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUserName = base.Columns["UserName"];
                this.columnLPName = base.Columns["LPName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserName,
                                this.columnLPName}, true));
                this.columnUserName.AllowDBNull = false;
                this.columnLPName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPRow NewUserLPRow() {
                return ((UserLPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserLPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UserLPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUserLPRow(UserLPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UserLPRow : global::System.Data.DataRow {
            
            private UserLPDataTable tableUserLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UserLPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUserLP = ((UserLPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableUserLP.UserNameColumn]));
                }
                set {
                    this[this.tableUserLP.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableUserLP.LPNameColumn]));
                }
                set {
                    this[this.tableUserLP.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUserLP.DateAssignedColumn]));
                }
                set {
                    this[this.tableUserLP.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupDashDataTable : global::System.Data.TypedTableBase<UsergroupDashRow> {
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            private global::System.Data.DataColumn columnDashboardName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDashDataTable() {
                this.TableName = "UsergroupDash";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupDashDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UsergroupDashDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DashboardNameColumn {
                get {
                    return this.columnDashboardName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDashRow this[int index] {
                get {
                    return ((UsergroupDashRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUsergroupDashRow(UsergroupDashRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDashRow FindByUsergroupNameDashboardName(string UsergroupName, string DashboardName) {
                return ((UsergroupDashRow)(this.Rows.Find(new object[] {
                            UsergroupName,
                            DashboardName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsergroupDashDataTable cln = ((UsergroupDashDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsergroupDashDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUsergroupName = base.Columns["UsergroupName"];
                this.columnDashboardName = base.Columns["DashboardName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.columnDashboardName = new global::System.Data.DataColumn("DashboardName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDashboardName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUsergroupName,
                                this.columnDashboardName}, true));
                this.columnUsergroupName.AllowDBNull = false;
                this.columnDashboardName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDashRow NewUsergroupDashRow() {
                return ((UsergroupDashRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsergroupDashRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsergroupDashRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUsergroupDashRow(UsergroupDashRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupDashRow : global::System.Data.DataRow {
            
            private UsergroupDashDataTable tableUsergroupDash;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupDashRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsergroupDash = ((UsergroupDashDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableUsergroupDash.UsergroupNameColumn]));
                }
                set {
                    this[this.tableUsergroupDash.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableUsergroupDash.DashboardNameColumn]));
                }
                set {
                    this[this.tableUsergroupDash.DashboardNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUsergroupDash.DateAssignedColumn]));
                }
                set {
                    this[this.tableUsergroupDash.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupDictDataTable : global::System.Data.TypedTableBase<UsergroupDictRow> {
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            private global::System.Data.DataColumn columnDictName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDictDataTable() {
                this.TableName = "UsergroupDict";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupDictDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UsergroupDictDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DictNameColumn {
                get {
                    return this.columnDictName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDictRow this[int index] {
                get {
                    return ((UsergroupDictRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUsergroupDictRow(UsergroupDictRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDictRow FindByUsergroupNameDictName(string UsergroupName, string DictName) {
                return ((UsergroupDictRow)(this.Rows.Find(new object[] {
                            UsergroupName,
                            DictName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsergroupDictDataTable cln = ((UsergroupDictDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsergroupDictDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUsergroupName = base.Columns["UsergroupName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUsergroupName,
                                this.columnDictName}, true));
                this.columnUsergroupName.AllowDBNull = false;
                this.columnDictName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupDictRow NewUsergroupDictRow() {
                return ((UsergroupDictRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsergroupDictRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsergroupDictRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUsergroupDictRow(UsergroupDictRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupDictRow : global::System.Data.DataRow {
            
            private UsergroupDictDataTable tableUsergroupDict;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupDictRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsergroupDict = ((UsergroupDictDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableUsergroupDict.UsergroupNameColumn]));
                }
                set {
                    this[this.tableUsergroupDict.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableUsergroupDict.DictNameColumn]));
                }
                set {
                    this[this.tableUsergroupDict.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUsergroupDict.DateAssignedColumn]));
                }
                set {
                    this[this.tableUsergroupDict.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupEPDataTable : global::System.Data.TypedTableBase<UsergroupEPRow> {
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            private global::System.Data.DataColumn columnEPIDReport;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupEPDataTable() {
                this.TableName = "UsergroupEP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupEPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UsergroupEPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EPIDReportColumn {
                get {
                    return this.columnEPIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupEPRow this[int index] {
                get {
                    return ((UsergroupEPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUsergroupEPRow(UsergroupEPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupEPRow FindByUsergroupNameEPIDReport(string UsergroupName, int EPIDReport) {
                return ((UsergroupEPRow)(this.Rows.Find(new object[] {
                            UsergroupName,
                            EPIDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsergroupEPDataTable cln = ((UsergroupEPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsergroupEPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUsergroupName = base.Columns["UsergroupName"];
                this.columnEPIDReport = base.Columns["EPIDReport"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.columnEPIDReport = new global::System.Data.DataColumn("EPIDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPIDReport);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUsergroupName,
                                this.columnEPIDReport}, true));
                this.columnUsergroupName.AllowDBNull = false;
                this.columnEPIDReport.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupEPRow NewUsergroupEPRow() {
                return ((UsergroupEPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsergroupEPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsergroupEPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUsergroupEPRow(UsergroupEPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupEPRow : global::System.Data.DataRow {
            
            private UsergroupEPDataTable tableUsergroupEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsergroupEP = ((UsergroupEPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableUsergroupEP.UsergroupNameColumn]));
                }
                set {
                    this[this.tableUsergroupEP.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableUsergroupEP.EPIDReportColumn]));
                }
                set {
                    this[this.tableUsergroupEP.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUsergroupEP.DateAssignedColumn]));
                }
                set {
                    this[this.tableUsergroupEP.DateAssignedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupLPDataTable : global::System.Data.TypedTableBase<UsergroupLPRow> {
            
            private global::System.Data.DataColumn columnUsergroupName;
            
            private global::System.Data.DataColumn columnLPName;
            
            private global::System.Data.DataColumn columnDateAssigned;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupLPDataTable() {
                this.TableName = "UsergroupLP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupLPDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected UsergroupLPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsergroupNameColumn {
                get {
                    return this.columnUsergroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateAssignedColumn {
                get {
                    return this.columnDateAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupLPRow this[int index] {
                get {
                    return ((UsergroupLPRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddUsergroupLPRow(UsergroupLPRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupLPRow FindByUsergroupNameLPName(string UsergroupName, string LPName) {
                return ((UsergroupLPRow)(this.Rows.Find(new object[] {
                            UsergroupName,
                            LPName})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsergroupLPDataTable cln = ((UsergroupLPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsergroupLPDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUsergroupName = base.Columns["UsergroupName"];
                this.columnLPName = base.Columns["LPName"];
                this.columnDateAssigned = base.Columns["DateAssigned"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUsergroupName = new global::System.Data.DataColumn("UsergroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsergroupName);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnDateAssigned = new global::System.Data.DataColumn("DateAssigned", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateAssigned);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUsergroupName,
                                this.columnLPName}, true));
                this.columnUsergroupName.AllowDBNull = false;
                this.columnLPName.AllowDBNull = false;
                this.columnDateAssigned.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsergroupLPRow NewUsergroupLPRow() {
                return ((UsergroupLPRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsergroupLPRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsergroupLPRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveUsergroupLPRow(UsergroupLPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UsergroupLPRow : global::System.Data.DataRow {
            
            private UsergroupLPDataTable tableUsergroupLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupLPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsergroupLP = ((UsergroupLPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableUsergroupLP.UsergroupNameColumn]));
                }
                set {
                    this[this.tableUsergroupLP.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableUsergroupLP.LPNameColumn]));
                }
                set {
                    this[this.tableUsergroupLP.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateAssigned {
                get {
                    return ((System.DateTime)(this[this.tableUsergroupLP.DateAssignedColumn]));
                }
                set {
                    this[this.tableUsergroupLP.DateAssignedColumn] = value;
                }
            }
        }
        
    }
}

#pragma warning restore 1591
