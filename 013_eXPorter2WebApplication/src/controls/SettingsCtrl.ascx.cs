/*
 * Edits one user's settings. On first load it translates the labels, fills the language list and
 * binds the stored settings into the form. The user is the one named by an AdminUserSettings host
 * page, or otherwise the signed-in user. Reset rebinds the defaults without saving. OK reads the
 * form back into a CUserSettings, saves it, updates the UserLanguage cookie and leaves through
 * GoBack, which picks its target from the host page type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication.controls
{
    public partial class SettingsCtrl : eControl
    {
        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on first load; on postbacks the controls keep the user's edits.
            if (!IsPostBack)
            {
                Translate();
                InitializeDdlTransLang();
                MyDataBind(User.GetSettings(userName));
                Page.SetFocus(TextBoxNumPreviewRecs);
            }
        }

        #endregion

        #region userName

        private string userName
        {
            get
            {
                // An administrator page edits the user named in its parameters; any other host
                // edits the current user's own settings.
                AdminUserSettings aus = Page as AdminUserSettings;
                if (aus != null)
                {
                    return aus.Parameters.userName;
                }
                else
                {
                    return Current.user.UserName;
                }
            }
        }

        #endregion

        #region Translate

        private void Translate()
        {
            lblDefaultBook.Text = GetLocalResourceObject("lblDefaultBook") as string;
            lblDefaultSheet.Text = GetLocalResourceObject("lblDefaultSheet") as string;
            lblNumPreviewRecs.Text = GetLocalResourceObject("lblNumPreviewRecs") as string;
            lblNumRuntimeVar.Text = GetLocalResourceObject("lblNumRuntimeVar") as string;
            lblTransLang.Text = GetLocalResourceObject("lblTransLang") as string;
            ButtonCancel.Text = GetLocalResourceObject("ButtonCancel") as string;
            ButtonReset.Text = GetLocalResourceObject("ButtonReset") as string;
        }

        #endregion

        #region InitializeDdlTransLang

        private void InitializeDdlTransLang()
        {
            string browserStr = ResourceHelper.GetGlobalResourceString("SettingsCtrl.ascx"
                , "LanguageBrowserDefined");
            string englishStr = ResourceHelper.GetGlobalResourceString("SettingsCtrl.ascx"
                , "LanguageEnglish");
            string polishStr = ResourceHelper.GetGlobalResourceString("SettingsCtrl.ascx"
                , "LanguagePolish");
            // Items are added in the order of their values 0, 1, 2, so the stored Lang number
            // works directly as SelectedIndex; for example, Lang 2 selects the Polish item.
            // Reordering or inserting items would break that match and the value read back in
            // GatherSettings.
            ddlTransLang.Items.Clear();
            ddlTransLang.Items.Add(new ListItem(browserStr, "0"));
            ddlTransLang.Items.Add(new ListItem(englishStr, "1"));
            ddlTransLang.Items.Add(new ListItem(polishStr, "2"));
            eXPorter2DataSets.ds1.UserRow ur = CManagerUsers.GetUser(userName);
            ddlTransLang.SelectedIndex = (int)ur.Lang;
        }

        #endregion

        #region MyDataBind

        private void MyDataBind(CUserSettings userSettings)
        {
            // Null counts leave the text box as it is, so Reset keeps the previous number for a
            // count that the defaults leave null.
            if (userSettings.maxPreviewRowsCount != null)
            {
                TextBoxNumPreviewRecs.Text = userSettings.maxPreviewRowsCount.Value.ToString();
            }
            if (userSettings.maxRunVarItemsCount != null)
            {
                TextBoxNumRuntimeVar.Text = userSettings.maxRunVarItemsCount.Value.ToString();
            }
            TextBoxDefaultBook.Text = userSettings.workbookName;
            TextBoxDefaultSheet.Text = userSettings.sheetName;
            chkCountAllRowsInPreview.Checked = userSettings.countAllRowsInPreview;
            chkDisplayDemoDashboards.Checked = userSettings.displayDemoDashboards;
            chkDisplayDemoDrilldowns.Checked = userSettings.displayDemoDrilldowns;
            chkDisplayDemoKpis.Checked = userSettings.displayDemoKpis;
            chkCriteriasCI.Checked = userSettings.trimCaseSettings.criteriasCI;
            chkTrimCriterias.Checked = userSettings.trimCaseSettings.trimCriterias;
            chkReplaceNullColumns.Checked = userSettings.trimCaseSettings.replaceNullColumns;
            chkTrimColumns.Checked = userSettings.trimCaseSettings.trimColumns;
        }

        #endregion

        #region Set to default

        protected void ButtonReset_Click(object sender, EventArgs e)
        {
            try 
	        {	        
                MyDataBind(CUserSettings.defaultUserSettings);
	        }
	        catch (Exception ex)
	        {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
	        }
        }

        #endregion

        #region GatherSettings

        private CUserSettings GatherSettings()
        {
            // Count text that does not parse, such as an empty box or "abc", is stored as -1; "50"
            // becomes 50.
            int? numPreviewRecs = -1;
            int? numRuntimeVar = -1;

            int num;
            if (Int32.TryParse(TextBoxNumPreviewRecs.Text, out num))
            {
                numPreviewRecs = num;
            }
            if (Int32.TryParse(TextBoxNumRuntimeVar.Text, out num))
            {
                numRuntimeVar = num;
            }
            // Names are trimmed before saving, so surrounding spaces never reach the stored
            // settings.
            string defaultBook = TextBoxDefaultBook.Text.Trim();
            string defaultSheet = TextBoxDefaultSheet.Text.Trim();
            bool countAllRowsInPreview = chkCountAllRowsInPreview.Checked;
            bool displayDemoDashboards = chkDisplayDemoDashboards.Checked;
            bool displayDemoDrilldowns = chkDisplayDemoDrilldowns.Checked;
            bool displayDemoKpis = chkDisplayDemoKpis.Checked;
            bool criteriasCI = chkCriteriasCI.Checked;
            bool trimCriterias = chkTrimCriterias.Checked;
            bool replaceNullColumns = chkReplaceNullColumns.Checked;
            bool trimColumns = chkTrimColumns.Checked;
            // The constructor order differs from the order the checkboxes are read: null
            // replacement and column trimming come first, then the two criteria flags.
            TrimCaseSettings trimCaseSettings = new TrimCaseSettings(
                replaceNullColumns, trimColumns,
                criteriasCI, trimCriterias);
            // The selected item's value is the numeric language code set up in
            // InitializeDdlTransLang.
            int language = Int32.Parse(ddlTransLang.SelectedItem.Value);

            CUserSettings userSettings = new CUserSettings(
                numPreviewRecs, numRuntimeVar, defaultBook, defaultSheet, countAllRowsInPreview, 
                displayDemoDashboards, displayDemoDrilldowns, displayDemoKpis,
                trimCaseSettings, language);
            return userSettings;
        }

        #endregion

        #region Save settings

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                CUserSettings newUserSettings = GatherSettings();
                MyError error = User.SetSettings(userName, newUserSettings);
                // A non-null MyError means the save failed; the form stays open and shows an
                // alert.
                if (error != null)
                {
                    // Error occured
                    string msg = "There was an error saving settings: "
                        + error.Print();
                    WebUtils.Alert(msg, "ErrorSaving", ButtonOK);
                }
                else
                {
                    // Everything went OK
                    HttpCookie langCookie = Request.Cookies["UserLanguage"];
                    langCookie.Value = newUserSettings.language.ToString();
                    Response.Cookies.Add(langCookie);
                    GoBack();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region Cancel button

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region GoBack

        private void GoBack()
        {
            // The target depends on the host: the Settings page returns to the designer, the admin
            // page returns to editing that user, and any other host steps back through the history
            // manager.
            if (Page is Settings)
            {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(EPDesigner.GetRedirectAddress(
                    (Page as Settings).Parameters));
            }
            else if (Page is AdminUserSettings)
            {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(
                    UserDetails.GetRedirectAddressForEdit((Page as AdminUserSettings).Parameters.userName));
            }
            else
            {
                HistoryManager.GoBack();
            }
        }

        #endregion
    }
}
