/*
 * Runs the wizard step where the user names the SQL Server instance. On the first request it loads
 * the saved settings, using the install settings or else GetOldSqlServerSettings_webConfig, and
 * fills the radio buttons, drop-down and text box from them. The refresh button searches for
 * servers and fills the drop-down. Next gathers the chosen server into a SqlServerSettings and
 * saves it with InstallManagerSqlServer.SetInstallSqlServerSettings, then moves to step 3 only
 * when that call returns null. Each render sends control IDs to the exp_installStep2Manager
 * script, which runs again after any postback that stays on this page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using AjaxControlToolkit;

using eXPorter2Common;

using eXPorter2Logic;

using eXPorter2Controls;

using eXPorter2Configuration;

using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class InstallStep2Ctrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// The controls are filled only on the first request; on a postback they keep what the user
        /// posted, and rebinding here would overwrite it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InstallStep0Ctrl.LoadResourceTexts(LabelConfirmCancel);
                SqlServerSettings sqlSettings = this.GetSettings();

                MyDataBind(sqlSettings);
                
                this.Page.SetFocus(this.ddlServer);
            }
        }
        /// <summary>
        /// Uses the settings saved for this install and falls back to
        /// GetOldSqlServerSettings_webConfig; the result is null when both give nothing, so callers
        /// must check for it.
        /// </summary>
        private SqlServerSettings GetSettings()
        {
            // busca la configuracion del usuario.           
            SqlServerSettings sqlSettings = InstallManagerSqlServer.GetInstallSqlServerSettings();

            if (sqlSettings == null)
            {
                sqlSettings = InstallManagerSqlServer.GetOldSqlServerSettings_webConfig();
            }

            return sqlSettings;
        }
        /// <summary>
        /// The text-box option starts selected and the drop-down is bound with no items, so servers
        /// are listed only after the refresh button is clicked. When settings exist, chkDefault is
        /// cleared for any server other than defServerName (compared case-insensitively), and the
        /// saved server is placed in the input that matches it.
        /// </summary>
        private void MyDataBind(SqlServerSettings sqlOptions)
        {
            rbSelect.Checked = false;
            rbSpecify.Checked = true;
            List<string> servers = null;
            this.ddlServer.DataSource = servers;
            this.ddlServer.DataBind();

            if (sqlOptions != null)
            {
                if (sqlOptions.server.ToLower() != SqlServerSettings.defServerName.ToLower())
                {
                    chkDefault.Checked = false;
                }

                if (servers != null && servers.IndexOf(sqlOptions.server) >= 0)
                {
                    this.rbSelect.Checked = true;

                    this.ddlServer.SelectedValue = sqlOptions.server;

                    this.rbSpecify.Checked = false;
                }
                else
                {
                    this.rbSelect.Checked = false;

                    this.TextBoxSpecify.Text = sqlOptions.server;

                    this.rbSpecify.Checked = true;
                }
            }
        }
        /// <summary>
        /// Searches for servers again and rebinds the drop-down, keeping the user's previous choice
        /// when it is still in the list.
        /// </summary>
        protected void ImgButtonRefreshServers_Click(object sender, ImageClickEventArgs e)
        {
            // recuperamos el valor anterior
            string oldServer = this.ddlServer.SelectedValue;

            List<string> servers = SqlServerList.GetServers(true); // le pasamos true, para que busque lentamente

            // por si alguno no esta disponible
            this.ddlServer.DataSource = servers;

            // vinculamos
            this.ddlServer.DataBind();

            // The old value is assigned only after it is found among the new items, because
            // setting SelectedValue to a value the list lacks throws; when the old value is gone,
            // the first item stays selected.
            foreach (System.Web.UI.WebControls.ListItem item in ddlServer.Items)
            {
                if (item.Value == oldServer)
                {
                    ddlServer.SelectedValue = oldServer;
                    break;
                }
            }

            // Runs the client-side OnLoad again after this postback, so the script works with the
            // rebound controls.
            string script = "exp_installStep2Manager.OnLoad();\r\n";
            ScriptManager.RegisterStartupScript(this.ImgButtonRefreshServers, typeof(string), "EXP_postbackSqlServer", script, true);
        }
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(InstallStep0.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Runs only when every validator passes. A null return from SetInstallSqlServerSettings
        /// means the settings were accepted, and the wizard goes on to step 3. Any other return is
        /// an error message, which is shown through WebUtils.Alert while the page stays where it
        /// is.
        /// </summary>
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    SqlServerSettings sqlSettings = GatherData();

                    string exceptionMessage = InstallManagerSqlServer.SetInstallSqlServerSettings(sqlSettings, true, false, false);

                    if (exceptionMessage == null)
                    {
                        Response.Redirect(InstallStep3.GetRedirectAddress());
                    }
                    else
                    {
                        WebUtils.Alert(exceptionMessage, "cantConnect", this.ButtonNext);
                        // Both failure paths register the client OnLoad again under the same key,
                        // because the user stays on this page.
                        string script = "exp_installStep2Manager.OnLoad();\r\n";
                        ScriptManager.RegisterStartupScript(this.ButtonNext, typeof(string), "EXP_postbackSqlServer", script, true);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                string script = "exp_installStep2Manager.OnLoad();\r\n";
                ScriptManager.RegisterStartupScript(this.ButtonNext, typeof(string), "EXP_postbackSqlServer", script, true);
            }
        }
        /// <summary>
        /// Cancels the whole install and then redirects; if either call throws, the error is shown
        /// and the page stays.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                InstallManager.CancelInstallation();
                
                Response.Redirect(InstallCancelled.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        
        /// <summary>
        /// Takes the server from the drop-down when rbSelect is checked, otherwise from the trimmed
        /// text box. An existing settings object is reused with only its server replaced, so its
        /// other values go into the save unchanged; when none is saved, a new one is built from the
        /// server alone.
        /// </summary>
        private SqlServerSettings GatherData()
        {
            // conseguimos el server si se ha seleccionado de la combo
            string server;
            if (rbSelect.Checked)
            {
                server = this.ddlServer.SelectedValue;
            }
            else
            {
                // name de la caja de texto
                server = this.TextBoxSpecify.Text.Trim();
            }

            // verificamos si ya existe un sqlServerSettings
            SqlServerSettings sqlSettings = this.GetSettings();
            if (sqlSettings == null)
            {
                sqlSettings = new SqlServerSettings(server);
            }
            else
            {
                sqlSettings.server = server;
            }

            return sqlSettings;
        }
        /// <summary>
        /// Runs on every request, so the client script always receives the current ClientIDs of the
        /// controls it drives. defServerName is escaped because it is placed inside a quoted
        /// JavaScript string.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            
            // ponemos los valores para el JavaScript
            StringBuilder scriptValues = new StringBuilder();
            scriptValues.Append("exp_installStep2Manager.chkDefault_Id = '" + chkDefault.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.rbSelect_Id = '" + this.rbSelect.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.rbSpecify_Id = '" + this.rbSpecify.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.ddlServer_Id = '" + this.ddlServer.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.TextBoxSpecify_Id = '" + this.TextBoxSpecify.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.defServerName = '" + 
                                Common.EscapeValueForJavascript(SqlServerSettings.defServerName) +
                                "';\r\n");
            scriptValues.Append("exp_installStep2Manager.ImgButtonRefreshServers_Id = '" + ImgButtonRefreshServers.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep2Manager.vce_SelectSpecifyIdArray.push('" + this.ValidatorCalloutExtenderSelectServer.ClientID + "');\r\n");
            scriptValues.Append("exp_installStep2Manager.vce_SelectSpecifyIdArray.push('" + this.ValidatorCalloutExtenderSpecifyServer.ClientID + "');\r\n");
            // The client OnLoad starts 100 ms after this startup script runs.
            scriptValues.Append("setTimeout('exp_installStep2Manager.OnLoad();', 100);\r\n");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", scriptValues.ToString(), true);

            base.OnPreRender(e);
        }
        /// <summary>
        /// Reads the PageTitle entry from this control's local resources.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
