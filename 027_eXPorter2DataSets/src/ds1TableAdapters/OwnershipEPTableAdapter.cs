/*
 * Reads and writes rows of the OwnershipEP table, which pairs a report id (EPIDReport) with a user
 * name, through the shared TableAdapterBase plumbing. CommandTexts supplies an indexed list of
 * queries, and each public method picks its query by index: Fill and GetData use 0, InsertQuery
 * uses 1, DeleteByEPIDReport uses 2 and GetDataByDetails uses 3. InitAdapter maps the columns and
 * sets the adapter's delete, insert and update commands. The Update overloads use those commands
 * when saving changed rows of the typed ds2 table.
 */
using System.Data.SqlClient;


#pragma warning disable 1591

namespace eXPorter2DataSets.ds1TableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class OwnershipEPTableAdapter : global::eXPorter2DataSets.TableAdapterBase {
        
        /// <summary>
        /// The order of this array matters: the index literals in the methods below refer to these
        /// positions, so inserting or reordering a query shifts them all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT EPIDReport, UserName FROM dbo.[OwnershipEP]",
                    "INSERT INTO dbo.OwnershipEP (EPIDReport, UserName) VALUES (@idReport, @userName)",
                    "DELETE FROM dbo.OwnershipEP WHERE (EPIDReport = @epidReport)",
                    "SELECT * FROM dbo.OwnershipEP WHERE (UserName = @userName) AND (EPIDReport = @epidReport)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            // Maps the source table OwnershipEP and its two columns onto the typed table, so
            // filled and saved rows line up by column name.
            MapTable(adapter, "OwnershipEP", new string[] {
                        "EPIDReport",
                        "UserName"});
            // Rows are located by EPIDReport alone, so a single delete or update matches every
            // database row with that report id, whatever its UserName.
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[OwnershipEP] WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[OwnershipEP] ([EPIDReport], [UserName]) VALUES (@EPIDReport, @UserName)");
            AddParameter(adapter.InsertCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            // Key parameters read the Original row version and new values read the Current
            // version, so a row whose EPIDReport was changed in memory is still found by its old
            // id.
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[OwnershipEP] SET [EPIDReport] = @EPIDReport, [UserName] = @UserName WHERE ([EPIDReport] = @Original_EPIDReport)");
            AddParameter(adapter.UpdateCommand, "@EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_EPIDReport", global::System.Data.SqlDbType.Int, "EPIDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable) {
            // No parameter names are passed because query 0 has no parameters.
            return this.FillBy(0, dataTable, new string[0]);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipEPDataTable GetData() {
            global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipEPDataTable();
            this.FillBy(0, dataTable, new string[0]);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int InsertQuery(int idReport, string userName) {
            // Parameter names and values are passed in matching order, so idReport fills @idReport
            // and userName fills @userName of query 1.
            return this.NonQuery(1, new string[] {"@idReport", "@userName"}, idReport, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int DeleteByEPIDReport(int? epidReport) {
            // Removes every ownership row for the given report id, since query 2 filters on
            // EPIDReport only.
            return this.NonQuery(2, new string[] {"@epidReport"}, epidReport);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::eXPorter2DataSets.ds2.OwnershipEPDataTable GetDataByDetails(string userName, int? epidReport) {
            global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable = new global::eXPorter2DataSets.ds2.OwnershipEPDataTable();
            // Query 3 requires both the user name and the report id to match.
            this.FillBy(3, dataTable, new string[] {"@userName", "@epidReport"}, userName, epidReport);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            // A single row is wrapped in an array so that it shares the multi-row save path.
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            // Saves only the OwnershipEP table of the data set; other tables in it are left
            // untouched.
            return this.UpdateTable(dataSet.OwnershipEP);
        }
    }
}

#pragma warning restore 1591
