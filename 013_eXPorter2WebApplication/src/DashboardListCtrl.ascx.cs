/*
 * Lists the current user's dashboards in a grid and routes the New, New-based-on, Edit, Delete and
 * Back buttons to other pages. The grid pulls its rows through the GetDataTable delegate whenever
 * it rebinds. That method also builds the row filter from the owner and the type chosen in the
 * drop-down, and it sets the owned-dashboard count. Navigation goes through HistoryManager with
 * addresses from DashboardDetails and Dashboard, passing along the hosting page's
 * DashboardListParams.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.UI;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class DashboardListCtrl : eControl
    {
        #region Page Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the hosting DashboardList page has no parameters, the user is redirected to the
            // dashboard page instead of seeing the list.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);
            }

            // Set on every request, postbacks included, before any rebind, because the grid calls
            // this delegate to fetch its rows in MyDataBind.
            GridViewEditDash.GetDataTableDelegate = GetDataTable;

            // Translation, the first binding and the initial focus happen only on the first
            // request.
            if (!this.IsPostBack)
            {
                Translate();
                MyDataBind();
                this.Page.SetFocus(ButtonNew);
            }
        }
        #endregion

        #region Properties
        private DashboardListParams Parameters
        {
            get { return (this.Page as DashboardList).Parameters; }
        }
        #endregion

        #region Translate
        private void Translate()
        {
            ddlSelectDashType.EmptyItemText = GetLocalResourceObject("ShowAll") as string;
            // Columns 1 and 2 are fixed positions in the grid markup; column 0 gets no header text
            // here.
            GridViewEditDash.Columns[1].HeaderText = GetLocalResourceObject("DashboardName") as string;
            GridViewEditDash.Columns[2].HeaderText = GetLocalResourceObject("DashboardType") as string;
        }
        #endregion

        #region Data fill/update
        /// <summary>
        /// Byndea el grid al origen de datos
        /// </summary>
        private void MyDataBind()
        {
            //Fill ddlSelectDashType and configure grid
            ds1.DashTypeDataTable ndt = CManagerDashTypes.GetDashTypes();
            ddlSelectDashType.DataSource = ndt;
            ddlSelectDashType.DataTextField = ndt.DashTypeNameColumn.ColumnName;
            // Text and value both use the type name, so SelectedValue is the name that
            // GetDataTable compares with the type column.
            ddlSelectDashType.DataValueField = ndt.DashTypeNameColumn.ColumnName;
            ddlSelectDashType.DataBind();

            // Rebinding calls GetDataTable, which also updates LabelCount.
            GridViewEditDash.MyDataBind();

            // With an empty table, the buttons that act on a selected dashboard are turned off and
            // the count shows 0.
            if (GridViewEditDash.IsTableEmpty)
            {
                ButtonDelete.Enabled = false;
                ButtonEdit.Enabled = false;
                ButtonNewBasedOn.Enabled = false;
                LabelCount.Text = "0";
            }
        }

        private DataTable GetDataTable()
        {
            EDemoInclude edemoInclude = Current.GetDemoDashInclude();
            // The demo-inclusion setting from Current is passed to GetDashboardList together with
            // the user name.
            dsViewDash.ViewDashboardDataTable dtDash = CManagerDashboard.GetDashboardList(Current.user.UserName, edemoInclude);
            // A negative SelectedIndex gives null, which leaves out the type condition below.
            string selectedType = ddlSelectDashType.SelectedIndex < 0 ? null : ddlSelectDashType.SelectedValue;
            // The filter is a DataTable expression, so quotes in the user name are escaped before
            // embedding; with an owner column named Owner and user ann it reads Owner='ann'.
            string filter = string.Format("{0}='{1}'",
                dtDash.OwnerColumn.ColumnName,
                Common.EscapeValueForSqlQuotes(eXPorter2Logic.Current.user.UserName));
            // The count is taken before the type condition is added, so LabelCount shows every
            // dashboard the user owns, whatever type is selected.
            LabelCount.Text = dtDash.Select(filter).Length.ToString();

            if (selectedType != null)
            {
                // With type Sales selected the filter becomes Owner='ann' AND
                // DashTypeName='Sales', using the table's actual column names.
                filter += string.Format(" AND {0}='{1}'",
                    dtDash.DashTypeNameColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(selectedType));
            }

            // The table is returned whole and only the filter string is handed to the grid, so the
            // owner and type restriction depends on the grid applying RowFilter.
            GridViewEditDash.RowFilter = filter;

            return dtDash;
        }
        #endregion

        #region Data Events
        protected void GridViewEditDash_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // Only the EditDash command is handled; its argument is used as the dashboard name.
            if (e.CommandName == "EditDash")
            {
                string dashboardName = e.CommandArgument.ToString();
                ActualEditDashboard(dashboardName);
            }
        }

        private void ActualEditDashboard(string dashboardName)
        {
            HistoryManager.Redirect(DashboardDetails.GetRedirectAddress_edit(this.Parameters, dashboardName));
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Borrar el dashboard
        /// </summary>
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row ID is URL-decoded and used as the dashboard name; when it is
                // null, nothing is deleted.
                string selectedRowID = Utils.UrlDecode(GridViewEditDash.GetSelectedRowIDValue);
                if (selectedRowID != null)
                {
                    // A non-null return is treated as an error message and shown in an alert.
                    string strError = DashboardDetailsCtrl.TryDeleteDashboard(selectedRowID);
                    if (strError != null)
                    {
                        WebUtils.Alert(strError, "errorDeleting", ButtonDelete);
                    }
                }
                // The grid is rebound whether or not a deletion happened, which also refreshes the
                // count.
                GridViewEditDash.MyDataBind();
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user as a client-side alert instead of propagating.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedRowID = Utils.UrlDecode(GridViewEditDash.GetSelectedRowIDValue);
                if (selectedRowID != null)
                {
                    this.ActualEditDashboard(selectedRowID);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonNewBasedOn_Click(object sender, EventArgs e)
        {
            try
            {
                string selectedRowID = Utils.UrlDecode(GridViewEditDash.GetSelectedRowIDValue);
                // The decoded ID is passed on as is, null included, to build the new-based-on
                // address.
                HistoryManager.Redirect(DashboardDetails.GetRedirectAddress_newBasedOn(this.Parameters, selectedRowID));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(DashboardDetails.GetRedirectAddress_new(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The history entry is cancelled first, then the response redirects to the
                // dashboard page with the list parameters.
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(Dashboard.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion

        #region Drop Down List Events
        /// <summary>
        /// Se ejecuta cuando cambia la selección en el desplegable de tipos de dashboard
        /// </summary>
        protected void ddlSelectDashType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // GetDataTable reads the new selection during this rebind and filters by it.
                GridViewEditDash.MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion

        #region Page Interface Implementation
        public string GetMenuTitle()
        {
            string title = string.Empty;

            // A missing resource key yields an empty title.
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
