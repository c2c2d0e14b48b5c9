#pragma warning disable 1591

namespace eXPorter2DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet
    {
        public partial class ReportCriteriaRow : global::System.Data.DataRow
        {
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefined {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDVarPredefinedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDVarPredefined\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDVarPredefinedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumnValue {
                get {
                    try {
                        return ((int)(this[this.tableReportCriteria.IDReportColumnValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumnValue\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.IDReportColumnValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueList {
                get {
                    try {
                        return ((string)(this[this.tableReportCriteria.ValueListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueList\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.ValueListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMin {
                get {
                    try {
                        return ((string)(this[this.tableReportCriteria.ValueMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMin\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.ValueMinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueMax {
                get {
                    try {
                        return ((string)(this[this.tableReportCriteria.ValueMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueMax\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.ValueMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueSingle {
                get {
                    try {
                        return ((string)(this[this.tableReportCriteria.ValueSingleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSingle\' in table \'ReportCriteria\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportCriteria.ValueSingleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableReportCriteria.SequenceColumn]));
                }
                set {
                    this[this.tableReportCriteria.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short AndOrLevel {
                get {
                    return ((short)(this[this.tableReportCriteria.AndOrLevelColumn]));
                }
                set {
                    this[this.tableReportCriteria.AndOrLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow VarRuntimeRowByFK_ReportCriteria_VarRuntime {
                get {
                    return ((VarRuntimeRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarRuntime"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarRuntime"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow VarRuntimeRowByFK_ReportCriteria_VarRuntimeMax {
                get {
                    return ((VarRuntimeRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarRuntimeMax"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarRuntimeMax"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarRuntimeRow VarRuntimeRowByFK_ReportCriteria_VarRuntimeMin {
                get {
                    return ((VarRuntimeRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarRuntimeMin"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarRuntimeMin"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow VarPredefinedRowByFK_ReportCriteria_VarPredefined {
                get {
                    return ((VarPredefinedRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarPredefined"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarPredefined"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow VarPredefinedRowByFK_ReportCriteria_VarPredefinedMax {
                get {
                    return ((VarPredefinedRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarPredefinedMax"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarPredefinedMax"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VarPredefinedRow VarPredefinedRowByFK_ReportCriteria_VarPredefinedMin {
                get {
                    return ((VarPredefinedRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_VarPredefinedMin"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_VarPredefinedMin"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowByFK_ReportCriteria_ReportColumn {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_ReportColumn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_ReportColumn"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowByFK_ReportCriteria_ReportColumnList {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_ReportColumnList"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_ReportColumnList"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowByFK_ReportCriteria_ReportColumnValue {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_ReportColumnValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_ReportColumnValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow ComputedFieldRow {
                get {
                    return ((ComputedFieldRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportCriteria_ComputedField"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportCriteria_ComputedField"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDComputedFieldNull() {
                return this.IsNull(this.tableReportCriteria.IDComputedFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDComputedFieldNull() {
                this[this.tableReportCriteria.IDComputedFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumn_listNull() {
                return this.IsNull(this.tableReportCriteria.IDReportColumn_listColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumn_listNull() {
                this[this.tableReportCriteria.IDReportColumn_listColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeMinNull() {
                return this.IsNull(this.tableReportCriteria.IDVarRuntimeMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeMinNull() {
                this[this.tableReportCriteria.IDVarRuntimeMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeMaxNull() {
                return this.IsNull(this.tableReportCriteria.IDVarRuntimeMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeMaxNull() {
                this[this.tableReportCriteria.IDVarRuntimeMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedMinNull() {
                return this.IsNull(this.tableReportCriteria.IDVarPredefinedMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedMinNull() {
                this[this.tableReportCriteria.IDVarPredefinedMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedMaxNull() {
                return this.IsNull(this.tableReportCriteria.IDVarPredefinedMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedMaxNull() {
                this[this.tableReportCriteria.IDVarPredefinedMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarRuntimeNull() {
                return this.IsNull(this.tableReportCriteria.IDVarRuntimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarRuntimeNull() {
                this[this.tableReportCriteria.IDVarRuntimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDVarPredefinedNull() {
                return this.IsNull(this.tableReportCriteria.IDVarPredefinedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDVarPredefinedNull() {
                this[this.tableReportCriteria.IDVarPredefinedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportColumnValueNull() {
                return this.IsNull(this.tableReportCriteria.IDReportColumnValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportColumnValueNull() {
                this[this.tableReportCriteria.IDReportColumnValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueListNull() {
                return this.IsNull(this.tableReportCriteria.ValueListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueListNull() {
                this[this.tableReportCriteria.ValueListColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMinNull() {
                return this.IsNull(this.tableReportCriteria.ValueMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMinNull() {
                this[this.tableReportCriteria.ValueMinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueMaxNull() {
                return this.IsNull(this.tableReportCriteria.ValueMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueMaxNull() {
                this[this.tableReportCriteria.ValueMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueSingleNull() {
                return this.IsNull(this.tableReportCriteria.ValueSingleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueSingleNull() {
                this[this.tableReportCriteria.ValueSingleColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VarRuntimeRow : global::System.Data.DataRow
        {
            private VarRuntimeDataTable tableVarRuntime;
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VarRuntimeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVarRuntime = ((VarRuntimeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarRuntime {
                get {
                    return ((int)(this[this.tableVarRuntime.IDVarRuntimeColumn]));
                }
                set {
                    this[this.tableVarRuntime.IDVarRuntimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableVarRuntime.NameColumn]));
                }
                set {
                    this[this.tableVarRuntime.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    return ((byte)(this[this.tableVarRuntime.ColumnTypeColumn]));
                }
                set {
                    this[this.tableVarRuntime.ColumnTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ValueList {
                get {
                    try {
                        return ((string)(this[this.tableVarRuntime.ValueListColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueList\' in table \'VarRuntime\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVarRuntime.ValueListColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn_value {
                get {
                    try {
                        return ((int)(this[this.tableVarRuntime.IDDictColumn_valueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictColumn_value\' in table \'VarRuntime\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVarRuntime.IDDictColumn_valueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn_desc {
                get {
                    try {
                        return ((int)(this[this.tableVarRuntime.IDDictColumn_descColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictColumn_desc\' in table \'VarRuntime\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVarRuntime.IDDictColumn_descColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableVarRuntime.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'VarRuntime\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVarRuntime.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    return ((string)(this[this.tableVarRuntime.CreatorNameColumn]));
                }
                set {
                    this[this.tableVarRuntime.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableVarRuntime.DateCreatedColumn]));
                }
                set {
                    this[this.tableVarRuntime.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    return ((string)(this[this.tableVarRuntime.OwnerNameColumn]));
                }
                set {
                    this[this.tableVarRuntime.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow DictColumnRowByFK_VarRuntime_DictColumn {
                get {
                    return ((DictColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarRuntime_DictColumn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarRuntime_DictColumn"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow DictColumnRowByFK_VarRuntime_DictColumn1 {
                get {
                    return ((DictColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarRuntime_DictColumn1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarRuntime_DictColumn1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarRuntime_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarRuntime_User"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_VarRuntime_Owner {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarRuntime_Owner"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarRuntime_Owner"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueListNull() {
                return this.IsNull(this.tableVarRuntime.ValueListColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueListNull() {
                this[this.tableVarRuntime.ValueListColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictColumn_valueNull() {
                return this.IsNull(this.tableVarRuntime.IDDictColumn_valueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictColumn_valueNull() {
                this[this.tableVarRuntime.IDDictColumn_valueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictColumn_descNull() {
                return this.IsNull(this.tableVarRuntime.IDDictColumn_descColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictColumn_descNull() {
                this[this.tableVarRuntime.IDDictColumn_descColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableVarRuntime.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableVarRuntime.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPVariableRow[] GetLPVariableRows() {
                if ((this.Table.ChildRelations["FK_LPVariable_VarRuntime"] == null)) {
                    return new LPVariableRow[0];
                }
                else {
                    return ((LPVariableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPVariable_VarRuntime"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarRuntime() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarRuntime"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarRuntime"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarRuntimeMax() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarRuntimeMax"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarRuntimeMax"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarRuntimeMin() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarRuntimeMin"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarRuntimeMin"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarRuntimeRow[] GetComputedFieldVarRuntimeRows() {
                if ((this.Table.ChildRelations["FK_ComputedFieldVarRuntime_VarRuntime"] == null)) {
                    return new ComputedFieldVarRuntimeRow[0];
                }
                else {
                    return ((ComputedFieldVarRuntimeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ComputedFieldVarRuntime_VarRuntime"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleInstLPVariableRow[] GetScheduleInstLPVariableRows() {
                if ((this.Table.ChildRelations["FK_ScheduleInstParams_VarRuntime"] == null)) {
                    return new ScheduleInstLPVariableRow[0];
                }
                else {
                    return ((ScheduleInstLPVariableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ScheduleInstParams_VarRuntime"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VariableSequenceRow[] GetVariableSequenceRows() {
                if ((this.Table.ChildRelations["FK_VariableSequence_VarRuntime"] == null)) {
                    return new VariableSequenceRow[0];
                }
                else {
                    return ((VariableSequenceRow[])(base.GetChildRows(this.Table.ChildRelations["FK_VariableSequence_VarRuntime"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VarPredefinedRow : global::System.Data.DataRow
        {
            private VarPredefinedDataTable tableVarPredefined;
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VarPredefinedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVarPredefined = ((VarPredefinedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDVarPredefined {
                get {
                    return ((int)(this[this.tableVarPredefined.IDVarPredefinedColumn]));
                }
                set {
                    this[this.tableVarPredefined.IDVarPredefinedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableVarPredefined.NameColumn]));
                }
                set {
                    this[this.tableVarPredefined.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    return ((byte)(this[this.tableVarPredefined.ColumnTypeColumn]));
                }
                set {
                    this[this.tableVarPredefined.ColumnTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SystemVariable {
                get {
                    return ((bool)(this[this.tableVarPredefined.SystemVariableColumn]));
                }
                set {
                    this[this.tableVarPredefined.SystemVariableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VarValue {
                get {
                    return ((string)(this[this.tableVarPredefined.VarValueColumn]));
                }
                set {
                    this[this.tableVarPredefined.VarValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableVarPredefined.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'VarPredefined\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVarPredefined.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    return ((string)(this[this.tableVarPredefined.CreatorNameColumn]));
                }
                set {
                    this[this.tableVarPredefined.CreatorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableVarPredefined.DateCreatedColumn]));
                }
                set {
                    this[this.tableVarPredefined.DateCreatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OwnerName {
                get {
                    return ((string)(this[this.tableVarPredefined.OwnerNameColumn]));
                }
                set {
                    this[this.tableVarPredefined.OwnerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_VarPredefined_Creator {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarPredefined_Creator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarPredefined_Creator"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRowByFK_VarPredefined_Owner {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_VarPredefined_Owner"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_VarPredefined_Owner"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableVarPredefined.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableVarPredefined.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarPredefined() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarPredefined"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarPredefined"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarPredefinedMax() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarPredefinedMax"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarPredefinedMax"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_VarPredefinedMin() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_VarPredefinedMin"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_VarPredefinedMin"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldVarPredefinedRow[] GetComputedFieldVarPredefinedRows() {
                if ((this.Table.ChildRelations["FK_ComputedFieldVarPredefined_VarPredefined"] == null)) {
                    return new ComputedFieldVarPredefinedRow[0];
                }
                else {
                    return ((ComputedFieldVarPredefinedRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ComputedFieldVarPredefined_VarPredefined"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComputedFieldRow : global::System.Data.DataRow
        {
            private ComputedFieldDataTable tableComputedField;
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComputedFieldRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableComputedField = ((ComputedFieldDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    return ((int)(this[this.tableComputedField.IDComputedFieldColumn]));
                }
                set {
                    this[this.tableComputedField.IDComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableComputedField.IDReportColumn]));
                }
                set {
                    this[this.tableComputedField.IDReportColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableComputedField.NameColumn]));
                }
                set {
                    this[this.tableComputedField.NameColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
