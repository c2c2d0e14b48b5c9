/*
 * Answers a jqGrid data request with one page of schedule instances as JSON. Page_Load reads the
 * paging, sort and search values from the request and turns empty search values into null.
 * WriteResponse then queries the current user's schedules, pages them and serializes the total,
 * page, record count and rows.
 */
using eXPorter2DataRepo.models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace eXPorter2WebApplication.lpDesigner
{
    public partial class JsonSchedules : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            // read parameters
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // A missing or non-numeric page or rows value makes int.Parse throw, so the request
            // fails instead of falling back to a default.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            // read custom
            string lpName = Request["searchLPName"];
            string minDate = Request["searchMinDate"];
            string maxDate = Request["searchMaxDate"];

            string param_lpName = string.IsNullOrEmpty(lpName) ? null : lpName;
            // Dates are parsed with the server's current culture; an empty value means no bound on
            // that side.
            DateTime? param_minDate = !string.IsNullOrEmpty(minDate) ? DateTime.Parse(minDate) as DateTime? : null;
            DateTime? param_maxDate = !string.IsNullOrEmpty(maxDate) ? DateTime.Parse(maxDate) as DateTime? : null;

            WriteResponse(param_lpName, param_minDate, param_maxDate, sidx, sord, page, rows);
        }


        private void WriteResponse(string lpName, DateTime? minDate, DateTime? maxDate, string sidx, string sord, int page, int rows)
        {
            RepoSchedule repo = new RepoSchedule();

            // build query
            var query = repo.SearchSchedules(eXPorter2Logic.Current.user.UserName, lpName, minDate, maxDate, sidx, sord);

            // paginate
            int page_idx = Convert.ToInt32(page) - 1;
            int rowNum = rows; //pageSize
            // Count evaluates the query once for the total, and the Skip and Take below evaluate
            // it again for the page.
            int totalRecords = query.Count();
            // Pages round up: 45 records at 20 rows give ceil(2.25) = 3 pages, and page 3 skips 40
            // records and takes the last 5.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)rowNum);

            List<ScheduleInstView> schedules = query.Skip(page_idx * rowNum).Take(rowNum).ToList();

            // json
            var jqgridResponse =
                new
                {
                    total = totalPages,
                    page = page,
                    records = totalRecords,

                    rows = (from row in schedules
                            select new
                            {
                                // Each row carries the id plus a cell array in column order: id,
                                // LP name, date and time as yyyy-MM-dd HH:mm, user name, and the
                                // status as a number.
                                id = row.idScheduleInst,

                                cell = new string[]
                            {
                                row.idScheduleInst.ToString(),
                                row.lpName,
                                row.dateTime.ToString("yyyy-MM-dd HH:mm"),
                                row.username,
                                ((int)row.status).ToString(),
                            }
                            }).ToArray()
                };

            // serialize JSON
            System.Web.Script.Serialization.JavaScriptSerializer jsSerial = new System.Web.Script.Serialization.JavaScriptSerializer();

            // response write
            string strResponse = jsSerial.Serialize(jqgridResponse);
            Response.Write(strResponse);
        }
    }
}
