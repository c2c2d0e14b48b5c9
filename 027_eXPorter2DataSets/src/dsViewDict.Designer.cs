namespace eXPorter2DataSets {
    using System;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsViewDict : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewUsersRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTProUserTypeNull() {
                this[this.tableViewUsers.ARTProUserTypeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewDictionariesRow : global::System.Data.DataRow {
            
            private ViewDictionariesDataTable tableViewDictionaries;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictionariesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDictionaries = ((ViewDictionariesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableViewDictionaries.DictNameColumn]));
                }
                set {
                    this[this.tableViewDictionaries.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DSN {
                get {
                    return ((string)(this[this.tableViewDictionaries.DSNColumn]));
                }
                set {
                    this[this.tableViewDictionaries.DSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DatabaseType {
                get {
                    return ((string)(this[this.tableViewDictionaries.DatabaseTypeColumn]));
                }
                set {
                    this[this.tableViewDictionaries.DatabaseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableViewDictionaries.DateCreatedColumn]));
                }
                set {
                    this[this.tableViewDictionaries.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableViewDictionaries.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'ViewDictionaries\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDictionaries.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewDictionaries.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'ViewDictionaries\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDictionaries.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableViewDictionaries.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ViewDictionaries\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDictionaries.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableViewDictionaries.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableViewDictionaries.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableViewDictionaries.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableViewDictionaries.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableViewDictionaries.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableViewDictionaries.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewDictsAvailViaGroupRow : global::System.Data.DataRow {
            
            private ViewDictsAvailViaGroupDataTable tableViewDictsAvailViaGroup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictsAvailViaGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDictsAvailViaGroup = ((ViewDictsAvailViaGroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableViewDictsAvailViaGroup.DictNameColumn]));
                }
                set {
                    this[this.tableViewDictsAvailViaGroup.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    try {
                        return ((string)(this[this.tableViewDictsAvailViaGroup.OwnerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OwnerName\' in table \'ViewDictsAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewDictsAvailViaGroup.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableViewDictsAvailViaGroup.UsergroupNameColumn]));
                }
                set {
                    this[this.tableViewDictsAvailViaGroup.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNameNull() {
                return this.IsNull(this.tableViewDictsAvailViaGroup.OwnerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNameNull() {
                this[this.tableViewDictsAvailViaGroup.OwnerNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewCriteriasRow : global::System.Data.DataRow {
            
            private ViewCriteriasDataTable tableViewCriterias;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewCriteriasRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewCriterias = ((ViewCriteriasDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AndOr {
                get {
                    try {
                        return ((bool)(this[this.tableViewCriterias.AndOrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AndOr\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.AndOrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CriteriaType {
                get {
                    return ((short)(this[this.tableViewCriterias.CriteriaTypeColumn]));
                }
                set {
                    this[this.tableViewCriterias.CriteriaTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueSingle {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ValueSingleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSingle\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ValueSingleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMin {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ValueMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMin\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ValueMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMax {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ValueMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMax\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ValueMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueList {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ValueListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueList\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ValueListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ApplyToAllTables {
                get {
                    return ((bool)(this[this.tableViewCriterias.ApplyToAllTablesColumn]));
                }
                set {
                    this[this.tableViewCriterias.ApplyToAllTablesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDescription {
                get {
                    return ((string)(this[this.tableViewCriterias.TableDescriptionColumn]));
                }
                set {
                    this[this.tableViewCriterias.TableDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDescription {
                get {
                    return ((string)(this[this.tableViewCriterias.ColumnDescriptionColumn]));
                }
                set {
                    this[this.tableViewCriterias.ColumnDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTcriteria {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ARTcriteriaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTcriteria\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ARTcriteriaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARToperation {
                get {
                    try {
                        return ((string)(this[this.tableViewCriterias.ARToperationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARToperation\' in table \'ViewCriterias\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCriterias.ARToperationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    return ((string)(this[this.tableViewCriterias.TableNameColumn]));
                }
                set {
                    this[this.tableViewCriterias.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    return ((string)(this[this.tableViewCriterias.TableSchemaColumn]));
                }
                set {
                    this[this.tableViewCriterias.TableSchemaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnName {
                get {
                    return ((string)(this[this.tableViewCriterias.ColumnNameColumn]));
                }
                set {
                    this[this.tableViewCriterias.ColumnNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableViewCriterias.SequenceColumn]));
                }
                set {
                    this[this.tableViewCriterias.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAndOrNull() {
                return this.IsNull(this.tableViewCriterias.AndOrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAndOrNull() {
                this[this.tableViewCriterias.AndOrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueSingleNull() {
                return this.IsNull(this.tableViewCriterias.ValueSingleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueSingleNull() {
                this[this.tableViewCriterias.ValueSingleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMinNull() {
                return this.IsNull(this.tableViewCriterias.ValueMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMinNull() {
                this[this.tableViewCriterias.ValueMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMaxNull() {
                return this.IsNull(this.tableViewCriterias.ValueMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMaxNull() {
                this[this.tableViewCriterias.ValueMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueListNull() {
                return this.IsNull(this.tableViewCriterias.ValueListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueListNull() {
                this[this.tableViewCriterias.ValueListColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTcriteriaNull() {
                return this.IsNull(this.tableViewCriterias.ARTcriteriaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTcriteriaNull() {
                this[this.tableViewCriterias.ARTcriteriaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARToperationNull() {
                return this.IsNull(this.tableViewCriterias.ARToperationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARToperationNull() {
                this[this.tableViewCriterias.ARToperationColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewDictRelationsRow : global::System.Data.DataRow {
            
            private ViewDictRelationsDataTable tableViewDictRelations;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictRelationsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDictRelations = ((ViewDictRelationsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictRelation {
                get {
                    return ((int)(this[this.tableViewDictRelations.IDDictRelationColumn]));
                }
                set {
                    this[this.tableViewDictRelations.IDDictRelationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short RelationType {
                get {
                    return ((short)(this[this.tableViewDictRelations.RelationTypeColumn]));
                }
                set {
                    this[this.tableViewDictRelations.RelationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchemaPrimary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableSchemaPrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableSchemaPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableNamePrimary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableNamePrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableNamePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDescriptionPrimary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableDescriptionPrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableDescriptionPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchemaSecondary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableSchemaSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableSchemaSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableNameSecondary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableNameSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableNameSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDescriptionSecondary {
                get {
                    return ((string)(this[this.tableViewDictRelations.TableDescriptionSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelations.TableDescriptionSecondaryColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewDictRelationDetailsRow : global::System.Data.DataRow {
            
            private ViewDictRelationDetailsDataTable tableViewDictRelationDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewDictRelationDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewDictRelationDetails = ((ViewDictRelationDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operator {
                get {
                    return ((short)(this[this.tableViewDictRelationDetails.OperatorColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.OperatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnNamePrimary {
                get {
                    return ((string)(this[this.tableViewDictRelationDetails.ColumnNamePrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnNamePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDescriptionPrimary {
                get {
                    return ((string)(this[this.tableViewDictRelationDetails.ColumnDescriptionPrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnDescriptionPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColumnDataTypePrimary {
                get {
                    return ((int)(this[this.tableViewDictRelationDetails.ColumnDataTypePrimaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnDataTypePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnNameSecondary {
                get {
                    return ((string)(this[this.tableViewDictRelationDetails.ColumnNameSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnNameSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDescriptionSecondary {
                get {
                    return ((string)(this[this.tableViewDictRelationDetails.ColumnDescriptionSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnDescriptionSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColumnDataTypeSecondary {
                get {
                    return ((int)(this[this.tableViewDictRelationDetails.ColumnDataTypeSecondaryColumn]));
                }
                set {
                    this[this.tableViewDictRelationDetails.ColumnDataTypeSecondaryColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewCFsRow : global::System.Data.DataRow {
            
            private ViewCFsDataTable tableViewCFs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewCFsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewCFs = ((ViewCFsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    return ((string)(this[this.tableViewCFs.TableSchemaColumn]));
                }
                set {
                    this[this.tableViewCFs.TableSchemaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    return ((string)(this[this.tableViewCFs.TableNameColumn]));
                }
                set {
                    this[this.tableViewCFs.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDescription {
                get {
                    return ((string)(this[this.tableViewCFs.TableDescriptionColumn]));
                }
                set {
                    this[this.tableViewCFs.TableDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnName {
                get {
                    return ((string)(this[this.tableViewCFs.ColumnNameColumn]));
                }
                set {
                    this[this.tableViewCFs.ColumnNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDescription {
                get {
                    return ((string)(this[this.tableViewCFs.ColumnDescriptionColumn]));
                }
                set {
                    this[this.tableViewCFs.ColumnDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CFOperation {
                get {
                    try {
                        return ((short)(this[this.tableViewCFs.CFOperationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CFOperation\' in table \'ViewCFs\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCFs.CFOperationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CFValue {
                get {
                    try {
                        return ((double)(this[this.tableViewCFs.CFValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CFValue\' in table \'ViewCFs\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewCFs.CFValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ARTid {
                get {
                    return ((int)(this[this.tableViewCFs.ARTidColumn]));
                }
                set {
                    this[this.tableViewCFs.ARTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCFOperationNull() {
                return this.IsNull(this.tableViewCFs.CFOperationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCFOperationNull() {
                this[this.tableViewCFs.CFOperationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCFValueNull() {
                return this.IsNull(this.tableViewCFs.CFValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCFValueNull() {
                this[this.tableViewCFs.CFValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SysTablesViewsRow : global::System.Data.DataRow {
            
            private SysTablesViewsDataTable tableSysTablesViews;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SysTablesViewsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSysTablesViews = ((SysTablesViewsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string name {
                get {
                    return ((string)(this[this.tableSysTablesViews.nameColumn]));
                }
                set {
                    this[this.tableSysTablesViews.nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string owner {
                get {
                    return ((string)(this[this.tableSysTablesViews.ownerColumn]));
                }
                set {
                    this[this.tableSysTablesViews.ownerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ARTchecked {
                get {
                    return ((bool)(this[this.tableSysTablesViews.ARTcheckedColumn]));
                }
                set {
                    this[this.tableSysTablesViews.ARTcheckedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTdescription {
                get {
                    return ((string)(this[this.tableSysTablesViews.ARTdescriptionColumn]));
                }
                set {
                    this[this.tableSysTablesViews.ARTdescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTname {
                get {
                    return ((string)(this[this.tableSysTablesViews.ARTnameColumn]));
                }
                set {
                    this[this.tableSysTablesViews.ARTnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool isView {
                get {
                    return ((bool)(this[this.tableSysTablesViews.isViewColumn]));
                }
                set {
                    this[this.tableSysTablesViews.isViewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ARTsequence {
                get {
                    return ((int)(this[this.tableSysTablesViews.ARTsequenceColumn]));
                }
                set {
                    this[this.tableSysTablesViews.ARTsequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string remarks {
                get {
                    try {
                        return ((string)(this[this.tableSysTablesViews.remarksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'remarks\' in table \'SysTablesViews\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSysTablesViews.remarksColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsremarksNull() {
                return this.IsNull(this.tableSysTablesViews.remarksColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetremarksNull() {
                this[this.tableSysTablesViews.remarksColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SysColumnsRow : global::System.Data.DataRow {
            
            private SysColumnsDataTable tableSysColumns;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SysColumnsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSysColumns = ((SysColumnsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string name {
                get {
                    return ((string)(this[this.tableSysColumns.nameColumn]));
                }
                set {
                    this[this.tableSysColumns.nameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int type {
                get {
                    return ((int)(this[this.tableSysColumns.typeColumn]));
                }
                set {
                    this[this.tableSysColumns.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int length {
                get {
                    try {
                        return ((int)(this[this.tableSysColumns.lengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'length\' in table \'SysColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSysColumns.lengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool selected {
                get {
                    return ((bool)(this[this.tableSysColumns.selectedColumn]));
                }
                set {
                    this[this.tableSysColumns.selectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTdescription {
                get {
                    return ((string)(this[this.tableSysColumns.ARTdescriptionColumn]));
                }
                set {
                    this[this.tableSysColumns.ARTdescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ARTsequence {
                get {
                    return ((int)(this[this.tableSysColumns.ARTsequenceColumn]));
                }
                set {
                    this[this.tableSysColumns.ARTsequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string remarks {
                get {
                    try {
                        return ((string)(this[this.tableSysColumns.remarksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'remarks\' in table \'SysColumns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSysColumns.remarksColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslengthNull() {
                return this.IsNull(this.tableSysColumns.lengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlengthNull() {
                this[this.tableSysColumns.lengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsremarksNull() {
                return this.IsNull(this.tableSysColumns.remarksColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetremarksNull() {
                this[this.tableSysColumns.remarksColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named RowChanged event arguments for a DataRow.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewUsersRowChangeEvent : global::System.EventArgs {
            
            private ViewUsersRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewUsersRowChangeEvent(ViewUsersRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }
    }
}

#pragma warning restore 1591
