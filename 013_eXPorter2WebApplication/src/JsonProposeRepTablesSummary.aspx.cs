/*
 * Serves one JSON page of the added tables in a stored table-proposal summary;
 * ProposeTablesSummary publishes its URL in a label. Page_Load parses paging, sort and filter
 * values and calls WriteResponse. WriteResponse filters through SearchAddedTables, counts, sorts,
 * takes one page and serializes it, as the relations summary does for its added tables, but
 * reading a TableProposerSummary.
 */
namespace eXPorter2WebApplication {
	using System;
	using System.Data;
	using System.Linq;
	using System.Linq.Dynamic.Core;
	using System.Reflection;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.Web.Script.Serialization;
	using System.Collections.Generic;

  using eXPorter2Utils;
  using eXPorter2Logic;
  using eXPorter2Logic.tables;

  public class JsonProposeRepTablesSummary : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
      Response.ContentType = "text/json";

      //get parameters
      string sidx = Request["sidx"];
      string sord = Request["sord"];
      // A missing or non-numeric page, rows or summaryStoreIdx makes int.Parse throw before any
      // JSON is written.
      int page = int.Parse(Request["page"]);
      int rows = int.Parse(Request["rows"]);
      int summaryStoreIdx = int.Parse(Request["summaryStoreIdx"]);

      string dictTableSchema = Request["dictTableSchema"];
      string dictTableDesc = Request["dictTableDesc"];

      string[] arrDictTableSchema = eXPorter2Common.FilterHelper.SplitSearchString(dictTableSchema);
      string[] arrDictTableDesc = eXPorter2Common.FilterHelper.SplitSearchString(dictTableDesc);

      WriteResponse(summaryStoreIdx, arrDictTableSchema, arrDictTableDesc, 
        sidx, sord, page, rows);
    }

    /// <summary>
    /// Checks sidx against the row type's public instance properties and fields, ignoring case, and
    /// checks sord against asc, ascending, desc or descending. It then returns a Dynamic LINQ
    /// ordering such as "dictTableDesc desc"; anything else throws ArgumentException. Being
    /// internal, it is reachable from the whole assembly.
    /// </summary>
    internal static string BuildOrdering(Type rowType, string sidx, string sord) {
      const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
      string member = sidx == null ? null : sidx.Trim();
      if (string.IsNullOrEmpty(member) ||
          (rowType.GetProperty(member, flags) == null && rowType.GetField(member, flags) == null)) {
        throw new ArgumentException("Unknown sort column.", "sidx");
      }
      string direction = sord == null ? string.Empty : sord.Trim().ToLowerInvariant();
      if (direction != string.Empty && direction != "asc" && direction != "ascending" &&
          direction != "desc" && direction != "descending") {
        throw new ArgumentException("Unknown sort order.", "sord");
      }
      return direction == string.Empty ? member : member + " " + direction;
    }

    /// <summary>
    /// The URL carries only the store index. page, rows, sidx and sord must be added by the
    /// requester, or Page_Load and BuildOrdering throw when they read them.
    /// </summary>
    public static string GetUrl(int summaryStoreIdx) {
      return string.Format("JsonProposeRepTablesSummary.aspx?summaryStoreIdx={0}",
        summaryStoreIdx);
    }


    private void WriteResponse(int summaryStoreIdx, string[] arrDictTableSchema, string[] arrDictTableDesc, string sidx, string sord, int page, int rows) {
      var foundAddedTables = SearchAddedTables(summaryStoreIdx, arrDictTableSchema, arrDictTableDesc);

      // Converts the 1-based page to a skip count: page 2 with rows 15 skips 15 rows.
      int currentPage = Convert.ToInt32(page) - 1;
      int limit = rows;

      //get count and limit the rows
      int totalRows = foundAddedTables.Count();
      // For example, 17 matches at 15 rows give ceil(1.13) = 2 pages.
      int totalPages = (int)Math.Ceiling((float)totalRows / (float) limit);

      string ordering = BuildOrdering(typeof(ResultAddedTable), sidx, sord);
      // Sorting precedes Skip and Take so that each page is a slice of the fully ordered result.
      // The deferred filters run again here after Count.
      List<ResultAddedTable> rowList = foundAddedTables.AsQueryable()
        .OrderBy(ordering)
        .Skip(currentPage * limit)
        .Take(limit)
        .ToList();

      // Create the response
      var response = new {
                total = totalPages,
                page = page,
                records = totalRows,
                rows = (from row in rowList
                        select new {
                          // This is the zero-based position of the row within the returned page
                          // only.
                          id = rowList.IndexOf(row),
                          cell = new[] {
                            row.dictTableSchema ?? "",
                            row.dictTableDesc
                          }
                         }
                       ).ToArray()
                   };

      JavaScriptSerializer js = new JavaScriptSerializer();
      string responseJson = js.Serialize(response);

      Response.Write(responseJson);
    }


    /// <summary>
    /// Returns a deferred query over the summary's added tables, narrowed so that every schema term
    /// and every description term occurs in its field, ignoring case. Tables with a null schema
    /// drop out only when schema terms are given.
    /// </summary>
    private IEnumerable<ResultAddedTable> SearchAddedTables(int summaryStoreIdx, string[] arrDictTableSchema, string[] arrDictTableDesc) {
      TableProposerSummary proposerSummary = DataStore<TableProposerSummary>.GetFromStore(summaryStoreIdx);
      
      List<ResultAddedTable> allAddedTables = proposerSummary.resultAddedTables;
      var foundAddedTables = allAddedTables.AsQueryable();

      if (arrDictTableSchema != null && arrDictTableSchema.Length > 0) {
        foreach (string s in arrDictTableSchema) {
          string schema = s;
          foundAddedTables = foundAddedTables
                .Where(e => e.dictTableSchema != null &&
                    e.dictTableSchema.ToLower().Contains(schema.ToLower()));
        }
      }
      if (arrDictTableDesc != null && arrDictTableDesc.Length > 0) {
        foreach (string s in arrDictTableDesc) {
          string dictTableDesc = s;
          foundAddedTables = foundAddedTables
                .Where(e => e.dictTableDesc.ToLower().Contains(dictTableDesc.ToLower()));
        }
      }

      return foundAddedTables;
    }
  }
}
