namespace eXPorter2DataSets {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsDependency : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DEP_DictColumn_ReportRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportColumnDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.ReportColumnDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReportColumnDesc\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.ReportColumnDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictColumnDesc {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Report.DictColumnDescColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Report.DictColumnDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictColumnName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Report.DictColumnNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Report.DictColumnNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.TableSchemaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableSchema\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.TableSchemaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableName\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.TableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.TableDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableDesc\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.TableDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.CreatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_DictColumn_Report.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Report.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.ModificatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEP_DictColumn_Report.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPOwner {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Report.EPOwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPOwner\' in table \'DEP_DictColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Report.EPOwnerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.EPNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_DictColumn_Report.EPNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.ViewNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_DictColumn_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportColumnDescNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.ReportColumnDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportColumnDescNull() {
                this[this.tableDEP_DictColumn_Report.ReportColumnDescColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableSchemaNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.TableSchemaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableSchemaNull() {
                this[this.tableDEP_DictColumn_Report.TableSchemaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableNameNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.TableNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableNameNull() {
                this[this.tableDEP_DictColumn_Report.TableNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableDescNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.TableDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableDescNull() {
                this[this.tableDEP_DictColumn_Report.TableDescColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.CreatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDEP_DictColumn_Report.CreatorNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.ModificatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDEP_DictColumn_Report.ModificatorNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDEP_DictColumn_Report.DateModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPOwnerNull() {
                return this.IsNull(this.tableDEP_DictColumn_Report.EPOwnerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPOwnerNull() {
                this[this.tableDEP_DictColumn_Report.EPOwnerColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEP_DictColumn_VariableRow : global::System.Data.DataRow {

            private DEP_DictColumn_VariableDataTable tableDEP_DictColumn_Variable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumn_VariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_DictColumn_Variable = ((DEP_DictColumn_VariableDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictColumnName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.DictColumnNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.DictColumnNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictColumnDesc {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.DictColumnDescColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.DictColumnDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.TableSchemaColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.TableSchemaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.TableNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.TableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDesc {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.TableDescColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.TableDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VariableName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.VariableNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.VariableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VariableDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_DictColumn_Variable.VariableDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VariableDesc\' in table \'DEP_DictColumn_Variable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.VariableDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.CreatorNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.CreatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_DictColumn_Variable.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    return ((string)(this[this.tableDEP_DictColumn_Variable.OwnerNameColumn]));
                }
                set {
                    this[this.tableDEP_DictColumn_Variable.OwnerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariableDescNull() {
                return this.IsNull(this.tableDEP_DictColumn_Variable.VariableDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariableDescNull() {
                this[this.tableDEP_DictColumn_Variable.VariableDescColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEP_NonQueryRow : global::System.Data.DataRow {

            private DEP_NonQueryDataTable tableDEP_NonQuery;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_NonQueryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_NonQuery = ((DEP_NonQueryDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn {
                get {
                    try {
                        return ((int)(this[this.tableDEP_NonQuery.IDDictColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictColumn\' in table \'DEP_NonQuery\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_NonQuery.IDDictColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictColumnNull() {
                return this.IsNull(this.tableDEP_NonQuery.IDDictColumnColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictColumnNull() {
                this[this.tableDEP_NonQuery.IDDictColumnColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEP_Dict_ReportRow : global::System.Data.DataRow {

            private DEP_Dict_ReportDataTable tableDEP_Dict_Report;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_Dict_Report = ((DEP_Dict_ReportDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Report.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.EPNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Report.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.ViewNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Report.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.CreatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_Dict_Report.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_Dict_Report.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Report.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.ModificatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEP_Dict_Report.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Report.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'DEP_Dict_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Report.OwnerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_Dict_Report.EPNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_Dict_Report.EPNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_Dict_Report.ViewNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_Dict_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDEP_Dict_Report.CreatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDEP_Dict_Report.CreatorNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDEP_Dict_Report.ModificatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDEP_Dict_Report.ModificatorNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDEP_Dict_Report.DateModifiedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDEP_Dict_Report.DateModifiedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableDEP_Dict_Report.OwnerColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableDEP_Dict_Report.OwnerColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEP_Dict_VariableRow : global::System.Data.DataRow {

            private DEP_Dict_VariableDataTable tableDEP_Dict_Variable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_VariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_Dict_Variable = ((DEP_Dict_VariableDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VariableName {
                get {
                    return ((string)(this[this.tableDEP_Dict_Variable.VariableNameColumn]));
                }
                set {
                    this[this.tableDEP_Dict_Variable.VariableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VariableDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Dict_Variable.VariableDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VariableDesc\' in table \'DEP_Dict_Variable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Dict_Variable.VariableDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    return ((string)(this[this.tableDEP_Dict_Variable.CreatorNameColumn]));
                }
                set {
                    this[this.tableDEP_Dict_Variable.CreatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_Dict_Variable.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_Dict_Variable.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    return ((string)(this[this.tableDEP_Dict_Variable.OwnerNameColumn]));
                }
                set {
                    this[this.tableDEP_Dict_Variable.OwnerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariableDescNull() {
                return this.IsNull(this.tableDEP_Dict_Variable.VariableDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariableDescNull() {
                this[this.tableDEP_Dict_Variable.VariableDescColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportColumn_ReportRow : global::System.Data.DataRow {

            private DEP_ReportColumn_ReportDataTable tableDEP_ReportColumn_Report;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportColumn_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_ReportColumn_Report = ((DEP_ReportColumn_ReportDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReportTableName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.ReportTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReportTableName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.ReportTableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.CreatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_ReportColumn_Report.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.DateCreatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.ModificatorNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEP_ReportColumn_Report.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.DateModifiedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.ViewNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.EPNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPOwner {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.EPOwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPOwner\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.EPOwnerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepColumnDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.DepColumnDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DepColumnDesc\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.DepColumnDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepReportTableName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.DepReportTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DepReportTableName\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.DepReportTableNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDesc {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumn_Report.ColumnDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnDesc\' in table \'DEP_ReportColumn_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.ColumnDescColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableDEP_ReportColumn_Report.IDReportTableColumn]));
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.IDReportTableColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    return ((int)(this[this.tableDEP_ReportColumn_Report.IDReportColumnColumn]));
                }
                set {
                    this[this.tableDEP_ReportColumn_Report.IDReportColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportTableNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.ReportTableNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportTableNameNull() {
                this[this.tableDEP_ReportColumn_Report.ReportTableNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.CreatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDEP_ReportColumn_Report.CreatorNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.ModificatorNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDEP_ReportColumn_Report.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
