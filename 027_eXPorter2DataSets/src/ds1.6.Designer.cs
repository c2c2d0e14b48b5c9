#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserRow : global::System.Data.DataRow {
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashboardRow[] GetDashboardRowsByFK_Dashboard_ModificatorName() {
                if ((this.Table.ChildRelations["FK_Dashboard_ModificatorName"] == null)) {
                    return new DashboardRow[0];
                }
                else {
                    return ((DashboardRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Dashboard_ModificatorName"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesRow[] GetUserReportPreferencesRows() {
                if ((this.Table.ChildRelations["FK_UserReportPreferences_User"] == null)) {
                    return new UserReportPreferencesRow[0];
                }
                else {
                    return ((UserReportPreferencesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserReportPreferences_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesRow[] GetUserLPPreferencesRows() {
                if ((this.Table.ChildRelations["FK_UserLPPreferences_User"] == null)) {
                    return new UserLPPreferencesRow[0];
                }
                else {
                    return ((UserLPPreferencesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserLPPreferences_User"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserDefDictRow[] GetUserDefDictRows() {
                if ((this.Table.ChildRelations["FK_UserDefDict_User"] == null)) {
                    return new UserDefDictRow[0];
                }
                else {
                    return ((UserDefDictRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserDefDict_User"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UsergroupRow : global::System.Data.DataRow {
            
            private UsergroupDataTable tableUsergroup;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsergroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsergroup = ((UsergroupDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UsergroupName {
                get {
                    return ((string)(this[this.tableUsergroup.UsergroupNameColumn]));
                }
                set {
                    this[this.tableUsergroup.UsergroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow[] GetUserRows() {
                if ((this.Table.ChildRelations["FK_User_Usergroup"] == null)) {
                    return new UserRow[0];
                }
                else {
                    return ((UserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_Usergroup"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictRelationDetailsRow : global::System.Data.DataRow {
            
            private DictRelationDetailsDataTable tableDictRelationDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictRelationDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictRelationDetails = ((DictRelationDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictRelation {
                get {
                    return ((int)(this[this.tableDictRelationDetails.IDDictRelationColumn]));
                }
                set {
                    this[this.tableDictRelationDetails.IDDictRelationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDColumnPrimary {
                get {
                    return ((int)(this[this.tableDictRelationDetails.IDColumnPrimaryColumn]));
                }
                set {
                    this[this.tableDictRelationDetails.IDColumnPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDColumnSecondary {
                get {
                    return ((int)(this[this.tableDictRelationDetails.IDColumnSecondaryColumn]));
                }
                set {
                    this[this.tableDictRelationDetails.IDColumnSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operator {
                get {
                    return ((short)(this[this.tableDictRelationDetails.OperatorColumn]));
                }
                set {
                    this[this.tableDictRelationDetails.OperatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationRow DictRelationRow {
                get {
                    return ((DictRelationRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictRelationDetails_DictRelation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictRelationDetails_DictRelation"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow DictColumnRowByFK_DictRelationDetails_DictColumnPrimary {
                get {
                    return ((DictColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictRelationDetails_DictColumnPrimary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictRelationDetails_DictColumnPrimary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow DictColumnRowByFK_DictRelationDetails_DictColumnSecondary {
                get {
                    return ((DictColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictRelationDetails_DictColumnSecondary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictRelationDetails_DictColumnSecondary"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DictRelationRow : global::System.Data.DataRow {
            
            private DictRelationDataTable tableDictRelation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DictRelationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDictRelation = ((DictRelationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictRelation {
                get {
                    return ((int)(this[this.tableDictRelation.IDDictRelationColumn]));
                }
                set {
                    this[this.tableDictRelation.IDDictRelationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTablePrimary {
                get {
                    return ((int)(this[this.tableDictRelation.IDTablePrimaryColumn]));
                }
                set {
                    this[this.tableDictRelation.IDTablePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTableSecondary {
                get {
                    return ((int)(this[this.tableDictRelation.IDTableSecondaryColumn]));
                }
                set {
                    this[this.tableDictRelation.IDTableSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short RelationType {
                get {
                    return ((short)(this[this.tableDictRelation.RelationTypeColumn]));
                }
                set {
                    this[this.tableDictRelation.RelationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableDictRelation.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'DictRelation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDictRelation.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow DictTableRowByFK_DictRelation_DictTablePrimary {
                get {
                    return ((DictTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictRelation_DictTablePrimary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictRelation_DictTablePrimary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow DictTableRowByFK_DictRelation_DictTableSecondary {
                get {
                    return ((DictTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_DictRelation_DictTableSecondary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_DictRelation_DictTableSecondary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableDictRelation.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableDictRelation.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictRelationDetailsRow[] GetDictRelationDetailsRows() {
                if ((this.Table.ChildRelations["FK_DictRelationDetails_DictRelation"] == null)) {
                    return new DictRelationDetailsRow[0];
                }
                else {
                    return ((DictRelationDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DictRelationDetails_DictRelation"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportRelationRow : global::System.Data.DataRow {
            
            private ReportRelationDataTable tableReportRelation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportRelationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportRelation = ((ReportRelationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportRelation {
                get {
                    return ((int)(this[this.tableReportRelation.IDReportRelationColumn]));
                }
                set {
                    this[this.tableReportRelation.IDReportRelationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTablePrimary {
                get {
                    return ((int)(this[this.tableReportRelation.IDReportTablePrimaryColumn]));
                }
                set {
                    this[this.tableReportRelation.IDReportTablePrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTableSecondary {
                get {
                    return ((int)(this[this.tableReportRelation.IDReportTableSecondaryColumn]));
                }
                set {
                    this[this.tableReportRelation.IDReportTableSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short RelationType {
                get {
                    return ((short)(this[this.tableReportRelation.RelationTypeColumn]));
                }
                set {
                    this[this.tableReportRelation.RelationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableReportRelation.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'ReportRelation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportRelation.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow ReportTableRowByFK_ReportRelation_ReportTable_Primary {
                get {
                    return ((ReportTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportRelation_ReportTable_Primary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportRelation_ReportTable_Primary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow ReportTableRowByFK_ReportRelation_ReportTable_Secondary {
                get {
                    return ((ReportTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportRelation_ReportTable_Secondary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportRelation_ReportTable_Secondary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableReportRelation.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableReportRelation.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow[] GetReportRelationDetailsRows() {
                if ((this.Table.ChildRelations["FK_ReportRelationDetails_ReportRelation"] == null)) {
                    return new ReportRelationDetailsRow[0];
                }
                else {
                    return ((ReportRelationDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportRelationDetails_ReportRelation"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportRelationDetailsRow : global::System.Data.DataRow {
            
            private ReportRelationDetailsDataTable tableReportRelationDetails;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportRelationDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportRelationDetails = ((ReportRelationDetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportRelation {
                get {
                    return ((int)(this[this.tableReportRelationDetails.IDReportRelationColumn]));
                }
                set {
                    this[this.tableReportRelationDetails.IDReportRelationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumnPrimary {
                get {
                    return ((int)(this[this.tableReportRelationDetails.IDReportColumnPrimaryColumn]));
                }
                set {
                    this[this.tableReportRelationDetails.IDReportColumnPrimaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumnSecondary {
                get {
                    return ((int)(this[this.tableReportRelationDetails.IDReportColumnSecondaryColumn]));
                }
                set {
                    this[this.tableReportRelationDetails.IDReportColumnSecondaryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operator {
                get {
                    return ((short)(this[this.tableReportRelationDetails.OperatorColumn]));
                }
                set {
                    this[this.tableReportRelationDetails.OperatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow ReportRelationRow {
                get {
                    return ((ReportRelationRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportRelationDetails_ReportRelation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportRelationDetails_ReportRelation"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowByFK_ReportRelationDetails_ReportColumn_Primary {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportRelationDetails_ReportColumn_Primary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportRelationDetails_ReportColumn_Primary"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowByFK_ReportRelationDetails_ReportColumn_Secondary {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportRelationDetails_ReportColumn_Secondary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportRelationDetails_ReportColumn_Secondary"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPRow : global::System.Data.DataRow {
            
            private LPDataTable tableLP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLP = ((LPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableLP.LPNameColumn]));
                }
                set {
                    this[this.tableLP.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableLP.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableLP.LPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LPTypeName\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.LPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableLP.AllowModifyColumn]));
                }
                set {
                    this[this.tableLP.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableLP.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableLP.DateCreatedColumn]));
                }
                set {
                    this[this.tableLP.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableLP.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.ModificatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLP.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.DateModifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLastRun {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLP.DateLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLastRun\' in table \'LP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLP.DateLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSystemLP {
                get {
                    return ((bool)(this[this.tableLP.IsSystemLPColumn]));
                }
                set {
                    this[this.tableLP.IsSystemLPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_LP_CreatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_LP_CreatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LP_CreatorName"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPTypeRow LPTypeRow {
                get {
                    return ((LPTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_LP_LPType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LP_LPType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_LP_ModificatorName {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_LP_ModificatorName"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LP_ModificatorName"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableLP.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableLP.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLPTypeNameNull() {
                return this.IsNull(this.tableLP.LPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLPTypeNameNull() {
                this[this.tableLP.LPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableLP.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableLP.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableLP.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableLP.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableLP.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableLP.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLastRunNull() {
                return this.IsNull(this.tableLP.DateLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLastRunNull() {
                this[this.tableLP.DateLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow[] GetScheduleRows() {
                if ((this.Table.ChildRelations["FK_Schedule_LP"] == null)) {
                    return new ScheduleRow[0];
                }
                else {
                    return ((ScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Schedule_LP"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow[] GetLPLineRows() {
                if ((this.Table.ChildRelations["FK_LPLine_LP"] == null)) {
                    return new LPLineRow[0];
                }
                else {
                    return ((LPLineRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLine_LP"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DashLPRow[] GetDashLPRows() {
                if ((this.Table.ChildRelations["FK_DashLP_LP"] == null)) {
                    return new DashLPRow[0];
                }
                else {
                    return ((DashLPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_DashLP_LP"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserLPPreferencesRow[] GetUserLPPreferencesRows() {
                if ((this.Table.ChildRelations["FK_UserLPPreferences_LP"] == null)) {
                    return new UserLPPreferencesRow[0];
                }
                else {
                    return ((UserLPPreferencesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserLPPreferences_LP"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReportCriteriaRow : global::System.Data.DataRow {
            
            private ReportCriteriaDataTable tableReportCriteria;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportCriteriaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportCriteria = ((ReportCriteriaDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportCriteria {
                get {
                    return ((int)(this[this.tableReportCriteria.IDReportCriteriaColumn]));
                }
                set {
                    this[this.tableReportCriteria.IDReportCriteriaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    return ((int)(this[this.tableReportCriteria.IDReportColumnColumn]));
                }
                set {
                    this[this.tableReportCriteria.IDReportColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AndOr {
                get {
                    return ((bool)(this[this.tableReportCriteria.AndOrColumn]));
                }
                set {
                    this[this.tableReportCriteria.AndOrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short BracketLevel {
                get {
                    return ((short)(this[this.tableReportCriteria.BracketLevelColumn]));
                }
                set {
                    this[this.tableReportCriteria.BracketLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Operation {
                get {
                    return ((short)(this[this.tableReportCriteria.OperationColumn]));
                }
                set {
                    this[this.tableReportCriteria.OperationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDComputedFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDComputedField\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn_list {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDReportColumn_listColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumn_list\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDReportColumn_listColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeMin {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarRuntimeMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeMin\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarRuntimeMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntimeMax {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarRuntimeMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntimeMax\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarRuntimeMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefinedMin {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarPredefinedMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefinedMin\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarPredefinedMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefinedMax {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarPredefinedMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefinedMax\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarPredefinedMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarRuntimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarRuntime\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarRuntimeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
