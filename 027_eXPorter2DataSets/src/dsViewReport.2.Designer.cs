#pragma warning disable 1591

namespace eXPorter2DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsViewReport : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OwnEPListDataTable : global::System.Data.TypedTableBase<OwnEPListRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDReportColumn {
                get {
                    return this.columnIDReport;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LPNameColumn {
                get {
                    return this.columnLPName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreatorNameColumn {
                get {
                    return this.columnCreatorName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRow this[int index] {
                get {
                    return ((OwnEPListRow)(this.Rows[index]));
                }
            }
            
            public event OwnEPListRowChangeEventHandler OwnEPListRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.la += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.la -= value;
                }
            }
            
            public event OwnEPListRowChangeEventHandler OwnEPListRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lb += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lb -= value;
                }
            }
            
            public event OwnEPListRowChangeEventHandler OwnEPListRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.lc += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.lc -= value;
                }
            }
            
            public event OwnEPListRowChangeEventHandler OwnEPListRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ld += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ld -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOwnEPListRow(OwnEPListRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRow AddOwnEPListRow(string EPName, string Owner, System.DateTime DateCreated, System.DateTime DateModified, string EPTypeName, string DictName, string LPName, string CreatorName) {
                OwnEPListRow rowOwnEPListRow = ((OwnEPListRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EPName,
                        Owner,
                        DateCreated,
                        DateModified,
                        EPTypeName,
                        DictName,
                        null,
                        LPName,
                        CreatorName};
                rowOwnEPListRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOwnEPListRow);
                return rowOwnEPListRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRow FindByIDReport(int IDReport) {
                return ((OwnEPListRow)(this.Rows.Find(new object[] {
                            IDReport})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OwnEPListDataTable cln = ((OwnEPListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OwnEPListDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEPName = base.Columns["EPName"];
                this.columnOwner = base.Columns["Owner"];
                this.columnDateCreated = base.Columns["DateCreated"];
                this.columnDateModified = base.Columns["DateModified"];
                this.columnEPTypeName = base.Columns["EPTypeName"];
                this.columnDictName = base.Columns["DictName"];
                this.columnIDReport = base.Columns["IDReport"];
                this.columnLPName = base.Columns["LPName"];
                this.columnCreatorName = base.Columns["CreatorName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEPName = new global::System.Data.DataColumn("EPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPName);
                this.columnOwner = new global::System.Data.DataColumn("Owner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwner);
                this.columnDateCreated = new global::System.Data.DataColumn("DateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new global::System.Data.DataColumn("DateModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnEPTypeName = new global::System.Data.DataColumn("EPTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEPTypeName);
                this.columnDictName = new global::System.Data.DataColumn("DictName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDictName);
                this.columnIDReport = new global::System.Data.DataColumn("IDReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDReport);
                this.columnLPName = new global::System.Data.DataColumn("LPName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLPName);
                this.columnCreatorName = new global::System.Data.DataColumn("CreatorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatorName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDReport}, true));
                this.columnEPName.AllowDBNull = false;
                this.columnEPName.MaxLength = 200;
                this.columnOwner.MaxLength = 50;
                this.columnDateCreated.AllowDBNull = false;
                this.columnEPTypeName.MaxLength = 50;
                this.columnDictName.AllowDBNull = false;
                this.columnDictName.MaxLength = 256;
                this.columnIDReport.AutoIncrement = true;
                this.columnIDReport.AutoIncrementSeed = -1;
                this.columnIDReport.AutoIncrementStep = -1;
                this.columnIDReport.AllowDBNull = false;
                this.columnIDReport.ReadOnly = true;
                this.columnIDReport.Unique = true;
                this.columnLPName.ReadOnly = true;
                this.columnLPName.MaxLength = 2147483647;
                this.columnCreatorName.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OwnEPListRow NewOwnEPListRow() {
                return ((OwnEPListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OwnEPListRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OwnEPListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.lb != null)) {
                    this.lb(this, new OwnEPListRowChangeEvent(((OwnEPListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.la != null)) {
                    this.la(this, new OwnEPListRowChangeEvent(((OwnEPListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ld != null)) {
                    this.ld(this, new OwnEPListRowChangeEvent(((OwnEPListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.lc != null)) {
                    this.lc(this, new OwnEPListRowChangeEvent(((OwnEPListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOwnEPListRow(OwnEPListRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsViewReport ds = new dsViewReport();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "OwnEPListDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewReportItemRow : global::System.Data.DataRow {
            
            private ViewReportItemDataTable tableViewReportItem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewReportItem = ((ViewReportItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDItem {
                get {
                    return ((int)(this[this.tableViewReportItem.IDItemColumn]));
                }
                set {
                    this[this.tableViewReportItem.IDItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableSchema {
                get {
                    try {
                        return ((string)(this[this.tableViewReportItem.TableSchemaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableSchema\' in table \'ViewReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItem.TableSchemaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableViewReportItem.NameColumn]));
                }
                set {
                    this[this.tableViewReportItem.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableViewReportItem.DescriptionColumn]));
                }
                set {
                    this[this.tableViewReportItem.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsView {
                get {
                    return ((bool)(this[this.tableViewReportItem.IsViewColumn]));
                }
                set {
                    this[this.tableViewReportItem.IsViewColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportTable {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItem.IDReportTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportTable\' in table \'ViewReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItem.IDReportTableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DictTableName {
                get {
                    try {
                        return ((string)(this[this.tableViewReportItem.DictTableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DictTableName\' in table \'ViewReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItem.DictTableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableSchemaNull() {
                return this.IsNull(this.tableViewReportItem.TableSchemaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableSchemaNull() {
                this[this.tableViewReportItem.TableSchemaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDReportTableNull() {
                return this.IsNull(this.tableViewReportItem.IDReportTableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDReportTableNull() {
                this[this.tableViewReportItem.IDReportTableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDictTableNameNull() {
                return this.IsNull(this.tableViewReportItem.DictTableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDictTableNameNull() {
                this[this.tableViewReportItem.DictTableNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewReportItemColumnRow : global::System.Data.DataRow {
            
            private ViewReportItemColumnDataTable tableViewReportItemColumn;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewReportItemColumnRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewReportItemColumn = ((ViewReportItemColumnDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableViewReportItemColumn.DescriptionColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupByOrder {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.GroupByOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupByOrder\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.GroupByOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte GroupFunction {
                get {
                    try {
                        return ((byte)(this[this.tableViewReportItemColumn.GroupFunctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupFunction\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.GroupFunctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortNum {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.SortNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortNum\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.SortNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SortDirection {
                get {
                    try {
                        return ((bool)(this[this.tableViewReportItemColumn.SortDirectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortDirection\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.SortDirectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tableViewReportItemColumn.SequenceColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OutputSequence {
                get {
                    return ((int)(this[this.tableViewReportItemColumn.OutputSequenceColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.OutputSequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SubtotalFunction {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.SubtotalFunctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SubtotalFunction\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.SubtotalFunctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableViewReportItemColumn.NameColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataType {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.DataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataType\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.DataTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxLength {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.MaxLengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxLength\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.MaxLengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDColumn {
                get {
                    return ((int)(this[this.tableViewReportItemColumn.IDColumnColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.IDColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableDescription {
                get {
                    try {
                        return ((string)(this[this.tableViewReportItemColumn.TableDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableDescription\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.TableDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComputedField {
                get {
                    return ((bool)(this[this.tableViewReportItemColumn.IsComputedFieldColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.IsComputedFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelected {
                get {
                    return ((bool)(this[this.tableViewReportItemColumn.IsSelectedColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.IsSelectedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Exclude {
                get {
                    return ((bool)(this[this.tableViewReportItemColumn.ExcludeColumn]));
                }
                set {
                    this[this.tableViewReportItemColumn.ExcludeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ColumnType {
                get {
                    try {
                        return ((byte)(this[this.tableViewReportItemColumn.ColumnTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnType\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.ColumnTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDViewReportColumn {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.IDViewReportColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDViewReportColumn\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.IDViewReportColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Formula {
                get {
                    try {
                        return ((string)(this[this.tableViewReportItemColumn.FormulaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Formula\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.FormulaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReplaceNull {
                get {
                    try {
                        return ((bool)(this[this.tableViewReportItemColumn.ReplaceNullColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReplaceNull\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.ReplaceNullColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ForceDataType {
                get {
                    try {
                        return ((bool)(this[this.tableViewReportItemColumn.ForceDataTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ForceDataType\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.ForceDataTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDReportColumn {
                get {
                    try {
                        return ((int)(this[this.tableViewReportItemColumn.IDReportColumnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDReportColumn\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.IDReportColumnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUsedInDrilldowns {
                get {
                    try {
                        return ((bool)(this[this.tableViewReportItemColumn.IsUsedInDrilldownsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsUsedInDrilldowns\' in table \'ViewReportItemColumn\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewReportItemColumn.IsUsedInDrilldownsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupByOrderNull() {
                return this.IsNull(this.tableViewReportItemColumn.GroupByOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupByOrderNull() {
                this[this.tableViewReportItemColumn.GroupByOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupFunctionNull() {
                return this.IsNull(this.tableViewReportItemColumn.GroupFunctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupFunctionNull() {
                this[this.tableViewReportItemColumn.GroupFunctionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortNumNull() {
                return this.IsNull(this.tableViewReportItemColumn.SortNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortNumNull() {
                this[this.tableViewReportItemColumn.SortNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortDirectionNull() {
                return this.IsNull(this.tableViewReportItemColumn.SortDirectionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortDirectionNull() {
                this[this.tableViewReportItemColumn.SortDirectionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubtotalFunctionNull() {
                return this.IsNull(this.tableViewReportItemColumn.SubtotalFunctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubtotalFunctionNull() {
                this[this.tableViewReportItemColumn.SubtotalFunctionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableViewReportItemColumn.DataTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataTypeNull() {
                this[this.tableViewReportItemColumn.DataTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxLengthNull() {
                return this.IsNull(this.tableViewReportItemColumn.MaxLengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxLengthNull() {
                this[this.tableViewReportItemColumn.MaxLengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableDescriptionNull() {
                return this.IsNull(this.tableViewReportItemColumn.TableDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableDescriptionNull() {
                this[this.tableViewReportItemColumn.TableDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnTypeNull() {
                return this.IsNull(this.tableViewReportItemColumn.ColumnTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnTypeNull() {
                this[this.tableViewReportItemColumn.ColumnTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDViewReportColumnNull() {
                return this.IsNull(this.tableViewReportItemColumn.IDViewReportColumnColumn);
            }
        }
    }
}

#pragma warning restore 1591
