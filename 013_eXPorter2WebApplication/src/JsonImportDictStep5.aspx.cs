/*
 * Serves a JSON endpoint over the dictionary tables chosen in an import session, either listing
 * them as a filtered, sorted, paged grid or renaming one of them. Page_Load reads the request.
 * When edit is "1" it calls RenameTable and returns without writing a body; otherwise it turns
 * each column's search text into term arrays and calls WriteResponse. Both paths fetch the import
 * settings kept in session for the given index and import type through
 * GetSessionDictImportSettings, then take the first or second selection of items depending on
 * forRunVarsDict. Tables are found by flattening every selected item's table list and filtering it
 * in memory.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web.Script.Serialization;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
   public partial class JsonImportDictStep5 : System.Web.UI.Page
   {
      protected void Page_Load(object sender, EventArgs e)
      {
         Response.ContentType = "text/json";
         // int.Parse throws on a missing or non-numeric value, so index and importType must always
         // be sent; importType is the numeric value of EImportType.
         int index = int.Parse(Request["index"]);
         EImportType importType = (EImportType)int.Parse(Request["importType"]);
         // These flags are true only for the exact string "1"; any other value, or none, means
         // false.
         bool forRunVarsDict = Request["forRunVarsDict"] == "1";
         bool edit = Request["edit"] == "1";

         if (edit)
         {
            string dictName = Request["dictName"];
            string schemaNameOrg = Request["tableSchemaOrg"];
            string tableNameOrg = Request["tableNameOrg"];
            // Only the new names are trimmed; the original names are passed as sent and matched
            // exactly, ignoring case, in GetImportDictTable.
            string schemaNameNew = Request["tableSchemaNew"].Trim();
            string tableNameNew = Request["tableNameNew"].Trim();

            // No body is written after a rename; a table that cannot be found surfaces as an
            // exception, not as JSON.
            RenameTable(index, importType, forRunVarsDict, dictName, schemaNameOrg, tableNameOrg, schemaNameNew, tableNameNew);
            return;
         }

         string sidx = Request["sidx"];
         string sord = Request["sord"];
         int page = int.Parse(Request["page"]);
         int rows = int.Parse(Request["rows"]);

         string dictNameTxt = Request["dictName"];
         string schemaNameOrgTxt = Request["tableSchemaOrg"];
         string tableNameOrgTxt = Request["tableNameOrg"];
         string schemaNameNewTxt = Request["tableSchemaNew"];
         string tableNameNewTxt = Request["tableNameNew"];

         // Each column's text yields its own term array, and SearchImportDictTables requires every
         // term of a column to appear in that column.
         string[] dictNames = FilterHelper.SplitSearchString(dictNameTxt);
         string[] schemaNamesOrg = FilterHelper.SplitSearchString(schemaNameOrgTxt);
         string[] tableNamesOrg = FilterHelper.SplitSearchString(tableNameOrgTxt);
         string[] schemaNamesNew = FilterHelper.SplitSearchString(schemaNameNewTxt);
         string[] tableNamesNew = FilterHelper.SplitSearchString(tableNameNewTxt);

         WriteResponse(index, importType, forRunVarsDict, dictNames, schemaNamesOrg, tableNamesOrg, schemaNamesNew, tableNamesNew, sidx, sord, page, rows);
      }

      /// <summary>
      /// Finds the table by dictionary name plus original schema and table name within the chosen
      /// selection, then assigns the new schema and table names on that table object itself. It
      /// throws when no table matches.
      /// </summary>
      private void RenameTable(int index, EImportType importType, bool forRunVarsDict, string dictName, string schemaNameOrg, string tableNameOrg, string schemaNameNew, string tableNameNew)
      {
         DictImportSettings dictImportSettings = GetSessionDictImportSettings(index, importType);
         // forRunVarsDict picks the second selection mode, otherwise the first; WriteResponse
         // makes the same choice, so listing and renaming address the same set of tables.
         List<DictImportItem> dictImportItems = forRunVarsDict ? dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second) : dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
         XDIDictTable_Import dictTable = GetImportDictTable(dictImportItems, dictName, schemaNameOrg, tableNameOrg);
         if (dictTable == null)
            throw new Exception(string.Format("No table {0}.{1}.{2} found.", dictName, schemaNameOrg, tableNameOrg));
         
         dictTable.tableNameNew = tableNameNew;
         dictTable.tableSchemaNew = schemaNameNew;
      }

      private void WriteResponse(int index, EImportType importType, bool forRunVarsDict, string[] arrDictName, string[] arrTableSchemaOrg, string[] arrTableNameOrg, string[] arrTableSchemaNew, string[] arrTableNameNew,string sidx, string sord, int page, int rows)
      {
         DictImportSettings dictImportSettings = GetSessionDictImportSettings(index, importType);
         List<DictImportItem> dictImportItems = forRunVarsDict ? dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second) : dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
         IQueryable<XDIDictTable_Import> table = SearchImportDictTables(dictImportItems, arrDictName, arrTableSchemaOrg, arrTableNameOrg, arrTableSchemaNew, arrTableNameNew);
         int pageIndex = Convert.ToInt32(page) - 1;
         int pageSize = rows;
         // The count is taken on the filtered set before sorting and paging; the query is
         // deferred, so ToList below runs the filters again.
         int totalRecords = table.Count();
         // With 23 matching tables and rows = 10, totalPages = ceil(2.3) = 3; requesting page 3
         // gives pageIndex 2, which skips 20 rows and takes the last 3.
         int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

         string sortMember = GetSortMember(sidx);
         // Any direction other than "desc", ignoring case and surrounding spaces, sorts ascending;
         // a missing value does too.
         string sortDirection = string.Equals((sord ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
         string fullSortExp = string.Format("{0} {1}", sortMember, sortDirection);
         // The sort expression, such as "tableNameOrg desc", is parsed by Dynamic LINQ;
         // GetSortMember has already reduced the column to a real member name.
         var rowList = table.AsQueryable().OrderBy(fullSortExp).Skip(pageIndex * pageSize).Take(pageSize).ToList();
         var result = new
         {
            total = totalPages,
            page,
            records = totalRecords,
            rows = rowList.Select(row => new
            {
               id = rowList.IndexOf(row),
               cell = new string[]{
                  row.dictName,
                  row.tableSchemaOrg,
                  row.tableNameOrg,
                  row.tableSchemaNew,
                  row.tableNameNew,
               }
            }).ToArray()
         };
         JavaScriptSerializer js = new JavaScriptSerializer();
         var dd = js.Serialize(result);
         Response.Write(dd);
      }

      /// <summary>
      /// Resolves the requested column to a public instance field or property of
      /// XDIDictTable_Import, ignoring case and surrounding spaces, and returns its declared
      /// spelling. For example, " tablenameorg " becomes tableNameOrg. A blank or unknown column
      /// throws ArgumentException, so only real member names reach the sort expression.
      /// </summary>
      private static string GetSortMember(string sidx)
      {
         MemberInfo member = typeof(XDIDictTable_Import).GetMember((sidx ?? string.Empty).Trim(), MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).FirstOrDefault();
         if (member == null)
            throw new ArgumentException(string.Format("Unknown sort column '{0}'.", sidx));
         return member.Name;
      }

      /// <summary>
      /// Each import type keeps a different root settings object in session, and the dictionary
      /// settings sit at a different depth in each: directly for Dict, under EP, under EP within
      /// LP, and under EP within LP within Dash. A missing link at any level, or an unlisted type,
      /// yields null.
      /// </summary>
      public static DictImportSettings GetSessionDictImportSettings(int index, EImportType importType)
      {
         switch (importType)
         {
            case EImportType.Dict: return SessionSettingsManager<DictImportSettings>.GetFromSession(index);
            case EImportType.EP:
               {
                  var importSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(index);
                  if (importSettings == null)
                     return null;
                  return importSettings.dictImportSettings;
               }
            case EImportType.LP:
               {
                  var importSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(index);
                  if (importSettings == null || importSettings.epImportSettings == null || importSettings.epImportSettings.dictImportSettings == null)
                     return null;
                  return importSettings.epImportSettings.dictImportSettings;
               }
            case EImportType.Dash:
               {
                  var importSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(index);
                  if (importSettings == null || importSettings.lpImportSettings == null || importSettings.lpImportSettings.epImportSettings == null || importSettings.lpImportSettings.epImportSettings.dictImportSettings == null)
                     return null;
                  return importSettings.lpImportSettings.epImportSettings.dictImportSettings;
               }
            default: return null;
         }
      }

      /// <summary>
      /// Performs the same walk one level shallower and returns the EP settings; Dict has no EP
      /// level, so it falls to the default and returns null.
      /// </summary>
      public static EPImportSettings GetSessionEPImportSettings(int index, EImportType importType)
      {
         switch (importType)
         {
            case EImportType.EP:
               {
                  var importSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(index);
                  if (importSettings == null)
                     return null;
                  return importSettings;
               }
            case EImportType.LP:
               {
                  var importSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(index);
                  if (importSettings == null || importSettings.epImportSettings == null)
                     return null;
                  return importSettings.epImportSettings;
               }
            case EImportType.Dash:
               {
                  var importSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(index);
                  if (importSettings == null || importSettings.lpImportSettings == null || importSettings.lpImportSettings.epImportSettings == null)
                     return null;
                  return importSettings.lpImportSettings.epImportSettings;
               }
            default: return null;
         }
      }

      /// <summary>
      /// Flattens the tables of every selected item and stacks one Where per search term, so terms
      /// are ANDed both within and across columns, each as a case-insensitive substring test. For
      /// dictName terms "sal" and "es", "Sales" passes both, but "Salary" fails the second. Null or
      /// empty arrays add no filter.
      /// </summary>
      private IQueryable<XDIDictTable_Import> SearchImportDictTables(List<DictImportItem> dictImportItems, string[] arrDictName, string[] arrTableSchemaOrg, string[] arrTableNameOrg, string[] arrTableSchemaNew, string[] arrTableNameNew)
      {
         IQueryable<XDIDictTable_Import> result = dictImportItems.SelectMany(di => di.xdiDictImport.xdiDictTables, (di, dtl) => dtl).AsQueryable();

         if (arrDictName != null && arrDictName.Length > 0)
         {
            foreach (string item in arrDictName)
            {
               // p is declared inside the loop, so each lambda captures its own term rather than
               // the loop's last one.
               string p = item.ToLower();
               result = result.Where(e => e.dictName.ToLower().Contains(p));
            }
         }
         if (arrTableSchemaOrg != null && arrTableSchemaOrg.Length > 0)
         {
            foreach (string item in arrTableSchemaOrg)
            {
               string p = item.ToLower();
               result = result.Where(e => e.tableSchemaOrg.ToLower().Contains(p));
            }
         }
         if (arrTableNameOrg != null && arrTableNameOrg.Length > 0)
         {
            foreach (string item in arrTableNameOrg)
            {
               string p = item.ToLower();
               result = result.Where(e => e.tableNameOrg.ToLower().Contains(p));
            }
         }
         if (arrTableSchemaNew != null && arrTableSchemaNew.Length > 0)
         {
            foreach (string item in arrTableSchemaNew)
            {
               string p = item.ToLower();
               // New names can be null, and rows without one never match a new-name term.
               result = result.Where(e => e.tableSchemaNew != null && e.tableSchemaNew.ToLower().Contains(p));
            }
         }
         if (arrTableNameNew != null && arrTableNameNew.Length > 0)
         {
            foreach (string item in arrTableNameNew)
            {
               string p = item.ToLower();
               result = result.Where(e => e.tableNameNew != null && e.tableNameNew.ToLower().Contains(p));
            }
         }

         return result;
      }

      /// <summary>
      /// Matches all three original-name columns exactly, ignoring case. It returns null when
      /// nothing matches, and SingleOrDefault throws InvalidOperationException when several tables
      /// match.
      /// </summary>
      private XDIDictTable_Import GetImportDictTable(List<DictImportItem> dictImportItems, string dictName, string schemaNameOrg, string tableNameOrg)
      {
         IQueryable<XDIDictTable_Import> result = dictImportItems.SelectMany(di => di.xdiDictImport.xdiDictTables, (di, dtl) => dtl).AsQueryable();

         result = result.Where(e => e.dictName.ToLower() == dictName.ToLower());
         result = result.Where(e => e.tableSchemaOrg.ToLower() == schemaNameOrg.ToLower());
         result = result.Where(e => e.tableNameOrg.ToLower() == tableNameOrg.ToLower());

         return result.SingleOrDefault();
      }
   }
}
