/*
 * Serves JSON pages for a grid that shows a stored relation-proposal summary: the added tables,
 * the added relations or the deleted relations. Page_Load picks one listing from the query flags.
 * The handler then parses paging, sort and filter values from the request. The Search method loads
 * the summary by its store index and narrows it with one case-insensitive substring filter per
 * search term. The WriteResponse method counts, sorts, pages and serializes the result, and the
 * GetUrl methods build the query strings that select each listing.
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
	using eXPorter2Configuration;
  using eXPorter2Common;
  using eXPorter2Utils;
  using eXPorter2Logic;
  using eXPorter2Logic.relations;

  public class JsonProposeRepRelationsSummary : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
      Response.ContentType = "text/json";

      // Only the exact value "1" turns a flag on. When several flags are set, added tables win
      // over added relations, which win over deleted relations; with no flag set the page writes
      // no body.
      bool addedTables = Request["addedTables"] == "1";
      bool addedRelations = Request["addedRelations"] == "1";
      bool deletedRelations = Request["deletedRelations"] == "1";

      if (addedTables) {
        HandleRequestAddedTables();
      }
      else if (addedRelations) {
        HandleRequestRelations(false);
      }
      else if (deletedRelations) {
        HandleRequestRelations(true);
      }
    }

    /// <summary>
    /// Turns the grid's sort column and direction into a Dynamic LINQ ordering string, accepting
    /// only a column that matches a public instance property or field of rowType, ignoring case.
    /// For example, sidx " tableDesc1 " and sord "DESC" give "tableDesc1 desc", while an empty sord
    /// gives just the column name. A blank or unknown column, or any other direction, throws
    /// ArgumentException.
    /// </summary>
    private static string BuildOrdering(Type rowType, string sidx, string sord) {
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
    /// The three URL builders differ only in the flag that Page_Load checks. The page, rows, sidx
    /// and sord values that the handlers parse are not in these URLs, and a request without page
    /// and rows fails when they are parsed.
    /// </summary>
    public static string GetUrlAddedTables(int summaryStoreIdx) {
      return string.Format("JsonProposeRepRelationsSummary.aspx?addedTables=1&summaryStoreIdx={0}",
        summaryStoreIdx);
    }

    public static string GetUrlAddedRelations(int summaryStoreIdx) {
      return string.Format("JsonProposeRepRelationsSummary.aspx?addedRelations=1&summaryStoreIdx={0}",
        summaryStoreIdx);
    }

    public static string GetUrlDeletedRelations(int summaryStoreIdx) {
      return string.Format("JsonProposeRepRelationsSummary.aspx?deletedRelations=1&summaryStoreIdx={0}",
        summaryStoreIdx);
    }


    private void HandleRequestAddedTables() {
      //get parameters
      string sidx = Request["sidx"];
      string sord = Request["sord"];
      // int.Parse throws when page, rows or summaryStoreIdx is missing or not an integer, so no
      // JSON is written for such a request.
      int page = int.Parse(Request["page"]);
      int rows = int.Parse(Request["rows"]);
      int summaryStoreIdx = int.Parse(Request["summaryStoreIdx"]);

      string dictTableSchema = Request["dictTableSchema"];
      string dictTableDesc = Request["dictTableDesc"];

      // Each filter value is split into search terms, and every term must match, because
      // SearchAddedTables adds one Where per term.
      string[] arrDictTableSchema = eXPorter2Common.FilterHelper.SplitSearchString(dictTableSchema);
      string[] arrDictTableDesc = eXPorter2Common.FilterHelper.SplitSearchString(dictTableDesc);

      WriteResponseAddedTables(summaryStoreIdx, arrDictTableSchema, arrDictTableDesc, 
        sidx, sord, page, rows);
    }


    private void WriteResponseAddedTables(int summaryStoreIdx, string[] arrDictTableSchema, string[] arrDictTableDesc, string sidx, string sord, int page, int rows) {
      var foundAddedTables = SearchAddedTables(summaryStoreIdx, arrDictTableSchema, arrDictTableDesc);

      // page is 1-based, so page 3 with rows 10 skips 20 rows and takes the next 10.
      int currentPage = Convert.ToInt32(page) - 1;
      int limit = rows;

      //get count and limit the rows
      int totalRows = foundAddedTables.Count();
      // Rounds up so that a partial last page counts: 25 matches at 10 rows give ceil(2.5) = 3
      // pages, and no matches give 0.
      int totalPages = (int)Math.Ceiling((float)totalRows / (float) limit);

      string ordering = BuildOrdering(typeof(ResultAddedTable), sidx, sord);
      // Sorting comes before Skip and Take, so each page is a slice of the fully ordered matches.
      // The filter query is deferred, so it runs once for Count above and again here.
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
                          // id is the row's zero-based position within this page, found with
                          // IndexOf, so ids restart at 0 on every page.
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
    /// Loads the relation summary by store index and returns a deferred query over its added
    /// tables. Schema terms drop tables with no schema and keep those whose schema contains every
    /// term, ignoring case; description terms work the same way on the description. For example,
    /// the terms "sa" and "les" both match the description "Sales".
    /// </summary>
    private IEnumerable<ResultAddedTable> SearchAddedTables(int summaryStoreIdx, string[] arrDictTableSchema, string[] arrDictTableDesc) {
      RelationProposerSummary proposerSummary = eXPorter2Utils.DataStore<RelationProposerSummary>.GetFromStore(summaryStoreIdx);
      
      List<ResultAddedTable> allAddedTables = proposerSummary.resultAddedTables;
      var foundAddedTables = allAddedTables.AsQueryable();

      if (arrDictTableSchema != null && arrDictTableSchema.Length > 0) {
        foreach (string s in arrDictTableSchema) {
          // Each Where lambda captures this per-iteration copy of the term.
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



    /// <summary>
    /// Parses the request the same way as for added tables, but with four filter fields: the table
    /// and column descriptions for each side of a relation. deleted selects which stored list is
    /// searched.
    /// </summary>
    private void HandleRequestRelations(bool deleted) {
      //get parameters
      string sidx = Request["sidx"];
      string sord = Request["sord"];
      int page = int.Parse(Request["page"]);
      int rows = int.Parse(Request["rows"]);
      int summaryStoreIdx = int.Parse(Request["summaryStoreIdx"]);

      string tableDesc1 = Request["tableDesc1"];
      string columnDesc1 = Request["columnDesc1"];
      string tableDesc2 = Request["tableDesc2"];
      string columnDesc2 = Request["columnDesc2"];

      string[] arrTableDesc1 = eXPorter2Common.FilterHelper.SplitSearchString(tableDesc1);
      string[] arrColumnDesc1 = eXPorter2Common.FilterHelper.SplitSearchString(columnDesc1);
      string[] arrTableDesc2 = eXPorter2Common.FilterHelper.SplitSearchString(tableDesc2);
      string[] arrColumnDesc2 = eXPorter2Common.FilterHelper.SplitSearchString(columnDesc2);

      WriteResponseRelations(summaryStoreIdx, deleted,
        arrTableDesc1, arrColumnDesc1, arrTableDesc2, arrColumnDesc2,
        sidx, sord, page, rows);
    }

    /// <summary>
    /// Pages, sorts and serializes like WriteResponseAddedTables. Each row's cell holds the first
    /// table and column, the operator text, the second table and column, and the join type text, in
    /// that order.
    /// </summary>
    private void WriteResponseRelations(int summaryStoreIdx, bool deleted, 
      string[] arrTableDesc1, string[] arrColumnDesc1, string[] arrTableDesc2, string[] arrColumnDesc2, 
      string sidx, string sord, int page, int rows) {
      var foundRelations = SearchRelations(summaryStoreIdx, deleted, arrTableDesc1, arrColumnDesc1, arrTableDesc2, arrColumnDesc2);

      int currentPage = Convert.ToInt32(page) - 1;
      int limit = rows;

      //get count and limit the rows
      int totalRows = foundRelations.Count();
      int totalPages = (int)Math.Ceiling((float)totalRows / (float) limit);

      string ordering = BuildOrdering(typeof(ResultRelation), sidx, sord);
      List<ResultRelation> rowList = foundRelations.AsQueryable()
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
                          id = rowList.IndexOf(row),
                          cell = new[] {
                            row.tableDesc1,
                            row.columnDesc1,
                            CRelationDetails.EOperatorToString(row.relOperator),
                            row.tableDesc2,
                            row.columnDesc2,
                            RelationItem.GetJoinTypeText(row.relationType)
                          }
                         }
                       ).ToArray()
                   };

      JavaScriptSerializer js = new JavaScriptSerializer();
      string responseJson = js.Serialize(response);

      Response.Write(responseJson);
    }

    /// <summary>
    /// Picks the deleted or the added relation list of the stored summary. It then adds one
    /// case-insensitive Contains filter per term for each of the four fields, so a relation must
    /// match every term in every filled field. The query is not run here; each enumeration by the
    /// caller runs it again.
    /// </summary>
    public static IEnumerable<ResultRelation> SearchRelations(int summaryStoreIdx, bool deleted,
      string[] arrTableDesc1, string[] arrColumnDesc1, string[] arrTableDesc2, string[] arrColumnDesc2) {
      RelationProposerSummary proposerSummary = eXPorter2Utils.DataStore<RelationProposerSummary>.GetFromStore(summaryStoreIdx);
      
      List<ResultRelation> allRelations = deleted ? proposerSummary.resultDeletedRelations : proposerSummary.resultAddedRelations;
      var foundRelations = allRelations.AsQueryable();

      if (arrTableDesc1 != null && arrTableDesc1.Length > 0) {
        foreach (string s in arrTableDesc1) {
          string desc = s;
          foundRelations = foundRelations
                .Where(e => e.tableDesc1.ToLower().Contains(desc.ToLower()));
        }
      }
      if (arrColumnDesc1 != null && arrColumnDesc1.Length > 0) {
        foreach (string s in arrColumnDesc1) {
          string desc = s;
          foundRelations = foundRelations
                .Where(e => e.columnDesc1.ToLower().Contains(desc.ToLower()));
        }
      }
      if (arrTableDesc2 != null && arrTableDesc2.Length > 0) {
        foreach (string s in arrTableDesc2) {
          string desc = s;
          foundRelations = foundRelations
                .Where(e => e.tableDesc2.ToLower().Contains(desc.ToLower()));
        }
      }
      if (arrColumnDesc2 != null && arrColumnDesc2.Length > 0) {
        foreach (string s in arrColumnDesc2) {
          string desc = s;
          foundRelations = foundRelations
                .Where(e => e.columnDesc2.ToLower().Contains(desc.ToLower()));
        }
      }

      return foundRelations;
    }

  }
}
