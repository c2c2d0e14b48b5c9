/*
 * Runs the wizard step that picks the database and the way to log on to the server chosen in step
 * 2. When no settings are saved, the first request sends the user back to step 2. Otherwise
 * MyDataBind sets the security radios, the credential boxes and the collapsed panel, lists the
 * server's databases under impersonation, and selects the saved database. Next builds new
 * SqlServerSettings from the saved server and the user's choices, saves them through
 * InstallManagerSqlServer, and moves to step 4 when no error comes back. Every render passes
 * control IDs to the exp_installStep3Manager script, and MyDataBind also tells it which step to
 * show.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Text;

using AjaxControlToolkit;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2WebApplication
{
    public partial class InstallStep3Ctrl : eXPorter2Controls.eControl
    {
        /// <summary>
        /// The controls are filled only on the first request. Saved settings must exist, because
        /// the server comes from them; without them the user is sent back to step 2.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InstallStep0Ctrl.LoadResourceTexts(LabelConfirmCancel);
                SqlServerSettings sqlSettings = this.GetSettings();
                if (sqlSettings == null)
                {
                    Response.Redirect(InstallStep2.GetRedirectAddress());
                    return;
                }

                MyDataBind(sqlSettings);

                this.Page.SetFocus(this.rbUseeXant);
            }
        }
        /// <summary>
        /// Uses the same lookup as step 2: the saved install settings first, then
        /// GetOldSqlServerSettings_webConfig, and null when neither has any.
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
        
        public void MyDataBind(SqlServerSettings sqlOptions)
        {
            if (sqlOptions != null)
            {
                // chkDefault stays checked only when the saved database is defDBName (compared
                // case-insensitively) and security is veldaRia; a null database name also clears
                // it.
                if (sqlOptions.databaseName == null ||
                    sqlOptions.databaseName.ToLower() != SqlServerSettings.defDBName.ToLower() ||
                    sqlOptions.security != SqlServerSettings.ESecurity.veldaRia)
                {
                    chkDefault.Checked = false;
                }

                // This is the step number handed to the client script: 2 normally, and 1 when no
                // databases could be listed.
                int step = 2;

                // For any security other than userAndPass, the credential boxes are disabled and
                // the radio matching the saved value is checked. A value that is neither
                // userDefinedInWeb nor veldaRia leaves all three radios unchecked.
                if (sqlOptions.security != SqlServerSettings.ESecurity.userAndPass)
                {
                    TextBoxUserID.Enabled = false;
                    TextBoxPassword.Enabled = false;

                    rbDefUser.Checked = (sqlOptions.security == SqlServerSettings.ESecurity.userDefinedInWeb);
                    rbLocalUser.Checked = false;
                    rbUseeXant.Checked = (sqlOptions.security == SqlServerSettings.ESecurity.veldaRia);
                }
                else
                {
                    // With userAndPass, the saved user and password are written into the boxes and
                    // rbLocalUser is checked.
                    TextBoxUserID.Text = sqlOptions.username;
                    TextBoxPassword.Text = sqlOptions.password;

                    rbDefUser.Checked = false;
                    rbLocalUser.Checked = true;
                    rbUseeXant.Checked = false;
                }

                // The details panel starts collapsed only for veldaRia.
                CollapsiblePanelExt.Collapsed = (sqlOptions.security == SqlServerSettings.ESecurity.veldaRia);

                // The list must be bound before the saved name can be searched for in it.
                ActualBindDatabases();

                if (sqlOptions.databaseName != null)
                {
                    bool selected = false;
                    // The match ignores case, so a saved name of SALES selects an item named
                    // Sales, and the item's own text becomes the selected value.
                    foreach (ListItem item in ddlDatabase.Items)
                    {
                        // busco que no nos pase con Mayusc. Minusc.
                        if (item.Text.ToLower() == sqlOptions.databaseName.ToLower())
                        {
                            ddlDatabase.SelectedValue = item.Text;
                            selected = true;
                            break;
                        }
                    }

                    // If the saved name is not listed, the specify option is chosen and the name
                    // goes into its text box. With a null name, the database radios are left as
                    // they are.
                    rbDBSelect.Checked = selected;
                    rbDBSpecify.Checked = !selected;

                    if (!selected)
                    {
                        TextBoxDBSpecify.Text = sqlOptions.databaseName;
                    }
                }

                // Zero items or a single item both lead to step 1.
                if (ddlDatabase.Items.Count <= 1)
                {
                    // si no podemos abrir la db (por problemas de permiso) avisamos
                    step = 1;
                }

                // This is registered under its own key, so it reaches the client along with the
                // EXP_startValues script from OnPreRender.
                string script = string.Format("exp_installStep3Manager.step = {0};\r\n", step);
                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_Step", script, true);
            }
        }
        /// <summary>
        /// Rellena la DropDownList con las bases de datos
        /// </summary>
        private void ActualBindDatabases()
        {
            // The server always comes from the saved settings, never from a control on this page.
            string server = this.GetSettings().server;

            // Clearing both Items and DataSource first means that a missing server or a failed
            // lookup leaves the list empty after the DataBind below.
            this.ddlDatabase.Items.Clear();
            this.ddlDatabase.DataSource = null;

            if (server != null && server.Length > 0)
            {
                List<string> databases;
                string error;

                // The database list is read while running as the impersonation account saved for
                // the install, and the using block disposes the Impersonator right after the call.
                InstallImpersonationSettings imSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
                string domain = imSettings.domain;
                string userName = imSettings.username;
                string password = imSettings.password;

                // Lo intentamos con impersonation === ugly
                using (Impersonator imp = new Impersonator(userName, domain, password))
                {
                    // GetDatabases returns null on success, with the names in databases; otherwise
                    // it returns an error message.
                    error = SqlServerList.GetDatabases(out databases, server);
                }

                if (error == null)
                {
                    ddlDatabase.DataSource = databases;
                }
                else
                {
                    if (this.IsPostBack)
                    {
                        // si no es postback no alertamos (para evitar mensajes erroneos 
                        // producidos por el hecho que se llama demasiado pronto a este metodo)
                        WebUtils.Alert(error, "loginError", this);
                    }
                }
            }

            // Runs on every path, so the drop-down is rebuilt from whatever DataSource is set,
            // which may be none.
            this.ddlDatabase.DataBind();
        }
        /// <summary>
        /// Rellena la DropDownList con las bases de datos y aplica el JavaScript de fondo
        /// </summary>
        private void BindDatabases()
        {
            // Unlike ActualBindDatabases, this also runs the client OnLoad again, under the same
            // key the Next handler uses.
            ActualBindDatabases();

            string script = "exp_installStep3Manager.OnLoad();\r\n";
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_postbackSqlServer", script, true);
        }
        /// <summary>
        /// Returns to step 2 without saving anything from this page.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(InstallStep2.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Runs only when every validator passes. Unlike step 2, it passes false as the second
        /// argument to SetInstallSqlServerSettings. A null result moves to step 4; any other result
        /// is shown as a message, and the client OnLoad is registered again because the page stays.
        /// </summary>
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    SqlServerSettings sqlSettings = GatherData();

                    // userImpersonation no nos modifica el valor, ya teniamos lo correcto
                    string error = InstallManagerSqlServer.SetInstallSqlServerSettings(sqlSettings, false, false, false);


                    if (error == null)
                    {
                        Response.Redirect(InstallStep4.GetRedirectAddress());
                    }
                    else
                    {
                        WebUtils.Alert(error, "cantConnect", this.ButtonNext);
                        string script = "exp_installStep3Manager.OnLoad();\r\n";
                        ScriptManager.RegisterStartupScript(this.ButtonNext, typeof(string), "EXP_postbackSqlServer", script, true);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                string script = "exp_installStep3Manager.OnLoad();\r\n";
                ScriptManager.RegisterStartupScript(this.ButtonNext, typeof(string), "EXP_postbackSqlServer", script, true);
            }
        }
        /// <summary>
        /// Works as in step 2: cancels the install and then redirects; if either call throws, the
        /// error is shown and the page stays.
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
        /// Builds a new SqlServerSettings instead of editing the saved one, so only the server,
        /// database, security and (for userAndPass) the credentials are set. The radios are checked
        /// in order: rbDefUser first, then rbUseeXant, and otherwise user and password apply.
        /// </summary>
        public SqlServerSettings GatherData()
        {
            string server = GetSettings().server;

            // The database comes from the drop-down when rbDBSelect is checked, otherwise from the
            // trimmed text box.
            string database = (rbDBSelect.Checked ? ddlDatabase.SelectedValue : TextBoxDBSpecify.Text.Trim());
            if (rbDefUser.Checked)
            {
                return new SqlServerSettings(server,
                                             database,
                                             SqlServerSettings.ESecurity.userDefinedInWeb);
            }

            if (rbUseeXant.Checked)
            {
                return new SqlServerSettings(server,
                                             database,
                                             SqlServerSettings.ESecurity.veldaRia);
            }

            // userAndPass
            string userID = TextBoxUserID.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces stay part of it. The page never
            // shows a password again, so a box left empty keeps the saved one.
            string userPass = TextBoxPassword.Text.Length > 0 ? TextBoxPassword.Text : GetSettings().password;

            return new SqlServerSettings(server,
                                         database,
                                         SqlServerSettings.ESecurity.userAndPass,
                                         userID,
                                         userPass);
        }
        /// <summary>
        /// Runs on every request and hands the script the ClientIDs of the controls it works with,
        /// plus defDBName escaped for use inside a quoted JavaScript string.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            
            // ponemos los valores para el JavaScript
            StringBuilder scriptValues = new StringBuilder();
            scriptValues.Append("exp_installStep3Manager.chkDefault_Id = '" + chkDefault.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.rbUseeXant_Id = '" + rbUseeXant.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.rbDefUser_Id = '" + rbDefUser.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.rbLocalUser_Id = '" + rbLocalUser.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.TextBoxUserID_Id = '" + TextBoxUserID.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.TextBoxPassword_Id = '" + TextBoxPassword.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.ddlDatabase_Id = '" + ddlDatabase.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.rbDBSelect_Id = '" + rbDBSelect.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.rbDBSpecify_Id = '" + rbDBSpecify.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.TextBoxDBSpecify_Id = '" + TextBoxDBSpecify.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.defDBName = '" +
                                Common.EscapeValueForJavascript(SqlServerSettings.defDBName) + 
                                "';\r\n");
            scriptValues.Append("exp_installStep3Manager.vce_userID = '" + ValidatorCalloutExtenderUserID.ClientID + "';\r\n");
            scriptValues.Append("exp_installStep3Manager.vce_DBSelectSpecifyIdArray.push('" + ValidatorCalloutExtenderSelectDatabase.ClientID + "');\r\n");
            scriptValues.Append("exp_installStep3Manager.vce_DBSelectSpecifyIdArray.push('" + ValidatorCalloutExtenderSpecifyDatabase.ClientID + "');\r\n");
            scriptValues.Append("exp_installStep3Manager.CollapsiblePanelExt_Id = '" + CollapsiblePanelExt.ClientID + "';\r\n");
            // The client OnLoad starts 100 ms after this startup script runs.
            scriptValues.Append("setTimeout('exp_installStep3Manager.OnLoad();', 100);\r\n");

            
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
