namespace eXPorter2DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {

        public partial class DictionaryRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DSN {
                get {
                    return ((string)(this[this.tableDictionary.DSNColumn]));
                }
                set {
                    this[this.tableDictionary.DSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDictionary.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'Dictionary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictionary.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDictionary.DateCreatedColumn]));
                }
                set {
                    this[this.tableDictionary.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableDictionary.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'Dictionary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictionary.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDictionary.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'Dictionary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictionary.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DriverName {
                get {
                    return ((string)(this[this.tableDictionary.DriverNameColumn]));
                }
                set {
                    this[this.tableDictionary.DriverNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Username {
                get {
                    try {
                        return ((string)(this[this.tableDictionary.UsernameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Username\' in table \'Dictionary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictionary.UsernameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    try {
                        return ((string)(this[this.tableDictionary.PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Password\' in table \'Dictionary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictionary.PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemo {
                get {
                    return ((bool)(this[this.tableDictionary.IsDemoColumn]));
                }
                set {
                    this[this.tableDictionary.IsDemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_Dictionary_CreatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Dictionary_CreatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Dictionary_CreatorName"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_Dictionary_ModificatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Dictionary_ModificatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Dictionary_ModificatorName"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDictionary.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDictionary.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDictionary.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDictionary.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDictionary.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDictionary.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsernameNull() {
                return this.IsNull(this.tableDictionary.UsernameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUsernameNull() {
                this[this.tableDictionary.UsernameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPasswordNull() {
                return this.IsNull(this.tableDictionary.PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPasswordNull() {
                this[this.tableDictionary.PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow[] GetDictTableRows() {
                if ((this.Table.ChildRelations["FK_DictTable_Dictionary"] == null)) {
                    return new DictTableRow[0];
                }
                else {
                    return ((DictTableRow[])(this.GetChildRows(this.Table.ChildRelations["FK_DictTable_Dictionary"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow[] GetReportRows() {
                if ((this.Table.ChildRelations["FK_Report_Dictionary"] == null)) {
                    return new ReportRow[0];
                }
                else {
                    return ((ReportRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Report_Dictionary"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictRow[] GetUserDefDictRows() {
                if ((this.Table.ChildRelations["FK_UserDefDict_Dictionary"] == null)) {
                    return new UserDefDictRow[0];
                }
                else {
                    return ((UserDefDictRow[])(this.GetChildRows(this.Table.ChildRelations["FK_UserDefDict_Dictionary"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictTableRow : global::System.Data.DataRow {
            
            private DictTableDataTable tableDictTable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictTableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictTable = ((DictTableDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictTable {
                get {
                    return ((int)(this[this.tableDictTable.IDDictTableColumn]));
                }
                set {
                    this[this.tableDictTable.IDDictTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableDictTable.DictNameColumn]));
                }
                set {
                    this[this.tableDictTable.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    return ((string)(this[this.tableDictTable.TableSchemaColumn]));
                }
                set {
                    this[this.tableDictTable.TableSchemaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    return ((string)(this[this.tableDictTable.TableNameColumn]));
                }
                set {
                    this[this.tableDictTable.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableDictTable.DescriptionColumn]));
                }
                set {
                    this[this.tableDictTable.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsView {
                get {
                    return ((bool)(this[this.tableDictTable.IsViewColumn]));
                }
                set {
                    this[this.tableDictTable.IsViewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableDictTable.SequenceColumn]));
                }
                set {
                    this[this.tableDictTable.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow DictionaryRow {
                get {
                    return ((DictionaryRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictTable_Dictionary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictTable_Dictionary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow[] GetDictColumnRows() {
                if ((this.Table.ChildRelations["FK_DictColumn_DictTable"] == null)) {
                    return new DictColumnRow[0];
                }
                else {
                    return ((DictColumnRow[])(this.GetChildRows(this.Table.ChildRelations["FK_DictColumn_DictTable"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow[] GetDictRelationRowsByFK_DictRelation_DictTablePrimary() {
                if ((this.Table.ChildRelations["FK_DictRelation_DictTablePrimary"] == null)) {
                    return new DictRelationRow[0];
                }
                else {
                    return ((DictRelationRow[])(this.GetChildRows(this.Table.ChildRelations["FK_DictRelation_DictTablePrimary"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow[] GetDictRelationRowsByFK_DictRelation_DictTableSecondary() {
                if ((this.Table.ChildRelations["FK_DictRelation_DictTableSecondary"] == null)) {
                    return new DictRelationRow[0];
                }
                else {
                    return ((DictRelationRow[])(this.GetChildRows(this.Table.ChildRelations["FK_DictRelation_DictTableSecondary"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow[] GetReportTableRows() {
                if ((this.Table.ChildRelations["FK_ReportTable_DictTable"] == null)) {
                    return new ReportTableRow[0];
                }
                else {
                    return ((ReportTableRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ReportTable_DictTable"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPTypeRow : global::System.Data.DataRow {
            
            private EPTypeDataTable tableEPType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPType = ((EPTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPTypeName {
                get {
                    return ((string)(this[this.tableEPType.EPTypeNameColumn]));
                }
                set {
                    this[this.tableEPType.EPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow[] GetEPRows() {
                if ((this.Table.ChildRelations["FK_EP_EPType"] == null)) {
                    return new EPRow[0];
                }
                else {
                    return ((EPRow[])(this.GetChildRows(this.Table.ChildRelations["FK_EP_EPType"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPTypeRow : global::System.Data.DataRow {
            
            private LPTypeDataTable tableLPType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPType = ((LPTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPTypeName {
                get {
                    return ((string)(this[this.tableLPType.LPTypeNameColumn]));
                }
                set {
                    this[this.tableLPType.LPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow[] GetLPRows() {
                if ((this.Table.ChildRelations["FK_LP_LPType"] == null)) {
                    return new LPRow[0];
                }
                else {
                    return ((LPRow[])(this.GetChildRows(this.Table.ChildRelations["FK_LP_LPType"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPVariableRow : global::System.Data.DataRow {
            
            private LPVariableDataTable tableLPVariable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPVariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPVariable = ((LPVariableDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPVariable.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPVariable.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableLPVariable.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableLPVariable.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    return ((string)(this[this.tableLPVariable.ValueColumn]));
                }
                set {
                    this[this.tableLPVariable.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLineCopy {
                get {
                    try {
                        return ((int)(this[this.tableLPVariable.IDLPLineCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDLPLineCopy\' in table \'LPVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPVariable.IDLPLineCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeCopy {
                get {
                    try {
                        return ((int)(this[this.tableLPVariable.IDVarRuntimeCopyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeCopy\' in table \'LPVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPVariable.IDVarRuntimeCopyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow VarRuntimeRow {
                get {
                    return ((VarRuntimeRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPVariable_VarRuntime"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPVariable_VarRuntime"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow LPLineRow {
                get {
                    return ((LPLineRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPVariable_LPLine"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPVariable_LPLine"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDLPLineCopyNull() {
                return this.IsNull(this.tableLPVariable.IDLPLineCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDLPLineCopyNull() {
                this[this.tableLPVariable.IDLPLineCopyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeCopyNull() {
                return this.IsNull(this.tableLPVariable.IDVarRuntimeCopyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeCopyNull() {
                this[this.tableLPVariable.IDVarRuntimeCopyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProcessRow : global::System.Data.DataRow {
            
            private ProcessDataTable tableProcess;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProcessRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProcess = ((ProcessDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProcess {
                get {
                    return ((int)(this[this.tableProcess.IDProcessColumn]));
                }
                set {
                    this[this.tableProcess.IDProcessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SystemProcId {
                get {
                    try {
                        return ((int)(this[this.tableProcess.SystemProcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SystemProcId\' in table \'Process\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcess.SystemProcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableProcess.NameColumn]));
                }
                set {
                    this[this.tableProcess.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProgramName {
                get {
                    return ((string)(this[this.tableProcess.ProgramNameColumn]));
                }
                set {
                    this[this.tableProcess.ProgramNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClassName {
                get {
                    try {
                        return ((string)(this[this.tableProcess.ClassNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClassName\' in table \'Process\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcess.ClassNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FuncName {
                get {
                    try {
                        return ((string)(this[this.tableProcess.FuncNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuncName\' in table \'Process\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcess.FuncNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDLL {
                get {
                    return ((bool)(this[this.tableProcess.IsDLLColumn]));
                }
                set {
                    this[this.tableProcess.IsDLLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableProcess.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'Process\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcess.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CreatesLink {
                get {
                    return ((bool)(this[this.tableProcess.CreatesLinkColumn]));
                }
                set {
                    this[this.tableProcess.CreatesLinkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Process_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Process_User"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemProcIdNull() {
                return this.IsNull(this.tableProcess.SystemProcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSystemProcIdNull() {
                this[this.tableProcess.SystemProcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClassNameNull() {
                return this.IsNull(this.tableProcess.ClassNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClassNameNull() {
                this[this.tableProcess.ClassNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuncNameNull() {
                return this.IsNull(this.tableProcess.FuncNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuncNameNull() {
                this[this.tableProcess.FuncNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableProcess.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableProcess.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessParamRow[] GetProcessParamRows() {
                if ((this.Table.ChildRelations["FK_ProcessParam_Process"] == null)) {
                    return new ProcessParamRow[0];
                }
                else {
                    return ((ProcessParamRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ProcessParam_Process"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcRow[] GetLPLineParamSystemProcRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamSystemProc_Process"] == null)) {
                    return new LPLineParamSystemProcRow[0];
                }
                else {
                    return ((LPLineParamSystemProcRow[])(this.GetChildRows(this.Table.ChildRelations["FK_LPLineParamSystemProc_Process"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProcessParamRow : global::System.Data.DataRow {
            
            private ProcessParamDataTable tableProcessParam;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProcessParamRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProcessParam = ((ProcessParamDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProcess {
                get {
                    return ((int)(this[this.tableProcessParam.IDProcessColumn]));
                }
                set {
                    this[this.tableProcessParam.IDProcessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Sequence {
                get {
                    return ((short)(this[this.tableProcessParam.SequenceColumn]));
                }
                set {
                    this[this.tableProcessParam.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableProcessParam.NameColumn]));
                }
                set {
                    this[this.tableProcessParam.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Required {
                get {
                    return ((bool)(this[this.tableProcessParam.RequiredColumn]));
                }
                set {
                    this[this.tableProcessParam.RequiredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultValue {
                get {
                    try {
                        return ((string)(this[this.tableProcessParam.DefaultValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultValue\' in table \'ProcessParam\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcessParam.DefaultValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExtFilter {
                get {
                    try {
                        return ((string)(this[this.tableProcessParam.ExtFilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExtFilter\' in table \'ProcessParam\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcessParam.ExtFilterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProcessRow ProcessRow {
                get {
                    return ((ProcessRow)(this.GetParentRow(this.Table.ParentRelations["FK_ProcessParam_Process"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ProcessParam_Process"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultValueNull() {
                return this.IsNull(this.tableProcessParam.DefaultValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultValueNull() {
                this[this.tableProcessParam.DefaultValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExtFilterNull() {
                return this.IsNull(this.tableProcessParam.ExtFilterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExtFilterNull() {
                this[this.tableProcessParam.ExtFilterColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportRow : global::System.Data.DataRow {
            
            private ReportDataTable tableReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReport = ((ReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableReport.IDReportColumn]));
                }
                set {
                    this[this.tableReport.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableReport.DictNameColumn]));
                }
                set {
                    this[this.tableReport.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Query {
                get {
                    try {
                        return ((string)(this[this.tableReport.QueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Query\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReport.QueryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableReport.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReport.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableReport.DateCreatedColumn]));
                }
                set {
                    this[this.tableReport.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableReport.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReport.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableReport.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReport.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseDistinct {
                get {
                    return ((bool)(this[this.tableReport.UseDistinctColumn]));
                }
                set {
                    this[this.tableReport.UseDistinctColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceNullColumns {
                get {
                    return ((bool)(this[this.tableReport.ReplaceNullColumnsColumn]));
                }
                set {
                    this[this.tableReport.ReplaceNullColumnsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimColumns {
                get {
                    return ((bool)(this[this.tableReport.TrimColumnsColumn]));
                }
                set {
                    this[this.tableReport.TrimColumnsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CriteriasCI {
                get {
                    return ((bool)(this[this.tableReport.CriteriasCIColumn]));
                }
                set {
                    this[this.tableReport.CriteriasCIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TrimCriterias {
                get {
                    return ((bool)(this[this.tableReport.TrimCriteriasColumn]));
                }
                set {
                    this[this.tableReport.TrimCriteriasColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
