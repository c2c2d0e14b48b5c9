/*
 * Third step of an import wizard. It finds the dictionary import settings kept in session for this
 * import, tests the database connection of each selected dictionary, and asks for credentials only
 * for those whose test failed. On first load, if no item fails, the host page's GoNext is called
 * at once; otherwise the failing items are bound to a grid with username and password boxes. Next
 * writes the typed credentials into the matching items and runs the same check again. The grid
 * then shrinks to the items still failing, or the wizard moves on.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Utils;
using System.Collections.Generic;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Worker;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2DataSources;

namespace eXPorter2WebApplication
{
    public class ImportDictStep3Ctrl : eControl
    {
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl div_Ajax;
        protected Label LabelTitle;
        protected Label Label67;
        protected GridView GridViewDicts;
        protected Button ButtonBack;
        protected Button ButtonNext;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        #region Event handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without wizard parameters the step cannot locate its session settings, so the user
            // is sent to the main panel.
            if (this.Parameters == null) 
            {                
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }

        #endregion

        /// <summary>
        /// Casts the host page, so this control only works on an ImportDictStep3 page.
        /// </summary>
        private ImportParams Parameters
        {
            get { return ((ImportDictStep3)this.Page).Parameters; }
        }
        private void SetTitle()
        {
            String localResourceKey = string.Empty;
            object resource = null;
            // The resource key depends on the import type and, for EP, LP and dashboard imports,
            // on forRunVarsDict. For example, an LP import with forRunVarsDict false uses
            // "ImportLPs1Title".
            if (Parameters.importType == EImportType.dict) {
                localResourceKey = "ImportDictionariesTitle";
            } else if (Parameters.importType == EImportType.ep) {
                if (Parameters.forRunVarsDict) {
                    localResourceKey = "ImportEPs2Title";
                } else {
                    localResourceKey = "ImportEPs1Title";
                }
            } else if (Parameters.importType == EImportType.lp) {
                if (Parameters.forRunVarsDict) {
                    localResourceKey = "ImportLPs2Title";
                } else {
                    localResourceKey = "ImportLPs1Title";
                }
            } else if (Parameters.importType == EImportType.dash) {
                if (Parameters.forRunVarsDict) {
                    localResourceKey = "ImportDashboards2Title";
                } else {
                    localResourceKey = "ImportDashboards1Title";
                }
            }
            resource = GetLocalResourceObject(localResourceKey);
            if (resource != null) {
                string title = resource.ToString();
                // At runtime the page is a generated subclass, so BaseType passes the code-behind
                // page type to FillStepInfo.
                title = Parameters.FillStepInfo(title, Page.GetType().BaseType);
                this.LabelTitle.Text = title;
            }
        }
        private DictImportSettings GetDictImportSettings() {
            // Wider imports nest their settings: a dashboard import holds LP settings, which hold
            // EP settings, which hold the dictionary settings returned here. Other import types
            // give null.
            if (Parameters.importType == EImportType.dict) {
				return SessionSettingsManager<DictImportSettings>.GetFromSession(Parameters.index);
			} else if(Parameters.importType == EImportType.ep) {
                return SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index).dictImportSettings;
            } else if (Parameters.importType == EImportType.lp) {
                return SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index).epImportSettings.dictImportSettings;
            } else if (Parameters.importType == EImportType.dash) {
                return SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index).lpImportSettings.epImportSettings.dictImportSettings;
            }
            return null;
        }
        #region Databind


        private void MyDataBind()
        {
            DictImportSettings dictImportSettings = this.GetDictImportSettings();
            if (dictImportSettings.items != null && dictImportSettings.items.Count > 0) 
            {
                // A non-empty result means at least one connection still fails, so the grid must
                // ask for credentials.
                List<DictImportItem> passProtectedItems = TryLogin(dictImportSettings);
                if (passProtectedItems != null && passProtectedItems.Count > 0) {
                    MyDataBind(passProtectedItems);
                    return;
                }
            }
            (this.Page as ImportDictStep3).GoNext();                        
        }

        private List<DictImportItem> TryLogin(DictImportSettings dictImportSettings)
        {
            List<DictImportItem> passProtectedItems = new List<DictImportItem>();
            // Each connection test writes its error text into the item's dictImportResult. A null
            // database marks the item as one that needs credentials.
            foreach (DictImportItem item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first)) 
            {
                AnyDB db = CDBManager.TestConnection(
                    item.NewDSNName, item.DriverName, 
                    item.credentials.username, item.credentials.password, out item.dictImportResult.error);
                if (db == null) 
                {
                    passProtectedItems.Add(item);
                }
            }
            return passProtectedItems;
        }

        private void MyDataBind(List<DictImportItem> passProtectedItems)
        {
            GridViewDicts.DataSource = passProtectedItems;
            GridViewDicts.DataBind();
        }
        
        private TextBox GetTextboxUsername(GridViewRow row) 
        {
            return (TextBox)row.FindControl("TextBox1");
        }
        private TextBox GetTextboxPassword(GridViewRow row)
        {
            return (TextBox)row.FindControl("TextBox2");
        }

        #endregion

        protected void GridViewDicts_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have RowIndex -1, so only data rows get their boxes wired.
            if (e.Row.RowIndex >= 0)
            {
                TextBox txtUsername = GetTextboxUsername(e.Row);
                TextBox txtPassword = GetTextboxPassword(e.Row);
                // The client handler receives both box IDs, escaped for a JavaScript string
                // literal, and runs on each key press in the username box.
                string onUserNameChange = string.Format("exp_dictImportManager.OnUsernameChange('{0}', '{1}')",
                    Common.EscapeValueForJavascript(txtUsername.ClientID),
                    Common.EscapeValueForJavascript(txtPassword.ClientID)
                    );

                txtUsername.Attributes["onkeyup"] = "javascript: " + onUserNameChange;

                // The startup script copies the server-side password text into the box on the
                // client. It then runs the username handler once, so the row starts in the state a
                // key press would give. The key includes the row index so that each row registers
                // its own script.
                string script = string.Format("document.getElementById('{0}').value = '{1}';\r\n"
                    , Common.EscapeValueForJavascript(txtPassword.ClientID)
                    , Common.EscapeValueForJavascript(txtPassword.Text)
                    );
                script += onUserNameChange + ";\r\n";
                ScriptManager.RegisterStartupScript(this, typeof(string), string.Format("EXP_Password{0}", e.Row.RowIndex), script, true);

            }
        }
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (Page as ImportDictStep3).GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }

        }
        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (GridViewRow row in GridViewDicts.Rows)
                {
                    // The first cell holds the URL-encoded name; after decoding it is compared
                    // with each item's NewDictName.
                    string newDSN = eXPorter2Utils.Utils.UrlDecode(row.Cells[0].Text);
                    string username = GetTextboxUsername(row).Text.Trim();
                    string password = GetTextboxPassword(row).Text;

                    // A blank username becomes null, and the password is dropped unless a username
                    // is given. For example, username "  " with password "x" stores null for both.
                    if (username.Length == 0) username = null;
                    if (password.Length == 0 || username == null) password = null;

                    DictImportSettings dictImportSettings = this.GetDictImportSettings();

                    foreach (DictImportItem item in dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first))
                    {
                        if (item.NewDictName == newDSN) {
                            item.credentials.username = username;
                            item.credentials.password = password;
                        }                        
                    }
                }
                // Re-tests every selected item with the new credentials. This either rebinds the
                // items that still fail or advances the wizard.
                MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
