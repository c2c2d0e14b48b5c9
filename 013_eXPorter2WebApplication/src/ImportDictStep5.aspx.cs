/*
 * Serves the fifth step of the dictionary import wizard, where the user reviews the schema and
 * table each imported dictionary table will be written to. On first load it sets a localized title
 * and writes the query parameters into labels. Next checks the mapping held in the session import
 * settings and either reports conflicts or moves on. Remove Mapping clears the new names on every
 * selected table and tells the client grid to reload. The static helpers build this page's address
 * and clear mappings from the same session settings that other handlers use.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public partial class ImportDictStep5 : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle();

            // Labels are filled only on the first request; on postback the stale error text is
            // cleared so only messages from the current action show.
            if (!IsPostBack)
            {
                MyDataBind();
            }
            else
            {
                ShowError(null);
            }
        }

        /// <summary>
        /// Example: index 3 and an import type whose integer value is 1 give
        /// "~/admin/ImportDictStep5.aspx?index=3&amp;importType=1", with no forRunVarsDict
        /// parameter.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/ImportDictStep5.aspx?index={0}&importType={1}",
                                 index, (int)importType);
        }

        public static string GetRedirectAddress(int index, EImportType importType, bool forRunVarsDict)
        {
            // Adds forRunVarsDict as 1 or 0, the same encoding MyDataBind writes into
            // lblForRunVarsDict.
            return string.Format("~/admin/ImportDictStep5.aspx?index={0}&importType={1}&forRunVarsDict={2}",
                                 index, (int)importType, (forRunVarsDict ? 1 : 0));
        }

        #region ----------      UI      ----------

        private void SetTitle()
        {
            var titleKey = string.Empty;
            var title = (object)null;

            // The resource key depends on the import type and, for ep, lp and dashboard, on
            // forRunVarsDict; dictionary imports use one key either way.
            if (Parameters.importType == EImportType.dictionary)
            {
                titleKey = "ImportDictionariesTitle";
            }
            else if (Parameters.importType == EImportType.ep)
            {
                if (Parameters.forRunVarsDict)
                {
                    titleKey = "ImportEPs2Title";
                }
                else
                {
                    titleKey = "ImportEPs1Title";
                }
            }
            else if (Parameters.importType == EImportType.lp)
            {
                if (Parameters.forRunVarsDict)
                {
                    titleKey = "ImportLPs2Title";
                }
                else
                {
                    titleKey = "ImportLPs1Title";
                }
            }
            else if (Parameters.importType == EImportType.dashboard)
            {
                if (Parameters.forRunVarsDict)
                {
                    titleKey = "ImportDashboards2Title";
                }
                else
                {
                    titleKey = "ImportDashboards1Title";
                }
            }

            title = GetLocalResourceObject(titleKey);
            // The title is set only when the resource exists, and FillStepInfo receives the page's
            // base type to fill step details into the text.
            if (title != null)
            {
                var tmp = title.ToString();
                tmp = Parameters.FillStepInfo(tmp, Page.GetType().BaseType);
                LabelTitle.Text = tmp;
            }
        }

        private void MyDataBind()
        {
            // Writes the current index, import type as an integer and forRunVarsDict as 1/0 into
            // labels on the page.
            lblIndex.Text = Parameters.index.ToString();
            lblImportType.Text = ((int)Parameters.importType).ToString();
            lblForRunVarsDict.Text = (Parameters.forRunVarsDict ? "1" : "0");
        }

        private void ShowError(string msg)
        {
            lblError.Text = msg;
        }

        #endregion
        #region ----------      Events      ----------

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty result means no duplicate targets were found in any selected
                // dictionary, so the wizard may advance.
                var msg = ValidateTableMapping();
                if (string.IsNullOrEmpty(msg))
                {
                    GoNext();
                }
                else
                {
                    ShowError(msg);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Static so other handlers can call it with explicit parameters. It nulls tableNameNew and
        /// tableSchemaNew on every table of the dictionaries chosen by forRunVarsDict, changing the
        /// objects reached through the session import settings.
        /// </summary>
        public static void RemoveMapping(int index, EImportType importType, bool forRunVarsDict)
        {
            var importSettings = JsonImportDictStep5.GetSessionDictImportSettings(index, importType);
            // The second selection mode serves the run-variables dictionary pass and the first the
            // normal pass; the same choice is made in ValidateTableMapping.
            var dictImportItems = forRunVarsDict ? importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second)
                                                    : importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
            foreach (var dictImportItem in dictImportItems)
            {
                foreach (var table in dictImportItem.xdiDictImport.xdiDictTables)
                {
                    table.tableNameNew = null;
                    table.tableSchemaNew = null;
                }
            }
        }

        protected void ButtonRemoveMapping_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveMapping(Parameters.index, Parameters.importType, Parameters.forRunVarsDict);
                var msg = "The schema/table mapping has been removed.";
                // The grid reload runs before the alert so the cleared mapping is shown; the
                // message is escaped because it goes inside a quoted JavaScript string.
                var script = string.Format(
                               "EXPReloadGridTables();\r\n" +
                               "alert('{0}');\r\n",
                               Common.EscapeValueForJavascript(msg)
                            );
                WebUtils.Script(script, "mappingRemoved", sender as Control);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion
        #region ----------      Logic      ----------

        /// <summary>
        /// Joins the messages of all selected dictionaries, one per line, so the user sees every
        /// conflict at once.
        /// </summary>
        private string ValidateTableMapping()
        {
            var bld = new System.Text.StringBuilder();
            var importSettings = JsonImportDictStep5.GetSessionDictImportSettings(Parameters.index, Parameters.importType);
            var dictImportItems = Parameters.forRunVarsDict ? importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.second)
                                                               : importSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
            foreach (var dictImportItem in dictImportItems)
            {
                var s = ValidateTableMapping(dictImportItem);
                if (!string.IsNullOrEmpty(s))
                {
                    bld.AppendLine(s);
                }
            }
            return bld.ToString();
        }

        /// <summary>
        /// Reports each schema and table pair that more than one table in this dictionary uses,
        /// keyed by tableSchema (null treated as empty) and tableName. Example: tables dbo.alpha1,
        /// DBO.ALPHA1 and dbo.Alpha1 give one message, because the second is the first duplicate
        /// and the third matches it case-insensitively in MarkDuplicate.
        /// </summary>
        string ValidateTableMapping(DictImportItem dictImportItem)
        {
            var dictName = dictImportItem.newDictName;
            // checkTable holds every pair seen so far; dupTable holds only pairs seen again. Both
            // compare schemas case-insensitively.
            var checkTable = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase); // tableSchemaNew|tableNameNew[]
            var dupTable = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase); // tableSchemaNew|tableNameNew[]
            foreach (var table in dictImportItem.xdiDictImport.xdiDictTables)
            {
                var isDuplicated = IsDuplicated(table, checkTable);
                if (isDuplicated) MarkDuplicate(table, dupTable);
            }
            var bld = new System.Text.StringBuilder();
            foreach (var dupInSchemaModel in dupTable)
            {
                // eg {"NEWTESTTABLE":["alpha1","alpha2","alpha3"]}
                var schema = dupInSchemaModel.Key;
                var dupInTableModel = dupInSchemaModel.Value;
                foreach (var table in dupInTableModel)
                {
                    var s = string.Format("More than one table in dictionary '{0}' is mapped to [{1}].[{2}].", dictName, schema, table);
                    bld.AppendLine(s);
                }
            }
            return bld.ToString();
        }

        /// <summary>
        /// Returns false and records the pair the first time it is seen, and true on any later
        /// sighting, so the first table of a group is never flagged.
        /// </summary>
        bool IsDuplicated(XDIDictTable_Import table, Dictionary<string, List<string>> dictCI)
        {
            var tableSchema = table.tableSchema ?? "";
            var tableName = table.tableName;
            List<string> tableModel;
            if (dictCI.ContainsKey(tableSchema))
            {
                tableModel = dictCI[tableSchema];
            }
            else
            {
                tableModel = new List<string>();
                dictCI[tableSchema] = tableModel;
            }
            // Names are compared case-insensitively, matching the case-insensitive schema keys.
            if (tableModel.Contains(tableName, StringComparer.OrdinalIgnoreCase))
            {
                return true; // dup
            }
            else
            {
                tableModel.Add(tableName);
                return false;
            }
        }

        void MarkDuplicate(XDIDictTable_Import table, Dictionary<string, List<string>> dupDictCI)
        {
            var tableSchema = table.tableSchema ?? "";
            var tableName = table.tableName;
            List<string> dupInTableModel;
            if (dupDictCI.ContainsKey(tableSchema))
            {
                dupInTableModel = dupDictCI[tableSchema];
            }
            else
            {
                dupInTableModel = new List<string>();
                dupDictCI[tableSchema] = dupInTableModel;
            }
            // Stops a third or later copy of a pair from making a second message for it.
            if (!dupInTableModel.Contains(tableName, StringComparer.OrdinalIgnoreCase))
            {
                dupInTableModel.Add(tableName);
            }
        }

        #endregion

    }
}
