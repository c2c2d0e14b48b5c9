/*
 * Lets the user pick a DSN from a grid during a wizard whose mode (Create, Update or Copy) comes
 * from the hosting SelectDSN page's parameters. The grid pulls its rows through GetDataTable,
 * which also enables Next only when at least one DSN exists. In Create mode, Next leads to the
 * database-type step. In other modes it first tests a connection with the credentials held in
 * eXPorter2Logic.Current, then goes to the table step or, on failure, to a login page carrying an
 * error message. History entries keyed by page type names decide where Back and later steps return
 * to.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2Worker;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class SelectDSNCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;

        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected System.Web.UI.WebControls.Label lblSelectDSN;

        protected eXPorter2Controls.RadioGridView GridViewDSN;

        protected System.Web.UI.WebControls.Label lblTotalDSNs;

        protected System.Web.UI.WebControls.Label LabelDSNCount;

        protected System.Web.UI.WebControls.Label lblNote;

        protected System.Web.UI.WebControls.Button ButtonBack;

        protected System.Web.UI.WebControls.Button ButtonNext;

        protected System.Web.UI.UpdateProgress UpdateProgress1;

        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The delegate is set on every load, postbacks included, so the grid can fetch rows
            // whenever it rebinds, not only on the first request.
            this.GridViewDSN.GetDataTableDelegate = new
                eXPorter2Controls.SortGridView.DGetDataTable(this.GetDataTable);

            object resource = GetLocalResourceObject("Note");
            if (resource != null)
            {
                string msg2 = eXPorter2Common.Common.GetAppFullName();
                // The resource text is used as a format string whose {0} receives the
                // application's full name.
                this.lblNote.Text = string.Format(resource.ToString(), msg2);
            }

            if (!this.IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.GridViewDSN);
            }
        }

        /// <summary>
        /// Casting Page means this control only works when hosted on a SelectDSN page, whose
        /// parameters carry the wizard mode and the current DSN, driver and dictionary names.
        /// </summary>
        private SelectDSNParams Parameters { get { return ((SelectDSN)Page).Parameters; } }

        private void MyDataBind()
        {
            // Preselects the DSN already chosen earlier in the wizard, so returning to this step
            // keeps the previous choice highlighted.
            if (this.Parameters.dsnName != null)
            {
                this.GridViewDSN.SelectedRowIDValue = Parameters.dsnName;
            }
            this.GridViewDSN.MyDataBind();
        }

        /// <summary>
        /// Builds a three-column table (Name, Driver, Description) from the DSN list, one row per
        /// entry. As a side effect it disables Next and shows a count of 0 when no DSNs exist, so
        /// the user cannot continue without a selection source.
        /// </summary>
        private System.Data.DataTable GetDataTable()
        {
            List<ODBCItem> list = CManagerDSN.GetDSNData();
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Driver");
            table.Columns.Add("Description");
            foreach (eXPorter2Common.ODBCItem item in list)
            {
                System.Data.DataRow row = table.NewRow();

                row["Name"] = item.Name;
                row["Driver"] = item.Driver;
                row["Description"] = item.Description;
                table.Rows.Add(row);
            }
            bool bval = list.Count == 0;
            this.ButtonNext.Enabled = !bval;
            this.LabelDSNCount.Text = list.Count.ToString();

            return table;
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // Create mode goes back to whatever URL was recorded for this page, or to the
                // dictionary list if none was recorded. Other modes go back to the database-type
                // step with the DSN and driver already stored in the parameters.
                if (Parameters.cmd == ECmd.Create)
                {
                    if (WebLogic.History.HasItem(typeof(SelectDSN).ToString()))
                    {
                        this.Response.Redirect(WebLogic.History.GetItem(typeof(SelectDSN).ToString()), true);
                    }
                    else
                    {
                        this.Response.Redirect(DictionaryTable.GetRedirectAddress());
                    }
                }
                else
                {
                    this.GotoSelectDBType(this.Parameters.dsnName, this.Parameters.dsnDriver, false);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonBack);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (Parameters.cmd == ECmd.Create)
                {
                    // The selected row ID arrives URL-encoded and is decoded before the driver
                    // lookup.
                    string dsnName = eXPorter2Utils.Utils.UrlDecode(this.GridViewDSN.GetSelectedRowIDValue);
                    string dsnDriver = CManagerDSN.GetDSNDriver(dsnName);
                    GotoSelectDBType(dsnName, dsnDriver, true);
                }
                else
                {
                    // Update and Copy skip the database-type step and go straight to table
                    // selection.
                    GotoSelectTables();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonNext);
            }
        }

        /// <summary>
        /// Chooses the SelectDBType address by mode. Only Create records this page's URL under the
        /// SelectDBType key, so that step's Back can return here. If the mode is none of the three,
        /// url stays null and nothing happens. addToHistory picks HistoryManager.Redirect over a
        /// plain Response.Redirect.
        /// </summary>
        private void GotoSelectDBType(string dsnName, string dsnDriver, bool addToHistory)
        {
            string url = null;
            if (Parameters.cmd == ECmd.Create)
            {
                History.AddItem(typeof(SelectDBType).ToString(), this.Request.RawUrl);
                url = SelectDBType.GetRedirectAddress(dsnName, dsnDriver);
            }
            else if (Parameters.cmd == ECmd.Update)
            {
                url = SelectDBType.GetRedirectAddressForUpdate(Parameters.dictName, dsnName, dsnDriver, Parameters.driverName);
            }
            else if (Parameters.cmd == ECmd.Copy)
            {
                url = SelectDBType.GetRedirectAddressForNewBasedOn(Parameters.dictName, dsnName, dsnDriver, Parameters.driverName);
            }

            if (url != null)
            {
                if (addToHistory)
                {
                    HistoryManager.Redirect(url);
                }
                else
                {
                    this.Response.Redirect(url);
                }
            }
        }

        private void GotoSelectTables()
        {
            // The chosen DSN and its driver are written into Parameters before the connection
            // test, because TestConnection and the redirect addresses below read them from there.
            string dsnName = eXPorter2Utils.Utils.UrlDecode(this.GridViewDSN.GetSelectedRowIDValue);
            string dsnDriver = CManagerDSN.GetDSNDriver(dsnName);
            this.Parameters.dsnName = dsnName;
            this.Parameters.dsnDriver = dsnDriver;
            string username = eXPorter2Logic.Current.credentials.username;
            string password = eXPorter2Logic.Current.credentials.password;
            MyError error;
            // The opened connection is kept in eXPorter2Logic.Current.anyDB, where the table step
            // reads it when listing tables and views. A null result means the login failed and
            // error holds the reason.
            eXPorter2Logic.Current.anyDB =
                CDBManager.TestConnection(this.Parameters.dsnName, this.Parameters.driverName,
                username, password, out error);
            if (eXPorter2Logic.Current.anyDB != null)
            {
                // Clears the state kept by the later wizard controls, so a new connection does not
                // reuse selections from an earlier pass.
                SelectTablesCtrl.CleanUp();

                // Removing this entry makes Back on the table page fall through to the SelectDSN
                // address instead of an older recorded URL.
                History.RemoveItem(typeof(SelectTables).ToString());
                // continue...
                HistoryManager.Redirect(SelectTables.GetRedirectAddress(this.Parameters, this.Parameters.driverName, true));
            }
            else
            {
                // The message is handed to DSNLoginCtrl through a static member so the login page
                // can show it. A null username is shown as "[blank]".
                DSNLoginCtrl.ErrorMsg = eXPorter2Utils.Utils.BuildMessage("Login failed for user '{0}' : {1}",
                            username == null ? "[blank]" : username, error.Msg);
                History.RemoveItem(typeof(DSNLogin).ToString());
                HistoryManager.Redirect(DSNLogin.GetRedirectAddress(this.Parameters, this.Parameters.driverName));
            }
        }

        /// <summary>
        /// Returns an empty string instead of null when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object resource = GetLocalResourceObject("MenuTitle");
            if (resource != null)
            {
                title = resource.ToString();
            }

            return title;
        }

        public new object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
