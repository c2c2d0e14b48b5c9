/*
 * Answers grid data requests with a JSON page of the EPs that the current user may use in
 * drilldowns. Page_Load reads the sort column and direction, the 1-based page number, the page
 * size and three search texts. It splits each search text into terms before handing everything to
 * WriteResponse. WriteResponse asks RepoEP for the matches, sorts and pages them, and writes the
 * result. The JSON carries the total pages, the requested page, the total records and one row per
 * item with an id and a cell array.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonEPs : DrilldownDesignerFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // set the content type
            Response.ContentType = "text/json";

            // we set the json string depending on the request
            // it could be a search request
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // A missing or non-numeric page or rows value makes int.Parse throw.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            //search params
            string EPName = Request["EPName"];
            string Report_DictName = Request["Report.DictName"];
            string Report_CreatorName = Request["Report.CreatorName"];
            
            string[] lstName = FilterHelper.SplitSearchString(EPName);
            string[] lstDict = FilterHelper.SplitSearchString(Report_DictName);
            string[] lstCreator = FilterHelper.SplitSearchString(Report_CreatorName);
            // request the query to dbase
            
            WriteResponse(lstName, lstDict, lstCreator, sidx, sord, page, rows);
        }

        private void WriteResponse(string[] arrName, string[] arrDict, string[] arrCreator, string sidx, string sord, int page, int rows)
        {
            var repo = new RepoEP();
            // get the vital stats for our response
            var ret = repo.SearchEPsUsableInDrilldown(Current.user.UserName, arrName, arrDict, arrCreator);
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // Records and pages are counted over all matches before paging: 23 matches with 10
            // rows give 3 pages.
            int totalRecords = ret.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // only a plain property path and a direction go into the ordering expression
            if (sidx == null || !Regex.IsMatch(sidx, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
            {
                sidx = "EPName";
            }
            if (!string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
            {
                sord = "asc";
            }
            string sortExpression = string.Format("{0} {1}", sidx, sord);

            // Page 3 of 23 records with 10 rows skips 20 and takes the remaining 3.
            var rowsL = ret.OrderBy(sortExpression).Skip((pageIndex * pageSize)).Take(pageSize).ToList();

            // build the json data
            var jsonData = new
            {
                //the total pages
                total = totalPages,
                //the request page number
                page = page,
                //the total recors queried
                records = totalRecords,
                rows = rowsL.Select(row => new
                                               {
                                                   id = row.IDReport,
                                                   cell = new string[]
                                                              {
                                                                  row.EPName,
                                                                  row.Report.DictName,
                                                                  row.Report.CreatorName,
                                                                  row.Report.DateCreated.ToString("yyyy-MM-dd"),
                                                                  row.Report.DateModified.HasValue ? row.Report.DateModified.Value.ToString("yyyy-MM-dd") : "",
                                                                  row.IDReport.ToString()
                                                              }
                                               }).ToArray()
            };


            JavaScriptSerializer sr = new JavaScriptSerializer();
            string data = sr.Serialize(jsonData);
            this.Response.Write(data);
        }
    }
}
