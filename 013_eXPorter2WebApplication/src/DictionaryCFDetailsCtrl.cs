/*
 * Edits one CF entry of a dictionary kept in a session table, using a table drop-down, a column
 * list built on the client, an operation and a numeric value. On first load it binds the sorted
 * descriptions of the checked tables. When an ID is given, it also hands that entry's table and
 * column to client script and fills in the operation and value. OK validates the value; SetCF then
 * builds a row from the chosen table's name and schema and the column's description, and either
 * adds it or swaps it in for the row with that ID. The static SetCF and RemoveCFs work on session
 * tables, so they need a live request with session state.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2DataSets;
    using eXPorter2Utils;
    using eXPorter2WebApplication;
    using eXPorter2WebApplication.WebLogic;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public class DictionaryCFDetailsCtrl : eControl
    {
        protected HiddenField HiddenFieldItems;
        protected Panel PanelCriteria;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lbltableName;
        protected bDropDownList ddlTableName;
        protected global::AjaxControlToolkit.ListSearchExtender ListSearchExtender3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LabelOperation;
        protected bDropDownList ddlOperation;
        protected global::System.Web.UI.WebControls.Label crilblCriteria;
        protected eTextBox TextBoxCF;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both session tables, checked tables and CF entries, are required; without them or
            // without parameters the user is sent back to the dictionary table page.
            if (this.Parameters == null || SelectTablesCtrl.dtTablesViews == null || dtCFs == null)
            {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/admin/DictionaryCFDetails.js");
            if (!this.IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.ButtonOK);
            }
        }
        private DictionaryCFDetailsParams Parameters
        {
            get { return (this.Page as DictionaryCFDetails).Parameters; }
        }
        /// <summary>
        /// A fixed name rather than a server client ID: the column list exists only on the client,
        /// and ButtonOK_Click reads its value from the request by this name.
        /// </summary>
        private string ddlColumnName_Id
        {
            get { return "ddlColumnName"; }
        }
        /// <summary>
        /// Static and read through HttpContext.Current, so the static SetCF and RemoveCFs see the
        /// same table as the page.
        /// </summary>
        private static eXPorter2DataSets.dsViewDict.ViewCFsDataTable dtCFs
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[oldWSKeys.DictCF] as eXPorter2DataSets.dsViewDict.ViewCFsDataTable;
            }
        }
        private List<string> TableDescriptions
        {
            get
            {
                // Built once from the rows with the checked flag set to 1 and then kept in view
                // state, so postbacks reuse the list instead of filtering the session table again.
                List<string> descriptions = this.ViewState["TableDescriptions"] as List<string>;
                if (descriptions == null)
                {
                    eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] rows = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName));
                    if (rows != null)
                    {
                        descriptions = new List<string>(rows.Length);
                        foreach (eXPorter2DataSets.dsViewDict.SysTablesViewsRow row in rows)
                        {
                            descriptions.Add(row.ARTdescription);
                        }
                        this.TableDescriptions = descriptions;
                    }
                }
                return descriptions;
            }
            set
            {
                this.ViewState["TableDescriptions"] = value;
            }
        }
        private void MyDataBind()
        {
            // Sorting a copy leaves the view-state list in its original order.
            List<string> descriptions = new List<string>(this.TableDescriptions);
            descriptions.Sort();
            this.ddlTableName.DataSource = descriptions;
            this.ddlTableName.DataBind();
            // The placeholder is inserted after binding so it stays first, with the value -1.
            this.ddlTableName.Items.Insert(0, new ListItem("Select Table", "-1"));
            {
                if(Parameters.artId.HasValue)
                {
                    int artId = Parameters.artId.Value;
                    // load from Session:
                    dsViewDict.ViewCFsRow[] rows = (dsViewDict.ViewCFsRow[])dtCFs.Select(string.Format("{0}={1}", dtCFs.ARTidColumn.ColumnName, artId));
                    // With no row for that ID, the form starts empty and no start values are sent.
                    if (rows.Length > 0)
                    {
                        dsViewDict.ViewCFsRow row = rows[0];
                        double cfValue = row.CFValue;
                        EDictCFOperation cfOperation = (EDictCFOperation)row.CFOperation;
                        this.SetStartParams(row.TableDescription, row.ColumnName, cfOperation, cfValue);
                    }
                }
            }
        }
        private void SetStartParams(string tableDesc, string columnName, EDictCFOperation cfOperation, double cfValue)
        {
            StringBuilder startValues = new StringBuilder();
            startValues.AppendLine("exp_dictCFDetails.startValues = new EXP_DictCFStartValues({");
            startValues.AppendLine(string.Format("startTableDesc: '{0}',", Common.EscapeValueForJavascript(tableDesc)));
            startValues.AppendLine(string.Format("startColumnName: '{0}'", Common.EscapeValueForJavascript(columnName)));
            startValues.AppendLine("});");
            // Uses a different key from the script in OnPreRender, so both are emitted; this one
            // is registered earlier in the request, before the one that calls SelectStartTable.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", startValues.ToString(), true);
            // Written with a dot as decimal separator: under a culture using a comma, 2.5 prints
            // as 2,5 and is rewritten as 2.5.
            this.TextBoxCF.Text = cfValue.ToString().Replace(',','.');
            // The operation drop-down values are the enum's byte codes written as text.
            this.ddlOperation.SelectedValue = ((byte)cfOperation).ToString();
        }
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder clientIDs = new StringBuilder();
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.dsnName = '{0}';", Common.EscapeValueForJavascript(this.Parameters.dsnName)));
            // The command is sent as its integer value.
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.cmdDict = '{0}';", (int)this.Parameters.cmd));
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.cmdDictName = '{0}';", Common.EscapeValueForJavascript(this.Parameters.dictName)));
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.ddlTableName_Id = '{0}';", this.ddlTableName.ClientID));
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.ddlColumnName_Id = '{0}';", this.ddlColumnName_Id));
            clientIDs.AppendLine(string.Format("exp_dictCFDetails.TextBoxCF_Id = '{0}';", this.TextBoxCF.ClientID));
            clientIDs.AppendLine("exp_dictCFDetails.SelectStartTable();");
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_clientIDs", clientIDs.ToString(), true);

            base.OnPreRender(e);
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric input raises an exception that the catch below turns into an alert,
                // so nothing is saved.
                double? cfValue = CConverting.ParseDouble(this.TextBoxCF.Text);
                if (!cfValue.HasValue)
                {
                    throw new Exception("Not a valid double number.");
                }
                EDictCFOperation cfOperation = (EDictCFOperation)byte.Parse(this.ddlOperation.SelectedValue);
                // A division by exactly zero is rejected before any table changes.
                if (cfOperation == EDictCFOperation.division && cfValue == 0.0 && cfValue.HasValue)
                {
                    throw new Exception("Possible division by 0 detected.");
                }
                string tableDesc = this.ddlTableName.SelectedValue;
                // The column comes from the raw request field named by ddlColumnName_Id, because
                // that list has no server control.
                string columnName = WebUtils.Request(this.ddlColumnName_Id);
                byte cfOperationByte = byte.Parse(this.ddlOperation.SelectedValue);
                int? artIdVal = this.Parameters == null ? null : this.Parameters.artId;

                DictionaryCFDetailsCtrl.SetCF(
                    cfOperationByte, 
                    cfValue.Value, 
                    tableDesc, 
                    columnName, 
                    artIdVal, 
                    this.Parameters.cmd, 
                    this.Parameters.dictName, 
                    this.Parameters.dsnName);
                
                // Reached only after SetCF returns; an exception there skips the redirect and
                // shows an alert instead.
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "errorOK", this.ButtonOK);
            }
        }
        /// <summary>
        /// Finds the rows whose operation, table description and column name match, escaping the
        /// text values for the quoted filter literals. Each match is wrapped in a CFInfo before it
        /// is removed from the session table, and the list of these is returned, empty when nothing
        /// matched.
        /// </summary>
        public static List<CFInfo> RemoveCFs(
            byte cfOperation,
            string tableDesc,
            string columnName,
            int? artId,
            ECmd cmd,
            string dictName,
            string dsnName
        )
        {
            eXPorter2DataSets.dsViewDict.ViewCFsRow[] rows = (eXPorter2DataSets.dsViewDict.ViewCFsRow[])(dtCFs.Select(string.Format("{0}={1} AND {2}='{3}' AND {4}='{5}'",
                dtCFs.CFOperationColumn.ColumnName, cfOperation,
                dtCFs.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDesc),
                dtCFs.ColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(columnName))));
            List<CFInfo> items = new List<CFInfo>();
            if (rows.Length > 0)
            {
                foreach (eXPorter2DataSets.dsViewDict.ViewCFsRow row in rows)
                {
                    items.Add(new CFInfo(row));
                    dtCFs.RemoveViewCFsRow(row);
                }
            }
            return items;
        }
        public static CFInfo SetCF(
            byte cfOperation,
            double cfValue,
            string tableDesc,
            string columnName,
            int? artId,
            ECmd cmd,
            string dictName,
            string dsnName
        )
        {
            // The new row is not in the table until one of the Add calls below.
            eXPorter2DataSets.dsViewDict.ViewCFsRow newRow = dtCFs.NewViewCFsRow();
            // find table schema and name
            string filterExpression = string.Format("{0}='{1}' AND {2}=1",
                SelectTablesCtrl.dtTablesViews.ARTdescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableDesc),
                SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName);
            // Only checked tables count. The first match supplies TableName from its name and
            // TableSchema from its owner; without a match both stay unset.
            eXPorter2DataSets.dsViewDict.SysTablesViewsRow[] foundTable = (eXPorter2DataSets.dsViewDict.SysTablesViewsRow[])(SelectTablesCtrl.dtTablesViews.Select(filterExpression));
            if (foundTable.Length > 0)
            {
                newRow.TableName = foundTable[0].name;
                newRow.TableSchema = foundTable[0].owner;
            }
            // find column name
            eXPorter2DataSets.dsViewDict.SysColumnsDataTable tableInfo = SelectColumnsCtrl.GetDataTable(cmd, dictName, dsnName, tableDesc);
            string selectColumnNameExpression = string.Format("{0}='{1}'", tableInfo.nameColumn.ColumnName, Common.EscapeValueForSqlQuotes(columnName));
            eXPorter2DataSets.dsViewDict.SysColumnsRow[] colRows = (eXPorter2DataSets.dsViewDict.SysColumnsRow[])(tableInfo.Select(selectColumnNameExpression));
            if (colRows.Length > 0)
            {
                newRow.ColumnName = columnName;
            }
            newRow.ColumnDescription = colRows[0].ARTdescription;
            newRow.TableDescription = tableDesc;
            newRow.CFOperation = (short)cfOperation;
            newRow.CFValue = cfValue;

            // With an ID, the row carrying it is removed and the new row is added in its place; if
            // no row carries it, an exception leaves the table unchanged. Without an ID, the row
            // is simply added.
            if (artId.HasValue)
            {
                // load from Session:
                dsViewDict.ViewCFsRow[] rows = (dsViewDict.ViewCFsRow[])dtCFs.Select(string.Format("{0}={1}", dtCFs.ARTidColumn.ColumnName, artId));
                if (rows.Length > 0)
                {
                    dtCFs.RemoveViewCFsRow(rows[0]);
                    dtCFs.AddViewCFsRow(newRow);
                }
                else
                {
                    throw new Exception("No row of the specified ID found.");
                }
            }
            else
            {
                dtCFs.AddViewCFsRow(newRow);
            }
            return new CFInfo(newRow);
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancel);
            }
        }
        /// <summary>
        /// Notifies the history manager, then redirects to the CF list with the same parameters;
        /// without parameters no redirect happens.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            if (this.Parameters != null)
            {
                this.Response.Redirect(DictionaryCF.GetRedirectAddress(this.Parameters), true);
            }
        }
        /// <summary>
        /// Returns an empty string when the resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuItemTitle = string.Empty;
            object ret = this.GetLocalResourceObject("MenuTitle");
            if (ret != null)
            {
                menuItemTitle = ret.ToString();
            }
            return menuItemTitle;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
