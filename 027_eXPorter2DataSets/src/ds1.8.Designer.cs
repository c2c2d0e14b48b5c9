#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
        public partial class EPTextRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ColumnDelimiter {
                get {
                    return ((string)(this[this.tableEPText.ColumnDelimiterColumn]));
                }
                set {
                    this[this.tableEPText.ColumnDelimiterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RowDelimiter {
                get {
                    return ((string)(this[this.tableEPText.RowDelimiterColumn]));
                }
                set {
                    this[this.tableEPText.RowDelimiterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FileExt {
                get {
                    return ((string)(this[this.tableEPText.FileExtColumn]));
                }
                set {
                    this[this.tableEPText.FileExtColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputFileCopyFormula {
                get {
                    try {
                        return ((string)(this[this.tableEPText.OutputFileCopyFormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputFileCopyFormula\' in table \'EPText\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPText.OutputFileCopyFormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_EPText_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EPText_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputFileCopyFormulaNull() {
                return this.IsNull(this.tableEPText.OutputFileCopyFormulaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputFileCopyFormulaNull() {
                this[this.tableEPText.OutputFileCopyFormulaColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPXMLRow : global::System.Data.DataRow {
            
            private EPXMLDataTable tableEPXML;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPXMLRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEPXML = ((EPXMLDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableEPXML.EPIDReportColumn]));
                }
                set {
                    this[this.tableEPXML.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DestFolder {
                get {
                    return ((string)(this[this.tableEPXML.DestFolderColumn]));
                }
                set {
                    this[this.tableEPXML.DestFolderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Filename {
                get {
                    return ((string)(this[this.tableEPXML.FilenameColumn]));
                }
                set {
                    this[this.tableEPXML.FilenameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputFileCopyFormula {
                get {
                    try {
                        return ((string)(this[this.tableEPXML.OutputFileCopyFormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputFileCopyFormula\' in table \'EPXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEPXML.OutputFileCopyFormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_EPXML_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EPXML_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputFileCopyFormulaNull() {
                return this.IsNull(this.tableEPXML.OutputFileCopyFormulaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputFileCopyFormulaNull() {
                this[this.tableEPXML.OutputFileCopyFormulaColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FileCopyRow : global::System.Data.DataRow {
            
            private FileCopyDataTable tableFileCopy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FileCopyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFileCopy = ((FileCopyDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableFileCopy.UserNameColumn]));
                }
                set {
                    this[this.tableFileCopy.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EPIDReport {
                get {
                    return ((int)(this[this.tableFileCopy.EPIDReportColumn]));
                }
                set {
                    this[this.tableFileCopy.EPIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastCopied {
                get {
                    return ((global::System.DateTime)(this[this.tableFileCopy.LastCopiedColumn]));
                }
                set {
                    this[this.tableFileCopy.LastCopiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_FileCopy_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FileCopy_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_FileCopy_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_FileCopy_User"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EPRow : global::System.Data.DataRow {
            
            private EPDataTable tableEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEP = ((EPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableEP.IDReportColumn]));
                }
                set {
                    this[this.tableEP.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableEP.EPNameColumn]));
                }
                set {
                    this[this.tableEP.EPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableEP.EPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPTypeName\' in table \'EP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEP.EPTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserQuery {
                get {
                    try {
                        return ((string)(this[this.tableEP.UserQueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UserQuery\' in table \'EP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEP.UserQueryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEP.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEP.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableEP.AllowModifyColumn]));
                }
                set {
                    this[this.tableEP.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DateTimeFormat {
                get {
                    try {
                        return ((string)(this[this.tableEP.DateTimeFormatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTimeFormat\' in table \'EP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEP.DateTimeFormatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UsableInDrilldown {
                get {
                    return ((bool)(this[this.tableEP.UsableInDrilldownColumn]));
                }
                set {
                    this[this.tableEP.UsableInDrilldownColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateLastRun {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEP.DateLastRunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateLastRun\' in table \'EP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEP.DateLastRunColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenFromMediumUsers {
                get {
                    return ((bool)(this[this.tableEP.IsHiddenFromMediumUsersColumn]));
                }
                set {
                    this[this.tableEP.IsHiddenFromMediumUsersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemo {
                get {
                    return ((bool)(this[this.tableEP.IsDemoColumn]));
                }
                set {
                    this[this.tableEP.IsDemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SimpleTimePeriod {
                get {
                    return ((int)(this[this.tableEP.SimpleTimePeriodColumn]));
                }
                set {
                    this[this.tableEP.SimpleTimePeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTypeRow EPTypeRow {
                get {
                    return ((EPTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_EP_EPType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EP_EPType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_EP_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EP_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPTypeNameNull() {
                return this.IsNull(this.tableEP.EPTypeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPTypeNameNull() {
                this[this.tableEP.EPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserQueryNull() {
                return this.IsNull(this.tableEP.UserQueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserQueryNull() {
                this[this.tableEP.UserQueryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEP.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEP.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateTimeFormatNull() {
                return this.IsNull(this.tableEP.DateTimeFormatColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateTimeFormatNull() {
                this[this.tableEP.DateTimeFormatColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateLastRunNull() {
                return this.IsNull(this.tableEP.DateLastRunColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateLastRunNull() {
                this[this.tableEP.DateLastRunColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceRow[] GetVariableSequenceRows() {
                if ((this.Table.ChildRelations["FK_VariableSequence_EP"] == null)) {
                    return new VariableSequenceRow[0];
                }
                else {
                    return ((VariableSequenceRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VariableSequence_EP"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewRow : global::System.Data.DataRow {
            
            private ViewDataTable tableView;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableView = ((ViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableView.IDReportColumn]));
                }
                set {
                    this[this.tableView.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    return ((string)(this[this.tableView.ViewNameColumn]));
                }
                set {
                    this[this.tableView.ViewNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowModify {
                get {
                    return ((bool)(this[this.tableView.AllowModifyColumn]));
                }
                set {
                    this[this.tableView.AllowModifyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_View_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_View_Report"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportTableRow : global::System.Data.DataRow {
            
            private ReportTableDataTable tableReportTable;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportTableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReportTable = ((ReportTableDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableReportTable.IDReportTableColumn]));
                }
                set {
                    this[this.tableReportTable.IDReportTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableReportTable.IDReportColumn]));
                }
                set {
                    this[this.tableReportTable.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictTable {
                get {
                    try {
                        return ((int)(this[this.tableReportTable.IDDictTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictTable\' in table \'ReportTable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportTable.IDDictTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ViewIDReport {
                get {
                    try {
                        return ((int)(this[this.tableReportTable.ViewIDReportColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewIDReport\' in table \'ReportTable\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportTable.ViewIDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableReportTable.SequenceColumn]));
                }
                set {
                    this[this.tableReportTable.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictTableRow DictTableRow {
                get {
                    return ((DictTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportTable_DictTable"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportTable_DictTable"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRow ReportRow {
                get {
                    return ((ReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportTable_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportTable_Report"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictTableNull() {
                return this.IsNull(this.tableReportTable.IDDictTableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictTableNull() {
                this[this.tableReportTable.IDDictTableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewIDReportNull() {
                return this.IsNull(this.tableReportTable.ViewIDReportColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewIDReportNull() {
                this[this.tableReportTable.ViewIDReportColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow[] GetReportColumnRows() {
                if ((this.Table.ChildRelations["FK_ReportColumn_ReportTable"] == null)) {
                    return new ReportColumnRow[0];
                }
                else {
                    return ((ReportColumnRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportColumn_ReportTable"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow[] GetReportRelationRowsByFK_ReportRelation_ReportTable_Primary() {
                if ((this.Table.ChildRelations["FK_ReportRelation_ReportTable_Primary"] == null)) {
                    return new ReportRelationRow[0];
                }
                else {
                    return ((ReportRelationRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportRelation_ReportTable_Primary"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationRow[] GetReportRelationRowsByFK_ReportRelation_ReportTable_Secondary() {
                if ((this.Table.ChildRelations["FK_ReportRelation_ReportTable_Secondary"] == null)) {
                    return new ReportRelationRow[0];
                }
                else {
                    return ((ReportRelationRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportRelation_ReportTable_Secondary"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPLineRow : global::System.Data.DataRow {
            
            private LPLineDataTable tableLPLine;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLine = ((LPLineDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLine.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLine.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableLPLine.LPNameColumn]));
                }
                set {
                    this[this.tableLPLine.LPNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableLPLine.SequenceColumn]));
                }
                set {
                    this[this.tableLPLine.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte LPLineType {
                get {
                    return ((byte)(this[this.tableLPLine.LPLineTypeColumn]));
                }
                set {
                    this[this.tableLPLine.LPLineTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableLPLine.NameColumn]));
                }
                set {
                    this[this.tableLPLine.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OnSuccess {
                get {
                    try {
                        return ((int)(this[this.tableLPLine.OnSuccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OnSuccess\' in table \'LPLine\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLine.OnSuccessColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OnFailure {
                get {
                    try {
                        return ((int)(this[this.tableLPLine.OnFailureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OnFailure\' in table \'LPLine\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLine.OnFailureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OnNoData {
                get {
                    try {
                        return ((int)(this[this.tableLPLine.OnNoDataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OnNoData\' in table \'LPLine\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLPLine.OnNoDataColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow LPRow {
                get {
                    return ((LPRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPLine_LP"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPLine_LP"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnSuccessNull() {
                return this.IsNull(this.tableLPLine.OnSuccessColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnSuccessNull() {
                this[this.tableLPLine.OnSuccessColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnFailureNull() {
                return this.IsNull(this.tableLPLine.OnFailureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnFailureNull() {
                this[this.tableLPLine.OnFailureColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnNoDataNull() {
                return this.IsNull(this.tableLPLine.OnNoDataColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnNoDataNull() {
                this[this.tableLPLine.OnNoDataColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcParamsRow[] GetLPLineParamSystemProcParamsRows() {
                if ((this.Table.ChildRelations["FK_LPLineParam_LPLine"] == null)) {
                    return new LPLineParamSystemProcParamsRow[0];
                }
                else {
                    return ((LPLineParamSystemProcParamsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParam_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPRow[] GetLPLineParamEPRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamEP_LPLine"] == null)) {
                    return new LPLineParamEPRow[0];
                }
                else {
                    return ((LPLineParamEPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParamEP_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamMacroRow[] GetLPLineParamMacroRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamMacro_LPLine"] == null)) {
                    return new LPLineParamMacroRow[0];
                }
                else {
                    return ((LPLineParamMacroRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParamMacro_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamProcControlRow[] GetLPLineParamProcControlRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamProcControl_LPLine"] == null)) {
                    return new LPLineParamProcControlRow[0];
                }
                else {
                    return ((LPLineParamProcControlRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParamProcControl_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamSystemProcRow[] GetLPLineParamSystemProcRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamSystemProc_LPLine"] == null)) {
                    return new LPLineParamSystemProcRow[0];
                }
                else {
                    return ((LPLineParamSystemProcRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParamSystemProc_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow[] GetLPVariableRows() {
                if ((this.Table.ChildRelations["FK_LPVariable_LPLine"] == null)) {
                    return new LPVariableRow[0];
                }
                else {
                    return ((LPVariableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPVariable_LPLine"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow[] GetScheduleInstLPVariableRows() {
                if ((this.Table.ChildRelations["FK_ScheduleInstParams_LPLine"] == null)) {
                    return new ScheduleInstLPVariableRow[0];
                }
                else {
                    return ((ScheduleInstLPVariableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ScheduleInstParams_LPLine"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LPLineParamSystemProcParamsRow : global::System.Data.DataRow {
            
            private LPLineParamSystemProcParamsDataTable tableLPLineParamSystemProcParams;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamSystemProcParamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLineParamSystemProcParams = ((LPLineParamSystemProcParamsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLineParamSystemProcParams.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLineParamSystemProcParams.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableLPLineParamSystemProcParams.SequenceColumn]));
                }
                set {
                    this[this.tableLPLineParamSystemProcParams.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParamValue {
                get {
                    return ((string)(this[this.tableLPLineParamSystemProcParams.ParamValueColumn]));
                }
                set {
                    this[this.tableLPLineParamSystemProcParams.ParamValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow LPLineRow {
                get {
                    return ((LPLineRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPLineParam_LPLine"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPLineParam_LPLine"]);
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LPLineParamEPRow : global::System.Data.DataRow {
            
            private LPLineParamEPDataTable tableLPLineParamEP;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LPLineParamEPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLPLineParamEP = ((LPLineParamEPDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDLPLine {
                get {
                    return ((int)(this[this.tableLPLineParamEP.IDLPLineColumn]));
                }
                set {
                    this[this.tableLPLineParamEP.IDLPLineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableLPLineParamEP.IDReportColumn]));
                }
                set {
                    this[this.tableLPLineParamEP.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineRow LPLineRow {
                get {
                    return ((LPLineRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPLineParamEP_LPLine"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPLineParamEP_LPLine"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
