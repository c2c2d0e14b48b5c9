/*
 * User control listing the processes that are not system processes in a sortable grid. The grid
 * fetches its rows through GetDataTable, which turns process rows into a three-column table. Edit,
 * a grid row command, or Add send the user to EditProcess through the history manager. Cancel
 * returns to the designer. Every button handler shows errors as an alert instead of letting them
 * escape.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.lp;
using eXPorter2Worker;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ProcessListCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                // Without parameters the list cannot build its return addresses, so the user goes
                // back to the designer start address.
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            ((SortGridView)this.GridViewSysProc).GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);

            if (!IsPostBack)
            {
                // Bound and focused only on the first request; later requests rely on the grid's
                // own state and the delegate.
                this.GridViewSysProc.MyDataBind();
                this.Page.SetFocus(this.GridViewSysProc);
            }
        }

        private ProcessListParams Parameters
        {
            get { return (this.Page as ProcessList).Parameters; }
        }

        private DataTable GetDataTable()
        {
            ds1.ProcessDataTable dt = CManagerProcesses.GetProcesses();
            // Keeps only rows whose SystemProcId is null, so system processes never appear in the
            // list.
            ds1.ProcessRow[] dr = (ds1.ProcessRow[])dt.Select(string.Format("{0} IS NULL", dt.SystemProcIdColumn.ColumnName));

            DataTable pdt = new DataTable();

            pdt.Columns.Add("Name");
            pdt.Columns.Add("CreatorName");
            // IDProcess is typed as int, while the other two columns default to string.
            pdt.Columns.Add("IDProcess", typeof(int));

            foreach (ds1.ProcessRow row in dr)
            {
                DataRow newrow = pdt.NewRow();
                newrow[0] = row.Name;
                // A null creator is checked first because reading a null column through the typed
                // property throws.
                newrow[1] = row.IsCreatorNameNull() ? null : row.CreatorName;
                newrow[2] = row.IDProcess;
                
                pdt.Rows.Add(newrow);
            }

            return pdt;
        }

        protected void GridViewSysProc_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("SelectSysProc"))
            {
                // The command argument is parsed as the process ID; a non-numeric argument throws
                // here, since this handler has no catch.
                int index = int.Parse(e.CommandArgument.ToString());
                ActualEdit(index);

            }
        }

        public int? GetSelectedProcessID()
        {
            // Returns null when nothing is selected or the selected value is not an integer.
            string selectedValue = this.GridViewSysProc.GetSelectedRowIDValue;
            int value;
            if (selectedValue != null && Int32.TryParse(selectedValue, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Passing true tells the history manager how to handle this move, and Edit and the row
        /// command both go through it.
        /// </summary>
        private void ActualEdit(int idProcess)
        {
            HistoryManager.Redirect(EditProcess.GetRedirectAddressForEdit(this.Parameters, idProcess), true);
        }


        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int? selectedProcess;
                selectedProcess = this.GetSelectedProcessID();
                // With no selection the Edit button does nothing.
                if (selectedProcess != null)
                {
                    ActualEdit(selectedProcess.Value);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }     

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(EditProcess.GetRedirectAddress(this.Parameters), true);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private void GoBack()
        {            
            // The history manager is told about the cancel before leaving, and the redirect ends
            // the response.
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(LPDesigner.GetRedirectAddress(this.Parameters), true);
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
            {
                title = titleObj.ToString();
            }

            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
