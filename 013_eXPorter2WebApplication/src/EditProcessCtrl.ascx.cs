/*
 * Edits or creates a process definition, either a DLL entry point or an executable, together with
 * its list of parameters. The parameter list is read from the database once and kept in ViewState.
 * The grid's add, edit, cancel and delete handlers change that list only in memory; nothing
 * reaches the database until ButtonOK passes the whole list to ActualUpdateProcess or
 * ActualCreateProcess. Whether Parameters holds a process ID decides between edit and create mode
 * throughout. While a grid row is being edited, OnStartEditing disables the buttons that act on
 * the list or the process, and OnStopEditing restores them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class EditProcessCtrl : eControl
    {
        

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without page parameters the control cannot work, so it redirects to the LP designer
            // address before anything else reads Parameters.
            if (Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }
            // Set on every request, postbacks included, so the grid can rebuild its rows from
            // CurrentParamList whenever it binds.
            this.GridViewParams.GetDataTableDelegate = GetDataTable;
            if (!IsPostBack)
            {
                // Form fields and the grid are filled only on first load; on postbacks their
                // values come back from ViewState and the posted form.
                MyDataBind();
                this.Page.SetFocus(this.ButtonOK);
            }
        }

        /// <summary>
        /// Reads the parameters gathered by the hosting EditProcess page, so this control only
        /// works inside that page.
        /// </summary>
        private EditProcessParams Parameters
        { get { return ((EditProcess)this.Page).Parameters; } }

        /// <summary>
        /// Stores current parameter collection in viewstate
        /// </summary>
        private List<CProcessParam> CurrentParamList
        {
            // On first access the list is built from the process's stored parameters (empty in
            // create mode) and saved to ViewState. Later accesses return that same instance, so
            // Add, RemoveAt and field edits on it are kept across postbacks without setting it
            // again.
            get
            {
                List<CProcessParam> retList = ViewState["CurrentParamList"] as List<CProcessParam>;

                if (retList == null)
                {
                    retList = new List<CProcessParam>();
                    if (Parameters.idProcess.HasValue)
                    {
                        ds1.ProcessParamDataTable tab = eXPorter2DataAccess.
                            CManagerProcesses.GetLPProcessParams(Parameters.idProcess.Value);
                        foreach (ds1.ProcessParamRow row in tab)
                        {
                            string paramName = row.Name;
                            // Find is true exactly when the row has an extension filter; a null
                            // filter or default becomes an empty string.
                            bool find = !row.IsExtFilterNull();
                            string fileFilter = !row.IsExtFilterNull() ? row.ExtFilter : String.Empty;
                            string defaultValue = !row.IsDefaultValueNull() ? row.DefaultValue : String.Empty;
                            bool required = row.Required;
                            retList.Add(new CProcessParam(paramName, find, fileFilter, defaultValue, required));
                        }
                    }
                    CurrentParamList = retList;
                }
                return retList;

            }
            set
            {
                this.ViewState["CurrentParamList"] = value;
            }
        }

        /// <summary>
        /// Builds a fresh table from CurrentParamList on each call, one row per item in list order,
        /// so table order matches the list index that the edit handlers compute.
        /// </summary>
        private DataTable GetDataTable()
        {
            List<CProcessParam> list = this.CurrentParamList;
            DataTable tab = new DataTable();
            tab.Columns.Add("ParamName");
            tab.Columns.Add("Find", typeof(bool));
            tab.Columns.Add("FileFilter");
            tab.Columns.Add("DefaultValue");
            tab.Columns.Add("Required", typeof(bool));

            foreach (CProcessParam param in list)
            {
                DataRow row = tab.NewRow();
                row["ParamName"] = param.ParamName;
                row["Find"] = param.Find;
                row["FileFilter"] = param.FileFilter;
                row["DefaultValue"] = param.DefaultValue;
                row["Required"] = param.Required;
                tab.Rows.Add(row);
            }
            return tab;
        }

        /// <summary>
        /// Sets defaults values, options or bind data rows
        /// </summary>
        private void MyDataBind()
        {
            if (Parameters.idProcess.HasValue)
            {
                // The type of an existing process cannot be changed.
                this.ddlProcessType.Enabled = false;

                //bind process properties
                ds1.ProcessDataTable procTab = CManagerProcesses.GetProcesses();
                // Keeps only the process whose ID column equals the ID, so ID 42 gives the filter
                // "<ID column name>=42"; if nothing matches, the fields stay empty.
                ds1.ProcessRow[] rows = (ds1.ProcessRow[])procTab.Select(String.Format("{0}={1}",
                    procTab.IDProcessColumn.ColumnName, Parameters.idProcess.Value));
                if (rows.Length > 0)
                {
                    ds1.ProcessRow process = rows[0];
                    // Index 0 of the type list is the DLL kind and 1 the executable kind, the same
                    // split that ActualUpdateProcess and ActualCreateProcess test.
                    this.ddlProcessType.SelectedIndex = process.IsDLL ? 0 : 1;
                    this.TextBoxDescription.Text = process.Name;
                    this.TextBoxProgramName.Text = process.ProgramName;                    
                    // A null class or function name leaves the matching box empty.
                    this.TextBoxClassName.Text = !process.IsClassNameNull() ? process.ClassName : null;
                    this.TextBoxFunctionName.Text = !process.IsFuncNameNull() ? process.FuncName : null;                    
                    this.CheckBoxCreateDownloadLink.Checked = process.CreatesLink;

                    // in the case we are editing a system process we make it all read only
                    if (!process.IsSystemProcIdNull())
                    {
                        this.TextBoxDescription.ReadOnly = true;
                        this.TextBoxProgramName.ReadOnly = true;
                        this.TextBoxClassName.ReadOnly = true;
                        this.TextBoxFunctionName.ReadOnly = true;
                        this.CheckBoxCreateDownloadLink.Enabled = false;
                        this.ButtonAdd.Enabled = false;
                        this.ButtonDeleteParam.Enabled = false;
                        this.ButtonDelete.Enabled = false;
                        this.ButtonOK.Enabled = false;
                        // Hides the grid's last column as well, so a system process offers no row
                        // actions.
                        this.GridViewParams.Columns[this.GridViewParams.Columns.Count - 1].Visible = false;
                    }

                    // The name is HTML-encoded because the confirmation text is rendered as markup
                    // with a bold tag.
                    this.LabelConfirmDelete.Text = String.Format("Are you sure you want to delete Process <b>{0}</b>?", System.Web.HttpUtility.HtmlEncode(process.Name));
                }
            }
            else
            {
                // A process that does not exist yet has nothing to delete.
                this.ButtonDelete.Visible = false;
            }
            BindGridViewParams();
        }

        private void BindGridViewParams()
        {
            this.GridViewParams.MyDataBind();
        }

        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Passes the client IDs of both type panels and the type list to the page script, then
            // runs its type-change handler so the matching panel shows. Registering against
            // UpdatePanel1 makes the script run again after partial postbacks of that panel.
            sb.Append("exp_editProcessManager.PanelDll_Id = '" + this.PanelDll.ClientID + "';\r\n");
            sb.Append("exp_editProcessManager.PanelExe_Id = '" + this.PanelExe.ClientID + "';\r\n");
            sb.Append("exp_editProcessManager.ddlProcessType_Id = '" + this.ddlProcessType.ClientID + "';\r\n");
            sb.Append("exp_editProcessManager.OnProcessTypeChange();\r\n");
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, typeof(string), "EXP_StartValues", sb.ToString(), true);
            base.OnPreRender(e);
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends an empty item at the end of the list. RowCancelingEdit drops an item
                // whose ParamName is still null, and that is how an added but unsaved item is
                // removed.
                CurrentParamList.Add(new CProcessParam());                
                this.GridViewParams.GotoPage("ParamName", null);
                // The new item is last, so its row on its own page is (Count - 1) % PageSize: with
                // 12 items and a page size of 10 the index is 11 and the edit row is 1.
                this.GridViewParams.EditIndex = (CurrentParamList.Count - 1) % this.GridViewParams.PageSize;
                BindGridViewParams();
                this.OnStartEditing();
            }
            catch (Exception ee)
            {
                // Any exception is shown as an alert next to the clicked control instead of
                // failing the request; the other handlers do the same.
                WebUtils.Alert(MyError.Print(ee), "error", sender as WebControl);
            }
        }

        protected void ButtonDeleteParam_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row's ID value is used as an index into CurrentParamList; a value
                // that is not an integer leaves the list unchanged.
                string value = this.GridViewParams.GetSelectedRowIDValue;
                int index;
                if (Int32.TryParse(value, out index))
                {
                    CurrentParamList.RemoveAt(index);
                    BindGridViewParams();
                }
            }
            catch (Exception ee)
            {
                WebUtils.Alert(MyError.Print(ee), "error", sender as WebControl);
            }
        }

        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only reachable with an ID, since the delete button is hidden in create mode.
                MyError err = CManagerProcesses.DeleteProcess(Parameters.idProcess.Value);
                if (err != null)
                {
                    // It could happen that the process we are trying to delete is being used in certain LPs,
                    // so, the deletion fails and we list those LPs.
                    dsViewLP.ViewLPListDataTable lpListTab = CManagerProcesses.GetLPsUsingProcess(Parameters.idProcess.Value);

                    string separator = ", ";
                    StringBuilder sb =
                        new StringBuilder("This process cannot be deleted as it is being used in the LPs below. \r\n" +
                        "Please remove the steps involving this process in these LPs before deleting the process: ");
                    foreach (dsViewLP.ViewLPListRow row in lpListTab)
                    {
                        // Each LP goes on its own line, followed by its owner when one is
                        // recorded.
                        sb.Append(string.Format("\r\n{0}", row.LPName));
                        if (!row.IsOwnerNull())
                        {
                            sb.Append(String.Format(" (owner: {0})", row.Owner));
                        }
                        sb.Append(separator);
                    }
                    // Drops the trailing ", " after the last LP name.
                    sb.Remove(sb.Length - separator.Length, separator.Length);
                    string msg = sb.ToString();
                    WebUtils.Alert(msg, "cannotDelete", this.ButtonDelete);
                }
                else
                {
                    GoBack();
                }

            }
            catch (Exception ee)
            {
                WebUtils.Alert(MyError.Print(ee), "error", sender as WebControl);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                MyError err = null;
                // Edit mode updates the existing process, while create mode adds a new one under
                // the current user's name.
                if (Parameters.idProcess.HasValue)
                {
                    err = this.ActualUpdateProcess();
                }
                else
                {
                    err = this.ActualCreateProcess();
                }

                // A returned MyError means the save failed; its message is shown, and the user
                // stays on the page with their edits.
                if (err != null)
                {
                    string msg = String.Format(Resources.WebResources.ErrorOccured, err.Msg);
                    WebUtils.Alert(msg, "error", ButtonOK);
                }
                else
                {
                    GoBack();
                }
            }
            catch (Exception ee)
            {
                WebUtils.Alert(MyError.Print(ee), "error", sender as WebControl);
            }
        }

        
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
            GoBack();
            }
            catch (Exception ee)
            {
                WebUtils.Alert(MyError.Print(ee), "error", sender as WebControl);
            }
        }
        
        /// <summary>
        /// Tells HistoryManager a cancel took place, then redirects to the process list address
        /// built from the same parameters. OK, Cancel and a successful delete all leave this way.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(ProcessList.GetRedirectAddress(Parameters));
        }

        protected void CustomValidatorParamName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Runs while a row is in edit mode and reads the name box of that row.
            string value = (this.GridViewParams.Rows[this.GridViewParams.EditIndex].
                FindControl("TextBoxParamName") as TextBox).Text;

            // Converts the row on the current page to a list index: page index 2, page size 10 and
            // edit row 3 give 23.
            int realIndex = this.GridViewParams.EditIndex + this.GridViewParams.PageIndex *
                this.GridViewParams.PageSize;

            // Keeping the item's own name is valid even though that name is also in the list.
            if (value == CurrentParamList[realIndex].ParamName) // not modified
                return;

            foreach (CProcessParam param in CurrentParamList)
            {
                // Any item with the same name, compared without case, makes the value invalid, so
                // "Input" clashes with "input"; items with no name yet are skipped.
                if (param.ParamName != null && param.ParamName.ToLower() == value.ToLower())
                    { args.IsValid = false; }
            }
        }

        protected void GridViewParams_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Puts the chosen row into edit mode, rebinds so it shows its edit template, and locks
            // the list buttons.
            this.GridViewParams.EditIndex = e.NewEditIndex;
            BindGridViewParams();
            OnStartEditing();
        }

        protected void GridViewParams_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Uses the same page-to-list index mapping as the validator.
            int realIndex = this.GridViewParams.EditIndex + this.GridViewParams.PageIndex * 
                this.GridViewParams.PageSize;

            if (CurrentParamList[realIndex].ParamName == null) //added, should be deleted as editing is cancelled
            {
                CurrentParamList.RemoveAt(realIndex);
            }
            // -1 leaves no row in edit mode.
            this.GridViewParams.EditIndex = -1;
            BindGridViewParams();
            OnStopEditing();
        }

        protected void GridViewParams_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            const string TEXT_PARAM = "TextBoxParamName", CHECK_FIND = "CheckBoxFindOption", TEXT_FILE = "TextBoxFileFilter", 
                TEXT_DEFAULT = "TextBoxDefaultValue", CHECK_REQUIRED = "CheckBoxRequired";

            // Reads the edited values from the row's template controls by ID, so these IDs must
            // match the grid's edit template.
            string paramName = (this.GridViewParams.Rows[e.RowIndex].FindControl(TEXT_PARAM) as TextBox).Text;
            bool find = (this.GridViewParams.Rows[e.RowIndex].FindControl(CHECK_FIND) as CheckBox).Checked;
            string fileFilter = (this.GridViewParams.Rows[e.RowIndex].FindControl(TEXT_FILE) as TextBox).Text;
            string defaultValue = (this.GridViewParams.Rows[e.RowIndex].FindControl(TEXT_DEFAULT) as TextBox).Text;
            bool required = (this.GridViewParams.Rows[e.RowIndex].FindControl(CHECK_REQUIRED) as CheckBox).Checked;            
            
            // Writes the values into the list item in place; they reach the database only when OK
            // is clicked.
            int realIndex = e.RowIndex + this.GridViewParams.PageIndex *
                this.GridViewParams.PageSize;
            CProcessParam param = CurrentParamList[realIndex];
            param.ParamName = paramName;
            param.Find = find;
            param.FileFilter = fileFilter;            
            param.DefaultValue = defaultValue; 
            param.Required = required;
            this.GridViewParams.EditIndex = -1;
            BindGridViewParams();
            OnStopEditing();
        }

        /// <summary>
        /// Keeps the list and the process from being changed, deleted or saved while a row is half
        /// edited.
        /// </summary>
        private void OnStartEditing()
        {
            this.ButtonAdd.Enabled = false;
            this.ButtonDeleteParam.Enabled = false;
            this.ButtonDelete.Enabled = false;
            this.ButtonOK.Enabled = false;
        }

        /// <summary>
        /// Restores the buttons once the row edit is saved or cancelled.
        /// </summary>
        private void OnStopEditing()
        {
            this.ButtonAdd.Enabled = true;
            this.ButtonDeleteParam.Enabled = true;
            this.ButtonDelete.Enabled = true;
            this.ButtonOK.Enabled = true;
        }

        private MyError ActualUpdateProcess()
        {
            string desc = TextBoxDescription.Text.Trim();
            string prog = TextBoxProgramName.Text.Trim();
            // The DLL kind also sends the class, function and download-link option; the executable
            // kind sends only the description, program and parameters.
            if (this.ddlProcessType.SelectedIndex == 0) //dll
            {
                string clas = this.TextBoxClassName.Text.Trim();
                string func = this.TextBoxFunctionName.Text.Trim();
                bool link = this.CheckBoxCreateDownloadLink.Checked;
                return CManagerProcesses.UpdateProcessDll(Parameters.idProcess.Value, desc, prog, clas, func, link, this.CurrentParamList);
            }
            else
            {
                return CManagerProcesses.UpdateProcessExe(Parameters.idProcess.Value, desc, prog, CurrentParamList);
            }
        }

        private MyError ActualCreateProcess()
        {
            string desc = TextBoxDescription.Text.Trim();
            string prog = TextBoxProgramName.Text.Trim();
            // Reads the fields the same way as ActualUpdateProcess, adding the current user's name
            // for the new process.
            if (this.ddlProcessType.SelectedIndex == 0) //dll
            {
                string clas = this.TextBoxClassName.Text.Trim();
                string func = this.TextBoxFunctionName.Text.Trim();
                bool link = this.CheckBoxCreateDownloadLink.Checked;
                return CManagerProcesses.AddProcessDll(desc, prog, clas, func, link, this.CurrentParamList, Current.user.UserName);
            }
            else
            {
                return CManagerProcesses.AddProcessExe(desc, prog, this.CurrentParamList, Current.user.UserName);
            }
        }

        public string GetMenuTitle()
        {
            // Returns an empty string rather than null when the resource is missing.
            string title = string.Empty;
            object temp = GetLocalResourceObject("MenuTitle");
            if (temp != null)
            {
                title = temp.ToString();
            }
            return title;
        }
        public object GetPageTitle()
        {
            // Returns the raw resource value, which may be null.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
