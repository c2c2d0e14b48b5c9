/*
 * Answers the schema-mapping grid's AJAX requests with JSON, working on the same session import
 * settings as the step-5 page. With edit=1 it sets a new destination schema on all tables of one
 * dictionary that come from one source schema. Otherwise it builds one row per dictionary and
 * source schema, applies the filter terms, then sorts and pages the rows for the grid. Both paths
 * pick the selected items with the same forRunVarsDict rule as ImportDictStep5.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2Logic.exportImport;
 
namespace eXPorter2WebApplication
{
    public class JsonImportDictStep4 : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            // Missing or non-numeric index or importType make int.Parse throw, which ends the
            // request.
            var index = int.Parse(Request["index"]);
            var importType = (EImportType)int.Parse(Request["importType"]);
            var forRunVarsDict = (Request["forRunVarsDict"] == "1");
            bool edit = (Request["edit"] == "1");
            if (edit)
            {
                var dictName = Request["dictName"]; 
                var tableSchemaOrg = Request["tableSchemaOrg"]; 
                // Only the edited value is trimmed; the dictionary and source schema are used as
                // sent for case-insensitive matching.
                var tableSchemaNew = Request["tableSchemaNew"].Trim();
                // edit destination schema to all matching import dictionaries and tables
                RenameSchema(index, importType, forRunVarsDict, dictName, tableSchemaOrg, tableSchemaNew);
            }
            else
            {
                var sidx = Request["sidx"];
                var sord = Request["sord"];
                
                var page = int.Parse(Request["page"]); // Get the requested page. 
                var rows = int.Parse(Request["rows"]); // Get how many rows we want to have into the grid. 

                var dictName = Request["dictName"]; 
                var tableSchemaOrg = Request["tableSchemaOrg"]; 
                var tableSchemaNew = Request["tableSchemaNew"];

                var arrDictName = FilterHelper.SplitSearchString(dictName);
                var arrTableSchemaOrg = FilterHelper.SplitSearchString(tableSchemaOrg);
                var arrTableSchemaNew = FilterHelper.SplitSearchString(tableSchemaNew);

                WriteResponse(index, importType, forRunVarsDict,
                              arrDictName, arrTableSchemaOrg, arrTableSchemaNew,
                              sidx, sord, page, rows);
            }
        }

        private void RenameSchema(int index, EImportType importType, bool forRunVarsDict,
                                  string dictName, string tableSchemaOrg, string tableSchemaNew)
        {
            var importSettings = JsonImportDictStep5.GetSessionDictImportSettings(index, importType);
            var dictImportItems = forRunVarsDict ? importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second)
                                                    : importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);

            // Changes are made to the table objects reached through the selected items, so a later
            // grid read or validation sees the new schema.
            var importDictTables = GetImportDictTables(dictImportItems, dictName, tableSchemaOrg).ToList();

            foreach (var dtl in importDictTables)
            {
                dtl.tableSchemaNew = tableSchemaNew;
            }
        }

        private void WriteResponse(int index, EImportType importType, bool forRunVarsDict,
                                   string[] arrDictName, string[] arrTableSchemaOrg, string[] arrTableSchemaNew,
                                   string sidx, string sord, int page, int rows)
        {
            var importSettings = JsonImportDictStep5.GetSessionDictImportSettings(index, importType);
            var dictImportItems = forRunVarsDict ? importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second)
                                                    : importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);

            var query = SearchImportDictSchemas(dictImportItems, arrDictName, arrTableSchemaOrg, arrTableSchemaNew);
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecords = query.Count();
            // Example: 45 records with 20 rows per page give 2.25, rounded up to 3 pages; page 3
            // skips 40 rows and takes the last 5.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The sort column is kept only if it names a public instance property of
            // ImportDictSchema, ignoring case, and the direction only if it is asc or desc; this
            // limits the dynamic OrderBy string to known members.
            if (String.IsNullOrEmpty(sidx) || typeof(ImportDictSchema).GetProperty(sidx, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase) == null)
                sidx = "dictName";
            if (!String.Equals(sord, "asc", StringComparison.OrdinalIgnoreCase) && !String.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
                sord = "asc";
            var dataSource = string.Format("{0} {1}", sidx, sord);
            var rowList = query.AsQueryable().OrderBy(dataSource).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = rowList.Select(row => new
                                             {
                                                 id = rowList.IndexOf(row),
                                                 cell = new string[] {
                                                     row.dictName,
                                                     row.tableSchemaOrg,
                                                     row.tableSchemaNew
                                                 }
                                             })
                        .ToArray()
            };

            JavaScriptSerializer jSerializer = new JavaScriptSerializer();
            var output = jSerializer.Serialize(jsonData);
            Response.Write(output);
        }
        
        /// <summary>
        /// Flattens all tables into distinct (dictName, tableSchemaOrg, tableSchemaNew) triples,
        /// with Distinct comparing the values exactly, then keeps one row per dictionary and source
        /// schema, ignoring case, with the first triple winning.
        /// </summary>
        private List<ImportDictSchema> GetImportDictSchemas(List<DictImportItem> dictImportItems)
        {
            var schemas = (from di in dictImportItems
                           from dtl in di.xdiDictImport.xdiDictTables
                           select new { dictName = dtl.dictName,
                                        tableSchemaOrg = dtl.tableSchemaOrg, 
                                        tableSchemaNew = dtl.tableSchemaNew }
                         ).Distinct().ToList();
            var dictSchemaInfos = new List<ImportDictSchema>();
            foreach (var schema in schemas)
            {
                var dictName = schema.dictName;
                var tableSchemaOrg = schema.tableSchemaOrg;
                string tableSchemaNew = null;
                // The new schema is shown only when exactly one triple has this source schema.
                // Example: dbo mapped to x in one dictionary and to y in another gives two
                // triples, so both rows show no new schema.
                var isSingleSchemaMap = schemas.Where(
                    s => s.tableSchemaOrg != null && s.tableSchemaOrg.ToLower() == schema.tableSchemaOrg.ToLower()
                    ).Count() == 1;
                if (isSingleSchemaMap)
                {
                    tableSchemaNew = schema.tableSchemaNew;
                }
                // An existing row for the same dictionary with a null source schema also counts as
                // a match, so no further row for that dictionary is added.
                var notExists = dictSchemaInfos.Where(
                    s => s.dictName.ToLower() == dictName.ToLower()
                      && (s.tableSchemaOrg == null || s.tableSchemaOrg.ToLower() == tableSchemaOrg.ToLower())
                    ).Count() == 0;
                if (notExists)
                {
                    dictSchemaInfos.Add(
                        new ImportDictSchema(dictName, tableSchemaOrg, tableSchemaNew)
                        );
                }
            }
            return dictSchemaInfos;
        }

        /// <summary>
        /// Each search term narrows the result further, so every term must appear as a
        /// case-insensitive substring. A schema filter drops rows whose schema is null. The
        /// returned query is deferred and runs on the in-memory list, once for Count and again for
        /// the page.
        /// </summary>
        private IQueryable<ImportDictSchema> SearchImportDictSchemas(List<DictImportItem> dictImportItems,
                                                                     string[] arrDictName,
                                                                     string[] arrTableSchemaOrg,
                                                                     string[] arrTableSchemaNew)
        {
            var schemas = GetImportDictSchemas(dictImportItems).AsQueryable();
            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (var dictName0 in arrDictName)
                {
                    var dictName = dictName0.ToLower();
                    schemas = schemas.Where(e => e.dictName.ToLower().Contains(dictName));
                }
            }
            if (arrTableSchemaOrg != null && arrTableSchemaOrg.Length > 0)
            {
                foreach (var tableSchemaOrg0 in arrTableSchemaOrg)
                {
                    var tableSchemaOrg = tableSchemaOrg0.ToLower();
                    schemas = schemas.Where(e => e.tableSchemaOrg != null
                                                    && e.tableSchemaOrg.ToLower().Contains(tableSchemaOrg));
                }
            }
            if (arrTableSchemaNew != null && arrTableSchemaNew.Length > 0)
            {
                foreach (var tableSchemaNew0 in arrTableSchemaNew)
                {
                    var tableSchemaNew = tableSchemaNew0.ToLower();
                    schemas = schemas.Where(e => e.tableSchemaNew != null
                                                    && e.tableSchemaNew.ToLower().Contains(tableSchemaNew));
                }
            }
            return schemas;
        }

        /// <summary>
        /// Matches are exact and ignore case, unlike the substring search used for the grid.
        /// </summary>
        private IQueryable<XDIDictTable_Import> GetImportDictTables(List<DictImportItem> dictImportItems,
                                                                    string dictName, string tableSchemaOrg)
        {
            var query = (from di in dictImportItems
                         from dtl in di.xdiDictImport.xdiDictTables
                         select dtl).AsQueryable();
            query = query.Where(e => e.dictName.ToLower() == dictName.ToLower());
            query = query.Where(e => e.tableSchemaOrg.ToLower() == tableSchemaOrg.ToLower());
            return query;
        }

    }
}
