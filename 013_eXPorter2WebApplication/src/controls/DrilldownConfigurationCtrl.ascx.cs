/*
 * Edits where drilldown data is kept: either the application's own database or a SQL Server given
 * by server, authentication and database. On first load MyDataBind fills the controls from
 * DrilldownSettingsManager, and every postback clears the message labels before a button handler
 * runs. Each button goes through GatherData, which reads and checks the form into a DrillConfFVM.
 * Fetch tests the connection without a database and lists databases, validate tests with the
 * database, and save tests and then saves. ShowError and ShowMessage report the outcome, each
 * blanking the other label.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;

namespace eXPorter2WebApplication.controls
{
    public partial class DrilldownConfigurationCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
            else
            {
                ShowError(null);
            }
        }

        private void MyDataBind()
        {
            DrillDBSettings drillSettings = DrilldownSettingsManager.GetSettings();

            // The checkbox text from markup is used as a format string that receives the
            // application name.
            chkUseOwnDB.Text = string.Format(chkUseOwnDB.Text, eXPorter2Common.Common.GetAppName());

            chkUseOwnDB.Checked = drillSettings.useAppDb;
            
            // if using the application db, then nothing to data bind in the rest of the controls.
            if (!drillSettings.useAppDb)
            {
                // The stored server goes into the manual box with the specify option chosen, so
                // GatherData later reads txtSpecify rather than hfSelectedServer.
                txtSpecify.Text = drillSettings.server;
                rbSelect.Checked = false;
                rbSpecify.Checked = true;

                chkNTAuth.Checked = drillSettings.ntAuth;

                txtUserID.Text = drillSettings.username;
                SafePassword1.MyDataBind(drillSettings.password);

                // The database list needs a live query against the stored server, so it is fetched
                // only when settings point to a separate database.
                MyDataBind_databases(drillSettings);
            }
            else
            {
                // With the application database no list is fetched, so the drop-down is emptied.
                ddlDatabases.Items.Clear();
                ddlDatabases.DataSource = null;
                ddlDatabases.DataBind();
            }
            List<string> servers = null;
            ddlServer.DataSource = servers;
            ddlServer.DataBind();
        }

        private void MyDataBind_databases(DrillDBSettings drillDBSettings)
        {
            string dbSel = drillDBSettings.database;
            if (string.IsNullOrEmpty(dbSel))   // if dbsel is not set, default on what the user has selected
            {
                // During a fetch, GatherData(false) leaves the database null, so the drop-down's
                // current choice is kept whenever the fetched list still contains it.
                dbSel = ddlDatabases.SelectedValue;
            }
            string errorFetchDbs;
            List<string> dbs;
            // With Windows authentication only the server is passed; otherwise the username and
            // password are added.
            if (drillDBSettings.ntAuth)
            {
                errorFetchDbs = SqlServerList.GetDatabases(
                    out dbs,
                    drillDBSettings.server
                );
            }
            else
            {
                errorFetchDbs = SqlServerList.GetDatabases(
                    out dbs,
                    drillDBSettings.server,
                    drillDBSettings.username,
                    drillDBSettings.password
                );
            }
            ddlDatabases.DataSource = dbs;
            ddlDatabases.DataBind();
            // Setting SelectedValue to a name that is not in the fetched list throws, so it is set
            // only when that database is in the list.
            if (ddlDatabases.Items.FindByValue(dbSel) != null)
            {
                ddlDatabases.SelectedValue = dbSel;
            }

            // Display possible error in fetching databases.
            lblErrorDatabases.Text = errorFetchDbs;
        }

        private DrillConfFVM GatherData(bool withDb)
        {
            // drill
            bool useAppDB = chkUseOwnDB.Checked;

            // server
            bool serverManual = rbSpecify.Checked;
            string serverAddr;
            // When rbSpecify is checked the typed server is used; otherwise the value comes from
            // hfSelectedServer. Either way, an empty server aborts with an exception whose message
            // the handlers display.
            if (serverManual)
            {
                serverAddr = txtSpecify.Text.Trim();
            }
            else
            {
                serverAddr = hfSelectedServer.Value;
            }
            if (string.IsNullOrEmpty(serverAddr))
            {
                throw new Exception("Please provide a server name.");
            }
            
            // authentication
            bool ntAuth = chkNTAuth.Checked;
            DrillDBSettings oldDrillSettings = DrilldownSettingsManager.GetSettings();
            string username = txtUserID.Text.Trim();
            string password;
            // Unless the password control reports a change, the password from the current saved
            // settings is reused.
            if (SafePassword1.IsPasswordChanged())
            {
                password = SafePassword1.GatherData();
            }
            else
            {
                password = oldDrillSettings.password;
            }
            // A username is required only for SQL authentication; with NT authentication it may be
            // empty.
            if (!ntAuth)
            {
                if (string.IsNullOrEmpty(username))
                {
                    throw new Exception("Please provide a username.");
                }
            }

            // database
            string database = null;
            // Fetching databases passes false, because no database can be chosen before the list
            // exists; validate and save pass true and require one.
            if (withDb)
            {
                database = ddlDatabases.SelectedValue;
                if (string.IsNullOrEmpty(database))
                {
                    throw new Exception("Please provide a database name.");
                }
            }

            DrillConfFVM ret = new DrillConfFVM(
                useAppDB,
                serverManual,
                serverAddr,
                database,
                ntAuth,
                username,
                password
            );

            return ret;
        }

        // msg = null will hide clear all messages
        // msg != null will hide the other message and show error
        private void ShowError(string msg)
        {
            // format message */
            msg = (msg ?? "").Replace("\r\n", "<br />");

            // The text is written into the label as markup, so line breaks become <br />;
            // btnRecreateDemoData relies on this to show its two results on separate lines.
            lblError.Text = msg;
            lblMessage.Text = null;
        }

        // msg = null will hide clear all messages
        // msg != null will hide the other message and show error
        private void ShowMessage(string msg)
        {
            // format message
            msg = (msg ?? "").Replace("\r\n", "<br />");

            lblMessage.Text = msg;
            lblError.Text = null;
        }

        protected void btnFetchDatabases_Click(object sender, EventArgs e)
        {
            try {
                // The old database error is cleared first, and a GatherData exception, such as a
                // missing server, is shown in the same label.
                lblErrorDatabases.Text = null;
                DrillConfFVM vm = GatherData(false);
                // Test(false) checks the connection without a database. On failure the list is
                // emptied, so no database from an earlier server stays selectable.
                string error = vm.Test(false);
                if (error == null)
                {
                    MyDataBind_databases(vm.drillDBSettings);
                }
                else
                {
                    lblErrorDatabases.Text = error;
                    ddlDatabases.Items.Clear();
                    ddlDatabases.DataSource = null;
                    ddlDatabases.DataBind();
                }
            }
            catch (Exception ex)
            {
                lblErrorDatabases.Text = ex.Message;
            }
        }

        protected void btnRecreateDemoData_Click(object sender, EventArgs e)
        {
            // Drilldown and scorecard demo data are recreated separately. A failure in the first
            // still lets the second run, and a failure in either shows the combined text as an
            // error.
            string sInfo = "";
            bool bOk = true;
            try
            {
                DemoDrilldown demoCharts = new DemoDrilldown();
                eXPorter2Common.MyError myError = demoCharts.ReCreate();
                if (null == myError)
                {
                    sInfo = "Demo Drilldowns have been recreated.";
                }
                else
                {
                    sInfo = "Error recreating Demo Drilldowns: " + myError.Print();
                    bOk = false;
                }
            }
            catch (Exception ex)
            {
                sInfo = "Error recreating Demo Drilldowns: " + ex.Message;
                bOk = false;
            }

            // The separator becomes <br /> in ShowMessage or ShowError, putting each result on its
            // own line.
            sInfo += "\r\n";
            try
            {
                DemoKpi demoCharts = new DemoKpi();
                eXPorter2Common.MyError myError = demoCharts.ReCreate();
                if (null == myError)
                {
                    sInfo += "Demo Scorecards have been recreated.";
                }
                else
                {
                    sInfo += "Error recreating Demo Scorecards: " + myError.Print();
                    bOk = false;
                }
            }
            catch (Exception ex)
            {
                sInfo += "Error recreating Demo Scorecards: " + ex.Message;
                bOk = false;
            }

            if (bOk)
            {
                ShowMessage(sInfo);
            }
            else
            {
                ShowError(sInfo);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves for the drilldown tab without gathering or saving anything.
            Response.Redirect(GlobalSettings.GetRedirectAddress(GlobalSettings.ETab.drilldown));
        }

        protected void btnValidate_Click(object sender, EventArgs e)
        {
            try
            {
                DrillConfFVM vm = GatherData(true);
                // Validate runs the same check as save but never writes the settings.
                string error = vm.Test(true);
                if (error != null)
                {
                    ShowError(error);
                }
                else
                {
                    ShowMessage("Settings are valid");
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DrillConfFVM vm = GatherData(true);
                string error = vm.Test(true);
                if (error != null)
                {
                    ShowError(error);
                    return;
                }

                // Saving happens only after a successful test, and Save returns an error text or
                // null.
                error = vm.Save();
                if (error != null)
                {
                    ShowError(error);
                    return;
                }

                ShowMessage("Settings saved.");
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
