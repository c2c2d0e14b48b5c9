/*
 * Answers a jqGrid request with one page of user groups as JSON, each marked by whether it has
 * rights to a named dictionary. Page_Load reads the sort, paging and filter values from the
 * request, splits the group name filter and parses the grid's checkbox search state. WriteResponse
 * then fetches the matching groups from the security repository, checks the sort column against
 * the Usergroup type with GetOrderBy, and writes the total pages, page, record count and rows.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using System.Reflection;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

  using System.Web.Script.Serialization;
  using eXPorter2DataAccess;
  using eXPorter2DataSets;
  using eXPorter2DataRepo.models;

  public partial class JsonSecurityObjDictUserGroups : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
      Response.ContentType = "text/json";

      //Parse sorting parameters
      string sortName =  Request["sidx"];
      string sortOrder = Request["sord"];

      //Parse paging parameters
      int pageIndex = int.Parse(Request["page"]);
      // page and rows must be whole numbers; a missing or non-numeric value makes int.Parse throw
      // before any data is read.
      int rowsCount = int.Parse(Request["rows"]);

      //Parse filtering parameters
      string dictName = Request["dictName"];
      string filterUsergroupName = Request["UsergroupName"];
      bool? searchChecked, allChecked;
      Dictionary<string, bool> rowSelectionInfo;

      // Fills the checkbox filter state, which is passed on unchanged to the repository search.
      WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allChecked, out rowSelectionInfo);

      //Prepare filter by Names
      string[] arrName = eXPorter2Common.FilterHelper.SplitSearchString(filterUsergroupName);

      //Prepare response
      WriteResponse(dictName, arrName, searchChecked, allChecked, rowSelectionInfo, sortName, sortOrder, pageIndex, rowsCount);
    }

    private void WriteResponse(
      string dictName,
      string[] arrName,
      bool? searchChecked,
      bool? allSelected,
      Dictionary<string, bool> rowSelectionInfo,
      string sidx, string sord, int page, int rows) {
      var repo = new RepoSecurity();
      IEnumerable<Usergroup> qUserGroups = repo.SearchDictUsergroups(dictName, arrName, searchChecked, allSelected, rowSelectionInfo);

      // page arrives 1-based; e.g. page 3 with 20 rows skips 40 groups and takes the next 20.
      int pageIndex = Convert.ToInt32(page) - 1;
      int pageSize = rows;
      int totalRecords = qUserGroups.Count();
      // Rounded up so a partial last page counts: 45 records at 20 rows give 3 pages.
      int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
      string orderBy = GetOrderBy(typeof(Usergroup), sidx, sord);

      // The search result is wrapped with AsQueryable so that the dynamic OrderBy string can be
      // applied to it.
      List<Usergroup> rowList = qUserGroups.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

      var jsonData = new {
        total = totalPages,
        page = page,
        records = totalRecords,
        rows = rowList.Select(row => new {
          id = row.UsergroupName,
          cell = new string[]{
                  row.HasRightToDict(dictName) ? "1" : "0",
                  row.UsergroupName
                }
        }).ToArray()
      };

      JavaScriptSerializer serializer = new JavaScriptSerializer();
      Response.Write(serializer.Serialize(jsonData));
    }

    /// <summary>
    /// Validates sidx against the public instance properties of type, walking a dotted path one
    /// property at a time and ignoring case, and accepts only asc, desc or no direction; e.g.
    /// "usergroupname" with "DESC" gives "usergroupname DESC". An empty or unknown column, or any
    /// other direction, throws an ArgumentException.
    /// </summary>
    private static string GetOrderBy(Type type, string sidx, string sord) {
      Type current = type;
      foreach (string part in (sidx ?? string.Empty).Split('.')) {
        PropertyInfo prop = current.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (prop == null) {
          throw new ArgumentException("Invalid sort column", "sidx");
        }
        current = prop.PropertyType;
      }
      string direction = (sord ?? string.Empty).Trim();
      if (direction.Length > 0 &&
          !direction.Equals("asc", StringComparison.OrdinalIgnoreCase) &&
          !direction.Equals("desc", StringComparison.OrdinalIgnoreCase)) {
        throw new ArgumentException("Invalid sort order", "sord");
      }
      return string.Format("{0} {1}", sidx.Trim(), direction);
    }
  }
}//end namespace
