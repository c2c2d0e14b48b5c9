/*
 * Edits the Excel export settings of a saved export. MyDataBind fills the controls from an
 * EPExcelExportOptions, or from user settings and defaults when it gets null. GatherData reads the
 * controls back into a new options object, returning null when the Excel checkbox is cleared. A
 * cell reference typed as letters followed by digits is turned into column and row by
 * ParseExcelCell. OnPreRender passes control and validator callout ids to a client-side manager,
 * and the browse buttons hand off to the hosting SaveEP page's control.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.fileManager;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public partial class SaveEP_Excel : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In the null branch, CheckBoxExcel, the record count, the replace radios and the flag
        /// checkboxes other than the three style ones keep their markup values.
        /// </summary>
        public void MyDataBind(EPExcelExportOptions options)
        {
            if (options != null)
            {
                CheckBoxExcel.Checked = true;
                // Converts the stored folder to display text; GatherData reverses this with
                // DisplayTextToRelativeDir.
                TextBoxExcelDestFolder.Text = CExportReportManager.GenerateDisplayFolder(options.destFolder);
                TextBoxExcelWorkbookName.Text = options.workbookName;
                TextBoxExcelSheetName.Text = options.sheetName;
                // Builds the single cell text that ParseExcelCell splits back into column and row.
                TextBoxCell.Text = Utils.GenerateExcelColumnCaption(options.column) + options.row.ToString();

                CheckBoxExcelSuppress.Checked = options.suppressHeaders;
                CheckBoxAllowMacros.Checked = options.allowMacros;

                TextBoxExcelNumOfRecs.Text = options.numOfRecords.ToString();

                // Each radio matches one EExcelReplace value; if replace holds any other value,
                // none is checked and GatherData falls through to expOverWholeWorkbook.
                rbExcelReplace1.Checked = (options.replace == EExcelReplace.addExport);
                rbExcelReplace2.Checked = (options.replace == EExcelReplace.expOverWholeSheet);
                rbExcelReplace3.Checked = (options.replace == EExcelReplace.expOverLimitedRows);
                rbExcelReplace4.Checked = (options.replace == EExcelReplace.expOverWholeWorkbook);

                CheckBoxUseStyles.Checked = options.useStyles;
                CheckBoxClearFormatting.Checked = options.clearFormatting;
                CheckBoxNoDataUpdating.Checked = options.noDataUpdating;

                // Copies
                if (!string.IsNullOrEmpty(options.outputFileCopyFormula))
                {
                    CheckBoxMakeCopy.Checked = true;
                    txtCopyFileName.Text = options.outputFileCopyFormula;
                }
            }
            else
            {
                // Without stored options, workbook and sheet names come from the current user's
                // settings, and the start cell comes from the manager's default options.
                TextBoxExcelWorkbookName.Text = eXPorter2Logic.Current.user.GetSettings().workbookName;
                TextBoxExcelSheetName.Text = eXPorter2Logic.Current.user.GetSettings().sheetName;
                TextBoxExcelDestFolder.Text = CExportReportManager.GenerateDefaultDisplayFolder();

                EPExcelExportOptions defaultOptions = CExportReportManager.DefaultExcelExportOptions;

                TextBoxCell.Text =
                    Utils.GenerateExcelColumnCaption(defaultOptions.column)
                    + defaultOptions.row.ToString();

                CheckBoxUseStyles.Checked = true;
                CheckBoxClearFormatting.Checked = false;
                CheckBoxNoDataUpdating.Checked = false;
            }
        }

        /// <summary>
        /// Splits a reference such as "ab12" into letters "AB" and row 12 and sets column from the
        /// letters. It throws on empty input, on text without a leading letter part, on non-letters
        /// before the first digit, or on a row below 1.
        /// </summary>
        private void ParseExcelCell(string excelCell, out int column, out int row)
        {
            excelCell = (excelCell ?? "").Trim();
            if (excelCell.Length == 0)
            {
                throw new Exception("Empty Excel cell");
            }

            int breakPoint = -1;
            int i;
            char c;
            // breakPoint becomes the index of the first digit; "ab12" gives 2.
            for (i = 0; i < excelCell.Length; i++)
            {
                c = excelCell[i];
                if (c >= '0' && c <= '9')
                {
                    breakPoint = i;
                    break;
                }
            }

            // -1 means no digit at all, as in "AB", and 0 means the text starts with a digit, as
            // in "12"; both are rejected.
            if (breakPoint <= 0)
            {
                throw new Exception("Invalid Excel cell");
            }

            // Upper-casing lets lower-case column letters through; everything from the first digit
            // on is treated as the row text.
            string colCaption = excelCell.Substring(0, breakPoint).ToUpper();
            string rowCaption = excelCell.Substring(breakPoint);

            for (i = 0; i < colCaption.Length; i++)
            {
                c = colCaption[i];
                if (!(c >= 'A' && c <= 'Z'))
                {
                    throw new Exception("Invalid Excel cell");
                }
            }

            int? r = Utils.ParseInt(rowCaption);
            if (!r.HasValue)
            {
                throw new Exception("Invalid Excel cell");
            }

            // Rows are 1-based, so "A0" is rejected here.
            if (r.Value < 1)
            {
                throw new Exception("Invalid Excel cell");
            }
            row = r.Value;

            // Must be distinct from zero
            column = Utils.ExcelColumnCaptionToColumnNumber(colCaption);
        }

        /// <summary>
        /// Returns null when Excel export is unchecked. ParseExcelCell throws on a bad cell, and
        /// int.Parse on the record count throws FormatException for empty or non-numeric text and
        /// OverflowException for values beyond int range.
        /// </summary>
        public EPExcelExportOptions GatherData()
        {
            if (!CheckBoxExcel.Checked)
                return null;

            string destFolder =
                CExportReportManager.DisplayTextToRelativeDir(
                TextBoxExcelDestFolder.Text.Trim());

            string workbookName = TextBoxExcelWorkbookName.Text.Trim();

            // Unlike the folder and workbook name, the sheet name is taken untrimmed.
            string sheetName = TextBoxExcelSheetName.Text;

            int column, row;
            ParseExcelCell(TextBoxCell.Text.Trim(), out column, out row);

            bool suppressHeaders = CheckBoxExcelSuppress.Checked;
            bool allowMacros = CheckBoxAllowMacros.Checked;

            // RowCell must be validated in the initial phase
            int numOfRecords = int.Parse(TextBoxExcelNumOfRecs.Text);

            EExcelReplace replace;
            // The radios are tested in order, and the last choice is also the result when none is
            // checked.
            if (rbExcelReplace1.Checked)
            {
                replace = EExcelReplace.addExport;
            }
            else if (rbExcelReplace2.Checked)
            {
                replace = EExcelReplace.expOverWholeSheet;
            }
            else if (rbExcelReplace3.Checked)
            {
                replace = EExcelReplace.expOverLimitedRows;
            }
            else
            {
                replace = EExcelReplace.expOverWholeWorkbook;
            }

            bool useStyles = CheckBoxUseStyles.Checked;
            bool clearFormatting = CheckBoxClearFormatting.Checked;
            bool noDataUpdating = CheckBoxNoDataUpdating.Checked;

            string outputFileCopyFormula = null;

            if (CheckBoxMakeCopy.Checked)
            {
                // Slashes are stripped from the copy name; when the box is unchecked the formula
                // stays null.
                outputFileCopyFormula = FileCopyFileNameBuilder.RemoveSlashesFromFilename(txtCopyFileName.Text.Trim());
            }

            return new EPExcelExportOptions(
                destFolder
                , workbookName
                , sheetName
                , column
                , row
                , suppressHeaders
                , allowMacros
                , numOfRecords
                , replace
                , useStyles
                , clearFormatting
                , noDataUpdating
                , outputFileCopyFormula);
        }

        // *************************************************************************
        // Client side events
        // *************************************************************************
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // ClientIDs let the client-side manager find each input in the page.
            sb.Append("exp_saveEP_ExcelManager.CheckBoxExcel_Id = '" + CheckBoxExcel.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.ButtonBrowseFolder_Id = '" + ButtonBrowseFolder.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.ButtonBrowseFile_Id = '" + ButtonBrowseFile.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.TextBoxExcelDestFolder_Id = '" + TextBoxExcelDestFolder.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.TextBoxExcelWorkbookName_Id = '" + TextBoxExcelWorkbookName.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.TextBoxExcelSheetName_Id = '" + TextBoxExcelSheetName.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.TextBoxCell_Id = '" + TextBoxCell.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.rbExcelReplace1_Id = '" + rbExcelReplace1.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.rbExcelReplace2_Id = '" + rbExcelReplace2.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.rbExcelReplace3_Id = '" + rbExcelReplace3.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.rbExcelReplace4_Id = '" + rbExcelReplace4.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.TextBoxExcelNumOfRecs_Id = '" + TextBoxExcelNumOfRecs.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.CheckBoxExcelSuppress_Id = '" + CheckBoxExcelSuppress.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.CheckBoxAllowMacros_Id = '" + CheckBoxAllowMacros.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.CheckBoxUseStyles_Id = '" + CheckBoxUseStyles.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.CheckBoxClearFormatting_Id = '" + CheckBoxClearFormatting.ClientID + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.CheckBoxNoDataUpdating_Id = '" + CheckBoxNoDataUpdating.ClientID + "';\r\n");

            // Gives the client the validation group and the callout extender ids, so it can run
            // and show the workbook, sheet, record count and cell validators.
            sb.Append("exp_saveEP_ExcelManager.ValidationGroup = '" + CustomValidatorWorkbook.ValidationGroup + "';\r\n");
            sb.Append("exp_saveEP_ExcelManager.vce_IdArray.push('" + ValidatorCalloutExtenderWorkbook.ClientID + "');\r\n");
            sb.Append("exp_saveEP_ExcelManager.vce_IdArray.push('" + ValidatorCalloutExtenderSheet.ClientID + "');\r\n");

            sb.Append("exp_saveEP_ExcelManager.vce_IdArray.push('" + ValidatorCalloutExtenderSheet2.ClientID + "');\r\n");
            sb.Append("exp_saveEP_ExcelManager.vce_IdArray.push('" + ValidatorCalloutExtenderNumOfRecs.ClientID + "');\r\n");
            sb.Append("exp_saveEP_ExcelManager.vce_IdArray.push('" + ValidatorCalloutExtenderCell.ClientID + "');\r\n");

            // OnLoad runs after a 100 ms delay rather than immediately when the startup script
            // executes.
            sb.Append("setTimeout('exp_saveEP_ExcelManager.OnLoad();', 100);\r\n");

            // Registered under a fixed key, so the block is emitted once per request.
            ScriptManager.RegisterStartupScript(
                this, typeof(string), "EXP_startValuesExcel"
                , sb.ToString(), true);

            base.OnPreRender(e);
        }

        // *************************************************************************
        // Server side methods
        // *************************************************************************

        protected void ButtonBrowseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if this control is hosted by a page other than SaveEP; the catch
                // then shows the error next to the clicked button.
                SaveEP savePage = (SaveEP)this.Page;
                savePage.GetSaveEPCtrl().OnChooseFolder(EPExportOptions.EExportType.fileServer);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void ButtonBrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                SaveEP savePage = (SaveEP)this.Page;
                savePage.GetSaveEPCtrl().OnChooseFile(EFSEntryType.excel, EPExportOptions.EExportType.fileServer);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Only the Excel checkbox is disabled; the other inputs keep their enabled state.
        /// </summary>
        public void SetReadOnlyMode()
        {
            CheckBoxExcel.Enabled = false;
        }
    }
}
