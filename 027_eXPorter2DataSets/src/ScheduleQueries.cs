// Adapter queries that the scheduler (021 ScheduleWorker) calls: each runs the adapter's own select
// with a WHERE clause, or its own statement, with the values as parameters.
namespace eXPorter2DataSets.ds1TableAdapters
{
    using Q = eXPorter2DataSets.AdapterQuery;

    public partial class ScheduleInstTableAdapter
    {
        /// <summary>
        /// The schedule's latest instance at or before the given moment, when that instance is
        /// enabled; a run started late (waiting for an earlier one) still finds its instance.
        /// </summary>
        public virtual ds1.ScheduleInstDataTable GetScheduleInstanceToRun(int idSchedule, int year, int month, int day, int hour, int minute, int second)
        {
            return Q.Fill(Adapter, CommandCollection[0], new ds1.ScheduleInstDataTable(),
                "WHERE Enabled = 1 AND IDScheduleInst = (SELECT TOP 1 IDScheduleInst FROM dbo.ScheduleInst WHERE IDSchedule = @idSchedule AND DateTime <= @now ORDER BY DateTime DESC)",
                "@idSchedule", idSchedule, "@now", new System.DateTime(year, month, day, hour, minute, second));
        }
    }

    public partial class ScheduleInstResultsTableAdapter
    {
        public virtual int InsertQuery(int idScheduleInst, bool successful, string messageHtml, string filenamesXml) { return Q.Execute(CommandCollection[0], "INSERT INTO dbo.ScheduleInstResults (IDScheduleInst, Successful, MessageHtml, FilenamesXml) VALUES (@id, @successful, @message, @files)", "@id", idScheduleInst, "@successful", successful, "@message", messageHtml, "@files", filenamesXml); }
        public virtual int UpdateQuery(bool successful, string messageHtml, string filenamesXml, int idScheduleInst) { return Q.Execute(CommandCollection[0], "UPDATE dbo.ScheduleInstResults SET Successful = @successful, MessageHtml = @message, FilenamesXml = @files WHERE IDScheduleInst = @id", "@successful", successful, "@message", messageHtml, "@files", filenamesXml, "@id", idScheduleInst); }
    }
}
