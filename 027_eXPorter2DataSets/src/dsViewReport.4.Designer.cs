namespace eXPorter2DataSets {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsViewReport : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewReportCriteriaRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDComputedFieldNull() {
                return this.IsNull(this.tableViewReportCriteria.IDComputedFieldColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDComputedFieldNull() {
                this[this.tableViewReportCriteria.IDComputedFieldColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumn_listNull() {
                return this.IsNull(this.tableViewReportCriteria.IDReportColumn_listColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumn_listNull() {
                this[this.tableViewReportCriteria.IDReportColumn_listColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeMinNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarRuntimeMinColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeMinNull() {
                this[this.tableViewReportCriteria.IDVarRuntimeMinColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeMaxNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarRuntimeMaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeMaxNull() {
                this[this.tableViewReportCriteria.IDVarRuntimeMaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedMinNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarPredefinedMinColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedMinNull() {
                this[this.tableViewReportCriteria.IDVarPredefinedMinColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedMaxNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarPredefinedMaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedMaxNull() {
                this[this.tableViewReportCriteria.IDVarPredefinedMaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarRuntimeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeNull() {
                this[this.tableViewReportCriteria.IDVarRuntimeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedNull() {
                return this.IsNull(this.tableViewReportCriteria.IDVarPredefinedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedNull() {
                this[this.tableViewReportCriteria.IDVarPredefinedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumnValueNull() {
                return this.IsNull(this.tableViewReportCriteria.IDReportColumnValueColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumnValueNull() {
                this[this.tableViewReportCriteria.IDReportColumnValueColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueListNull() {
                return this.IsNull(this.tableViewReportCriteria.ValueListColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueListNull() {
                this[this.tableViewReportCriteria.ValueListColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMinNull() {
                return this.IsNull(this.tableViewReportCriteria.ValueMinColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMinNull() {
                this[this.tableViewReportCriteria.ValueMinColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMaxNull() {
                return this.IsNull(this.tableViewReportCriteria.ValueMaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMaxNull() {
                this[this.tableViewReportCriteria.ValueMaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueSingleNull() {
                return this.IsNull(this.tableViewReportCriteria.ValueSingleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueSingleNull() {
                this[this.tableViewReportCriteria.ValueSingleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnDescNull() {
                return this.IsNull(this.tableViewReportCriteria.ColumnDescColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnDescNull() {
                this[this.tableViewReportCriteria.ColumnDescColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPUserQueryRow : global::System.Data.DataRow {

            private EPUserQueryDataTable tableEPUserQuery;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPUserQueryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPUserQuery = ((EPUserQueryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableEPUserQuery.IDReportColumn]));
                }
                set {
                    this[this.tableEPUserQuery.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserQuery {
                get {
                    try {
                        return ((string)(this[this.tableEPUserQuery.UserQueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserQuery\' in table \'EPUserQuery\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPUserQuery.UserQueryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserQueryNull() {
                return this.IsNull(this.tableEPUserQuery.UserQueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserQueryNull() {
                this[this.tableEPUserQuery.UserQueryColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportQueryRow : global::System.Data.DataRow {

            private ReportQueryDataTable tableReportQuery;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportQueryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportQuery = ((ReportQueryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Query {
                get {
                    try {
                        return ((string)(this[this.tableReportQuery.QueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Query\' in table \'ReportQuery\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportQuery.QueryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableReportQuery.IDReportColumn]));
                }
                set {
                    this[this.tableReportQuery.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QueryForUseInUserQuery {
                get {
                    try {
                        return ((string)(this[this.tableReportQuery.QueryForUseInUserQueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QueryForUseInUserQuery\' in table \'ReportQuery\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportQuery.QueryForUseInUserQueryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QueryForDrilldown {
                get {
                    try {
                        return ((string)(this[this.tableReportQuery.QueryForDrilldownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QueryForDrilldown\' in table \'ReportQuery\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportQuery.QueryForDrilldownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryNull() {
                return this.IsNull(this.tableReportQuery.QueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryNull() {
                this[this.tableReportQuery.QueryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryForUseInUserQueryNull() {
                return this.IsNull(this.tableReportQuery.QueryForUseInUserQueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryForUseInUserQueryNull() {
                this[this.tableReportQuery.QueryForUseInUserQueryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryForDrilldownNull() {
                return this.IsNull(this.tableReportQuery.QueryForDrilldownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryForDrilldownNull() {
                this[this.tableReportQuery.QueryForDrilldownColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TableInquiryRow : global::System.Data.DataRow {

            private TableInquiryDataTable tableTableInquiry;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TableInquiryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTableInquiry = ((TableInquiryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableTableInquiry.NameColumn]));
                }
                set {
                    this[this.tableTableInquiry.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableTableInquiry.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'TableInquiry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTableInquiry.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableTableInquiry.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableTableInquiry.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewEPsAvailViaGroupRow : global::System.Data.DataRow {

            private ViewEPsAvailViaGroupDataTable tableViewEPsAvailViaGroup;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewEPsAvailViaGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewEPsAvailViaGroup = ((ViewEPsAvailViaGroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableViewEPsAvailViaGroup.EPNameColumn]));
                }
                set {
                    this[this.tableViewEPsAvailViaGroup.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    try {
                        return ((string)(this[this.tableViewEPsAvailViaGroup.OwnerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OwnerName\' in table \'ViewEPsAvailViaGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewEPsAvailViaGroup.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableViewEPsAvailViaGroup.UsergroupNameColumn]));
                }
                set {
                    this[this.tableViewEPsAvailViaGroup.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNameNull() {
                return this.IsNull(this.tableViewEPsAvailViaGroup.OwnerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNameNull() {
                this[this.tableViewEPsAvailViaGroup.OwnerNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportDetailsRow : global::System.Data.DataRow {

            private ReportDetailsDataTable tableReportDetails;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportDetails = ((ReportDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableReportDetails.IDReportColumn]));
                }
                set {
                    this[this.tableReportDetails.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseDistinct {
                get {
                    return ((bool)(this[this.tableReportDetails.UseDistinctColumn]));
                }
                set {
                    this[this.tableReportDetails.UseDistinctColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableReportDetails.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ReportDetails\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportDetails.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableReportDetails.AllowModifyColumn]));
                }
                set {
                    this[this.tableReportDetails.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableReportDetails.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableReportDetails.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportsByVariableRow : global::System.Data.DataRow {

            private ReportsByVariableDataTable tableReportsByVariable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportsByVariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportsByVariable = ((ReportsByVariableDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableReportsByVariable.IDReportColumn]));
                }
                set {
                    this[this.tableReportsByVariable.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableReportsByVariable.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'ReportsByVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportsByVariable.ViewNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableReportsByVariable.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'ReportsByVariable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportsByVariable.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableReportsByVariable.DictNameColumn]));
                }
                set {
                    this[this.tableReportsByVariable.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableReportsByVariable.ViewNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableReportsByVariable.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableReportsByVariable.EPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableReportsByVariable.EPNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VariableIDRow : global::System.Data.DataRow {

            private VariableIDDataTable tableVariableID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VariableIDRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVariableID = ((VariableIDDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariableID {
                get {
                    return ((int)(this[this.tableVariableID.VariableIDColumn]));
                }
                set {
                    this[this.tableVariableID.VariableIDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewInfoRow : global::System.Data.DataRow {

            private ViewInfoDataTable tableViewInfo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewInfo = ((ViewInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    return ((string)(this[this.tableViewInfo.ViewNameColumn]));
                }
                set {
                    this[this.tableViewInfo.ViewNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableViewInfo.DictNameColumn]));
                }
                set {
                    this[this.tableViewInfo.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableViewInfo.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'ViewInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewInfo.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableViewInfo.AllowModifyColumn]));
                }
                set {
                    this[this.tableViewInfo.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableViewInfo.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableViewInfo.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPInfoRow : global::System.Data.DataRow {

            private EPInfoDataTable tableEPInfo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPInfo = ((EPInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableEPInfo.EPNameColumn]));
                }
                set {
                    this[this.tableEPInfo.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableEPInfo.DictNameColumn]));
                }
                set {
                    this[this.tableEPInfo.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableEPInfo.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'EPInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPInfo.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableEPInfo.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableEPInfo.OwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OwnEPListRow : global::System.Data.DataRow {

            private OwnEPListDataTable tableOwnEPList;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OwnEPListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOwnEPList = ((OwnEPListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableOwnEPList.EPNameColumn]));
                }
                set {
                    this[this.tableOwnEPList.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Owner {
                get {
                    try {
                        return ((string)(this[this.tableOwnEPList.OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Owner\' in table \'OwnEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnEPList.OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableOwnEPList.DateCreatedColumn]));
                }
                set {
                    this[this.tableOwnEPList.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOwnEPList.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'OwnEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnEPList.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableOwnEPList.EPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPTypeName\' in table \'OwnEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnEPList.EPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableOwnEPList.DictNameColumn]));
                }
                set {
                    this[this.tableOwnEPList.DictNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableOwnEPList.IDReportColumn]));
                }
                set {
                    this[this.tableOwnEPList.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    try {
                        return ((string)(this[this.tableOwnEPList.LPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPName\' in table \'OwnEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnEPList.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableOwnEPList.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'OwnEPList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOwnEPList.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOwnerNull() {
                return this.IsNull(this.tableOwnEPList.OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOwnerNull() {
                this[this.tableOwnEPList.OwnerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableOwnEPList.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableOwnEPList.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPTypeNameNull() {
                return this.IsNull(this.tableOwnEPList.EPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPTypeNameNull() {
                this[this.tableOwnEPList.EPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPNameNull() {
                return this.IsNull(this.tableOwnEPList.LPNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPNameNull() {
                this[this.tableOwnEPList.LPNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableOwnEPList.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableOwnEPList.CreatorNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewReportItemRowChangeEvent : global::System.EventArgs {

            private ViewReportItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemRowChangeEvent(ViewReportItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewReportItemColumnRowChangeEvent : global::System.EventArgs {

            private ViewReportItemColumnRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemColumnRowChangeEvent(ViewReportItemColumnRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportItemColumnRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportRelationRowChangeEvent : global::System.EventArgs {

            private ViewReportRelationRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewReportRelationRowChangeEvent(ViewReportRelationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }
    }
}
