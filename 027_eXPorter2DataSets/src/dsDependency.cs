/*
 * Typed row classes for several tables of the dsDependency DataSet turn the untyped DataRow
 * indexer into named properties. Most row classes cache their owning typed table, cast once from
 * this.Table in an internal constructor that receives a DataRowBuilder, and each property reaches
 * its column through that cached table. Getters for nullable columns catch the
 * InvalidCastException raised by a DBNull value and rethrow it as a StrongTypingException.
 * Matching IsXNull and SetXNull methods let callers test for DBNull before reading, or store it.
 * Rows of two tables are linked through a relation named "FK_LPLine_LP", which is looked up by
 * name in both directions. Warning 1591, about missing XML doc comments on visible members, is
 * turned off here and turned back on at the end.
 */
#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    public partial class dsDependency : global::System.Data.DataSet {
        public partial class DEP_ReportColumn_ReportRow : global::System.Data.DataRow {
            /// <summary>
            /// Reports whether DateModified holds DBNull. IsNull is given the DataColumn object
            /// from the cached typed table, so no lookup by column name takes place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.DateModifiedColumn);
            }
            /// <summary>
            /// Clears DateModified by storing Convert.DBNull, which is the same object as
            /// DBNull.Value. If the column does not allow DBNull, the row rejects the value with a
            /// NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDEP_ReportColumn_Report.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// DBNull test for ViewName. An empty string counts as a value here, so only a missing
            /// view name makes this return true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.ViewNameColumn);
            }
            /// <summary>
            /// Marks ViewName as missing. IsViewNameNull returns true until a string is stored in
            /// the column again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_ReportColumn_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// True when EPName holds DBNull rather than a string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.EPNameColumn);
            }
            /// <summary>
            /// Resets EPName to DBNull, so later IsEPNameNull calls return true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_ReportColumn_Report.EPNameColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// True when EPOwner holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPOwnerNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.EPOwnerColumn);
            }
            /// <summary>
            /// Stores DBNull in EPOwner through the same column object that IsEPOwnerNull checks,
            /// so the two methods always agree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPOwnerNull() {
                this[this.tableDEP_ReportColumn_Report.EPOwnerColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// True when DepColumnDesc holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepColumnDescNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.DepColumnDescColumn);
            }
            /// <summary>
            /// Resets DepColumnDesc to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepColumnDescNull() {
                this[this.tableDEP_ReportColumn_Report.DepColumnDescColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// True when DepReportTableName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepReportTableNameNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.DepReportTableNameColumn);
            }
            /// <summary>
            /// Resets DepReportTableName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepReportTableNameNull() {
                this[this.tableDEP_ReportColumn_Report.DepReportTableNameColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// True when ColumnDesc holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnDescNull() {
                return this.IsNull(this.tableDEP_ReportColumn_Report.ColumnDescColumn);
            }
            /// <summary>
            /// Resets ColumnDesc to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnDescNull() {
                this[this.tableDEP_ReportColumn_Report.ColumnDescColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportTablesToAddColumnsToRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning table, kept in its typed form so that every property can reach its column
            /// objects without casting this.Table again.
            /// </summary>
            private DEP_ReportTablesToAddColumnsToDataTable tableDEP_ReportTablesToAddColumnsTo;
            
            /// <summary>
            /// Internal, because only the DataTable can supply a DataRowBuilder. The cast below
            /// throws InvalidCastException if the builder belongs to a table of any other type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportTablesToAddColumnsToRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_ReportTablesToAddColumnsTo = ((DEP_ReportTablesToAddColumnsToDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter unboxes directly to int with no try block. A DBNull value therefore
            /// surfaces as a plain InvalidCastException, not as a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableDEP_ReportTablesToAddColumnsTo.IDReportTableColumn]));
                }
                set {
                    // The setter boxes the int and hands it to the DataRow indexer, which applies
                    // the column's constraints and raises the row change events.
                    this[this.tableDEP_ReportTablesToAddColumnsTo.IDReportTableColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportColumnsToAddRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table, used to reach the IDReportColumn, Description and ColumnType
            /// columns.
            /// </summary>
            private DEP_ReportColumnsToAddDataTable tableDEP_ReportColumnsToAdd;
            
            /// <summary>
            /// Casts the table once at construction, so later property calls do no type checks on
            /// the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportColumnsToAddRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_ReportColumnsToAdd = ((DEP_ReportColumnsToAddDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded int read: reading a DBNull value throws InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    return ((int)(this[this.tableDEP_ReportColumnsToAdd.IDReportColumnColumn]));
                }
                set {
                    this[this.tableDEP_ReportColumnsToAdd.IDReportColumnColumn] = value;
                }
            }
            
            /// <summary>
            /// Description may hold DBNull. Call IsDescriptionNull first, because reading DBNull
            /// makes the string cast fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableDEP_ReportColumnsToAdd.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows the failed cast as a StrongTypingException whose message names
                        // both the column and the table, and keeps the original exception as its
                        // inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'DEP_ReportColumnsToAdd\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportColumnsToAdd.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed as byte. The cast succeeds only when the stored object is exactly a boxed
            /// byte: a boxed int holding 3, for example, still throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    return ((byte)(this[this.tableDEP_ReportColumnsToAdd.ColumnTypeColumn]));
                }
                set {
                    this[this.tableDEP_ReportColumnsToAdd.ColumnTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Test this before reading Description to avoid the StrongTypingException thrown for
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableDEP_ReportColumnsToAdd.DescriptionColumn);
            }
            
            /// <summary>
            /// Clears Description to DBNull. Description is the only column of this row with a null
            /// helper pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableDEP_ReportColumnsToAdd.DescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_ReportTablesToAddDictColumnsToRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the IDReportTable and IDDictTable columns.
            /// </summary>
            private DEP_ReportTablesToAddDictColumnsToDataTable tableDEP_ReportTablesToAddDictColumnsTo;
            
            /// <summary>
            /// Caches the typed table. A row built for another table type fails this cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_ReportTablesToAddDictColumnsToRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_ReportTablesToAddDictColumnsTo = ((DEP_ReportTablesToAddDictColumnsToDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded int read of IDReportTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    return ((int)(this[this.tableDEP_ReportTablesToAddDictColumnsTo.IDReportTableColumn]));
                }
                set {
                    this[this.tableDEP_ReportTablesToAddDictColumnsTo.IDReportTableColumn] = value;
                }
            }
            
            /// <summary>
            /// IDDictTable may be DBNull. Reading it then throws StrongTypingException rather than
            /// returning a default such as 0, so check IsIDDictTableNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictTable {
                get {
                    try {
                        return ((int)(this[this.tableDEP_ReportTablesToAddDictColumnsTo.IDDictTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wraps the InvalidCastException from unboxing DBNull. The message is
                        // joined from two string literals.
                        throw new global::System.Data.StrongTypingException("The value for column \'IDDictTable\' in table \'DEP_ReportTablesToAddDictColumnsTo\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_ReportTablesToAddDictColumnsTo.IDDictTableColumn] = value;
                }
            }
            
            /// <summary>
            /// True when this row has no IDDictTable value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDDictTableNull() {
                return this.IsNull(this.tableDEP_ReportTablesToAddDictColumnsTo.IDDictTableColumn);
            }
            
            /// <summary>
            /// Stores DBNull in IDDictTable. After this, the IDDictTable getter throws until an int
            /// is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDDictTableNull() {
                this[this.tableDEP_ReportTablesToAddDictColumnsTo.IDDictTableColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_DictColumnsToAddRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the four columns of this row.
            /// </summary>
            private DEP_DictColumnsToAddDataTable tableDEP_DictColumnsToAdd;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictColumnsToAddRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_DictColumnsToAdd = ((DEP_DictColumnsToAddDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded int read of IDDictColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDDictColumn {
                get {
                    return ((int)(this[this.tableDEP_DictColumnsToAdd.IDDictColumnColumn]));
                }
                set {
                    this[this.tableDEP_DictColumnsToAdd.IDDictColumnColumn] = value;
                }
            }
            
            /// <summary>
            /// No try block and no null helpers for Description here. A DBNull value makes the
            /// string cast throw a raw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableDEP_DictColumnsToAdd.DescriptionColumn]));
                }
                set {
                    this[this.tableDEP_DictColumnsToAdd.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Unguarded int read of DataType. Only the column decides which numbers it may hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataType {
                get {
                    return ((int)(this[this.tableDEP_DictColumnsToAdd.DataTypeColumn]));
                }
                set {
                    this[this.tableDEP_DictColumnsToAdd.DataTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// MaxLength may be DBNull. The getter then throws StrongTypingException, so test
            /// IsMaxLengthNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxLength {
                get {
                    try {
                        return ((int)(this[this.tableDEP_DictColumnsToAdd.MaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxLength\' in table \'DEP_DictColumnsToAdd\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_DictColumnsToAdd.MaxLengthColumn] = value;
                }
            }
            
            /// <summary>
            /// True when MaxLength holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxLengthNull() {
                return this.IsNull(this.tableDEP_DictColumnsToAdd.MaxLengthColumn);
            }
            
            /// <summary>
            /// Clears MaxLength to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxLengthNull() {
                this[this.tableDEP_DictColumnsToAdd.MaxLengthColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Variable_ReportRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the EPName, ViewName and DictName columns.
            /// </summary>
            private DEP_Variable_ReportDataTable tableDEP_Variable_Report;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Variable_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_Variable_Report = ((DEP_Variable_ReportDataTable)(this.Table));
            }
            
            /// <summary>
            /// EPName may be DBNull. Reading it then throws StrongTypingException, so check
            /// IsEPNameNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Variable_Report.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_Variable_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Variable_Report.EPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// ViewName follows the same pattern: DBNull raises StrongTypingException, and
            /// IsViewNameNull guards the read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_Variable_Report.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_Variable_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_Variable_Report.ViewNameColumn] = value;
                }
            }
            
            /// <summary>
            /// DictName has no guard. DBNull here makes the cast throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableDEP_Variable_Report.DictNameColumn]));
                }
                set {
                    this[this.tableDEP_Variable_Report.DictNameColumn] = value;
                }
            }
            
            /// <summary>
            /// True when EPName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_Variable_Report.EPNameColumn);
            }
            
            /// <summary>
            /// Clears EPName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_Variable_Report.EPNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ViewName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_Variable_Report.ViewNameColumn);
            }
            
            /// <summary>
            /// Clears ViewName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_Variable_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_View_ReportRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the ViewName and EPName columns.
            /// </summary>
            private DEP_View_ReportDataTable tableDEP_View_Report;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_View_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_View_Report = ((DEP_View_ReportDataTable)(this.Table));
            }
            
            /// <summary>
            /// ViewName may be DBNull. The getter wraps the failed cast in StrongTypingException,
            /// so test IsViewNameNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_View_Report.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_View_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_View_Report.ViewNameColumn] = value;
                }
            }
            
            /// <summary>
            /// EPName is guarded the same way, and IsEPNameNull tests it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_View_Report.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_View_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_View_Report.EPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// True when ViewName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_View_Report.ViewNameColumn);
            }
            
            /// <summary>
            /// Clears ViewName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_View_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when EPName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_View_Report.EPNameColumn);
            }
            
            /// <summary>
            /// Clears EPName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_View_Report.EPNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_VariableUsageRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the nine columns of this row.
            /// </summary>
            private DEP_VariableUsageDataTable tableDEP_VariableUsage;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_VariableUsageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_VariableUsage = ((DEP_VariableUsageDataTable)(this.Table));
            }
            
            /// <summary>
            /// EPName may be DBNull, and reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.EPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// ViewName may be DBNull, and reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.ViewNameColumn] = value;
                }
            }
            
            /// <summary>
            /// IDReport has no guard. DBNull yields a raw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReport {
                get {
                    return ((int)(this[this.tableDEP_VariableUsage.IDReportColumn]));
                }
                set {
                    this[this.tableDEP_VariableUsage.IDReportColumn] = value;
                }
            }
            
            /// <summary>
            /// EPTypeName may be DBNull, and IsEPTypeNameNull guards the read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPTypeName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.EPTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPTypeName\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.EPTypeNameColumn] = value;
                }
            }
            
            /// <summary>
            /// DictName has no guard and no null helpers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableDEP_VariableUsage.DictNameColumn]));
                }
                set {
                    this[this.tableDEP_VariableUsage.DictNameColumn] = value;
                }
            }
            
            /// <summary>
            /// DateCreated is unboxed to DateTime with no guard. A DBNull value throws
            /// InvalidCastException instead of returning DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateCreated {
                get {
                    return ((global::System.DateTime)(this[this.tableDEP_VariableUsage.DateCreatedColumn]));
                }
                set {
                    this[this.tableDEP_VariableUsage.DateCreatedColumn] = value;
                }
            }
            
            /// <summary>
            /// DateModified may be DBNull. Because DateTime is a value type it cannot hold null, so
            /// the getter throws StrongTypingException and IsDateModifiedNull must be checked
            /// first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateModified {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableDEP_VariableUsage.DateModifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateModified\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.DateModifiedColumn] = value;
                }
            }
            
            /// <summary>
            /// CreatorName may be DBNull, and reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.CreatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreatorName\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.CreatorNameColumn] = value;
                }
            }
            
            /// <summary>
            /// ModificatorName may be DBNull, and reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModificatorName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.ModificatorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModificatorName\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.ModificatorNameColumn] = value;
                }
            }
            
            /// <summary>
            /// EPOwner may be DBNull, and reading it then throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPOwner {
                get {
                    try {
                        return ((string)(this[this.tableDEP_VariableUsage.EPOwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPOwner\' in table \'DEP_VariableUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_VariableUsage.EPOwnerColumn] = value;
                }
            }
            
            /// <summary>
            /// True when EPName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_VariableUsage.EPNameColumn);
            }
            
            /// <summary>
            /// Clears EPName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_VariableUsage.EPNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ViewName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_VariableUsage.ViewNameColumn);
            }
            
            /// <summary>
            /// Clears ViewName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_VariableUsage.ViewNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when EPTypeName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPTypeNameNull() {
                return this.IsNull(this.tableDEP_VariableUsage.EPTypeNameColumn);
            }
            
            /// <summary>
            /// Clears EPTypeName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPTypeNameNull() {
                this[this.tableDEP_VariableUsage.EPTypeNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when DateModified holds DBNull. Call it before the DateModified getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDateModifiedNull() {
                return this.IsNull(this.tableDEP_VariableUsage.DateModifiedColumn);
            }
            
            /// <summary>
            /// Clears DateModified to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDateModifiedNull() {
                this[this.tableDEP_VariableUsage.DateModifiedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when CreatorName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreatorNameNull() {
                return this.IsNull(this.tableDEP_VariableUsage.CreatorNameColumn);
            }
            
            /// <summary>
            /// Clears CreatorName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreatorNameNull() {
                this[this.tableDEP_VariableUsage.CreatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ModificatorName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModificatorNameNull() {
                return this.IsNull(this.tableDEP_VariableUsage.ModificatorNameColumn);
            }
            
            /// <summary>
            /// Clears ModificatorName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModificatorNameNull() {
                this[this.tableDEP_VariableUsage.ModificatorNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when EPOwner holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPOwnerNull() {
                return this.IsNull(this.tableDEP_VariableUsage.EPOwnerColumn);
            }
            
            /// <summary>
            /// Clears EPOwner to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPOwnerNull() {
                this[this.tableDEP_VariableUsage.EPOwnerColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_LPRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table. This row is the parent side of the "FK_LPLine_LP" relation.
            /// </summary>
            private DEP_EP_LPDataTable tableDEP_EP_LP;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_LPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_EP_LP = ((DEP_EP_LPDataTable)(this.Table));
            }
            
            /// <summary>
            /// LPName has no guard. A DBNull value throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableDEP_EP_LP.LPNameColumn]));
                }
                set {
                    this[this.tableDEP_EP_LP.LPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the schedule rows linked to this row through "FK_LPLine_LP". The returned
            /// array is empty, not null, when nothing can be found.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_VarRuntime_LPScheduleRow[] GetDEP_VarRuntime_LPScheduleRows() {
                // The relation is looked up by name on every call. The string indexer of
                // DataRelationCollection yields null for an unknown name, and in that case an
                // empty array is returned instead of calling GetChildRows with null.
                if ((this.Table.ChildRelations["FK_LPLine_LP"] == null)) {
                    return new DEP_VarRuntime_LPScheduleRow[0];
                }
                else {
                    // GetChildRows finds the child rows whose foreign key values match this row's
                    // key. The array cast throws InvalidCastException unless the array's element
                    // type is DEP_VarRuntime_LPScheduleRow.
                    return ((DEP_VarRuntime_LPScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_LPLine_LP"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_VarRuntime_LPScheduleRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table. This row is the child side of "FK_LPLine_LP".
            /// </summary>
            private DEP_VarRuntime_LPScheduleDataTable tableDEP_VarRuntime_LPSchedule;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_VarRuntime_LPScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_VarRuntime_LPSchedule = ((DEP_VarRuntime_LPScheduleDataTable)(this.Table));
            }
            
            /// <summary>
            /// LPName has no guard. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LPName {
                get {
                    return ((string)(this[this.tableDEP_VarRuntime_LPSchedule.LPNameColumn]));
                }
                set {
                    this[this.tableDEP_VarRuntime_LPSchedule.LPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates "FK_LPLine_LP" upward to the matching DEP_EP_LPRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEP_EP_LPRow DEP_EP_LPRow {
                get {
                    // GetParentRow returns null when no parent row matches this row's foreign key
                    // values. The cast to the typed row passes null through unchanged.
                    return ((DEP_EP_LPRow)(this.GetParentRow(this.Table.ParentRelations["FK_LPLine_LP"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's foreign key
                    // columns. The link is therefore held by key values, not by an object
                    // reference.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_LPLine_LP"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_LP_DashRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the DashboardName column.
            /// </summary>
            private DEP_LP_DashDataTable tableDEP_LP_Dash;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_LP_DashRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_LP_Dash = ((DEP_LP_DashDataTable)(this.Table));
            }
            
            /// <summary>
            /// DashboardName has no guard. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DashboardName {
                get {
                    return ((string)(this[this.tableDEP_LP_Dash.DashboardNameColumn]));
                }
                set {
                    this[this.tableDEP_LP_Dash.DashboardNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_Dict_UserRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the UserName column.
            /// </summary>
            private DEP_Dict_UserDataTable tableDEP_Dict_User;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_Dict_UserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_Dict_User = ((DEP_Dict_UserDataTable)(this.Table));
            }
            
            /// <summary>
            /// UserName has no guard. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableDEP_Dict_User.UserNameColumn]));
                }
                set {
                    this[this.tableDEP_Dict_User.UserNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EP_ReportRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the DictName, EPName and ViewName columns.
            /// </summary>
            private DEP_EP_ReportDataTable tableDEP_EP_Report;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_EP_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_EP_Report = ((DEP_EP_ReportDataTable)(this.Table));
            }
            
            /// <summary>
            /// DictName has no guard. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableDEP_EP_Report.DictNameColumn]));
                }
                set {
                    this[this.tableDEP_EP_Report.DictNameColumn] = value;
                }
            }
            
            /// <summary>
            /// EPName may be DBNull. The getter then throws StrongTypingException, and IsEPNameNull
            /// guards it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EP_Report.EPNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EPName\' in table \'DEP_EP_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EP_Report.EPNameColumn] = value;
                }
            }
            
            /// <summary>
            /// ViewName may be DBNull. The getter then throws StrongTypingException, and
            /// IsViewNameNull guards it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewName {
                get {
                    try {
                        return ((string)(this[this.tableDEP_EP_Report.ViewNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewName\' in table \'DEP_EP_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEP_EP_Report.ViewNameColumn] = value;
                }
            }
            
            /// <summary>
            /// True when EPName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEPNameNull() {
                return this.IsNull(this.tableDEP_EP_Report.EPNameColumn);
            }
            
            /// <summary>
            /// Clears EPName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEPNameNull() {
                this[this.tableDEP_EP_Report.EPNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when ViewName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewNameNull() {
                return this.IsNull(this.tableDEP_EP_Report.ViewNameColumn);
            }
            
            /// <summary>
            /// Clears ViewName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewNameNull() {
                this[this.tableDEP_EP_Report.ViewNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_DictAfterUserGroupChangeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed owning table for the DictName and EPName columns.
            /// </summary>
            private DEP_DictAfterUserGroupChangeDataTable tableDEP_DictAfterUserGroupChange;
            
            /// <summary>
            /// Caches the typed table once, at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEP_DictAfterUserGroupChangeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEP_DictAfterUserGroupChange = ((DEP_DictAfterUserGroupChangeDataTable)(this.Table));
            }
            
            /// <summary>
            /// DictName has no guard. DBNull throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictName {
                get {
                    return ((string)(this[this.tableDEP_DictAfterUserGroupChange.DictNameColumn]));
                }
                set {
                    this[this.tableDEP_DictAfterUserGroupChange.DictNameColumn] = value;
                }
            }
            
            /// <summary>
            /// EPName has no guard and no null helpers in this row type, unlike the EPName
            /// properties of the other row classes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EPName {
                get {
                    return ((string)(this[this.tableDEP_DictAfterUserGroupChange.EPNameColumn]));
                }
                set {
                    this[this.tableDEP_DictAfterUserGroupChange.EPNameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEP_EPAfterUserGroupChangeRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Field holding the typed owning table of this row type.
            /// </summary>
            private DEP_EPAfterUserGroupChangeDataTable tableDEP_EPAfterUserGroupChange;
        }
    }
}
#pragma warning restore 1591
