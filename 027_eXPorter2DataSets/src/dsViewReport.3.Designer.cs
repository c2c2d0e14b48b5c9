namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsViewReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewReportItemColumnRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDViewReportColumnNull() {
                this[this.tableViewReportItemColumn.IDViewReportColumnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFormulaNull() {
                return this.IsNull(this.tableViewReportItemColumn.FormulaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFormulaNull() {
                this[this.tableViewReportItemColumn.FormulaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceNullNull() {
                return this.IsNull(this.tableViewReportItemColumn.ReplaceNullColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceNullNull() {
                this[this.tableViewReportItemColumn.ReplaceNullColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsForceDataTypeNull() {
                return this.IsNull(this.tableViewReportItemColumn.ForceDataTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetForceDataTypeNull() {
                this[this.tableViewReportItemColumn.ForceDataTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumnNull() {
                return this.IsNull(this.tableViewReportItemColumn.IDReportColumnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumnNull() {
                this[this.tableViewReportItemColumn.IDReportColumnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsUsedInDrilldownsNull() {
                return this.IsNull(this.tableViewReportItemColumn.IsUsedInDrilldownsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsUsedInDrilldownsNull() {
                this[this.tableViewReportItemColumn.IsUsedInDrilldownsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportRelationRow : global::System.Data.DataRow {
            
            private ViewReportRelationDataTable tableViewReportRelation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportRelationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewReportRelation = ((ViewReportRelationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTtablePrimaryDesc {
                get {
                    try {
                        return ((string)(this[this.tableViewReportRelation.ARTtablePrimaryDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTtablePrimaryDesc\' in table \'ViewReportRelation\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.ARTtablePrimaryDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTtableSecondaryDesc {
                get {
                    try {
                        return ((string)(this[this.tableViewReportRelation.ARTtableSecondaryDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTtableSecondaryDesc\' in table \'ViewReportRelation\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.ARTtableSecondaryDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTcolumnPrimaryDesc {
                get {
                    try {
                        return ((string)(this[this.tableViewReportRelation.ARTcolumnPrimaryDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTcolumnPrimaryDesc\' in table \'ViewReportRelation\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.ARTcolumnPrimaryDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ARTcolumnSecondaryDesc {
                get {
                    try {
                        return ((string)(this[this.tableViewReportRelation.ARTcolumnSecondaryDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ARTcolumnSecondaryDesc\' in table \'ViewReportRelation\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.ARTcolumnSecondaryDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDItemPrimary {
                get {
                    return ((int)(this[this.tableViewReportRelation.IDItemPrimaryColumn]));
                }
                set {
                    this[this.tableViewReportRelation.IDItemPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDItemSecondary {
                get {
                    return ((int)(this[this.tableViewReportRelation.IDItemSecondaryColumn]));
                }
                set {
                    this[this.tableViewReportRelation.IDItemSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrimaryColumnName {
                get {
                    return ((string)(this[this.tableViewReportRelation.PrimaryColumnNameColumn]));
                }
                set {
                    this[this.tableViewReportRelation.PrimaryColumnNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SecondaryColumnName {
                get {
                    return ((string)(this[this.tableViewReportRelation.SecondaryColumnNameColumn]));
                }
                set {
                    this[this.tableViewReportRelation.SecondaryColumnNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short RelationType {
                get {
                    return ((short)(this[this.tableViewReportRelation.RelationTypeColumn]));
                }
                set {
                    this[this.tableViewReportRelation.RelationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operator {
                get {
                    return ((short)(this[this.tableViewReportRelation.OperatorColumn]));
                }
                set {
                    this[this.tableViewReportRelation.OperatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CanAddToDictionary {
                get {
                    return ((bool)(this[this.tableViewReportRelation.CanAddToDictionaryColumn]));
                }
                set {
                    this[this.tableViewReportRelation.CanAddToDictionaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewPrimary {
                get {
                    return ((bool)(this[this.tableViewReportRelation.IsViewPrimaryColumn]));
                }
                set {
                    this[this.tableViewReportRelation.IsViewPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewSecondary {
                get {
                    return ((bool)(this[this.tableViewReportRelation.IsViewSecondaryColumn]));
                }
                set {
                    this[this.tableViewReportRelation.IsViewSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTablePrimary {
                get {
                    try {
                        return ((int)(this[this.tableViewReportRelation.IDReportTablePrimaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportTablePrimary\' in table \'ViewReportRelation\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.IDReportTablePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTableSecondary {
                get {
                    try {
                        return ((int)(this[this.tableViewReportRelation.IDReportTableSecondaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportTableSecondary\' in table \'ViewReportRelation\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportRelation.IDReportTableSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTtablePrimaryDescNull() {
                return this.IsNull(this.tableViewReportRelation.ARTtablePrimaryDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTtablePrimaryDescNull() {
                this[this.tableViewReportRelation.ARTtablePrimaryDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTtableSecondaryDescNull() {
                return this.IsNull(this.tableViewReportRelation.ARTtableSecondaryDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTtableSecondaryDescNull() {
                this[this.tableViewReportRelation.ARTtableSecondaryDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTcolumnPrimaryDescNull() {
                return this.IsNull(this.tableViewReportRelation.ARTcolumnPrimaryDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTcolumnPrimaryDescNull() {
                this[this.tableViewReportRelation.ARTcolumnPrimaryDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsARTcolumnSecondaryDescNull() {
                return this.IsNull(this.tableViewReportRelation.ARTcolumnSecondaryDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetARTcolumnSecondaryDescNull() {
                this[this.tableViewReportRelation.ARTcolumnSecondaryDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportTablePrimaryNull() {
                return this.IsNull(this.tableViewReportRelation.IDReportTablePrimaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportTablePrimaryNull() {
                this[this.tableViewReportRelation.IDReportTablePrimaryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportTableSecondaryNull() {
                return this.IsNull(this.tableViewReportRelation.IDReportTableSecondaryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportTableSecondaryNull() {
                this[this.tableViewReportRelation.IDReportTableSecondaryColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewViewListRow : global::System.Data.DataRow {
            
            private ViewViewListDataTable tableViewViewList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewViewListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewViewList = ((ViewViewListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    return ((string)(this[this.tableViewViewList.ViewNameColumn]));
                }
                set {
                    this[this.tableViewViewList.ViewNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewViewList.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'ViewViewList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewViewList.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableViewViewList.DictNameColumn]));
                }
                set {
                    this[this.tableViewViewList.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableViewViewList.AllowModifyColumn]));
                }
                set {
                    this[this.tableViewViewList.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableViewViewList.IDReportColumn]));
                }
                set {
                    this[this.tableViewViewList.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableViewViewList.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableViewViewList.CreatorNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DepReportsRow : global::System.Data.DataRow {
            
            private DepReportsDataTable tableDepReports;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepReportsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepReports = ((DepReportsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableDepReports.IDReportColumn]));
                }
                set {
                    this[this.tableDepReports.IDReportColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewEPListRow : global::System.Data.DataRow {
            
            private ViewEPListDataTable tableViewEPList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewEPListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewEPList = ((ViewEPListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableViewEPList.EPNameColumn]));
                }
                set {
                    this[this.tableViewEPList.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableViewEPList.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableViewEPList.DateCreatedColumn]));
                }
                set {
                    this[this.tableViewEPList.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableViewEPList.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableViewEPList.EPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPTypeName\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.EPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableViewEPList.DictNameColumn]));
                }
                set {
                    this[this.tableViewEPList.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableViewEPList.IDReportColumn]));
                }
                set {
                    this[this.tableViewEPList.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableViewEPList.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SqlModified {
                get {
                    try {
                        return ((bool)(this[this.tableViewEPList.SqlModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SqlModified\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.SqlModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableViewEPList.AllowModifyColumn]));
                }
                set {
                    this[this.tableViewEPList.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLastRun {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableViewEPList.DateLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLastRun\' in table \'ViewEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPList.DateLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenFromMediumUsers {
                get {
                    return ((bool)(this[this.tableViewEPList.IsHiddenFromMediumUsersColumn]));
                }
                set {
                    this[this.tableViewEPList.IsHiddenFromMediumUsersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableViewEPList.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableViewEPList.OwnerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableViewEPList.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableViewEPList.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPTypeNameNull() {
                return this.IsNull(this.tableViewEPList.EPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPTypeNameNull() {
                this[this.tableViewEPList.EPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableViewEPList.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableViewEPList.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSqlModifiedNull() {
                return this.IsNull(this.tableViewEPList.SqlModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSqlModifiedNull() {
                this[this.tableViewEPList.SqlModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLastRunNull() {
                return this.IsNull(this.tableViewEPList.DateLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLastRunNull() {
                this[this.tableViewEPList.DateLastRunColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportCriteriaRow : global::System.Data.DataRow {
            
            private ViewReportCriteriaDataTable tableViewReportCriteria;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportCriteriaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewReportCriteria = ((ViewReportCriteriaDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportCriteria {
                get {
                    return ((int)(this[this.tableViewReportCriteria.IDReportCriteriaColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.IDReportCriteriaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AndOr {
                get {
                    return ((bool)(this[this.tableViewReportCriteria.AndOrColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.AndOrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short BracketLevel {
                get {
                    return ((short)(this[this.tableViewReportCriteria.BracketLevelColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.BracketLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short AndOrLevel {
                get {
                    return ((short)(this[this.tableViewReportCriteria.AndOrLevelColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.AndOrLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operation {
                get {
                    return ((short)(this[this.tableViewReportCriteria.OperationColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.OperationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDComputedFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDComputedField\' in table \'ViewReportCriteria\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn_list {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDReportColumn_listColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumn_list\' in table \'ViewReportCriteria\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDReportColumn_listColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeMin {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarRuntimeMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeMin\' in table \'ViewReportCriteria\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarRuntimeMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeMax {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarRuntimeMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeMax\' in table \'ViewReportCriteria\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarRuntimeMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefinedMin {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarPredefinedMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefinedMin\' in table \'ViewReportCriteria\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarPredefinedMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefinedMax {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarPredefinedMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefinedMax\' in table \'ViewReportCriteria\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarPredefinedMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarRuntimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntime\' in table \'ViewReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefined {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDVarPredefinedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefined\' in table \'ViewReportCriteria\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDVarPredefinedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumnValue {
                get {
                    try {
                        return ((int)(this[this.tableViewReportCriteria.IDReportColumnValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumnValue\' in table \'ViewReportCriteria\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.IDReportColumnValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueList {
                get {
                    try {
                        return ((string)(this[this.tableViewReportCriteria.ValueListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueList\' in table \'ViewReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.ValueListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMin {
                get {
                    try {
                        return ((string)(this[this.tableViewReportCriteria.ValueMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMin\' in table \'ViewReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.ValueMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMax {
                get {
                    try {
                        return ((string)(this[this.tableViewReportCriteria.ValueMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMax\' in table \'ViewReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.ValueMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueSingle {
                get {
                    try {
                        return ((string)(this[this.tableViewReportCriteria.ValueSingleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSingle\' in table \'ViewReportCriteria\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.ValueSingleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableViewReportCriteria.SequenceColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableViewReportCriteria.IDReportTableColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.IDReportTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDesc {
                get {
                    try {
                        return ((string)(this[this.tableViewReportCriteria.ColumnDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnDesc\' in table \'ViewReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportCriteria.ColumnDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    return ((byte)(this[this.tableViewReportCriteria.ColumnTypeColumn]));
                }
                set {
                    this[this.tableViewReportCriteria.ColumnTypeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
