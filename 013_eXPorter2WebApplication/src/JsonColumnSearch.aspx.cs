/*
 * Serves JSON for a column grid whose rows live in an in-memory store keyed by storeIdx. Page_Load
 * either handles an edit, validating a new column description, applying it when valid and writing
 * an isOk/message object, or handles a search by reading grid paging, sorting, filter and
 * selection parameters. For a search, WriteResponse calls SearchColumns to narrow the stored list,
 * then sorts, pages and serializes the rows. When a checked filter is sent, FilterSelection
 * decides each column's selection and OrderColumns moves explicitly ordered selected columns to
 * the front. GetUrl and GetUrlEdit build the query strings the two modes read.
 */
using eXPorter2Logic.columns;
using eXPorter2Worker;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using eXPorter2DataAccess;
using Microsoft.Win32.TaskScheduler;
using eXPorter2Utils;
using System.Web.UI.WebControls;
using eXPorter2DataSets;
using System.Data.Linq;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;


namespace eXPorter2WebApplication
{
    public class JsonColumnSearch : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";


            // Both modes need this; int.Parse throws when storeIdx is missing or not numeric.
            int storeIdx = int.Parse(Request["storeIdx"]);
            // Only the exact value "1" selects edit mode; any other value, or none, runs a search.
            bool isEditMode = Request["edit"] == "1";
            
            
            if (isEditMode)
            {
                ColumnList cols = DataStore<ColumnList>.GetFromStore(storeIdx);

                int columnId = int.Parse(Request["id"]);
                // A missing description becomes an empty string, so validation can report errEmpty
                // instead of meeting null; trimming keeps surrounding spaces from counting.
                string newColumnReportDesc = (Request["columnReportDesc"] ?? "").Trim();

                // Ids are expected to be unique; SingleOrDefault throws if two columns share one.
                ColumnFVM columnFvm = cols.columns.Where(c => c.id == columnId).SingleOrDefault();
                string oldColumnReportDesc = columnFvm.columnReportDesc;
                // This includes the edited column's own current description, which is also passed
                // separately as oldColumnReportDesc.
                List<string> otherColumnReportDescs = cols.columns.Where(c => c.tableReportDesc == columnFvm.tableReportDesc).Select(c => c.columnReportDesc).ToList();

                ColumnDescChanger.EReportColumnNewDescValidationResult validationResult = 
                        ColumnDescChanger.ValidateReportColumnNewDesc(newColumnReportDesc, oldColumnReportDesc, otherColumnReportDescs);



                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string msg;

                // The new description is stored only on OK; on any error the column is left
                // unchanged.
                if (validationResult == ColumnDescChanger.EReportColumnNewDescValidationResult.OK)
                {
                    columnFvm.columnReportDesc = newColumnReportDesc;
                    msg = serializer.Serialize(new { isOk = true, message = "" });
                }
                else
                {
                    string errMsg;
                    // Each validation result maps to a user message. errTaken embeds the rejected
                    // text, so "Id" gives "There already is a column described "Id"...". An
                    // unmapped value throws instead of writing a reply.
                    if (validationResult == ColumnDescChanger.EReportColumnNewDescValidationResult.errEmpty) { errMsg = "Column description cannot be left blank."; }
                    else if (validationResult == ColumnDescChanger.EReportColumnNewDescValidationResult.errInvalidChars) { errMsg = @"Description field contains some characters that are not allowed (& < > ; : ? @ #)."; }
                    else if (validationResult == ColumnDescChanger.EReportColumnNewDescValidationResult.errTaken) { errMsg = "There already is a column described \"{0}\" in this table/view. \r\nPlease specify a different description."; errMsg = string.Format(errMsg, newColumnReportDesc); }
                    else { throw new Exception("Unknown EReportColumnNewDescValidationResult value."); }


                    msg = serializer.Serialize(new { isOk = false, message = errMsg });

                    // Because Response.Clear() and Response.End() not working, see this link for more:
                    // http://stackoverflow.com/questions/4847097/response-end-not-working-as-expected
                    Response.StatusCode = 400;
                }

                // The body is written in both outcomes; on error the 400 status lets the client
                // detect failure as well as isOk.
                Response.Write(msg);

                // Returning here keeps edit requests out of the search code, which needs page and
                // rows.
                return;
            }





            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page is 1-based; WriteResponse subtracts one before skipping. int.Parse throws if
            // page or rows is absent.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            string columnReportName = Request["columnReportName"];
            string colunmReportDesc = Request["columnReportDesc"];
            string tableSchema = Request["tableSchema"];
            string tableReportDesc = Request["tableReportDesc"];
            string dataType = Request["dataType"];

            bool? searchChecked; bool? allSelected; Dictionary<int, int> rowSelectionInfo;
            // searchChecked stays null when no checked filter is sent. In rowSelectionInfo, later
            // code treats a value of 0 or more as selected and uses it as the order position, and
            // a negative value as deselected.
            WebLogic.JqGridHelper.JqGrid_ChkWithOrder_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            
            // Each term must match on its own in SearchColumns, so several terms narrow the
            // result.
            string[] arrColumnReportName = FilterHelper.SplitSearchString(columnReportName);
            string[] arrColumnReportDesc = FilterHelper.SplitSearchString(colunmReportDesc);


            WriteResponse(storeIdx, arrColumnReportName, arrColumnReportDesc, tableSchema, tableReportDesc, dataType, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <summary>
        /// GetUrl and GetUrlEdit return relative URLs; the edit variant adds edit=1, which
        /// Page_Load checks.
        /// </summary>
        public static string GetUrl(int storeIdx)
        {
            string url = String.Format("JsonColumnSearch.aspx?storeIdx={0}", storeIdx);
            return url;
        }
        public static string GetUrlEdit(int storeIdx)
        {
            string url = String.Format("JsonColumnSearch.aspx?storeIdx={0}&edit=1", storeIdx);
            return url;
        }



        private void WriteResponse(int storeIdx, string[] arrColumnReportName, string[] arrColumnReportDesc, string tableSchema, string tableReportDesc, string dataType, bool? searchChecked, bool? allSelected, Dictionary<int, int> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            IEnumerable<ColumnFVM> results = SearchColumns(storeIdx, arrColumnReportName, arrColumnReportDesc, tableSchema, tableReportDesc, dataType, searchChecked, allSelected, rowSelectionInfo);


            // Pagination
            Int32 spage = Convert.ToInt32(page) - 1;
            Int32 srows = rows;
            Int32 totalRowsNum = results.Count();
            // Rounds up so a partial last page counts: 45 rows at 20 per page gives 2.25, so 3
            // pages.
            Int32 totalPages = (Int32)Math.Ceiling((float)totalRowsNum / (float)srows);


            // Sorting
            string orderStr = BuildOrderString(sidx, sord);
            // Sorting covers the whole filtered list before paging, and ties keep the order
            // SearchColumns produced. Page 3 with 20 rows skips 40 and takes 20.
            List<ColumnFVM> reply = results.AsQueryable().OrderBy(orderStr).Skip(spage * srows).Take(srows).ToList();


            // Json reply
            var json = new
            {
                total = totalPages,
                page = page,
                records = totalRowsNum,
                rows = (from row in reply
                        select new
                        {
                            // The cell order must match the client grid's columns: selection state
                            // as an integer, then id, then text fields with a null schema sent as
                            // "", then flags as "1" or "0".
                            id = row.id,
                            cell = new string[]
                            {
                                ((int)row.GetSelectionState()).ToString(),
                                row.id.ToString(),
                                row.columnReportDesc,
                                row.columnReportName,
                                row.tableSchema ?? "",
                                row.tableReportDesc,
                                row.dataType,
                                (row.isExcluded ? "1" : "0"),
                                (row.deselectingHasConsequences ? "1" : "0")
                            }
                        }).ToArray()
            };            

            var serializer = new JavaScriptSerializer();
            string responseStr = serializer.Serialize(json);

            Response.Write(responseStr);
        }

        /// <summary>
        /// Builds the Dynamic LINQ ordering text. sidx must name a public instance property or
        /// field of ColumnFVM, matched case-insensitively, so only a real member reaches the
        /// expression. sord must be empty or asc, desc, ascending or descending. For example,
        /// "dataType" and "desc" give "dataType desc".
        /// </summary>
        private static string BuildOrderString(string sidx, string sord)
        {
            string member = (sidx ?? "").Trim();
            bool isMember = member.Length > 0
                && typeof(ColumnFVM).GetMember(member, MemberTypes.Property | MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).Length > 0;
            if (!isMember)
            {
                // An empty sidx also throws, so every search request must send a sort column.
                throw new ArgumentException("Unknown sort column.", "sidx");
            }

            string direction = (sord ?? "").Trim();
            if (direction.Length > 0
                && !direction.Equals("asc", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("desc", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("ascending", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("descending", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Unknown sort direction.", "sord");
            }

            return String.Format("{0} {1}", member, direction);
        }

        /// <summary>
        /// Filters build up on the stored list, and each one that is present narrows the result
        /// further. Empty or null parameters apply no filter.
        /// </summary>
        public static List<ColumnFVM> SearchColumns(int storeIdx, string[] arrColumnReportName, string[] arrColumnReportDesc, string tableSchema, string tableReportDesc, string dataType, bool? searchChecked, bool? allSelected, Dictionary<int, int> rowSelectionInfo)
        {
            // In-Memory
            ColumnList columns = DataStore<ColumnList>.GetFromStore(storeIdx);
            IQueryable<ColumnFVM> context = columns.columns.AsQueryable();


            if ((arrColumnReportName != null) && (arrColumnReportName.Length > 0))
            {
                foreach (string colReportName in arrColumnReportName)
                {
                    // Matching is a case-insensitive substring test, so "cust" and "id" both match
                    // "CustomerId". The foreach variable is fresh on each pass, so each Where
                    // keeps its own term.
                    context = context.Where(e => e.columnReportName.ToLower().Contains(colReportName.ToLower()));
                }
            }

            if ((arrColumnReportDesc != null) && (arrColumnReportDesc.Length > 0))
            {
                foreach (string colReportDesc in arrColumnReportDesc)
                {
                    context = context.Where(e => e.columnReportDesc.ToLower().Contains(colReportDesc.ToLower()));
                }
            }

            if (!String.IsNullOrEmpty(tableSchema))
            {
                // The schema, table and type filters use exact, case-sensitive equality.
                context = context.Where(e => e.tableSchema == tableSchema);
            }

            if (!String.IsNullOrEmpty(tableReportDesc))
            {
                context = context.Where(e => e.tableReportDesc == tableReportDesc);
            }

            if (!String.IsNullOrEmpty(dataType))
            {
                context = context.Where(e => e.dataType == dataType);
            }


            // Selection
            if (searchChecked != null)
            {
                List<ColumnFVM> enSelectedColumnFvms;
                // rowSelectionInfo is read without a null check in FilterSelection, so a
                // dictionary must be supplied whenever searchChecked is set.
                enSelectedColumnFvms = FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
                return OrderColumns(enSelectedColumnFvms, rowSelectionInfo);
            }
            else
            {
                // Without a checked filter no reordering happens; rows stay in store order until
                // WriteResponse sorts them.
                return context.ToList();
            }
        }

        private static List<ColumnFVM> FilterSelection(IQueryable<ColumnFVM> context, bool searchChecked, bool? allSelected, Dictionary<int, int> rowSelectionInfo)
        {
            // The list is materialized because each column's selection is decided in memory.
            List<ColumnFVM> lstEnabledColumnFvmsAll = context.ToList();

            List<ColumnFVM> lstEnSelectedColumnFvms = new List<ColumnFVM>();
            bool contextSelection;
            foreach (ColumnFVM col in lstEnabledColumnFvmsAll) 
            {
                // Precedence is an explicit entry in rowSelectionInfo, then allSelected, then the
                // column's own state. With allSelected false and the entry {7: 2}, column 7 counts
                // as selected.
                if (rowSelectionInfo.ContainsKey(col.id))
                {
                    contextSelection = rowSelectionInfo[col.id] >= 0;
                }
                else if (allSelected != null)
                {
                    contextSelection = allSelected.Value;
                }
                else if (col.GetSelectionState() == ESelState3.Selected)
                {
                    contextSelection = true;
                }
                else
                {
                    contextSelection = false;
                }

                // A true searchChecked lists the selected columns; false lists the unselected
                // ones.
                if (contextSelection == searchChecked)
                {
                    lstEnSelectedColumnFvms.Add(col);
                }
            }

            return lstEnSelectedColumnFvms;
        }

        /// <summary>
        /// Puts selected entries (value 0 or more) first, in ascending value order, then the
        /// remaining columns in their existing order. With {5:1, 9:0, 3:-1} over ids [3,5,9,12],
        /// the result is [9,5,3,12].
        /// </summary>
        private static List<ColumnFVM> OrderColumns(List<ColumnFVM> columnList, Dictionary<int, int> rowSelectionInfo)
        {
            if (rowSelectionInfo != null)
            {
                List<ColumnFVM> orderedList = new List<ColumnFVM>();

                List<KeyValuePair<int, int>> items = rowSelectionInfo.Where(r => r.Value >= 0).OrderBy(r => r.Value).ToList();
                foreach (KeyValuePair<int, int> item in items)
                {
                    int id = item.Key;
                    int orderNum = item.Value;

                    ColumnFVM column = columnList.Where(i => i.id == id).SingleOrDefault();
                    // Ids in rowSelectionInfo that the filters removed are skipped.
                    if (column != null)
                    {
                        orderedList.Add(column);
                        // Removing the moved column keeps AddRange from adding it twice; this
                        // changes the list the caller passed in.
                        columnList.Remove(column);
                    }
                }
                orderedList.AddRange(columnList);
                return orderedList;
            }
            else
            {
                return columnList;
            }
        }
    }
}
