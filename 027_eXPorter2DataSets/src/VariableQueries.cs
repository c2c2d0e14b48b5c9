// Adapter queries and row properties that 026 variables/, report/ and reportExport/ call: each runs
// the adapter's own select with a WHERE clause (or its own select), with the values as parameters.
namespace eXPorter2DataSets.ds1TableAdapters
{
    using Q = eXPorter2DataSets.ExportImportQuery;

    public partial class VarPredefinedTableAdapter
    {
        public virtual ds1.VarPredefinedDataTable GetDataByNameAndOwner(string name, string ownerName) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarPredefinedDataTable(), "WHERE Name = @name AND OwnerName = @owner", "@name", name, "@owner", ownerName); }
        public virtual ds1.VarPredefinedDataTable GetSystemVariables() { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarPredefinedDataTable(), "WHERE SystemVariable = 1"); }
        // Other users' own variables, which the given user may copy.
        public virtual ds1.VarPredefinedDataTable GetVariablesToImport(string userName) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarPredefinedDataTable(), "WHERE OwnerName <> @owner AND SystemVariable = 0", "@owner", userName); }
    }
    public partial class VarRuntimeTableAdapter
    {
        public virtual ds1.VarRuntimeDataTable GetDataByNameAndOwner(string name, string ownerName) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarRuntimeDataTable(), "WHERE Name = @name AND OwnerName = @owner", "@name", name, "@owner", ownerName); }
        public virtual ds1.VarRuntimeDataTable GetVariablesToImport(string userName) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarRuntimeDataTable(), "WHERE OwnerName <> @owner", "@owner", userName); }
    }
    public partial class UserReportPreferencesTableAdapter
    {
        public virtual ds1.UserReportPreferencesDataTable GetData(string userName, int idReport) { return Q.Fill(Adapter, CommandCollection[0], new ds1.UserReportPreferencesDataTable(), "WHERE UserName = @user AND IDReport = @id", "@user", userName, "@id", idReport); }
    }
}

namespace eXPorter2DataSets.dsViewReportTableAdapters
{
    using Q = eXPorter2DataSets.ExportImportQuery;

    public partial class VariableIDTableAdapter
    {
        public virtual dsViewReport.VariableIDDataTable GetIDRunVarsByOwnerName(string ownerName) { return Q.Fill(Adapter, CommandCollection[0], new dsViewReport.VariableIDDataTable(), "SELECT IDVarRuntime AS VariableID FROM dbo.VarRuntime WHERE OwnerName = @owner", "@owner", ownerName); }
        public virtual dsViewReport.VariableIDDataTable GetIDPreVarsByOwnerName(string ownerName) { return Q.Fill(Adapter, CommandCollection[0], new dsViewReport.VariableIDDataTable(), "SELECT IDVarPredefined AS VariableID FROM dbo.VarPredefined WHERE OwnerName = @owner", "@owner", ownerName); }
    }
}

namespace eXPorter2DataSets
{
    public partial class ds1
    {
        public partial class EPTextRow
        {
            public string DestFolder
            {
                get { return (string)this[this.tableEPText.DestFolderColumn]; }
                set { this[this.tableEPText.DestFolderColumn] = value; }
            }

            public string Filename
            {
                get { return (string)this[this.tableEPText.FilenameColumn]; }
                set { this[this.tableEPText.FilenameColumn] = value; }
            }
        }
    }
}
