/*
 * Shows a read-only summary of one export definition, chosen by Parameters.idReport, and lets the
 * user start a run with two choices: suppress column headers, and copy files. On the first request
 * MyDataBind loads the row for the current user, fills the general labels and joins the runtime
 * variable names. It then reveals one panel for each non-null options block from
 * CExportReportManager.GetEPOptions, turning enum values into localized texts through the
 * LoadResourceTexts overloads. A missing row sends the user back to the list. ButtonRun_Click
 * saves the copy preference through SaveSetting, then redirects to the runtime-variables step with
 * the header and copy flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.lp;
using System.Globalization;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Control that must sit on an EPDetails page, because Parameters casts the host page to that
    /// type and the cast throws on any other page.
    /// </summary>
    public class EPDetailsCtrl : eControl
    {

        #region Controls

        protected Label lblTitle;
        protected Label lblEPName;
        protected Label LabelEPName;
        protected Label lblEPType;
        protected Label LabelEPType;
        protected Label lblDescription;
        protected Label LabelDescription;
        protected Label lblDictionaryName;
        protected Label LabelDictionaryName;
        protected Label lblRuntimeVariables;
        protected Label LabelRuntimeVariables;
        protected Label lblOwner;
        protected Label LabelOwner;
        protected Label lblDateCreated;
        protected Label LabelDateCreated;
        /// <summary>
        /// MyDataBind sets this and the other destination panels Visible only when their options
        /// block exists, and never hides them.
        /// </summary>
        protected Panel PanelExcel;
        protected Label lblSettings;
        protected Label lblFileName;
        protected Label LabelExcelFileName;
        protected Label lblSheetName;
        protected Label LabelSheetName;
        protected Label lblStartRow;
        protected Label LabelStartRow;
        protected Label lblStartColumn;
        protected Label LabelStartColumn;
        protected Label lblBehaviour;
        protected Label LabelExcelBehaviour;
        protected Label lblNoRows;
        protected Label LabelNoRows;
        protected Label lblShowColumnHeaders;
        /// <summary>
        /// Value "0" means suppress headers and "1" means show them; ButtonRun_Click reads the
        /// selection back.
        /// </summary>
        protected RadioButtonList RblShowHeader;
        protected Panel PanelAccess;
        protected Label lblAccessSettings;
        protected Label lblDatabaseName;
        protected Label LabelAccessDatabaseName;
        protected Label lblTableName;
        protected Label LabelAccessTableName;
        protected Label lblAccessBehaviour;
        protected Label LabelAccessBehaviour;
        protected Panel PanelXml;
        protected Label lblXMLSettings;
        protected Label lblXMLFileName;
        protected Label LabelXmlFileName;
        protected Panel PanelHtml;
        protected Label lblHTMSettings;
        protected Label lblHTMFileName;
        protected Label LabelHtmlFileName;
        protected Panel PanelText;
        protected Label lblTXTSettings;
        protected Label lblTXTFileName;
        protected Label LabelTextFileName;
        protected Label lblColDelim;
        protected Label TextColDelimiter;
        protected Label lblRowDelim;
        protected Label LabelRowDelimiter;
        protected Panel PanelCsv;
        protected Label lblCSVSettings;
        protected Label lblCSVFileName;
        protected Label LabelCsvFileName;
        protected Panel PanelSQL;
        protected Label lblSQLSettings;
        protected Label lblSQLServerName;
        protected Label LabelSQLServerName;
        protected Label lblSQLDatabase;
        protected Label LabelSQLDatabase;
        protected Label lblSQLTableName;
        protected Label LabelSQLTableName;
        protected Label lblSQLBehaviour;
        protected Label LabelSQLBehaviour;
        /// <summary>
        /// Editable only for users who are not the owner; for the owner MyDataBind unchecks and
        /// disables it.
        /// </summary>
        protected CheckBox chkCopyFiles;
        protected Button ButtonRun;
        protected Button ButtonBack;

        #endregion

        /// <summary>
        /// Binding runs only on the first request, so a postback keeps what the user chose in the
        /// radio list and the checkbox.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no export definition to show, so the user goes back to
            // the export list.
            if (Parameters == null) HistoryManager.Redirect(EPList.GetRedirectAddress(), true); 
            
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ButtonRun);
            }
        }

        /// <summary>
        /// Reads the parameters gathered by the host EPDetails page instead of parsing the request
        /// again.
        /// </summary>
        private EPDetailsParams Parameters
        {
            get { return ((EPDetails)this.Page).Parameters; }
        }

        /// <summary>
        /// Fills every label from the stored row and options; for the settings that are not
        /// read-only, it decides the initial state in priority order: request parameter or stored
        /// preference first, then default.
        /// </summary>
        void MyDataBind()
        {
            // The lookup is scoped to the current user; a null row skips all binding and falls
            // through to the redirect at the end.
            eXPorter2DataSets.dsViewReport.ViewEPListRow row = DesignerManager.GetEPRow(Current.user.UserName, Parameters.idReport);
            if (row != null)
            {
                LabelEPName.Text = row.EPName;
                if (!row.IsEPTypeNameNull()) LabelEPType.Text = row.EPTypeName;
                LabelDictionaryName.Text = row.DictName;

                List<LPVariable> epVariables = LPVariableManager.GetEPVariables(Parameters.idReport);
                // With no variables the label keeps its initial text, and the separator trimming
                // below never runs on an empty builder.
                if (epVariables != null && epVariables.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    String commaSeparator = ", ";
                    foreach (LPVariable var in epVariables)
                    {
                        // Each variable id is resolved to its runtime variable, cast to CVariable
                        // for its Name, and followed by the separator.
                        sb.Append(((CVariable)eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(var.idRuntimeVariable)).Name);
                        sb.Append(commaSeparator);
                    }
                    // Drops the trailing separator, e.g. names A and B build "A, B, " and become
                    // "A, B".
                    sb.Remove(sb.Length - commaSeparator.Length, commaSeparator.Length);
                    LabelRuntimeVariables.Text = sb.ToString();
                }
                if (!row.IsOwnerNull()) LabelOwner.Text = row.Owner;
                // Invariant culture with a 12-hour clock and AM/PM marker, so a time of 14:05
                // shows as 02:05 PM on every server culture.
                LabelDateCreated.Text = row.DateCreated.ToString("dd/MM/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                // Each destination type has its own sub-object, and a null sub-object means the
                // export does not use that destination.
                EPExportOptions json = CExportReportManager.GetEPOptions(Parameters.idReport, row.EPName, row.DictName);

                LabelDescription.Text = json.description;

                // The blocks are checked one by one, so several panels can show at the same time.
                if (json.excelOptions != null)
                {
                    PanelExcel.Visible = true;
                    LabelExcelFileName.Text = json.excelOptions.workbookName;
                    LabelSheetName.Text = json.excelOptions.sheetName;
                    LabelStartRow.Text = json.excelOptions.row.ToString();
                    // The stored column number is shown as a caption from
                    // Utils.GenerateExcelColumnCaption, not as the raw number.
                    LabelStartColumn.Text = Utils.GenerateExcelColumnCaption(json.excelOptions.column);

                    // Empty defaults stay in place when a resource entry is missing, so the label
                    // then shows nothing.
                    string strAppendData = string.Empty;
                    string strReplaceWorksheet = string.Empty;
                    string strReplaceWorkbook = string.Empty;
                    string strUpdateWorksheet = string.Empty;
                    string strExportAllRecords = string.Empty;

                    LoadResourceTexts(ref strAppendData, ref strReplaceWorksheet, ref strReplaceWorkbook,
                                        ref strUpdateWorksheet, ref strExportAllRecords);

                    // Replace shows the replace-worksheet text, Update the update text, ReplaceAll
                    // the replace-workbook text, and any other value the append text.
                    LabelExcelBehaviour.Text = json.excelOptions.replace == EExcelReplace.Replace ? strReplaceWorksheet :
                                               json.excelOptions.replace == EExcelReplace.Update ? strUpdateWorksheet :
                                               json.excelOptions.replace == EExcelReplace.ReplaceAll ? strReplaceWorkbook : strAppendData;

                    // A record count of zero means the whole result set, so it shows the
                    // export-all text instead of "0".
                    LabelNoRows.Text = json.excelOptions.numOfRecords == 0 ? strExportAllRecords : json.excelOptions.numOfRecords.ToString();

                    // This stored choice may still be overridden by the request parameter further
                    // down.
                    RblShowHeader.SelectedValue = json.excelOptions.suppressHeaders ? "0" : "1";
                }

                if (json.accessOptions != null)
                {
                    PanelAccess.Visible = true;
                    LabelAccessDatabaseName.Text = json.accessOptions.databaseName;
                    LabelAccessTableName.Text = json.accessOptions.tableName;

                    string strReplaceTable = string.Empty;
                    string strAppendToTable = string.Empty;

                    LoadResourceTexts(ref strReplaceTable, ref strAppendToTable);

                    // EAccessReplace.None shows the replace-table text, and every other value
                    // shows the append text.
                    LabelAccessBehaviour.Text = json.accessOptions.replace == EAccessReplace.None ? strReplaceTable : strAppendToTable;
                }

                if (json.xmlOptions != null)
                {
                    PanelXml.Visible = true;
                    LabelXmlFileName.Text = json.xmlOptions.fileName;
                }

                if (json.htmlOptions != null)
                {
                    PanelHtml.Visible = true;
                    LabelHtmlFileName.Text = json.htmlOptions.fileName;
                }

                if (json.textOptions != null)
                {
                    PanelText.Visible = true;
                    // File name and extension are joined with nothing between them.
                    LabelTextFileName.Text = json.textOptions.fileName + json.textOptions.fileExt;
                    TextColDelimiter.Text = json.textOptions.colDelimiter;
                    LabelRowDelimiter.Text = json.textOptions.rowDelimiter;
                }

                if (json.csvOptions != null)
                {
                    PanelCsv.Visible = true;
                    LabelCsvFileName.Text = json.csvOptions.fileName;
                }

                if (json.sqlServerOptions != null)
                {
                    PanelSQL.Visible = true;
                    LabelSQLServerName.Text = json.sqlServerOptions.server;
                    LabelSQLDatabase.Text = json.sqlServerOptions.databaseName;
                    LabelSQLTableName.Text = json.sqlServerOptions.tableName;

                    string strReplaceTable = string.Empty;
                    string strAppendToTable = string.Empty;
                    string strReplaceDataInTable = string.Empty;

                    LoadResourceTexts(ref strReplaceTable, ref strAppendToTable, ref strReplaceDataInTable);

                    // Replace shows the replace-table text, Append the append text, and any other
                    // value the replace-data text.
                    LabelSQLBehaviour.Text = json.sqlServerOptions.replace == ESqlReplace.Replace ? strReplaceTable :
                                             json.sqlServerOptions.replace == ESqlReplace.Append ? strAppendToTable : strReplaceDataInTable;
                }

                // A value passed in the request wins over the stored option, e.g.
                // suppressHeaders=false selects "1" even when the export stores suppressed
                // headers.
                if (Parameters.suppressHeaders != null)
                    RblShowHeader.SelectedValue = Parameters.suppressHeaders.Value ? "0" : "1";

                // A null owner becomes null here, so the export counts as not owned by the current
                // user, the same rule SaveSetting uses.
                string userName = !row.IsOwnerNull() ? row.Owner : null;
                if (userName != Current.user.UserName)
                {
                    // Priority: the user's stored preference first, then the request parameter,
                    // then a default of copying.
                    bool? copy = eXPorter2Logic.report.CopyManager.WantToCopyEPFiles(Current.user.UserName, row.IDReport);
                    if (copy != null)
                        chkCopyFiles.Checked = (bool)copy;
                    else if (Parameters.copy !=null)
                        chkCopyFiles.Checked = (bool)Parameters.copy;
                    else
                        chkCopyFiles.Checked = true; 
                }
                else
                {
                    // The owner never gets the copy option, and SaveSetting stores nothing for
                    // owners.
                    chkCopyFiles.Checked = false;
                    chkCopyFiles.Enabled = false;
                }
                // Returning here keeps the redirect below for the missing-row case only.
                return;
            }
            HistoryManager.Redirect(EPList.GetRedirectAddress());
        }

        /// <summary>
        /// Each overload looks up fixed local resource keys and overwrites a ref argument only when
        /// its resource exists, so the caller's default survives a missing key.
        /// </summary>
        void LoadResourceTexts(ref string appendData, ref string replaceWorksheet, 
                               ref string replaceWorkbook, ref string updateWorksheet, 
                               ref string exportAllRecords)
        {
            object o = GetLocalResourceObject("AppendData");
            if (o != null) appendData = o.ToString();

            o = GetLocalResourceObject("ReplaceWorksheet");
            if (o != null) replaceWorksheet = o.ToString();

            o = GetLocalResourceObject("ReplaceWorkbook");
            if (o != null) replaceWorkbook = o.ToString();

            o = GetLocalResourceObject("UpdateWorksheet");
            if (o != null) updateWorksheet = o.ToString();  
            
            o = GetLocalResourceObject("ExportAllRecords");
            if (o != null) exportAllRecords = o.ToString();
        }

        /// <summary>
        /// Access variant: only the replace and append texts.
        /// </summary>
        void LoadResourceTexts(ref string replaceTable, ref string appendToTable) 
        {
            object o = GetLocalResourceObject("ReplaceTable");
            if (o != null) replaceTable = o.ToString();

            o = GetLocalResourceObject("AppendToTable");
            if (o != null) appendToTable = o.ToString();
        }

        /// <summary>
        /// SQL Server variant: adds the replace-data text to the two table texts.
        /// </summary>
        void LoadResourceTexts(ref string replaceTable, ref string appendToTable, ref string replaceDataInTable)
        {
            object o = GetLocalResourceObject("ReplaceTable");
            if (o != null) replaceTable = o.ToString();

            o = GetLocalResourceObject("AppendToTable");
            if (o != null) appendToTable = o.ToString();

            o = GetLocalResourceObject("ReplaceDataInTable");
            if (o != null) replaceDataInTable = o.ToString();

        }

        /// <summary>
        /// Stores the copy checkbox in UserReportPreferences for non-owners. It updates an existing
        /// row or inserts a new one, and loads the row again instead of reusing the one from
        /// binding.
        /// </summary>
        void SaveSetting()
        {
            eXPorter2DataSets.dsViewReport.ViewEPListRow row = DesignerManager.GetEPRow(Current.user.UserName, Parameters.idReport);
            if (row != null)
            {
                // Same ownership test as MyDataBind, so a preference is stored only when the
                // checkbox was editable.
                if (row.IsOwnerNull() || row.Owner != Current.user.UserName)
                {
                     string user = Current.user.UserName;
                     int idrep = row.IDReport;
                     bool copy = chkCopyFiles.Checked;

                     using (var daUp = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter>())
                     {
                         eXPorter2DataSets.ds1.UserReportPreferencesDataTable daUpT = daUp.GetData(user, idrep);
                         if (daUpT.Count > 0)
                         {
                             // Passes the existing skip value back unchanged, so only the copy
                             // flag changes.
                             daUp.UpdateQuery(daUpT[0].skip, copy, user, idrep);
                         }
                         else
                         {
                             daUp.InsertQueryCopy(user, idrep, copy);
                         }
                     }
                }
            }
        }

        /// <summary>
        /// Reads both choices before saving and redirecting; any exception is shown as an alert on
        /// the clicked button instead of propagating.
        /// </summary>
        protected void ButtonRun_Click(object sender, EventArgs e)
        {
            try
            {
                // "0" in the radio list means the run should skip the header row.
                bool skipHeader = RblShowHeader.SelectedValue == "0";
                bool copy = chkCopyFiles.Checked;
                SaveSetting();
                HistoryManager.Redirect(RuntimeVariablesUserProcess.GetRedirectAddress_EP(Parameters.idReport, skipHeader, copy));
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", (Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The history hook runs before Response.Redirect, which ends the response by
                // default.
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(EPList.GetRedirectAddress());
            }
            catch (Exception x)
            {
                WebUtils.Alert(MyError.Print(x), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");

            if (o != null) ret = o.ToString();

            return ret;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when PageTitle is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
