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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override string[] CommandTexts() {
            return new string[] {
                    "SELECT IDReport, UserName FROM dbo.[OwnershipEP]",
                    "INSERT INTO dbo.OwnershipEP (IDReport, UserName) VALUES (@idReport, @userName)"};
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitAdapter(global::System.Data.SqlClient.SqlDataAdapter adapter) {
            MapTable(adapter, "OwnershipEP", new string[] {
                        "IDReport",
                        "UserName"});
            adapter.DeleteCommand = this.NewCommand("DELETE FROM [dbo].[OwnershipEP] WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.DeleteCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
            adapter.InsertCommand = this.NewCommand("INSERT INTO [dbo].[OwnershipEP] ([IDReport], [UserName]) VALUES (@IDReport, @UserName)");
            AddParameter(adapter.InsertCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.InsertCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            adapter.UpdateCommand = this.NewCommand("UPDATE [dbo].[OwnershipEP] SET [IDReport] = @IDReport, [UserName] = @UserName WHERE ([IDReport] = @Original_IDReport)");
            AddParameter(adapter.UpdateCommand, "@IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@UserName", global::System.Data.SqlDbType.NVarChar, "UserName", global::System.Data.DataRowVersion.Current);
            AddParameter(adapter.UpdateCommand, "@Original_IDReport", global::System.Data.SqlDbType.Int, "IDReport", global::System.Data.DataRowVersion.Original);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable) {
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
            return this.NonQuery(1, new string[] {"@idReport", "@userName"}, idReport, userName);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2.OwnershipEPDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.UpdateRows(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.UpdateRows(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::eXPorter2DataSets.ds2 dataSet) {
            return this.UpdateTable(dataSet.OwnershipEP);
        }
    }
}

#pragma warning restore 1591
