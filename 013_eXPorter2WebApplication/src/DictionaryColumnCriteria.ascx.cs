/*
 * Lets the user add or edit one criterion row in a criteria table kept in session. On the first
 * request it fills the table dropdown from the checked rows of SelectTablesCtrl.dtTablesViews.
 * When Parameters.criteriaIdx points at an existing row, it also registers a startup script that
 * hands that row's values to the client-side exp_dictColumnCriteria object. The column and
 * operation choices are not server controls: they are read back by the fixed names "ddlColumnName"
 * and "ddlOperation" through WebUtils.Request, and the value list travels through a hidden field
 * into ViewState. OK builds a fresh row, replaces the row at criteriaIdx or appends a new one,
 * then redirects back to the criteria page.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2DataSets;
    using eXPorter2Utils;
    using eXPorter2Worker;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using WebLogic;

    public class DictionaryColumnCriteriaCtrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// Carries the item list as newline-joined text between page and client script:
        /// SetItemsToHtml writes it before rendering and GetItemsFromJS reads it back on postback.
        /// </summary>
        protected HiddenField HiddenFieldItems;
        protected Panel PanelCriteria;
        protected Label lblTitle;
        protected AjaxControlToolkit.ListSearchExtender ListSearchExtender1;
        protected bDropDownList ddlContinuation;
        protected Label lblContinuation;
        protected bDropDownList ddlTableName;
        protected eTextBox TextBoxSingleValue;
        protected eTextBox TextBoxRangeFrom;
        protected eTextBox TextBoxList;
        protected Label lblOperation;
        protected eTextBox TextBoxRangeTo;
        protected Panel PanelColumnCriteria;
        protected Label lbltableName;
        protected HtmlGenericControl PanelSingleValue;
        protected Label crilblCriteria;
        protected Image ImagePickDateForSingleValue;
        protected HtmlGenericControl PanelRange;
        protected Label ranlblRangeFrom;
        protected Image ImagePickDateForRangeFrom;
        protected Label ranlblRangeTo;
        protected Image ImagePickDateForRangeTo;
        protected HtmlGenericControl PanelList;
        protected bListBox ListBoxList;
        protected Image ImagePickDateForList;
        protected CheckBox CheckBoxApplyToAll;
        protected Button ButtonCancel;
        protected Button ButtonOK;
        protected CustomValidator CustomValidator1;
        protected ValidationSummary ValidationSummary1;
        protected HtmlGenericControl SpanColumnType;
        protected Label Label1;
        protected AjaxControlToolkit.ListSearchExtender ListSearchExtender3;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Later code dereferences all three without checks, so a missing session table or page
            // parameters sends the user to the address DictionaryTable.GetRedirectAddress returns.
            if (Parameters == null || SelectTablesCtrl.dtTablesViews == null || dtCriterias == null)
            {                
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            ResourceHelper.AddLocalizedJavascript(Page, "~/admin/DictionaryColumnCriteria.js");
            ResourceHelper.AddLocalizedJavascript(Page, "~/SimpleCalendarWidget.js");

            // Postbacks skip binding and instead copy the client-edited list into ViewState here,
            // so ButtonOK_Click, which runs after Page_Load, reads the current ItemsList.
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ButtonOK);
            }
            else
            {
                GetItemsFromJS();
            }
        }

        /// <summary>
        /// The cast means this control works only when hosted in a DictionaryColumnCriteria page;
        /// any other host page throws InvalidCastException.
        /// </summary>
        private DictionaryColumnCriteriaParams Parameters
        {
            get
            {
                return ((DictionaryColumnCriteria)Page).Parameters;
            }
        }

        /// <summary>
        /// A plain name, not a ClientID: no server control with this id is declared here, and
        /// ButtonOK_Click reads the posted value under exactly this name.
        /// </summary>
        private string ddlOperation_Id
        {
            get
            {
                return "ddlOperation";
            }
        }

        private string ddlColumnName_Id
        {
            get
            {
                return "ddlColumnName";
            }
        }

        /// <summary>
        /// Read from session on each access and may be null, which the Page_Load guard checks
        /// before anything else uses it.
        /// </summary>
        private dsViewDict.ViewCriteriasDataTable dtCriterias
        {
            get
            {
                return Session[oldWSKeys.DictCrit] as dsViewDict.ViewCriteriasDataTable;
            }
        }

        /// <summary>
        /// Built lazily: the first access selects rows whose ARTchecked column is 1, collects their
        /// ARTdescription values and caches the list in ViewState under "TableDescriptions", so
        /// later postbacks reuse it without selecting again.
        /// </summary>
        private List<string> TableDescriptions
        {
            get
            {
                List<string> ret = ViewState["TableDescriptions"] as List<string>;
                if (ret == null)
                {
                    dsViewDict.SysTablesViewsRow[] el = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName));
                    if (el != null)
                    {
                        ret = new List<string>(el.Length);
                        foreach (dsViewDict.SysTablesViewsRow e in el)
                        {
                            ret.Add(e.ARTdescription);
                        }
                        TableDescriptions = ret;
                    }
                }

                return ret;
            }
            set
            {
                ViewState["TableDescriptions"] = value;
            }
        }

        private void MyDataBind()
        {
            ddlContinuation.Enabled = Parameters.canContinue;

            // Sorts a copy so that the list cached in ViewState keeps its original order.
            List<string> list = new List<string>(TableDescriptions);
            list.Sort();
            ddlTableName.DataSource = list;
            ddlTableName.DataBind();
            // The placeholder is inserted after DataBind so the sort never moves it; its value
            // "-1" marks that no table is chosen.
            ddlTableName.Items.Insert(0, new ListItem("Select Table", "-1"));

            if (Parameters.criteriaIdx != null)
            {
                int idx = Parameters.criteriaIdx.Value;
                // An index outside 0..Count-1 leaves the form at its defaults with no start
                // values, as if a new criterion were being added.
                if ((idx >= 0) && (idx < dtCriterias.Count))
                {
                    dsViewDict.ViewCriteriasRow editedRow = dtCriterias[idx];
                    // Only an explicit false maps to "0"; a null AndOr and true both select "1".
                    // For example, a first criterion stored without AndOr shows "1".
                    ddlContinuation.SelectedValue = ((!editedRow.IsAndOrNull()) && (!editedRow.AndOr)) ? "0" : "1";
                    CheckBoxApplyToAll.Checked = editedRow.ApplyToAllTables;

                    List<string> items = null;
                    if (!editedRow.IsValueListNull())
                    {
                        // ValueList holds the items as XML, so it is turned back into a string
                        // list for the start script.
                        items = XmlManager.XmlStringToValues(editedRow.ValueList);
                    }

                    string rangeTo = null;
                    if (!editedRow.IsValueMaxNull())
                    {                        
                        rangeTo = editedRow.ValueMax;
                    }

                    string rangeFrom = null;
                    if (!editedRow.IsValueMinNull())
                    {
                        rangeFrom = editedRow.ValueMin;                    
                    }

                    string singleValue = null;
                    if (!editedRow.IsValueSingleNull())
                    {
                        singleValue = editedRow.ValueSingle;
                    }

                    // The values go into a client script rather than into controls, because the
                    // column and operation dropdowns are driven on the client.
                    SetStartParams(editedRow.TableDescription, editedRow.ColumnName, editedRow.CriteriaType, singleValue, rangeFrom, rangeTo, items);
                }
            }            
        }

        /// <summary>
        /// Builds a JavaScript object literal. Each string is escaped with
        /// Common.EscapeValueForJavascript and wrapped in single quotes, and each null becomes the
        /// literal null. For example, singleValue "abc" yields startSingleValue: 'abc', while a
        /// missing value yields startSingleValue: null. The script is registered under the key
        /// "EXP_startValues".
        /// </summary>
        private void SetStartParams(string tableDesc, string columnName, short criteriaType, string singleValue, string rangeFrom, string rangeTo, List<string> items)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("exp_dictColumnCriteria.startValues = new EXP_DictCriteriaStartValues({");
            sb.AppendLine(string.Format("startTableDesc: '{0}',", Common.EscapeValueForJavascript(tableDesc)));
            sb.AppendLine(string.Format("startColumnName: '{0}',", Common.EscapeValueForJavascript(columnName)));
            sb.AppendLine(string.Format("startOperation: {0},", criteriaType));
            sb.AppendLine(string.Format("startSingleValue: {0},", (singleValue != null)? "'" + Common.EscapeValueForJavascript(singleValue) + "'" : "null"));
            sb.Append(string.Format("startRangeFrom: {0},", (rangeFrom != null)? "'" + Common.EscapeValueForJavascript(rangeFrom) + "'" : "null"));
            sb.Append(string.Format("startRangeTo: {0},", (rangeTo != null) ? "'" + Common.EscapeValueForJavascript(rangeTo) + "'" : "null"));
            // The items are joined with CRLF into one string; a null list and an empty list both
            // become null.
            sb.Append(string.Format("startList: {0}", (items != null && items.Count > 0) ? "'" + Common.EscapeValueForJavascript(ListOfItemsToString(items, "\r\n")) + "'" : "null"));
            sb.AppendLine("});");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the client object always receives current
        /// control ClientIDs and page parameters before SelectStartTable is called. It also wires
        /// the calendar icons and pushes the stored item list into the list box and hidden field
        /// before the base render step.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("exp_dictColumnCriteria.dsnName = '{0}';", Common.EscapeValueForJavascript(Parameters.dsnName)));
            // The command is sent as its integer value, quoted as a string.
            sb.AppendLine(string.Format("exp_dictColumnCriteria.cmdDict = '{0}';", (int)Parameters.cmd));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.cmdDictName = '{0}';", Common.EscapeValueForJavascript(Parameters.dictName)));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ddlTableName_Id = '{0}';", ddlTableName.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ddlColumnName_Id = '{0}';", ddlColumnName_Id));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ddlOperation_Id = '{0}';", ddlOperation_Id));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.TextBoxSingleValue_Id = '{0}';", TextBoxSingleValue.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.TextBoxRangeFrom_Id = '{0}';", TextBoxRangeFrom.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.TextBoxRangeTo_Id = '{0}';", TextBoxRangeTo.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.TextBoxList_Id = '{0}';", TextBoxList.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ListBoxList_Id = '{0}';", ListBoxList.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.HiddenFieldItems_Id = '{0}';", HiddenFieldItems.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ImagePickDateForSingleValue_Id = '{0}';", ImagePickDateForSingleValue.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ImagePickDateForRangeFrom_Id = '{0}';", ImagePickDateForRangeFrom.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ImagePickDateForRangeTo_Id = '{0}';", ImagePickDateForRangeTo.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.ImagePickDateForList_Id = '{0}';", ImagePickDateForList.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.PanelSingleValue_Id = '{0}';", PanelSingleValue.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.PanelRange_Id = '{0}';", PanelRange.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.PanelList_Id = '{0}';", PanelList.ClientID));
            sb.AppendLine(string.Format("exp_dictColumnCriteria.SpanColumnType_Id = '{0}';", SpanColumnType.ClientID));
            
            // On the first request the EXP_startValues script has already been registered from
            // Page_Load, before this call is registered.
            sb.AppendLine("exp_dictColumnCriteria.SelectStartTable();");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_clientIDs", sb.ToString(), true);
            
            // Each calendar icon opens the scw date picker targeting its own text box.
            ImagePickDateForSingleValue.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxSingleValue.ClientID);
            ImagePickDateForRangeFrom.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxRangeFrom.ClientID);
            ImagePickDateForRangeTo.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxRangeTo.ClientID);
            ImagePickDateForList.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxList.ClientID);

            SetItemsToHtml();

            base.OnPreRender(e);
        }

        /// <summary>
        /// Reading normalises CRLF to LF, splits on LF and drops empty lines; for example
        /// "a\r\n\r\nb" becomes ["a","b"]. It returns null when nothing is stored. Writing joins
        /// with CRLF, so the value must not be null.
        /// </summary>
        public List<string> ItemsList
        {
            get
            {
                if (ItemsString != null)
                {
                    string[] arr = ItemsString.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> ret = new List<string>(arr);
                    return ret;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ItemsString = ListOfItemsToString(value, "\r\n");
            }
        }

        /// <summary>
        /// Puts the delimiter only between items, never after the last one; an empty list gives "".
        /// </summary>
        private string ListOfItemsToString(List<string> items, string delimiter)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                sb.Append(items[i]);
                if (i < items.Count - 1)
                {
                    sb.Append(delimiter);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The raw item text, kept in ViewState under "Items"; ItemsList is derived from it on each
        /// read.
        /// </summary>
        public string ItemsString
        {
            get
            {
                return ViewState["Items"] as string;
            }
            set
            {
                ViewState["Items"] = value;
            }
        }

        private void SetItemsToHtml()
        {
            // When no text is stored, the list box and hidden field are left untouched.
            if (ItemsString != null)
            {
                ListBoxList.DataSource = ItemsList;
                ListBoxList.DataBind();

                HiddenFieldItems.Value = ItemsString;
            }
        }

        private void GetItemsFromJS()
        {
            // Stores the posted value even when it is empty, so a cleared client list becomes ""
            // rather than null, and ItemsList then returns an empty list.
            ItemsString = HiddenFieldItems.Value;
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                short criteriaType;
                // If the posted operation does not parse as a short, nothing is saved, but GoBack
                // below still runs.
                if (short.TryParse(WebUtils.Request(ddlOperation_Id), out criteriaType))
                {
                    string tableDesc = ddlTableName.SelectedValue;
                    string columnName = WebUtils.Request(ddlColumnName_Id);

                    bool existsCriteria = (Parameters != null) && (Parameters.criteriaIdx != null);

                    dsViewDict.ViewCriteriasRow critRow = dtCriterias.NewViewCriteriasRow();

                    // AndOr is set only when the table already has rows and the row being saved is
                    // not at index 0, so the first criterion keeps AndOr null. Adding to an empty
                    // table or editing row 0 leaves it null; editing row 2 takes it from
                    // ddlContinuation.
                    if (dtCriterias.Count != 0)
                    {
                        if ((!existsCriteria) || (Parameters.criteriaIdx.Value != 0))
                        {
                            critRow.AndOr = (ddlContinuation.SelectedValue == "1") ? true : false;
                        }
                    }

                    //Nombre de la tabla fisica
                    string qTable = string.Format("{0}='{1}' AND {2}=1",
                        SelectTablesCtrl.dtTablesViews.ARTdescriptionColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(tableDesc),
                        SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName);
                    // Looks up the physical table among checked rows by description, with quotes
                    // escaped for the filter. With no match, TableName and TableSchema stay unset.
                    dsViewDict.SysTablesViewsRow[] selTable = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(qTable);
                    if (selTable.Length > 0)
                    {
                        critRow.TableName = selTable[0].name;
                        critRow.TableSchema = selTable[0].owner;
                    }

                    //Nombre de la columna fisica
                    dsViewDict.SysColumnsDataTable dtColumns = SelectColumnsCtrl.GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, tableDesc);                    
                    string qColumn = string.Format("{0}='{1}'",
                        dtColumns.nameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(columnName));
                    dsViewDict.SysColumnsRow[] selColumn = (dsViewDict.SysColumnsRow[])dtColumns.Select(qColumn);
                    if (selColumn.Length > 0)
                    {
                        critRow.ColumnName = columnName;
                    }

                    critRow.ApplyToAllTables = CheckBoxApplyToAll.Checked;
                    // When no column matched, selColumn[0] throws and the catch block shows the
                    // error instead of saving the row.
                    critRow.ColumnDescription = selColumn[0].ARTdescription;
                    critRow.CriteriaType = criteriaType;
                    critRow.TableDescription = tableDesc;

                    // Only the fields for the chosen operation are filled: 14 stores a min/max
                    // pair, 8 and 13 store the item list serialised to XML, and every other value
                    // stores the single text.
                    if (criteriaType == 14)
                    {                        
                        critRow.ValueMax = TextBoxRangeTo.Text;
                        critRow.ValueMin = TextBoxRangeFrom.Text;
                    }
                    else if (criteriaType == 8 || criteriaType == 13)
                    {                        
                        critRow.ValueList = XmlManager.ValuesToXml(ItemsList).OuterXml;
                    }
                    else
                    {
                        critRow.ValueSingle = TextBoxSingleValue.Text;
                    }

                    // Set depend in criteriaType values
                    DictUtils.SetArtCriteriaColumns(critRow);

                    // Editing removes the old row and inserts the new one at the same index,
                    // keeping the order, with Sequence set to that index. A new row is appended
                    // with Sequence equal to the count before adding, e.g. 3 for a table of 3
                    // rows.
                    if (existsCriteria)
                    {                        
                        critRow.Sequence = Parameters.criteriaIdx.Value;
                        
                        dtCriterias.Rows.RemoveAt(Parameters.criteriaIdx.Value);
                        dtCriterias.Rows.InsertAt(critRow, Parameters.criteriaIdx.Value);
                    }
                    else
                    {
                        critRow.Sequence = dtCriterias.Count;
                        dtCriterias.AddViewCriteriasRow(critRow);
                    }
                }

                GoBack();
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonOK);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", this.ButtonCancel);
            }
        }

        /// <summary>
        /// Notifies HistoryManager of the cancel, then redirects to the criteria page built from
        /// the same Parameters; with null Parameters only the notification happens.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();

            if (Parameters != null)
            {
                Response.Redirect(DictionaryCriteria.GetRedirectAddress(Parameters), true);
            }
        }

        /// <returns>
        /// Titulo del menu de administracion
        /// </returns>
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the local resource "MenuTitle" is missing.
            string retVal = string.Empty;
            object resObjMenuTitle = GetLocalResourceObject("MenuTitle");
            if (resObjMenuTitle != null)
                retVal = resObjMenuTitle.ToString();
            return retVal;
        }

        public object GetPageTitle()
        {
            // Returns the raw resource object, which is null when "PageTitle" is absent.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
