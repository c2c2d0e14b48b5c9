/*
 * Edits the SQL Server export options: whether SQL Server output is on, the server (picked from a
 * list or typed), Windows or SQL login, database, table name and replace mode. MyDataBind copies
 * saved options into the controls, and GatherData turns the controls back into options, returning
 * null when output is off. The panels advance in the browser through exp_saveEP_SqlServerManager.
 * OnPreRender hands that manager every control ID, and the Next handlers set its step after
 * server-side checks. Database names are loaded from the chosen server with the entered
 * credentials.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.controls
{
    public partial class SaveEP_SqlServer : eControl
    {
        /// <summary>
        /// Reads the dropdown's empty-item text from this control's local resources under the key
        /// SelectServer; a missing entry gives null.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //set the empty items texts from the resources
            ddlServer.EmptyItemText = GetLocalResourceObject("SelectServer") as String;
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region DataWasBound

        /// <summary>
        /// Records whether MyDataBind has run; the value is kept in view state and reads as false
        /// until it is first set.
        /// </summary>
        public bool DataWasBound
        {
            get
            {
                object o = ViewState["DataWasBound"];
                if (o == null)
                    return false;
                else
                    return (bool)o;
            }
            set
            {
                ViewState["DataWasBound"] = value;
            }
        }
        #endregion
        #region MyDataBind

        /// <summary>
        /// Null options mean nothing is configured: the controls keep their defaults and only the
        /// empty server list is bound. DataWasBound becomes true in both cases.
        /// </summary>
        public void MyDataBind(EPSqlServerExportOptions sqlOptions)
        {
            List<String> servers = null;

            //servers
            ddlServer.DataSource = servers;
            ddlServer.DataBind();

            if (sqlOptions != null)
            {
                CheckBoxSqlServer.Checked = true;

                //securityOption
                if (sqlOptions.ntAuth)
                {
                    TextBoxUserID.Enabled = false;
                    TextBoxPassword.Enabled = false;
                    CheckBoxNTAuth.Checked = true;
                }
                else
                {
                    TextBoxUserID.Text = sqlOptions.username;
                    TextBoxPassword.Text = sqlOptions.password;
                    CheckBoxNTAuth.Checked = false;
                }

                // A saved server that appears in the server list is selected in the dropdown;
                // otherwise it is written into the specify box and that radio button is checked.
                if (servers != null && servers.IndexOf(sqlOptions.server) >= 0)
                {
                    rbSelect.Checked = true;
                    ddlServer.SelectedValue = sqlOptions.server;
                    rbSpecify.Checked = false;
                }
                else
                {
                    rbSelect.Checked = false;
                    TextBoxSpecify.Text = sqlOptions.server;
                    rbSpecify.Checked = true;
                }

                TextBoxTableName.Text = sqlOptions.tableName;

                // One radio is checked for each of the three ESqlReplace values. If replace holds
                // any other value none is checked, and GatherData would then read the choice back
                // as delete.
                rbSqlServerReplace1.Checked = (sqlOptions.replace == ESqlReplace.dropCreateTable);
                rbSqlServerReplace2.Checked = (sqlOptions.replace == ESqlReplace.append);
                rbSqlServerReplace3.Checked = (sqlOptions.replace == ESqlReplace.delete);

                // Databases are loaded only after the server, credentials and authentication
                // choice are set above, because ActualBindDatabases reads them from these
                // controls.
                ActualBindDatabases();

                if (sqlOptions.databaseName != null)
                {
                    foreach (ListItem li in ddlDatabase.Items)
                    {
                        // The match ignores case and uses the item text as the selected value.
                        // This works because ActualBindDatabases binds plain strings, so text and
                        // value are equal.
                        if (li.Text.ToLower() == sqlOptions.databaseName.ToLower())
                        {
                            ddlDatabase.SelectedValue = li.Text;
                            break;
                        }


                    }
                }


                // Sets the client manager's step to 2, the same value ButtonSecurityNext sets once
                // databases have loaded.
                string script = "" +
                    "exp_saveEP_SqlServerManager.step = 2;\r\n";
                ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_Step", script, true);

            }
            DataWasBound = true;
        }
        #endregion
        
        #region GatherData

        /// <summary>
        /// Returns null when the SQL Server checkbox is off. The server comes from the dropdown or
        /// the trimmed typed text, depending on which radio is checked. User ID and table name are
        /// trimmed, but the password is taken as typed. Windows authentication uses the constructor
        /// without credentials.
        /// </summary>
        public EPSqlServerExportOptions GatherData()
        {
            if (CheckBoxSqlServer.Checked)
            {
                string server;
                if (rbSelect.Checked)
                {
                    server = ddlServer.SelectedValue;
                }
                else
                {
                    server = TextBoxSpecify.Text.Trim();
                }
                // Taken from the dropdown as it is; with no selected item SelectedValue is an
                // empty string.
                string database = ddlDatabase.SelectedValue;
                string tableName = TextBoxTableName.Text.Trim();

                ESqlReplace replace;
                if (rbSqlServerReplace1.Checked)
                {
                    replace = ESqlReplace.dropCreateTable;
                }
                else if (rbSqlServerReplace2.Checked)
                {
                    replace = ESqlReplace.append;
                }
                else //(rbSqlServerReplace3.Checked)  -> default
                {
                    replace = ESqlReplace.delete;
                }

                if (CheckBoxNTAuth.Checked)
                {
                    return new EPSqlServerExportOptions(server, database, tableName, replace);
                }
                else
                {
                    string userID = TextBoxUserID.Text.Trim();
                    string password = TextBoxPassword.Text;
                    return new EPSqlServerExportOptions(userID, password, server, database, tableName, replace);
                }
            }
            return null;
        }
        #endregion
        

        /// <summary>
        /// Runs on every request, so the client manager always gets the current ClientIDs. It uses
        /// them to find the checkboxes, radios, text boxes, buttons, validator callouts and
        /// animation extenders.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            //setup the JS object for the SQL Server manager
            StringBuilder sb = new StringBuilder();

            sb.Append("exp_saveEP_SqlServerManager.CheckBoxSqlServer_Id = '" + CheckBoxSqlServer.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.CheckBoxNTAuth_Id = '" + CheckBoxNTAuth.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.TextBoxUserID_Id = '" + TextBoxUserID.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.TextBoxPassword_Id = '" + TextBoxPassword.ClientID + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.rbSelect_Id = '" + rbSelect.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.rbSpecify_Id = '" + rbSpecify.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.ddlServer_Id = '" + ddlServer.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.TextBoxSpecify_Id = '" + TextBoxSpecify.ClientID + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.ddlDatabase_Id = '" + ddlDatabase.ClientID + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.TextBoxTableName_Id = '" + TextBoxTableName.ClientID + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.rbSqlServerReplace1_Id = '" + rbSqlServerReplace1.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.rbSqlServerReplace2_Id = '" + rbSqlServerReplace2.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.rbSqlServerReplace3_Id = '" + rbSqlServerReplace3.ClientID + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.ImgButtonRefreshServers_Id = '" + ImgButtonRefreshServers.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.ButtonServerNext_Id = '" + ButtonServerNext.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.ButtonSecurityNext_Id = '" + ButtonSecurityNext.ClientID + "';\r\n");
            

            sb.Append("exp_saveEP_SqlServerManager.ValidationGroup = '" + CustomValidatorTableName.ValidationGroup + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.ValidationGroupDBDisabled = '" + CustomValidatorDBDisabled.ValidationGroup + "';\r\n");

            sb.Append("exp_saveEP_SqlServerManager.vce_IdArray.push('" + ValidatorCalloutExtenderTableName.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_IdArray.push('" + ValidatorCalloutExtenderSelectServer.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_IdArray.push('" + ValidatorCalloutExtenderSpecifyServer.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_IdArray.push('" + ValidatorCalloutExtenderDatabase.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_IdArray.push('" + ValidatorCalloutExtenderDBDisabled.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_SelectSpecifyIdArray.push('" + ValidatorCalloutExtenderSelectServer.ClientID + "');\r\n");
            sb.Append("exp_saveEP_SqlServerManager.vce_SelectSpecifyIdArray.push('" + ValidatorCalloutExtenderSpecifyServer.ClientID + "');\r\n");


            sb.Append("exp_saveEP_SqlServerManager.ae1_Id = '" + ae1.ClientID + "';\r\n");
            sb.Append("exp_saveEP_SqlServerManager.ae2_Id = '" + ae2.ClientID + "';\r\n");
            
            // The manager's OnLoad is deferred by 100 ms with setTimeout instead of being called
            // directly in the startup script.
            sb.Append("setTimeout('exp_saveEP_SqlServerManager.OnLoad();', 100);\r\n");

            //this works around an apparent bug in Firefox, where a form control (for instance the text box for password)
            //loses the text that is there on the page reload
            if (TextBoxPassword.Text.Length > 0)
            {
                // The password is escaped for a single-quoted JavaScript string before being
                // written into the script.
                sb.Append(String.Format("document.getElementById('{0}').value = '{1}';\r\n", TextBoxPassword.ClientID, Common.EscapeValueForJavascript(TextBoxPassword.Text)));
            }

            // Uses the key EXP_startValuesSqlServer, which differs from the EXP_Step and
            // EXP_postbackSqlServer keys used elsewhere in this control.
            ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_startValuesSqlServer", sb.ToString(), true);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Reloads ddlDatabase from the current server and credential controls. The server comes
        /// from the dropdown only when an item is selected; otherwise the trimmed typed text is
        /// used. With no server, or an empty one, the list is bound empty without contacting
        /// anything. A lookup error is shown in an alert and leaves the list empty.
        /// </summary>
        void ActualBindDatabases()
        {
            string server = null;
            if (rbSelect.Checked)
            {
                if (ddlServer.SelectedIndex >= 0)
                {
                    server = ddlServer.SelectedValue;
                }
            }
            else
            {
                server = TextBoxSpecify.Text.Trim();
            }

            // Clearing the items and data source first means a skipped or failed lookup leaves no
            // databases from a previous server.
            ddlDatabase.Items.Clear();
            ddlDatabase.DataSource = null;
            if (server != null && server.Length > 0)
            {
                List<string> databaseNames;
                string err;
                if (CheckBoxNTAuth.Checked)
                {
                    err = SqlServerList.GetDatabases(out databaseNames, server);
                }
                else
                {
                    string userID = TextBoxUserID.Text.Trim();
                    string password = TextBoxPassword.Text;
                    err = SqlServerList.GetDatabases(out databaseNames, server, userID, password);
                }
                if (err == null)
                {
                    ddlDatabase.DataSource = databaseNames;
                }
                else
                {
                    // the best we can do is inform the user something went wrong
                    WebUtils.Alert(err, "loginError", this);
                }
            }

            ddlDatabase.DataBind();
        }

        /// <summary>
        /// Used by the postback handler: after rebinding, it registers a call to the manager's
        /// OnLoad for this response.
        /// </summary>
        void BindDatabases()
        {
            ActualBindDatabases();

            string script = "" +
                   "exp_saveEP_SqlServerManager.OnLoad();\r\n";
            ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_postbackSqlServer", script, true);
        }



        /// <summary>
        /// Reloads the server list with GetServers(true) and keeps the earlier selection only if
        /// that server is still listed. Rebinding would otherwise reset it; for example, if server
        /// A was selected and the new list lacks A, the dropdown's default selection stays.
        /// </summary>
        protected void ImgButtonRefreshServers_Click(object sender, ImageClickEventArgs e)
        {
            string selValue = ddlServer.SelectedValue;
            List<String> servers = SqlServerList.GetServers(true);

            ddlServer.DataSource = servers;
            ddlServer.DataBind();

            foreach (ListItem li in ddlServer.Items)
            {
                if (li.Value == selValue)
                {
                    ddlServer.SelectedValue = selValue;
                    break;
                }
            }

        }


        protected void ButtonServerNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a typed server name is tested; a dropdown choice goes straight to step 1.
                if (this.rbSpecify.Checked)
                {
                    string serverName = this.TextBoxSpecify.Text.Trim();
                    // The existence test runs inside an Impersonator scope, which is disposed when
                    // the using block ends, including on the early return.
                    using (new Impersonator())
                    {
                        if (!InstallManagerSqlServer.TestIfServerExists(serverName))
                        {
                            string error = GetLocalResourceObject("NoServerFoundMessage") as String;
                            WebUtils.Alert(error, "EXP_SpecifiedServerDoesntExist", sender);
                            // inform the user and cancel the action
                            return;
                        }
                    }
                }

                // Step 1 is registered only after the check passes; the alert path returns before
                // this and leaves the step unchanged.
                string script = "" +
                       "exp_saveEP_SqlServerManager.step = 1;\r\n";
                ScriptManager.RegisterStartupScript(sender as Button, typeof(String), "EXP_Step", script, true);
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }

        }




       

        /// <summary>
        /// Reloads databases with the credentials now entered, then advances to step 2 only when
        /// the list holds more than one item. A failed login shows an alert and leaves the list
        /// empty, so the step does not advance.
        /// </summary>
        protected void ButtonSecurityNext_Click(object sender, EventArgs e)
        {
            try
            {
                //save the selected database - it would get blown away by the bind action
                string selectedDB = ddlDatabase.SelectedValue;

                BindDatabases();

                //find the saved database, if it can be located
                foreach (ListItem li in ddlDatabase.Items )
                {
                    if (li.Value == selectedDB)
                    {
                        ddlDatabase.SelectedValue = selectedDB;
                        break;
                    }
                }

                //if there seems to be more than just the empty database, it's ok to proceed to the next panel
                if (ddlDatabase.Items.Count > 1)
                {
                    string script = "" +
                        "exp_saveEP_SqlServerManager.step = 2;\r\n";
                    ScriptManager.RegisterStartupScript(sender as Button, typeof(String), "EXP_Step", script, true);
                }

            }
            catch (Exception ex)
            {
                
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }

        }

        /// <summary>
        /// Only the SQL Server checkbox is disabled; the other fields stay editable.
        /// </summary>
        public void SetReadOnlyMode()
        {
            CheckBoxSqlServer.Enabled = false;
        }

    }



}
