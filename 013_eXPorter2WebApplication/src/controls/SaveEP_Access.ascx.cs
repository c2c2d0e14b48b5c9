/*
 * Edits the Access part of the export options. MyDataBind fills the fields from an
 * EPAccessExportOptions object, and GatherData builds a new one from them. CheckBoxAccess works as
 * the on/off switch in both directions: null options mean export is off, and an unchecked box
 * makes GatherData return null. Before rendering, the control writes its controls' client IDs into
 * the client-side exp_saveEP_AccessManager object and schedules that object's OnLoad. The browse
 * buttons pass MsAccess to the SaveEP page's control so it can open its folder or file chooser.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.reportExport;
using System.Text;

namespace eXPorter2WebApplication.controls
{
    public class SaveEP_Access : eControl
    {
        protected CheckBox CheckBoxAccess;
        protected Label accesslblDestinationFolder;
        protected eTextBox TextBoxDestinationFolder;
        protected Button ButtonBrowseFolder;
        protected Label accesslblDBName;
        protected eTextBox TextBoxDatabaseName;
        protected Button ButtonBrowseFile;
        protected CustomValidator CustomValidatorDatabaseName;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderDatabaseName;
        protected Label accesslblTableName;
        protected eTextBox TextBoxTableName;
        protected CustomValidator CustomValidatorTableName;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTableName;
        protected CheckBox chk2007FileFormat;
        protected Label accesslblBehave;
        protected Panel PanelExcelReplace;
        protected RadioButton rbAccessReplace1;
        protected RadioButton rbAccessReplace2;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public void MyDataBind(EPAccessExportOptions options)
        {
            if (options != null)
            {
                CheckBoxAccess.Checked = true;
                // The stored folder is turned into display text here, and GatherData turns it back
                // into a relative directory with DisplayTextToRelativeDir, so the two conversions
                // must stay matched.
                TextBoxDestinationFolder.Text = CExportReportManager.GenerateDisplayFolder(options.destFolder);
                TextBoxDatabaseName.Text = options.databaseName;
                TextBoxTableName.Text = options.tableName;
                // Both radio buttons come from the enum. A value other than ReplaceTable or
                // ClearTable leaves both unchecked.
                rbAccessReplace1.Checked = options.replace == EAccessReplace.ReplaceTable;
                rbAccessReplace2.Checked = options.replace == EAccessReplace.ClearTable;
                chk2007FileFormat.Checked = options.use2007FileFormat;
            }
            else 
            {
                // With no options, only the default folder is filled in; the checkbox and the
                // other fields keep their current state.
                TextBoxDestinationFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();
            }
        }

        public EPAccessExportOptions GatherData()
        {
            if (CheckBoxAccess.Checked)
            {
                // Text is trimmed before conversion, so surrounding spaces typed by the user are
                // not stored.
                string destFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestinationFolder.Text.Trim());
                string databaseName = TextBoxDatabaseName.Text.Trim();
                string tableName = TextBoxTableName.Text.Trim();
                // Anything other than rbAccessReplace1 being checked, including neither button
                // being checked, is read as ClearTable.
                EAccessReplace replace = rbAccessReplace1.Checked ? EAccessReplace.ReplaceTable : EAccessReplace.ClearTable;
                bool use2007FileFormat = chk2007FileFormat.Checked;

                return new EPAccessExportOptions(destFolder, databaseName, tableName, replace, use2007FileFormat);
            }

            return null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder(); //StringBuilder faster than normal "+=" string operator

            // Each line sets a property of the client-side manager to the rendered ID of a server
            // control, so the script can find these elements in the page.
            sb.Append("exp_saveEP_AccessManager.CheckBoxAccess_Id = '" + CheckBoxAccess.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.ButtonBrowseFolder_Id = '" + ButtonBrowseFolder.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.ButtonBrowseFile_Id = '" + ButtonBrowseFile.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.TextBoxDestFolder_Id = '" + TextBoxDestinationFolder.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.TextBoxDatabaseName_Id = '" + TextBoxDatabaseName.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.TextBoxTableName_Id = '" + TextBoxTableName.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.chk2007FileFormat_Id = '" + chk2007FileFormat.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.rbAccessReplace1_Id = '" + rbAccessReplace1.ClientID + "';\r\n");
            sb.Append("exp_saveEP_AccessManager.rbAccessReplace2_Id = '" + rbAccessReplace2.ClientID + "';\r\n");

            // Only the database-name validator's validation group is passed to the client.
            sb.Append("exp_saveEP_AccessManager.ValidationGroup = '" + CustomValidatorDatabaseName.ValidationGroup + "';\r\n");
            // The two callout extender IDs are added to a client array, one push per extender.
            sb.Append("exp_saveEP_AccessManager.vce_IdArray.push('" + ValidatorCalloutExtenderDatabaseName.ClientID + "');\r\n");
            sb.Append("exp_saveEP_AccessManager.vce_IdArray.push('" + ValidatorCalloutExtenderTableName.ClientID + "');\r\n");

            // OnLoad is run 100 ms after the startup script, once the values above have been
            // assigned.
            sb.Append("setTimeout('exp_saveEP_AccessManager.OnLoad();', 100);\r\n");

            // Registered under a fixed type and key, so the script is added only once per page.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesAccess", sb.ToString(), true);
            base.OnPreRender(e);
        }

        protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                SaveEP page = (SaveEP)Page;
                // The cast requires the hosting page to be SaveEP and throws otherwise; the alert
                // below then reports the error.
                page.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.MsAccess);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                SaveEP page = (SaveEP)Page;
                // The file chooser is limited to the access entry type and tagged with the
                // MsAccess export type.
                page.GetSaveEPCtrl().OnChooseFile(eXPorter2Logic.fileManager.EFSEntryType.access, EPExportOptions.EExportType.MsAccess);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Only the checkbox is disabled; the text boxes, buttons and radio buttons keep their
        /// current state.
        /// </summary>
        public void SetReadOnlyMode()
        {
            CheckBoxAccess.Enabled = false;
        }
    }
}
