/*
 * Code-behind for the list of variables that belong to the report's owner. Page_Load wires the
 * sortable grid to GetDataTable, which rebuilds a DataTable from ManagerVariables on each bind.
 * Permissions come from DesignerParamsManager: adding and importing need the current user to own
 * the report or modification to be allowed, and importing also needs an owner who is not a basic
 * user. Edit, from a row command or from the selected row, resolves the variable by its upper-case
 * name, prepares VariableDetailsCtrl and redirects to VariableDetails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Controls;
using ajaxT = AjaxControlToolkit;

namespace eXPorter2WebApplication
{
    public partial class VariableListCtrl : eControl
    {
        /// <summary>
        /// The grid's data delegate is assigned on every load, postbacks included, and ahead of
        /// MyDataBind, so the grid can always rebuild its table when sorting or rebinding.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }


            ((eXPorter2Controls.SortGridView)this.GridViewVariables).GetDataTableDelegate = new eXPorter2Controls.SortGridView.DGetDataTable(GetDataTable);

            if (!this.IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.ButtonClose);
            }
        }
        private VariableListParams Parameters
        {
            get
            {
                return ((VariableList)this.Page).Parameters;
            }
        }

        private string reportOwnerName { get { return DesignerParamsManager.reportOwner; } }

        /// <summary>
        /// Looks up the owner's user row each time it is read. It is true for any user type other
        /// than basicUser.
        /// </summary>
        private bool reportOwnerIsNotBasicUser
        {
            get
            {
                eXPorter2DataSets.ds1.UserRow row=eXPorter2DataAccess.CManagerUsers.GetUser((string)this.reportOwnerName);
                return !(row.UserType == (int)EUserType.basicUser);
            }
        }
        /// <summary>
        /// True when the current user owns the report or DesignerParamsManager.allowModify is set.
        /// </summary>
        private bool canEditReport
        {
            get
            {
                return this.reportOwnerName == Current.user.UserName || DesignerParamsManager.allowModify;
            }
        }
        /// <summary>
        /// Import needs both conditions, while Add needs only the edit right. The Edit button's
        /// state is left to GetDataTable.
        /// </summary>
        private void MyDataBind()
        {
            this.ButtonImport.Enabled = this.canEditReport && this.reportOwnerIsNotBasicUser;
            
            this.ButtonAddVariable.Enabled = this.canEditReport;

            ((eXPorter2Controls.SortGridView)this.GridViewVariables).MyDataBind();

        }
        /// <summary>
        /// An owner with no variables gives a null table and a disabled Edit button. Otherwise each
        /// variable becomes one row, with ColumnType and Value printed as text.
        /// </summary>
        private DataTable GetDataTable()
        {
            var list = eXPorter2Logic.variables.ManagerVariables.GetUserVariables(this.reportOwnerName);
            bool empty = list.Count == 0;
            if (empty)
                this.ButtonEdit.Enabled = false;
            else
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Name");

                // NameUpper holds PrintIdentifier(). The edit handlers look variables up by an
                // upper-case name through GetVariableByNameUpper_user.
                dt.Columns.Add("NameUpper");
                dt.Columns.Add("Description");
                dt.Columns.Add("ColumnType");
                dt.Columns.Add("Value");


                foreach (var cvar in list)
                {
                    var row = dt.NewRow();
                    row["Name"] = cvar.Name;
                    row["NameUpper"] = cvar.PrintIdentifier();

                    row["Description"] = cvar.Description;
                    row["ColumnType"] = eXPorter2Common.CEnumToString.ColumnTypeToString(cvar.ColumnType);
                    row["Value"] = cvar.PrintValue();

                    dt.Rows.Add(row);
                }
                return dt;
            }
            return null;

        }



        /// <summary>
        /// Only the EditVariable command is handled. Its argument is used as the variable's
        /// upper-case name for the owner's lookup.
        /// </summary>
        protected void GridViewVariables_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EditVariable")
            {
                string nameUpper = e.CommandArgument.ToString();
                CVariable cvar = CVariableManager.GetVariableByNameUpper_user(nameUpper, this.reportOwnerName);
                this.ActualEditVariable(cvar.Name, cvar is CVariablePredefined);
            }
        }

        /// <summary>
        /// PrepareForRedirect_Edit is called first, and the index it returns goes into the edit
        /// address together with the name and the predefined flag.
        /// </summary>
        private void ActualEditVariable(string name, bool predefined)
        {

            int nextIndex = VariableDetailsCtrl.PrepareForRedirect_Edit(name, predefined);
            WebLogic.HistoryManager.Redirect(VariableDetails.GetRedirectAddressForEdit(this.Parameters, name, predefined, nextIndex));
        }
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // canEditReport is checked again on the click; when it is false the click does
                // nothing.
                if (this.canEditReport)
                {
                    WebLogic.HistoryManager.Redirect(VariableListToImport.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row's ID arrives URL-encoded and is decoded before the lookup. Any
                // exception from the lookup or the redirect ends in an alert.
                string nameUpper = HttpUtility.UrlDecode(this.GridViewVariables.GetSelectedRowIDValue);
                CVariable cvar = CVariableManager.GetVariableByNameUpper_user(nameUpper, this.reportOwnerName);
                this.ActualEditVariable(cvar.Name, cvar is CVariablePredefined);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
            

        }


        protected void ButtonAddVariable_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.canEditReport)
                {

                    // PrepareForRedirect_New supplies the index that the new-variable address
                    // carries.
                    int nextIndex=VariableDetailsCtrl.PrepareForRedirect_New();
                    WebLogic.HistoryManager.Redirect(VariableDetails.GetRedirectAddress(this.Parameters,nextIndex));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }
        }

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Close returns to the EPDesigner address for the same parameters, with no
                // permission check.
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (System.Web.UI.Control)sender);
            }

        }
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            if (o != null) ret = o.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }



    }
}
