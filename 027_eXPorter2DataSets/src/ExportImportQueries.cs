// Adapter queries that the import/export of 026 (exportImport/) calls: each runs the adapter's own
// select with a WHERE clause (or its own select), with the values as parameters.
using System;
using System.Data;
using System.Data.SqlClient;

namespace eXPorter2DataSets
{
    internal static class AdapterQuery
    {
        private static SqlCommand Command(SqlCommand like, string sql, object[] nameValues)
        {
            SqlCommand command = new SqlCommand(sql, like.Connection, like.Transaction);
            for (int i = 0; i < nameValues.Length; i += 2)
                command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            return command;
        }

        internal static T Fill<T>(SqlDataAdapter adapter, SqlCommand like, T table, string where, params object[] nameValues) where T : DataTable
        {
            string sql = where.StartsWith("SELECT") ? where : like.CommandText + " " + where;
            adapter.SelectCommand = Command(like, sql, nameValues);
            adapter.Fill(table);
            return table;
        }

        internal static int Execute(SqlCommand like, string sql, params object[] nameValues)
        {
            SqlCommand command = Command(like, sql, nameValues);
            bool wasClosed = command.Connection.State == ConnectionState.Closed;
            if (wasClosed) command.Connection.Open();
            try { return command.ExecuteNonQuery(); }
            finally { if (wasClosed) command.Connection.Close(); }
        }
    }
}

namespace eXPorter2DataSets.ds1TableAdapters
{
    using Q = eXPorter2DataSets.AdapterQuery;

    public partial class ComputedFieldTableAdapter { public virtual ds1.ComputedFieldDataTable GetDataByIDComputedField(int idComputedField) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ComputedFieldDataTable(), "WHERE IDComputedField = @id", "@id", idComputedField); } }
    public partial class DictTableTableAdapter { public virtual ds1.DictTableDataTable GetDataByIDDictTable(int idDictTable) { return Q.Fill(Adapter, CommandCollection[0], new ds1.DictTableDataTable(), "WHERE IDDictTable = @id", "@id", idDictTable); } }
    public partial class LPVariableTableAdapter { public virtual ds1.LPVariableDataTable GetDataByIDLPLine(int idLPLine) { return Q.Fill(Adapter, CommandCollection[0], new ds1.LPVariableDataTable(), "WHERE IDLPLine = @id", "@id", idLPLine); } }
    public partial class ReportColumnTableAdapter
    {
        public virtual ds1.ReportColumnDataTable GetDataByIDReportColumn(int idReportColumn) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportColumnDataTable(), "WHERE IDReportColumn = @id", "@id", idReportColumn); }
        public virtual ds1.ReportColumnDataTable GetDataByIDReportTable(int idReportTable) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportColumnDataTable(), "WHERE IDReportTable = @id ORDER BY Sequence", "@id", idReportTable); }
    }
    public partial class ReportCriteriaTableAdapter { public virtual ds1.ReportCriteriaDataTable GetDataByIDReportColumn(int idReportColumn) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportCriteriaDataTable(), "WHERE IDReportColumn = @id ORDER BY Sequence", "@id", idReportColumn); } }
    public partial class ReportRelationDetailsTableAdapter { public virtual ds1.ReportRelationDetailsDataTable GetDataByIDReportRelation(int idReportRelation) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportRelationDetailsDataTable(), "WHERE IDReportRelation = @id", "@id", idReportRelation); } }
    public partial class ReportRelationTableAdapter { public virtual ds1.ReportRelationDataTable GetDataByIDReport(int idReport) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportRelationDataTable(), "WHERE IDReportTablePrimary IN (SELECT IDReportTable FROM dbo.ReportTable WHERE IDReport = @id) ORDER BY Sequence", "@id", idReport); } }
    public partial class ReportTableAdapter { public virtual ds1.ReportDataTable GetDataByIDReport(int idReport) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportDataTable(), "WHERE IDReport = @id", "@id", idReport); } }
    public partial class ReportTableTableAdapter
    {
        public virtual ds1.ReportTableDataTable GetDataByIDReport(int idReport) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportTableDataTable(), "WHERE IDReport = @id ORDER BY Sequence", "@id", idReport); }
        public virtual ds1.ReportTableDataTable GetDataByIDReportTable(int idReportTable) { return Q.Fill(Adapter, CommandCollection[0], new ds1.ReportTableDataTable(), "WHERE IDReportTable = @id", "@id", idReportTable); }
    }
    public partial class VarPredefinedTableAdapter { public virtual ds1.VarPredefinedDataTable GetDataByIDVarPredefined(int idVarPredefined) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarPredefinedDataTable(), "WHERE IDVarPredefined = @id", "@id", idVarPredefined); } }
    public partial class VarRuntimeTableAdapter { public virtual ds1.VarRuntimeDataTable GetDataByIDVarRuntime(int idVarRuntime) { return Q.Fill(Adapter, CommandCollection[0], new ds1.VarRuntimeDataTable(), "WHERE IDVarRuntime = @id", "@id", idVarRuntime); } }
}

namespace eXPorter2DataSets.ds2TableAdapters
{
    using Q = eXPorter2DataSets.AdapterQuery;

    public partial class UserEPTableAdapter
    {
        public virtual int InsertQueryWithIDReport(string userName, int idReport) { return InsertQueryWithIDReportAndDate(userName, idReport, DateTime.Now); }
        public virtual int InsertQueryWithIDReportAndDate(string userName, int idReport, DateTime? dateAssigned) { return Q.Execute(CommandCollection[0], "INSERT INTO dbo.UserEP (UserName, EPIDReport, DateAssigned) SELECT @user, @id, @date WHERE NOT EXISTS (SELECT * FROM dbo.UserEP WHERE UserName = @user AND EPIDReport = @id)", "@user", userName, "@id", idReport, "@date", dateAssigned); }
    }
    public partial class UsergroupEPTableAdapter
    {
        public virtual int InsertQueryWithIDReport(string usergroupName, int idReport) { return InsertQueryWithIDReportAndDate(usergroupName, idReport, DateTime.Now); }
        public virtual int InsertQueryWithIDReportAndDate(string usergroupName, int idReport, DateTime? dateAssigned) { return Q.Execute(CommandCollection[0], "INSERT INTO dbo.UsergroupEP (UsergroupName, EPIDReport, DateAssigned) SELECT @group, @id, @date WHERE NOT EXISTS (SELECT * FROM dbo.UsergroupEP WHERE UsergroupName = @group AND EPIDReport = @id)", "@group", usergroupName, "@id", idReport, "@date", dateAssigned); }
    }
}

namespace eXPorter2DataSets.dsViewReportTableAdapters
{
    using Q = eXPorter2DataSets.AdapterQuery;

    public partial class EPInfoTableAdapter { public virtual dsViewReport.EPInfoDataTable GetDataByEPIDReport(int idReport) { return Q.Fill(Adapter, CommandCollection[0], new dsViewReport.EPInfoDataTable(), "SELECT e.EPName, r.DictName, o.UserName AS Owner FROM dbo.EP e INNER JOIN dbo.Report r ON r.IDReport = e.IDReport LEFT OUTER JOIN dbo.OwnershipEP o ON o.EPIDReport = e.IDReport WHERE e.IDReport = @id", "@id", idReport); } }
    public partial class ViewInfoTableAdapter { public virtual dsViewReport.ViewInfoDataTable GetDataByViewIDReport(int idReport) { return Q.Fill(Adapter, CommandCollection[0], new dsViewReport.ViewInfoDataTable(), "SELECT v.ViewName, r.DictName, r.CreatorName AS Owner, v.AllowModify FROM dbo.[View] v INNER JOIN dbo.Report r ON r.IDReport = v.IDReport WHERE v.IDReport = @id", "@id", idReport); } }
}
