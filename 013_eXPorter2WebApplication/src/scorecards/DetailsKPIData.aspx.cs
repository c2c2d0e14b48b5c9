/*
 * Shows the data behind one KPI result as a series of tables in a repeater. The result is the one
 * named by kpiResultId, or otherwise the latest by execution date. If it came from an EP
 * execution, its rows are read back from the drilldown SQL Server database; otherwise tables list
 * its lower KPI results. When there is no result, or no table has a row, a no-data label is shown
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using System.Data;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using System.Xml.Serialization;
using eXPorter2Worker.reportExport;
using System.Data.SqlClient;

namespace eXPorter2WebApplication.scorecards
{
    public class DetailsKPIData : System.Web.UI.Page
    {
        protected Repeater Repeater1;
        protected Label lblNoData;

        private int? kpiId
        {
            // Utils.ParseInt gives null for a missing or unparseable value, and MyDataBind
            // requires kpiId, reading its Value directly.
            get { return Utils.ParseInt(Request["kpiId"]); }
        }

        private int? kpiResultId
        {
            get { return Utils.ParseInt(Request["kpiResultId"]); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        public static string GetRedirectAddress(int kpiId, int? kpiResultId)
        {
            return string.Format("~/scorecards/DetailsKPIData.aspx?kpiId={0}&kpiResultId={1}", kpiId, kpiResultId);
        }

        private void MyDataBind()
        {
            RepoKpi repo = new RepoKpi();
            // The lookup is scoped to the current user's name and KPI role flag, and a null KPI
            // raises an exception instead of showing the no-data label.
            Kpi kpi = repo.GetKpi(this.kpiId.Value, eXPorter2Logic.Current.user.UserName, eXPorter2Logic.Current.UserIsKpi());
            if (kpi == null)
                throw new Exception("KPI not found.");

            KpiResult kpiResult;
            if(kpiResultId != null)
            {
                // SingleOrDefault gives null when the id is not among this KPI's results, which
                // leads to the no-data label; more than one match would throw.
                kpiResult = kpi.KpiResults.Where(r => r.KpiResultId == this.kpiResultId.Value).SingleOrDefault();
            }
            else
            {
                // Without an id, the most recent execution is shown; a KPI with no results at all
                // also ends in the no-data label.
                kpiResult = kpi.KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
            }

            bool hasData = false;
            if(kpiResult != null)
            {
                DataSet ds;
                if (kpiResult.KpiEPExecutionId != null)
                {
                    // The execution's stored XML describes the exported columns and drives both
                    // the header columns and the SELECT list.
                    KpiEPExecutionXmlInfo info = KpiEPExecutionXmlInfo.FromXml(kpiResult.KpiEPExecution.XmlDataDesc);
                    ds = GetDataSet(kpiResult.KpiEPExecutionId.Value, kpiResult.KpiEPExecution.IDReport, info);
                }
                else
                {
                    // Lower results are ordered by execution date, not by name, which decides how
                    // GetDataSet splits them into tables.
                    List<KpiResult> lowerKpiResults = kpiResult.KpiResultLowerKpiResults.Select(lr => lr.LowerKpiResult).OrderBy(r => r.ExecutionDate).ToList();
                    ds = GetDataSet(lowerKpiResults);
                }

                // One table with at least one row is enough; an error table counts too, so a
                // failed fetch is displayed rather than hidden.
                foreach (DataTable dt in ds.Tables)
                {
                    hasData = hasData || (dt.Rows.Count > 0);
                }

                if (hasData)
                {
                    Repeater1.DataSource = ds.Tables;
                    Repeater1.DataBind();
                }
            }

            if (!hasData)
            {
                this.lblNoData.Visible = true;
               
            }
        }

        /// <summary>
        /// Starts a new table whenever a result's KPI name differs from the previous one's, so only
        /// consecutive results of the same KPI share a table. Names A, A, B, A give three tables
        /// with 2, 1 and 1 rows. Each table's first column is titled with the KPI name and repeats
        /// it in every row.
        /// </summary>
        private DataSet GetDataSet(List<KpiResult> lowerKpiResults)
        {
            DataSet ds = new DataSet();
            string lastKpiName = null;
            DataTable tabResults = null;
            foreach (KpiResult r in lowerKpiResults)
            {
                string kpiName = r.KpiName;
                if(kpiName != lastKpiName)
                {
                    lastKpiName = kpiName;
                    tabResults = new DataTable();
                    tabResults.Columns.Add(kpiName);
                    tabResults.Columns.Add("Date");
                    tabResults.Columns.Add("Score");
                    ds.Tables.Add(tabResults);
                }

                DataRow drResult = tabResults.NewRow();
                drResult[0] = kpiName;
                // Uses a 12-hour clock with an AM/PM designator taken from the current culture.
                drResult[1] = r.ExecutionDate.ToString("yyyy/MM/dd hh:mm tt");
                drResult[2] = Utils.PrintDecimal(r.AggrValue, r.Kpi.DecimalPlaces);
                tabResults.Rows.Add(drResult);
            }
            return ds;
        }

        /// <summary>
        /// Returns a data set whose first table has one column per described column, titled by its
        /// description, and one row per stored row of this execution, with values turned into
        /// strings. Any failure while connecting or querying adds an "Error" table holding the
        /// message, possibly next to a partly filled data table.
        /// </summary>
        private DataSet GetDataSet(int kpiEPExecutionId, int idReport, KpiEPExecutionXmlInfo kpiEPExecutionXmlInfo)
        {
            DataSet ds = new DataSet();
            try
            {
                DataTable dtNames = new DataTable();
                foreach (ColumnInfo ci in kpiEPExecutionXmlInfo.columns)
                {
                    dtNames.Columns.Add(ci.description);
                }
                ds.Tables.Add(dtNames);

                DrillDBSettings settings = DrilldownSettingsManager.GetSettings();

                string connString = SqlServerExportWriter.GetConnString(
                    settings.server,
                    settings.database,
                    settings.ntAuth,
                    settings.username,
                    settings.password
                );
                string kpiEPTable = DrilldownSettingsManager.KpiEPTable(idReport);

                using (SqlConnection connection = new SqlConnection(connString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand())
                    {
                        command.Connection = connection;

                        string selectPart = ColumnsToSqlSelectPart(kpiEPExecutionXmlInfo);

                        // Table and column names are escaped and wrapped in brackets, and the
                        // integer execution id limits the rows to this execution.
                        command.CommandText = string.Format(
                            "SELECT {0} FROM [{1}] WHERE [{2}]={3}",
                            selectPart,
                            eXPorter2Common.Common.EscapeValueForSqlBrackets(kpiEPTable),
                            eXPorter2Common.Common.EscapeValueForSqlBrackets(KpiExportWriter.kpiEPExecutionIdColumnName),
                            kpiEPExecutionId
                        );

                        using(SqlDataReader rdr = command.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                object[] rowValues = new object[rdr.FieldCount];
                                rdr.GetValues(rowValues);

                                DataRow drData = dtNames.NewRow();
                                // Reader fields map to table columns by position, which holds
                                // because the SELECT list and the header columns are built from
                                // the same column list in the same order.
                                for (int i = 0; i < rowValues.Length; i++)
                                {
                                    if (rowValues[i] is System.DBNull || rowValues[i] == null)
                                        drData[i] = null;
                                    else
                                        drData[i] = rowValues[i].ToString();
                                }

                                dtNames.Rows.Add(drData);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                DataTable dtError = new DataTable();
                dtError.Columns.Add("Error");
                DataRow drError = dtError.NewRow();
                drError[0] = string.Format("Error fetching data: {0}", ex.Message);
                dtError.Rows.Add(drError);
                ds.Tables.Add(dtError);
            }
            return ds;
        }

        /// <summary>
        /// Builds a comma-separated list of bracketed names: dbColumnName values A and B give "[A],
        /// [B]", each name passed through the bracket escaper first.
        /// </summary>
        private string ColumnsToSqlSelectPart(eXPorter2Worker.reportExport.KpiEPExecutionXmlInfo kpiEPExecutionXmlInfo)
        {
            string selectPart = "";
            bool first = true;
            foreach (ColumnInfo ci in kpiEPExecutionXmlInfo.columns)
            {
                if (!first)
                {
                    selectPart += ", ";
                }
                selectPart += string.Format(
                    "[{0}]",
                    eXPorter2Common.Common.EscapeValueForSqlBrackets(ci.dbColumnName)
                );
                first = false;
            }

            return selectPart;
        }

        /// <summary>
        /// The empty override removes the base page's check that server controls render inside a
        /// server form, so controls can render outside one.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }
    }
}
