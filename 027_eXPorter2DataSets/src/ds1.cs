#pragma warning disable 1591

namespace eXPorter2DataSets {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ds1 : global::System.Data.DataSet {
            
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ReportRow : global::System.Data.DataRow {

            /// <summary>
            /// Reads and writes the QueryForUseInUserQuery column through the column object held by
            /// the owning Report table, not through a column name or ordinal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QueryForUseInUserQuery {
                get {
                    try {
                        // When the column holds DBNull, casting that object to string throws
                        // InvalidCastException, which the catch below turns into a clearer
                        // typed-dataset error.
                        return ((string)(this[this.tableReport.QueryForUseInUserQueryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column and the table, and the original cast
                        // failure is kept as the inner exception. Callers avoid this path by
                        // checking IsQueryForUseInUserQueryNull first.
                        throw new global::System.Data.StrongTypingException("The value for column \'QueryForUseInUserQuery\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning through the DataRow indexer converts the value to the column's
                    // data type and raises the table's column-change events before the value is
                    // stored.
                    this[this.tableReport.QueryForUseInUserQueryColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same pattern as QueryForUseInUserQuery. It is paired with
            /// IsQueryForDrilldownNull and SetQueryForDrilldownNull further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QueryForDrilldown {
                get {
                    try {
                        return ((string)(this[this.tableReport.QueryForDrilldownColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QueryForDrilldown\' in table \'Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReport.QueryForDrilldownColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the User row this report belongs to through the relation named
            /// FK_Report_User. GetParentRow matches this row's foreign-key values against the
            /// parent key and returns null when no parent row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Report_User"])));
                }
                set {
                    // SetParentRow copies the given parent's key values into this row's
                    // foreign-key columns, which is how the link is stored. There is no separate
                    // reference field.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Report_User"]);
                }
            }
            
            /// <summary>
            /// Navigates to the Dictionary parent row through FK_Report_Dictionary, in the same way
            /// as UserRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictionaryRow DictionaryRow {
                get {
                    return ((DictionaryRow)(this.GetParentRow(this.Table.ParentRelations["FK_Report_Dictionary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Report_Dictionary"]);
                }
            }
            
            /// <summary>
            /// True when the Query column holds DBNull. DataRow.IsNull compares against DBNull, not
            /// against a C# null reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryNull() {
                return this.IsNull(this.tableReport.QueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryNull() {
                // Convert.DBNull is the same singleton as DBNull.Value, so this marks the column
                // as null in the way IsQueryNull detects.
                this[this.tableReport.QueryColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the CreatorName column for DBNull. Use it before reading a typed CreatorName
            /// value so that no StrongTypingException is raised.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableReport.CreatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                // Writes DBNull into CreatorName. A later IsCreatorNameNull call then returns true
                // until a real value is assigned.
                this[this.tableReport.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the ModificatorName column for DBNull, in the same way as IsCreatorNameNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableReport.ModificatorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableReport.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DateModified for DBNull. A DateTime column cannot hold a C# null, so DBNull is
            /// the only way this column represents a missing value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableReport.DateModifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                // Clears DateModified by storing DBNull rather than a default DateTime such as
                // DateTime.MinValue.
                this[this.tableReport.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryForUseInUserQueryNull() {
                // Guard to call before the QueryForUseInUserQuery getter. For example, if it
                // returns true, the getter would throw StrongTypingException.
                return this.IsNull(this.tableReport.QueryForUseInUserQueryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryForUseInUserQueryNull() {
                // After this call the QueryForUseInUserQuery getter throws until a string is
                // assigned again.
                this[this.tableReport.QueryForUseInUserQueryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQueryForDrilldownNull() {
                // True when QueryForDrilldown holds DBNull. Only then does the QueryForDrilldown
                // getter throw.
                return this.IsNull(this.tableReport.QueryForDrilldownColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQueryForDrilldownNull() {
                this[this.tableReport.QueryForDrilldownColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the ComputedField rows whose foreign key points at this report, using the
            /// relation named FK_ComputedField_Report. For example, a report with two computed
            /// fields yields a two-element array, and one with none yields an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow[] GetComputedFieldRows() {
                // A relation lookup by name can come back null, for instance when the relation is
                // not registered in this dataset. In that case an empty typed array is returned
                // instead of passing null to GetChildRows.
                if ((this.Table.ChildRelations["FK_ComputedField_Report"] == null)) {
                    return new ComputedFieldRow[0];
                }
                else {
                    // GetChildRows returns DataRow[]. This array cast succeeds only when the
                    // runtime array type is actually ComputedFieldRow[], so the child table must
                    // create arrays of its typed row class.
                    return ((ComputedFieldRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ComputedField_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPAccess table for this report, through FK_EPAccess_Report. An
            /// absent relation gives an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPAccessRow[] GetEPAccessRows() {
                if ((this.Table.ChildRelations["FK_EPAccess_Report"] == null)) {
                    return new EPAccessRow[0];
                }
                else {
                    return ((EPAccessRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPAccess_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPCSV table linked through FK_EPCSV_Report, following the same
            /// null-relation fallback as GetComputedFieldRows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPCSVRow[] GetEPCSVRows() {
                if ((this.Table.ChildRelations["FK_EPCSV_Report"] == null)) {
                    return new EPCSVRow[0];
                }
                else {
                    return ((EPCSVRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPCSV_Report"])));
                }
            }

            /// <summary>
            /// Child rows of the EPExcel table linked through FK_EPExcel_Report. An empty array
            /// means either no children or no such relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPExcelRow[] GetEPExcelRows() {
                if ((this.Table.ChildRelations["FK_EPExcel_Report"] == null)) {
                    return new EPExcelRow[0];
                }
                else {
                    return ((EPExcelRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPExcel_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPHTML table for this report, through FK_EPHTML_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPHTMLRow[] GetEPHTMLRows() {
                if ((this.Table.ChildRelations["FK_EPHTML_Report"] == null)) {
                    return new EPHTMLRow[0];
                }
                else {
                    return ((EPHTMLRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPHTML_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPSQLServer table for this report, through FK_EPSQLServer_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPSQLServerRow[] GetEPSQLServerRows() {
                if ((this.Table.ChildRelations["FK_EPSQLServer_Report"] == null)) {
                    return new EPSQLServerRow[0];
                }
                else {
                    return ((EPSQLServerRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPSQLServer_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPText table for this report, through FK_EPText_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPTextRow[] GetEPTextRows() {
                if ((this.Table.ChildRelations["FK_EPText_Report"] == null)) {
                    return new EPTextRow[0];
                }
                else {
                    return ((EPTextRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPText_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EPXML table for this report, through FK_EPXML_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPXMLRow[] GetEPXMLRows() {
                if ((this.Table.ChildRelations["FK_EPXML_Report"] == null)) {
                    return new EPXMLRow[0];
                }
                else {
                    return ((EPXMLRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EPXML_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the FileCopy table for this report, through FK_FileCopy_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FileCopyRow[] GetFileCopyRows() {
                if ((this.Table.ChildRelations["FK_FileCopy_Report"] == null)) {
                    return new FileCopyRow[0];
                }
                else {
                    return ((FileCopyRow[])(base.GetChildRows(this.Table.ChildRelations["FK_FileCopy_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the EP table for this report, through FK_EP_Report. The result is
            /// separate from the per-format EP tables above, each of which has its own relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EPRow[] GetEPRows() {
                if ((this.Table.ChildRelations["FK_EP_Report"] == null)) {
                    return new EPRow[0];
                }
                else {
                    return ((EPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EP_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the View table that reference this report, through FK_View_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewRow[] GetViewRows() {
                if ((this.Table.ChildRelations["FK_View_Report"] == null)) {
                    return new ViewRow[0];
                }
                else {
                    return ((ViewRow[])(base.GetChildRows(this.Table.ChildRelations["FK_View_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the ReportTable table for this report. Each ReportColumnRow below then
            /// points back to one of these through FK_ReportColumn_ReportTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow[] GetReportTableRows() {
                if ((this.Table.ChildRelations["FK_ReportTable_Report"] == null)) {
                    return new ReportTableRow[0];
                }
                else {
                    return ((ReportTableRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportTable_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the LPLineParamEP table for this report, through
            /// FK_LPLineParamEP_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPLineParamEPRow[] GetLPLineParamEPRows() {
                if ((this.Table.ChildRelations["FK_LPLineParamEP_Report"] == null)) {
                    return new LPLineParamEPRow[0];
                }
                else {
                    return ((LPLineParamEPRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLineParamEP_Report"])));
                }
            }
            
            /// <summary>
            /// Child rows of the UserReportPreferences table for this report, through
            /// FK_UserReportPreferences_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserReportPreferencesRow[] GetUserReportPreferencesRows() {
                if ((this.Table.ChildRelations["FK_UserReportPreferences_Report"] == null)) {
                    return new UserReportPreferencesRow[0];
                }
                else {
                    return ((UserReportPreferencesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_UserReportPreferences_Report"])));
                }
            }
        }


        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReportColumnRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, cached so that every property can reach its
            /// DataColumn objects without repeated casts or name lookups.
            /// </summary>
            private ReportColumnDataTable tableReportColumn;
            
            /// <summary>
            /// Internal because rows are built by the table from a DataRowBuilder, which
            /// application code cannot supply. Create rows through the table instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReportColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // this.Table is set by the base constructor, so the cast runs after it and throws
                // if the row belongs to any table other than a ReportColumnDataTable.
                this.tableReportColumn = ((ReportColumnDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key-like column read without a try/catch, so it is expected always to hold a value.
            /// If it held DBNull, the unboxing cast would surface as a plain InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    return ((int)(this[this.tableReportColumn.IDReportColumnColumn]));
                }
                set {
                    this[this.tableReportColumn.IDReportColumnColumn] = value;
                }
            }
            
            /// <summary>
            /// Foreign key to the owning ReportTable row. It is read without a DBNull guard, like
            /// IDReportColumn, and it backs the ReportTableRow navigation below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableReportColumn.IDReportTableColumn]));
                }
                set {
                    this[this.tableReportColumn.IDReportTableColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable foreign key to DictColumn. Read IsIDDictColumnNull first, because unboxing
            /// DBNull to int throws and the catch converts that into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.IDDictColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictColumn\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.IDDictColumnColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable foreign key used by the ComputedFieldRow navigation. For example, after
            /// SetIDComputedFieldNull, reading this property throws, while IsIDComputedFieldNull
            /// returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDComputedField {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.IDComputedFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDComputedField\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.IDComputedFieldColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int column guarded by IsIDViewReportColumnNull and
            /// SetIDViewReportColumnNull, with the same read behaviour as IDDictColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDViewReportColumn {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.IDViewReportColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDViewReportColumn\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.IDViewReportColumnColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable text column. Unlike a string field, a null here is stored as DBNull, and
            /// the getter throws rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableReportColumn.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int. For example, a row with GroupByOrder set to 3 returns 3, and after
            /// SetGroupByOrderNull the same read throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupByOrder {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.GroupByOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupByOrder\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.GroupByOrderColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing requires the stored object to be a boxed byte exactly, so the column's data
            /// type must be Byte. An Int32 stored here would also fail the cast and be reported
            /// with the DBNull message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte GroupFunction {
                get {
                    try {
                        return ((byte)(this[this.tableReportColumn.GroupFunctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupFunction\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.GroupFunctionColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int guarded by IsSortNumNull. The catch reports any cast failure as a
            /// DBNull problem.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortNum {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.SortNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortNum\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.SortNumColumn] = value;
                }
            }
            
            /// <summary>
            /// A nullable bool gives three states: DBNull, true and false. Check
            /// IsSortDirectionNull before reading, because the getter cannot express the null case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SortDirection {
                get {
                    try {
                        return ((bool)(this[this.tableReportColumn.SortDirectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortDirection\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.SortDirectionColumn] = value;
                }
            }
            
            /// <summary>
            /// Non-nullable int read with no guard. It shares the same accessor shape as
            /// OutputSequence below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableReportColumn.SequenceColumn]));
                }
                set {
                    this[this.tableReportColumn.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OutputSequence {
                get {
                    return ((int)(this[this.tableReportColumn.OutputSequenceColumn]));
                }
                set {
                    this[this.tableReportColumn.OutputSequenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Declared as int, while GroupFunction is byte, so the unboxing casts differ and the
            /// column types must match each getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SubtotalFunction {
                get {
                    try {
                        return ((int)(this[this.tableReportColumn.SubtotalFunctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SubtotalFunction\' in table \'ReportColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReportColumn.SubtotalFunctionColumn] = value;
                }
            }
            
            /// <summary>
            /// Required bool with no DBNull guard. A DBNull value would raise InvalidCastException
            /// instead of StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Exclude {
                get {
                    return ((bool)(this[this.tableReportColumn.ExcludeColumn]));
                }
                set {
                    this[this.tableReportColumn.ExcludeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                get {
                    return ((bool)(this[this.tableReportColumn.IsSelectedColumn]));
                }
                set {
                    this[this.tableReportColumn.IsSelectedColumn] = value;
                }
            }
            
            /// <summary>
            /// Required byte column read with an exact unboxing cast, so the stored value must be a
            /// boxed byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    return ((byte)(this[this.tableReportColumn.ColumnTypeColumn]));
                }
                set {
                    this[this.tableReportColumn.ColumnTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent in a self-relation on the ReportColumn table, which makes the columns a tree.
            /// GetReportColumnRows returns the other direction of the same relation, and the root
            /// rows return null here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow ReportColumnRowParent {
                get {
                    return ((ReportColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportColumn_ReportColumn"])));
                }
                set {
                    // Setting the parent copies its key into this row's foreign-key column.
                    // Assigning a row as its own ancestor would create a cycle within the same
                    // table.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportColumn_ReportColumn"]);
                }
            }
            
            /// <summary>
            /// Parent DictColumn row through FK_ReportColumn_DictColumn. It is null when
            /// IDDictColumn is DBNull or matches no parent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DictColumnRow DictColumnRow {
                get {
                    return ((DictColumnRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportColumn_DictColumn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportColumn_DictColumn"]);
                }
            }
            
            /// <summary>
            /// Parent ComputedField row through FK_ReportColumn_ComputedField, resolved from the
            /// foreign-key value each time it is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldRow ComputedFieldRow {
                get {
                    return ((ComputedFieldRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportColumn_ComputedField"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportColumn_ComputedField"]);
                }
            }
            
            /// <summary>
            /// Owning ReportTable row, which is in turn a child of a ReportRow through
            /// FK_ReportTable_Report.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportTableRow ReportTableRow {
                get {
                    return ((ReportTableRow)(this.GetParentRow(this.Table.ParentRelations["FK_ReportColumn_ReportTable"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ReportColumn_ReportTable"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictColumnNull() {
                // True when IDDictColumn holds DBNull. This is the check to make before reading
                // the typed IDDictColumn property.
                return this.IsNull(this.tableReportColumn.IDDictColumnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictColumnNull() {
                // Stores DBNull in IDDictColumn, which also makes the DictColumnRow navigation
                // find no parent.
                this[this.tableReportColumn.IDDictColumnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDComputedFieldNull() {
                // Guard for the IDComputedField getter.
                return this.IsNull(this.tableReportColumn.IDComputedFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDComputedFieldNull() {
                // Clearing this foreign key breaks the link that the ComputedFieldRow property
                // follows.
                this[this.tableReportColumn.IDComputedFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDViewReportColumnNull() {
                // Guard for the IDViewReportColumn getter.
                return this.IsNull(this.tableReportColumn.IDViewReportColumnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDViewReportColumnNull() {
                this[this.tableReportColumn.IDViewReportColumnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                // Distinguishes a missing Description, stored as DBNull, from an empty string.
                // Only DBNull makes the getter throw.
                return this.IsNull(this.tableReportColumn.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableReportColumn.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupByOrderNull() {
                // Guard for GroupByOrder reads.
                return this.IsNull(this.tableReportColumn.GroupByOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupByOrderNull() {
                this[this.tableReportColumn.GroupByOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupFunctionNull() {
                // Guard for the byte GroupFunction getter.
                return this.IsNull(this.tableReportColumn.GroupFunctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupFunctionNull() {
                this[this.tableReportColumn.GroupFunctionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortNumNull() {
                // Guard for SortNum reads.
                return this.IsNull(this.tableReportColumn.SortNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortNumNull() {
                this[this.tableReportColumn.SortNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortDirectionNull() {
                // Guard for SortDirection, which is the only way to detect its third, unset state.
                return this.IsNull(this.tableReportColumn.SortDirectionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortDirectionNull() {
                this[this.tableReportColumn.SortDirectionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubtotalFunctionNull() {
                // Guard for SubtotalFunction reads.
                return this.IsNull(this.tableReportColumn.SubtotalFunctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubtotalFunctionNull() {
                this[this.tableReportColumn.SubtotalFunctionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Child columns in the self-relation, meaning the rows whose parent link points at
            /// this row. It returns an empty array for a leaf and also when the relation is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportColumnRow[] GetReportColumnRows() {
                if ((this.Table.ChildRelations["FK_ReportColumn_ReportColumn"] == null)) {
                    return new ReportColumnRow[0];
                }
                else {
                    return ((ReportColumnRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportColumn_ReportColumn"])));
                }
            }
            
            /// <summary>
            /// ReportRelationDetails points at ReportColumn through two relations, so the method
            /// name includes the relation to choose one. This one follows the Primary side.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow[] GetReportRelationDetailsRowsByFK_ReportRelationDetails_ReportColumn_Primary() {
                if ((this.Table.ChildRelations["FK_ReportRelationDetails_ReportColumn_Primary"] == null)) {
                    return new ReportRelationDetailsRow[0];
                }
                else {
                    return ((ReportRelationDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportRelationDetails_ReportColumn_Primary"])));
                }
            }
            
            /// <summary>
            /// Follows the Secondary relation. A single column can appear on both sides, so
            /// combining the two results can list the same detail row twice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportRelationDetailsRow[] GetReportRelationDetailsRowsByFK_ReportRelationDetails_ReportColumn_Secondary() {
                if ((this.Table.ChildRelations["FK_ReportRelationDetails_ReportColumn_Secondary"] == null)) {
                    return new ReportRelationDetailsRow[0];
                }
                else {
                    return ((ReportRelationDetailsRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportRelationDetails_ReportColumn_Secondary"])));
                }
            }
            
            /// <summary>
            /// ReportCriteria references ReportColumn through three relations. This one returns the
            /// criteria linked through FK_ReportCriteria_ReportColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_ReportColumn() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_ReportColumn"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_ReportColumn"])));
                }
            }
            
            /// <summary>
            /// Criteria rows linked through FK_ReportCriteria_ReportColumnList. They can differ
            /// from those of the other two ReportCriteria relations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_ReportColumnList() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_ReportColumnList"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_ReportColumnList"])));
                }
            }
            
            /// <summary>
            /// Criteria rows linked through FK_ReportCriteria_ReportColumnValue, with the same
            /// empty-array fallback as the other child getters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReportCriteriaRow[] GetReportCriteriaRowsByFK_ReportCriteria_ReportColumnValue() {
                if ((this.Table.ChildRelations["FK_ReportCriteria_ReportColumnValue"] == null)) {
                    return new ReportCriteriaRow[0];
                }
                else {
                    return ((ReportCriteriaRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ReportCriteria_ReportColumnValue"])));
                }
            }
            
            /// <summary>
            /// ComputedFieldReportColumn rows that reference this column, through
            /// FK_ComputedFieldReportColumn_ReportColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComputedFieldReportColumnRow[] GetComputedFieldReportColumnRows() {
                if ((this.Table.ChildRelations["FK_ComputedFieldReportColumn_ReportColumn"] == null)) {
                    return new ComputedFieldReportColumnRow[0];
                }
                else {
                    return ((ComputedFieldReportColumnRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ComputedFieldReportColumn_ReportColumn"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleRow : global::System.Data.DataRow
        {
            
            /// <summary>
            /// Typed owning-table reference set in the constructor and used by every column
            /// accessor in ScheduleRow.
            /// </summary>
            private ScheduleDataTable tableSchedule;
            
            /// <summary>
            /// Only the framework's DataRowBuilder can create a row, so schedule rows come from the
            /// table's row factory.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                // The cast fails unless the row's table is a ScheduleDataTable, which keeps
                // tableSchedule non-null for the accessors below.
                this.tableSchedule = ((ScheduleDataTable)(this.Table));
            }
            
            /// <summary>
            /// Required int read without a DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDSchedule
            {
                get
                {
                    return ((int)(this[this.tableSchedule.IDScheduleColumn]));
                }
                set
                {
                    this[this.tableSchedule.IDScheduleColumn] = value;
                }
            }
            
            /// <summary>
            /// Required string with no try/catch. If the column held DBNull, the cast to string
            /// would throw InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName
            {
                get
                {
                    return ((string)(this[this.tableSchedule.LPNameColumn]));
                }
                set
                {
                    this[this.tableSchedule.LPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required string column read without a guard, in the same way as LPName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName
            {
                get
                {
                    return ((string)(this[this.tableSchedule.UserNameColumn]));
                }
                set
                {
                    this[this.tableSchedule.UserNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required string column read without a guard, in the same way as LPName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaskName
            {
                get
                {
                    return ((string)(this[this.tableSchedule.TaskNameColumn]));
                }
                set
                {
                    this[this.tableSchedule.TaskNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Required DateTime. Unlike EndDate, it has no IsNull or SetNull pair, so a value must
            /// always be present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate
            {
                get
                {
                    return ((global::System.DateTime)(this[this.tableSchedule.StartDateColumn]));
                }
                set
                {
                    this[this.tableSchedule.StartDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Optional DateTime. Check IsEndDateNull first, because an open-ended schedule keeps
            /// DBNull here and the getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableSchedule.EndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDate\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.EndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable short. The unboxing cast needs a boxed Int16, so an Int32 stored here fails
            /// even when the number would fit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MDayIndex
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableSchedule.MDayIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'MDayIndex\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.MDayIndexColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable byte read with an exact unboxing cast and guarded by IsWDaysNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WDays
            {
                get
                {
                    try
                    {
                        return ((byte)(this[this.tableSchedule.WDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'WDays\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.WDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int paired with RepeatTaskEveryUnit. Both come from separate columns with
            /// separate DBNull states.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RepeatTaskEvery
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSchedule.RepeatTaskEveryColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RepeatTaskEvery\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.RepeatTaskEveryColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int stored in its own column, independent of the RepeatTaskEvery value it
            /// pairs with.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RepeatTaskEveryUnit
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSchedule.RepeatTaskEveryUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RepeatTaskEveryUnit\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.RepeatTaskEveryUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int paired with RepeatForADurationOfUnit. Each can be DBNull on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RepeatForADurationOf
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSchedule.RepeatForADurationOfColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RepeatForADurationOf\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.RepeatForADurationOfColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable int unit column for RepeatForADurationOf, read with the same
            /// StrongTypingException conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RepeatForADurationOfUnit
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableSchedule.RepeatForADurationOfUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RepeatForADurationOfUnit\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableSchedule.RepeatForADurationOfUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// Required bool read without a guard. A DBNull value would surface as
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RepeatForever
            {
                get
                {
                    return ((bool)(this[this.tableSchedule.RepeatForeverColumn]));
                }
                set
                {
                    this[this.tableSchedule.RepeatForeverColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent User row through FK_Schedule_User. It returns null when no User row has a
            /// matching key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UserRow UserRow
            {
                get
                {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_Schedule_User"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Schedule_User"]);
                }
            }
            
            /// <summary>
            /// Parent LP row through FK_Schedule_LP, resolved from this row's foreign-key values on
            /// each read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LPRow LPRow
            {
                get
                {
                    return ((LPRow)(this.GetParentRow(this.Table.ParentRelations["FK_Schedule_LP"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Schedule_LP"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateNull()
            {
                // True when EndDate holds DBNull. Call it before the EndDate getter.
                return this.IsNull(this.tableSchedule.EndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateNull()
            {
                // Stores DBNull in EndDate, after which IsEndDateNull returns true and the EndDate
                // getter throws.
                this[this.tableSchedule.EndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDayIndexNull()
            {
                // Guard for the short MDayIndex getter.
                return this.IsNull(this.tableSchedule.MDayIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDayIndexNull()
            {
                // Clears MDayIndex to DBNull.
                this[this.tableSchedule.MDayIndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWDaysNull()
            {
                // True when WDays holds DBNull. Only then does the WDays getter raise
                // StrongTypingException.
                return this.IsNull(this.tableSchedule.WDaysColumn);
            }
        }
    }
}
#pragma warning restore 1591
