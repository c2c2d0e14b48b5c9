/*
 * Lets a user define a variable's allowed values either as a typed list or as a database column
 * picked through dictionary, schema, table and column dropdowns. The state is kept in session
 * through static properties: Values holds the committed list, ValuesTmp the copy being edited,
 * Location the chosen database column and VarColumnType the value type. On a postback, Page_Load
 * first reads the list that the browser script built in a hidden field into ValuesTmp. OnPreRender
 * then writes a startup script that gives the page's script objects the client ids, the
 * dictionary-schema-table tree and any saved location. OK and Remove act only when the user may
 * edit the variable, and all three buttons return to the variable details page.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class VariableDetailsAdvCtrl : eXPorter2Controls.eControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // A request without page parameters is sent to the designer address for the current
            // user's default dictionary.
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            ResourceHelper.AddLocalizedJavascript(this.Page, "~/SimpleCalendarWidget.js");
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/VariableDetailsAdv.js");

            if (IsPostBack)
            {
                // Page_Load runs before button click handlers, so ButtonOK_Click sees the list as
                // the browser left it in ValuesTmp.
                GetValuesFromJS();
            }
            else
            {
                Translate();
                MyDataBind();
                // Dropping the edited copy on first load makes the next read of ValuesTmp clone it
                // again from Values, so edits left over from an earlier visit are discarded.
                ValuesTmp = null;

                if (rbValueFromDatabase.Checked)
                {
                    Page.SetFocus(ddlDictionary);
                }
                else
                {
                    Page.SetFocus(TextBoxValue);
                }
            }
        }

        private VariableDetailsAdvParams Parameters
        {
            get
            {
                return ((VariableDetailsAdv)this.Page).Parameters;
            }
        }

        private void Translate()
        {
            ddlDictionary.EmptyItemText = GetLocalResourceObject("SelectDictionary") as string;
        }

        private void MyDataBind()
        {
            // The click handlers check canEditVariable again, so disabling the buttons only
            // affects what the user sees.
            if (!canEditVariable)
            {
                ButtonOK.Enabled = false;
                ButtonRemove.Enabled = false;
            }

            // The dictionaries offered belong to the report owner, not necessarily to the
            // logged-in user; OnPreRender builds the script tree from the same call.
            var dictTables = CManagerDicts.GetDictsAssignedToUser(DesignerParamsManager.reportOwner);
            ddlDictionary.DataSource = dictTables;
            ddlDictionary.DataBind();
        }

        #region PROPERTIES
        /// <summary>
        /// Resets all four session entries for this editor. Setting VarColumnType to null clears
        /// Location and Values again when a type was stored.
        /// </summary>
        public static void Clear()
        {
            Values = null;
            ValuesTmp = null;
            Location = null;
            VarColumnType = null;
        }

        /// <summary>
        /// The committed list of values, kept in session; null means the variable has no list.
        /// </summary>
        public static string[] Values
        {
            get
            {
                var ss = System.Web.HttpContext.Current.Session;
                return ss[oldWSKeys.EP_VarDetailsAdv_Values] as string[];
            }
            set
            {
                var ss = System.Web.HttpContext.Current.Session;
                ss[oldWSKeys.EP_VarDetailsAdv_Values] = value;
            }
        }

        /// <summary>
        /// The setter clears Location and Values when a type is already stored and the new value is
        /// null or different. For example, changing from dtDateTime to any other type drops both,
        /// while setting the same type keeps them.
        /// </summary>
        public static EColumnType? VarColumnType
        {
            get
            {
                var ss = System.Web.HttpContext.Current.Session;
                return ss[oldWSKeys.EP_VarDetailsAdv_VarColumnType] as EColumnType?;
            }
            set
            {
                if (VarColumnType != null)
                {
                    if (value == null || value!=VarColumnType)
                    {
                        Location = null;
                        Values = null;
                    }
                }
                var ss = System.Web.HttpContext.Current.Session;
                ss[oldWSKeys.EP_VarDetailsAdv_VarColumnType] = value;
            }
        }

        /// <summary>
        /// This writes the session entry directly and skips the VarColumnType setter. That lets
        /// ButtonOK_Click store the new Values or Location first without the setter wiping them.
        /// The type is also copied into Parameters.tmpVarColType, which OnPreRender reads.
        /// </summary>
        private void ChangeColumnType(EColumnType? columnType)
        {
            Session[oldWSKeys.EP_VarDetailsAdv_VarColumnType] = columnType;
            Parameters.tmpVarColType = (int)columnType;
        }

        /// <summary>
        /// The database column the values come from; ButtonOK_Click sets it to null whenever a list
        /// is saved instead.
        /// </summary>
        public static DBLocation Location
        {
            get
            {
                var ss = System.Web.HttpContext.Current.Session;
                return ss[oldWSKeys.EP_VarDetailsAdv_Location] as DBLocation;
            }
            set
            {
                var ss = System.Web.HttpContext.Current.Session;
                ss[oldWSKeys.EP_VarDetailsAdv_Location] = value;
            }
        }

        /// <summary>
        /// Temporally store values in edition.
        /// </summary>
        public static string[] ValuesTmp
        {
            // When no edited copy exists yet, it clones Values and stores the clone. Edits then
            // change only the copy until ButtonOK_Click copies it back into Values.
            get
            {
                var ss = System.Web.HttpContext.Current.Session;
                string[] ret = ss[oldWSKeys.EP_VarDetailsAdv_ValuesTmp] as string[];
                if (ret == null)
                {
                    ret = (string[])VariableDetailsAdvCtrl.Values.Clone();
                    ValuesTmp = ret;
                }
                return ret;
            }
            set
            {
                var ss = System.Web.HttpContext.Current.Session;
                ss[oldWSKeys.EP_VarDetailsAdv_ValuesTmp] = value;
            }
        }
        /// <summary>
        /// Puts CRLF after every value, so {"a","b"} becomes "a\r\nb\r\n", the format
        /// GetValuesFromJS splits back into a list.
        /// </summary>
        private string ValuesStr
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string s in ValuesTmp)
                {
                    sb.Append(s);
                    sb.Append("\r\n");
                }
                return sb.ToString();
            }
        }

        private string reportOwnerName
        {
            get
            {
                return DesignerParamsManager.reportOwner;
            }
        }

        private Boolean canEditReport
        {
            get
            {
                var r = DataStore<VarEditSecurity>.GetFromStore(Parameters.storeIdx);
                return r.canEditReport;
            }
        }

        /// <summary>
        /// Looks up the VarEditSecurity record for Parameters.storeIdx in DataStore on every read;
        /// canEditReport reads the same record.
        /// </summary>
        private Boolean canEditVariable
        {
            get
            {
                var r = DataStore<VarEditSecurity>.GetFromStore(Parameters.storeIdx);
                return r.canEditVariable;
            }
        }

        #endregion PROPERTIES

        #region CLICK HANDLERS
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each branch stores one source and sets the other to null, so the variable never
                // keeps both a list and a database location.
                if (this.Page.IsValid && canEditVariable) 
                {
                    if (rbDefaultValue.Checked)
                    {
                        // Values have been updated in GetValuesFromJS
                        VariableDetailsAdvCtrl.Values = ValuesTmp;
                        VariableDetailsAdvCtrl.Location = null;
                        // The type comes from the data type dropdown, whose value is the numeric
                        // EColumnType.
                        ChangeColumnType((EColumnType)int.Parse(ddlDataType.SelectedValue));
                    }
                    else //DB
                    {
                        // The browser script fills these hidden fields from the dropdowns;
                        // OnPreRender passes it their client ids.
                        string dictStart = HiddenFieldDict.Value;
                        string schemaStart = HiddenFieldSchema.Value;
                        string tableStart = HiddenFieldTable.Value;
                        string columnStartForValue = HiddenFieldColumnForValue.Value;
                        string columnStartForDesc = HiddenFieldColumnForDesc.Value;

                        VariableDetailsAdvCtrl.Location = new DBLocation(dictStart, schemaStart, tableStart, columnStartForValue, columnStartForDesc);
                        VariableDetailsAdvCtrl.Values = null;
                        // For a database source, the type is read from the chosen value column
                        // rather than from the data type dropdown.
                        ChangeColumnType(eXPorter2Logic.CVariableManager_User.GetColumnType(dictStart, schemaStart, tableStart, columnStartForValue));
                    }

                    GoBack();
                }
            }
            catch (Exception ex)
            {
                // A failure is shown as an alert on this page and GoBack is not reached.
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (canEditVariable) 
                {
                    // Removing clears both sources but leaves the stored column type unchanged.
                    VariableDetailsAdvCtrl.Values = null;
                    VariableDetailsAdvCtrl.Location = null;

                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            // Parameters is cast to VariableDetailsParams to build the return address.
            Response.Redirect(VariableDetails.GetRedirectAddress((VariableDetailsParams)Parameters));
        }

        private void GetValuesFromJS()
        {
            // Line breaks are normalised to "\n" before splitting, and blank lines are dropped.
            // For example, "b\r\n\r\na\n" gives ["a","b"] after sorting. Duplicate values are
            // kept.
            string[] _tmp = HiddenFieldValues.Value.Replace("\r\n", "\n").Split(new String[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> _res = new List<string>(_tmp);
            _res.Sort();
            VariableDetailsAdvCtrl.ValuesTmp = _res.ToArray();
        }

        private bool SetValuesToHtml()
        {
            // The list box and the hidden field are filled only when a committed list exists. The
            // result is true only when the edited list has at least one entry, so an empty saved
            // list returns false.
            if (VariableDetailsAdvCtrl.Values != null)
            {
                ListBoxValues.DataSource = VariableDetailsAdvCtrl.ValuesTmp;
                ListBoxValues.DataBind();
                HiddenFieldValues.Value = this.ValuesStr;

                return VariableDetailsAdvCtrl.ValuesTmp.Length > 0;
            }
            return false;
        }
        #endregion CLICK HANDLERS

        protected override void OnPreRender(EventArgs e)
        {
            // The date picker icon is visible only for dtDateTime variables and opens the calendar
            // on TextBoxValue.
            EColumnType varType = (EColumnType)Parameters.tmpVarColType;
            this.ImagePickDateForValue.Style["visibility"] = (varType == EColumnType.dtDateTime) ? "visible" : "hidden";
            ImagePickDateForValue.Attributes["onclick"] =
                string.Format("scwShow(scwID('{0}'),event);", TextBoxValue.ClientID);

            // The script passes server-generated client ids to the page's script objects so they
            // can find the controls.
            StringBuilder sb = new StringBuilder();
            sb.Append("exp_variableAdvManager.rbValueFromDatabase_Id = '" + rbValueFromDatabase.ClientID + "';\r\n");

            sb.Append("exp_dbManager.ajaxUrl = 'AjaxVariableDB.aspx';\r\n");
            sb.Append("exp_dbManager.ddlDictionary_Id = '" + ddlDictionary.ClientID + "';\r\n");
            sb.Append("exp_dbManager.ddlSchema_Id = '" + ddlSchema.ClientID + "';\r\n");
            sb.Append("exp_dbManager.ddlTable_Id = '" + ddlTable.ClientID + "';\r\n");
            sb.Append("exp_dbManager.ddlColumnForValue_Id = '" + ddlColumnForValue.ClientID + "';\r\n");
            sb.Append("exp_dbManager.ddlColumnForDesc_Id = '" + ddlColumnForDesc.ClientID + "';\r\n");
            sb.Append("exp_dbManager.SpanColumnTypeForValue_Id = '" + SpanColumnTypeForValue.ClientID + "';\r\n");
            sb.Append("exp_dbManager.SpanColumnTypeForDesc_Id = '" + SpanColumnTypeForDesc.ClientID + "';\r\n");
            sb.Append("exp_dbManager.validationGroup = '" + CustomValidatorDict.ValidationGroup + "';\r\n");
            sb.Append("exp_dbManager.HiddenFieldDict_Id = '" + HiddenFieldDict.ClientID + "';\r\n");
            sb.Append("exp_dbManager.HiddenFieldSchema_Id = '" + HiddenFieldSchema.ClientID + "';\r\n");
            sb.Append("exp_dbManager.HiddenFieldTable_Id = '" + HiddenFieldTable.ClientID + "';\r\n");
            sb.Append("exp_dbManager.HiddenFieldColumnForValue_Id = '" + HiddenFieldColumnForValue.ClientID + "';\r\n");
            sb.Append("exp_dbManager.HiddenFieldColumnForDesc_Id = '" + HiddenFieldColumnForDesc.ClientID + "';\r\n");
            sb.Append("exp_dbManager.varColumnType = " + Parameters.tmpVarColType.ToString() + ";\r\n");
            
            sb.Append("exp_listManager.ButtonJSAdd_Id = '" + ButtonJSAdd.ClientID + "';\r\n");
            sb.Append("exp_listManager.ButtonJSDel_Id = '" + ButtonJSDel.ClientID + "';\r\n");
            sb.Append("exp_listManager.TextBoxValue_Id = '" + TextBoxValue.ClientID + "';\r\n");
            sb.Append("exp_listManager.ListBoxValues_Id = '" + ListBoxValues.ClientID + "';\r\n");
            sb.Append("exp_listManager.HiddenFieldValues_Id = '" + HiddenFieldValues.ClientID + "';\r\n");
            sb.Append("exp_listManager.ddlDataType_Id = '" + ddlDataType.ClientID + "';\r\n");
            sb.Append("exp_listManager.validationGroup = '" + this.CustomValidatorAdd.ValidationGroup + "';\r\n");
            sb.Append("exp_listManager.validationGroup_List = '" + this.CustomValidatorList.ValidationGroup + "';\r\n");
            sb.Append("exp_listManager.ImagePickDateForValue_Id = '" + this.ImagePickDateForValue.ClientID + "';\r\n");

            // The data type dropdown is reset from Parameters on every render, so it always shows
            // the type last stored by ChangeColumnType.
            ddlDataType.SelectedValue = Parameters.tmpVarColType.ToString();

            var dictTables = CManagerDicts.GetDictsAssignedToUser(DesignerParamsManager.reportOwner);
            foreach (string dKey in dictTables)
            {

                string dict = dKey;
                // The script reuses the global arrays schemas and tables. Each one is reset before
                // it is filled, then pushed into its parent, which gives one EXP_Dictionary per
                // dictionary, holding one EXP_Schema per distinct schema.
                sb.Append("schemas = new Array();\r\n");
                ds1.DictTableDataTable dictTable = CManagerDictTables.GetTables(dict);

                var distinctSchemaTables = 
                    eXPorter2Utils.DataTableHelper.SelectDistinct(dictTable, dictTable.TableSchemaColumn.ColumnName);
                foreach (System.Data.DataRow schemaRow in distinctSchemaTables.Rows)
                {
                    String tableSchema = schemaRow[0].ToString();
                    sb.Append("tables = new Array();\r\n");
                    ds1.DictTableRow[] tables = 
                        (ds1.DictTableRow[])dictTable.Select(
                        string.Format("{0}='{1}'", dictTable.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableSchema)));
                    foreach (ds1.DictTableRow table in tables)
                    {
                        sb.Append(string.Format("tables.push(new EXP_Table('{0}', null));\r\n", Common.EscapeValueForJavascript(table.Description)));
                    }
                    sb.Append(string.Format("schemas.push(new EXP_Schema('{0}', tables));\r\n", Common.EscapeValueForJavascript(tableSchema)));
                }
                sb.Append(string.Format("exp_dbManager.dicts.push(new EXP_Dictionary('{0}', schemas));\r\n", Common.EscapeValueForJavascript(dict)));
            }

            // A saved location makes the script preselect it through SelectStartDict. Otherwise
            // the list is rendered, and on first load a non-empty list switches the radio buttons
            // to list mode.
            if (Location != null)
            {
                sb.Append("exp_dbManager.startDict = '" + Common.EscapeValueForJavascript(Location.dictName) + "';\r\n");
                sb.Append("exp_dbManager.startSchema = '" + Common.EscapeValueForJavascript(Location.schemaName)+ "';\r\n");
                sb.Append("exp_dbManager.startTableDisplayName = '" + Common.EscapeValueForJavascript(Location.tableDesc)+ "';\r\n");
                sb.Append("exp_dbManager.startColumnDisplayNameForValue = '" + Common.EscapeValueForJavascript(Location.columnDescForValue)+ "';\r\n");
                // The description column is optional, so its start value is sent only when one was
                // chosen.
                if (Location.columnDescForDesc != null)
                {
                    sb.Append("exp_dbManager.startColumnDisplayNameForDesc = '" + Common.EscapeValueForJavascript(Location.columnDescForDesc) + "';\r\n");
                }
                sb.Append("exp_dbManager.SelectStartDict();\r\n");
            }
            else
            {
                bool setToValues = SetValuesToHtml();
                if (setToValues && !IsPostBack)
                {
                    rbDefaultValue.Checked = true;
                    rbValueFromDatabase.Checked = false;
                }
            }

            // The radio state at render time decides which panel the script shows first.
            if (rbValueFromDatabase.Checked)
            {
                sb.Append("exp_variableAdvManager.ShowDatabasePanel();\r\n");
            }
            else
            {
                sb.Append("exp_variableAdvManager.ShowValuesPanel();\r\n");
            }

            // The script is registered under one fixed key with script tags added, so a page gets
            // only one copy of this block.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                title = obj.ToString();
            }
            return title;
        }
        /// <summary>
        /// Returns the PageTitle resource as an object, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
