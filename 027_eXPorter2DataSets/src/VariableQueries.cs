// Adapter query and row properties that 026 report/ and reportExport/ call: the query runs
// the adapter's own select with a WHERE clause, with the values as parameters.
namespace eXPorter2DataSets.ds1TableAdapters
{
    using Q = eXPorter2DataSets.AdapterQuery;

    public partial class UserReportPreferencesTableAdapter
    {
        public virtual ds1.UserReportPreferencesDataTable GetData(string userName, int idReport) { return Q.Fill(Adapter, CommandCollection[0], new ds1.UserReportPreferencesDataTable(), "WHERE UserName = @user AND IDReport = @id", "@user", userName, "@id", idReport); }
        public virtual int InsertQueryCopy(string userName, int? idReport, bool? copy) { return Q.Execute(CommandCollection[0], "INSERT INTO dbo.UserReportPreferences (UserName, IDReport, skip, copy) VALUES (@user, @id, 0, @copy)", "@user", userName, "@id", idReport, "@copy", copy); }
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
