/*
 * Edits one conversion step in a page that lists processing lines: the user picks a conversion
 * type, then fills in a source workbook, a sheet, chart or cell range, a destination folder and a
 * file name. The selected conversion type decides which panel's controls the Current* properties
 * and Get* methods resolve to. GatherState reads those controls into a ParamStateConvert, merging
 * onto the copy kept in ViewState by the last bind, and MyDataBind writes a state back into the
 * controls. Browse buttons park the gathered state in a session dictionary under a random key and
 * redirect to a file chooser; when the page comes back, MyDataBind reads Path, Index, StepIndex
 * and Tag from the hosting page to restore that state and apply the chosen path. GetLine and
 * ApplyUpdate turn the gathered state into the step's LPLineProcessConvert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using Flan.Controls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Worker.reportExport;

namespace eXPorter2WebApplication.controls
{
    public class LPStepProc_Convert : eControl, ILPStepControl
    {
        /// <summary>
        /// Controls come in five suffixed groups, one per conversion panel; the Get* methods below
        /// are the only place that maps a conversion type to its group, so a new control for a
        /// panel has to be added there too.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        protected HtmlGenericControl div_Ajax;
        protected Label lblCEConvertType;
        protected bDropDownList ddlConvertType;
        protected Panel PanelRangeToImage;
        protected Label lblCESelectWorkbook;
        protected eTextBox TextBoxSrc_RTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxSrc_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc_RTI;
        protected Button ButtonBrowse_RTI;
        protected Label lblCESelectSheet;
        protected eDropDownList ddlSheets_RTI;
        protected CustomValidator CustomValidatorddlSheets_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlSheets_RTI;
        protected Label lblCESelectDestinationPath;
        protected eTextBox TextBoxDest_RTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxDest_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest_RTI;
        protected Button ButtonBrowseDestFolder_RTI;
        protected Label Label23;
        protected eTextBox TextBoxFilename_RTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxFilename_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename_RTI;
        protected Button ButtonBrowseDestFile_RTI;
        protected Label lblCERange;
        protected Label lblCEFromCell;
        protected Label lblCEFromColumn;
        protected bDropDownList ddlRangeFromColumn_RTI;
        protected CustomValidator CustomValidatorddlRangeFromColumn_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeFromColumn_RTI;
        protected Label lblCEFromRow;
        protected bDropDownList ddlRangeFromRow_RTI;
        protected CustomValidator CustomValidatorddlRangeFromRow_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeFromRow_RTI;
        protected Label lblCEToCell;
        protected Label lblCEToColumn;
        protected bDropDownList ddlRangeToColumn_RTI;
        protected CustomValidator CustomValidatorddlRangeToColumn_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeToColumn_RTI;
        protected Label lblCEToRow;
        protected bDropDownList ddlRangeToRow_RTI;
        protected CustomValidator CustomValidatorddlRangeToRow_RTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeToRow_RTI;
        protected Panel PanelChartToImage;
        protected Label Label1;
        protected eTextBox TextBoxSrc_CTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxSrc_CTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc_CTI;
        protected Button ButtonBrowse_CTI;
        protected Label Label2;
        protected eDropDownList ddlCharts;
        protected CustomValidator CustomValidatorddlCharts;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlCharts;
        protected Label Label3;
        protected eTextBox TextBoxDest_CTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxDest_CTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest_CTI;
        protected Button ButtonBrowseDestFolder_CTI;
        protected Label Label19;
        protected eTextBox TextBoxFilename_CTI;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxFilename_CTI;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename_CTI;
        protected Button ButtonBrowseDestFile_CTI;
        protected Label lblImageSize;
        protected Label lblWidth;
        /// <summary>
        /// Read-only display of the selected chart's original width; MyDataBindChartSize fills it
        /// together with TextBoxOrgHeight and the derived TextBoxHeight.
        /// </summary>
        protected eTextBox TextBoxOrgWidth;
        protected eTextBox TextBoxWidth;
        protected Label lblHeight;
        protected eTextBox TextBoxOrgHeight;
        protected eTextBox TextBoxHeight;
        protected Button ButtonCalculate;
        protected Panel PanelFileToHtml;
        protected Label Label4;
        protected eTextBox TextBoxSrc_FTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxSrc_FTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc_FTH;
        protected Button ButtonBrowse_FTH;
        protected Label Label6;
        protected eTextBox TextBoxDest_FTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxDest_FTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest_FTH;
        protected Button ButtonBrowseDestFolder_FTH;
        protected Label Label20;
        protected eTextBox TextBoxFilename_FTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxFilename_FTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename_FTH;
        protected Button ButtonBrowseDestFile_FTH;
        protected Panel PanelRangeToHtml;
        protected Label Label5;
        protected eTextBox TextBoxSrc_RTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxSrc_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc_RTH;
        protected Button ButtonBrowse_RTH;
        protected Label Label7;
        protected eDropDownList ddlSheets_RTH;
        protected CustomValidator CustomValidatorddlSheets_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlSheets_RTH;
        protected Label Label8;
        protected eTextBox TextBoxDest_RTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxDest_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest_RTH;
        protected Button ButtonBrowseDestFolder_RTH;
        protected Label Label21;
        protected eTextBox TextBoxFilename_RTH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxFilename_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename_RTH;
        protected Button ButtonBrowseDestFile_RTH;
        protected Label Label9;
        protected Label Label10;
        protected Label Label11;
        protected bDropDownList ddlRangeFromColumn_RTH;
        protected CustomValidator CustomValidatorddlRangeFromColumn_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeFromColumn_RTH;
        protected Label Label12;
        protected bDropDownList ddlRangeFromRow_RTH;
        protected CustomValidator CustomValidatorddlRangeFromRow_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeFromRow_RTH;
        protected Label Label13;
        protected Label Label14;
        protected bDropDownList ddlRangeToColumn_RTH;
        protected CustomValidator CustomValidatorddlRangeToColumn_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeToColumn_RTH;
        protected Label Label15;
        protected bDropDownList ddlRangeToRow_RTH;
        protected CustomValidator CustomValidatorddlRangeToRow_RTH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlRangeToRow_RTH;
        protected Panel PanelSheetToHtml;
        protected Label Label16;
        protected eTextBox TextBoxSrc_STH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxSrc_STH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc_STH;
        protected Button ButtonBrowse_STH;
        protected Label Label17;
        protected eDropDownList ddlSheets_STH;
        protected CustomValidator CustomValidatorddlSheets_STH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderddlSheets_STH;
        protected Label Label18;
        protected eTextBox TextBoxDest_STH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxDest_STH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest_STH;
        protected Button ButtonBrowseDestFolder_STH;
        protected Label Label22;
        protected eTextBox TextBoxFilename_STH;
        protected RequiredFieldValidator RequiredFieldValidatorTextBoxFilename_STH;
        protected ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename_STH;
        protected Button ButtonBrowseDestFile_STH;
        protected Panel PanelPreview;
        protected Label lblTitle;
        protected Literal LiteralPreview;
        /// <summary>
        /// Shown in place of LiteralPreview when ExportToHtmlPreview returns null.
        /// </summary>
        protected Label LabelPreviewNooLarge;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        /// <summary>
        /// Sets the initial focus only on the first request, so that postbacks from the dropdowns
        /// keep focus where the user left it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.SetFocus(ddlConvertType);
            }
        }

        #region source

        /// <summary>
        /// The dropdown index is cast straight to EConvertType, so the order of its items must
        /// match the enum values; an index of -1 matches no type and yields null.
        /// </summary>
        private TextBox CurrentTextBoxSrc
        {
            get
            {
                return GetTextBoxSrc((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        /// <summary>
        /// Returns null for any value outside the five handled types; every panel has its own
        /// source text box, so all five types resolve here.
        /// </summary>
        private TextBox GetTextBoxSrc(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToImage ? TextBoxSrc_RTI :
                convertType == EConvertType.ChartToImage ? TextBoxSrc_CTI :
                convertType == EConvertType.FileToHtml ? TextBoxSrc_FTH :
                convertType == EConvertType.RangeToHtml ? TextBoxSrc_RTH :
                convertType == EConvertType.SheetToHtml ? TextBoxSrc_STH : 
                                                      (TextBox)null;
        }

        #endregion

        #region sheet

        private eDropDownList CurrentDDLSheet
        {
            get
            {
                return GetDDLSheet((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        /// <summary>
        /// Only the range and sheet conversions have a sheet list; ChartToImage and FileToHtml get
        /// null, and MyDataBind relies on that null to fall through to the chart branch.
        /// </summary>
        private eDropDownList GetDDLSheet(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToImage ? ddlSheets_RTI :
                convertType == EConvertType.RangeToHtml ? ddlSheets_RTH :
                convertType == EConvertType.SheetToHtml ? ddlSheets_STH : (eDropDownList)null;
        }

        #endregion

        #region destination

        private TextBox CurrentTextBoxDest
        {
            get
            {
                return GetTextBoxDest((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        private TextBox GetTextBoxDest(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToImage ? TextBoxDest_RTI :
                convertType == EConvertType.ChartToImage ? TextBoxDest_CTI :
                convertType == EConvertType.FileToHtml ? TextBoxDest_FTH :
                convertType == EConvertType.RangeToHtml ? TextBoxDest_RTH :
                convertType == EConvertType.SheetToHtml ? TextBoxDest_STH :
                                                      (TextBox)null;
        }

        #endregion

        #region filename

        private TextBox CurrentTextBoxFileName
        {
            get
            {
                return GetTextBoxFileName((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        private TextBox GetTextBoxFileName(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToImage ? TextBoxFilename_RTI :
                convertType == EConvertType.ChartToImage ? TextBoxFilename_CTI :
                convertType == EConvertType.FileToHtml ? TextBoxFilename_FTH :
                convertType == EConvertType.RangeToHtml ? TextBoxFilename_RTH :
                convertType == EConvertType.SheetToHtml ? TextBoxFilename_STH :
                                                      (TextBox)null;
        }

        #endregion

        #region RangeFromColumn

        private DropDownList CurrentDDLRangeFromColumn
        {
            get
            {
                return GetDDLRangeFromColumn((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        /// <summary>
        /// Only the two range conversions have range dropdowns; callers test this one for null and
        /// then use the other three range getters without checking them, since all four cover the
        /// same two types.
        /// </summary>
        private DropDownList GetDDLRangeFromColumn(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToHtml ? ddlRangeFromColumn_RTH :
                convertType == EConvertType.RangeToImage ? ddlRangeFromColumn_RTI :
                                                       (DropDownList)null;
        }

        #endregion

        #region RangeFromRow

        private DropDownList CurrentDDLRangeFromRow
        {
            get
            {
                return GetDDLRangeFromRow((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        private DropDownList GetDDLRangeFromRow(EConvertType convertType)
        {
            return
               convertType == EConvertType.RangeToHtml ? ddlRangeFromRow_RTH :
               convertType == EConvertType.RangeToImage ? ddlRangeFromRow_RTI :
                                                      (DropDownList)null;
        }

        #endregion

        #region RangeToColumn

        private DropDownList CurrentDDLRangeToColumn
        {
            get
            {
                return GetDDLRangeToColumn((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        private DropDownList GetDDLRangeToColumn(EConvertType convertType)
        {
            return
                convertType == EConvertType.RangeToHtml ? ddlRangeToColumn_RTH :
                convertType == EConvertType.RangeToImage ? ddlRangeToColumn_RTI :
                                                       (DropDownList)null;
        }

        #endregion

        #region RangeToRow

        private DropDownList CurrentDDLRangeToRow
        {
            get
            {
                return GetDDLRangeToRow((EConvertType)ddlConvertType.SelectedIndex);
            }
        }

        private DropDownList GetDDLRangeToRow(EConvertType convertType)
        {
            return
               convertType == EConvertType.RangeToHtml ? ddlRangeToRow_RTH :
               convertType == EConvertType.RangeToImage ? ddlRangeToRow_RTI :
                                                      (DropDownList)null;
        }

        #endregion

        /// <summary>
        /// Returns null when there is no chart list or the selected index is -1 or out of bounds,
        /// so callers can treat "no chart chosen" and "list not loaded" the same way.
        /// </summary>
        private CChart GetCurrentChart(ParamStateConvert paramState)
        {
            if (paramState.data.chartArray != null && paramState.data.selectedChartIndex >= 0 && paramState.data.selectedChartIndex < paramState.data.chartArray.Length)
            {
                return paramState.data.chartArray[paramState.data.selectedChartIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// GatherState parses TextBoxWidth, so this recomputes the height display from whatever
        /// width the user just typed, without a round trip to the chooser.
        /// </summary>
        protected void ButtonCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                ParamStateConvert paramState = GatherState();
                MyDataBindChartSize(paramState);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Keeps the chart's aspect ratio and truncates the result: a chart of 800 by 600 asked to
        /// be 400 wide gives 400 / (800 / 600.0) = 300.
        /// </summary>
        private int CalculateChartHeight(int orgWidth, int orgHeight, int newWidth)
        {
            return (int)(newWidth / (orgWidth / (double)orgHeight));
        }

        /// <summary>
        /// Opens the chooser on workbooks, starting from the folder in the source box; the return
        /// tag 0 makes MyDataBind treat the returned path as a new workbook.
        /// </summary>
        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxSrc.Text.Trim(), true);
                // An empty relative dir is turned into null so that the chooser falls back to its
                // default start folder instead of an empty path.
                if (folder != null && folder.Length == 0)
                {
                    folder = null;
                }

                // save history state
                int index = SaveState();
                string popSubmitCommand = (Page as ILPStepProc).GetRedirectAddressForReturn(0, index, 0);

                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.excel, null, folder, popSubmitCommand));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Opens the chooser in folder mode on the current destination; the return tag 1 makes
        /// MyDataBind take the returned path as the new destination folder.
        /// </summary>
        protected void ButtonBrowseDestFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim(), true);
                if (folder != null && folder.Length == 0)
                {
                    folder = null;
                }

                // save history state
                int index = SaveState();
                string popSubmitCommand = (Page as ILPStepProc).GetRedirectAddressForReturn(0, index, 1);

                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddress(folder, popSubmitCommand, true));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Opens the chooser on the current destination file; the return tag 2 makes MyDataBind
        /// split the returned path into a folder and a file name.
        /// </summary>
        protected void ButtonBrowseDestFile_Click(object sender, EventArgs e)
        {
            try
            {
                string file = null;
                // A starting file is only suggested once a source workbook has been entered;
                // otherwise the chooser opens with no preset path.
                if (CurrentTextBoxSrc.Text.Trim().Length > 0)
                {
                    if (CurrentTextBoxFileName.Text.Trim().Length > 0)
                    {
                        file = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim() + '/' + CurrentTextBoxFileName.Text.Trim(), true);
                    }
                    else
                    {
                        file = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim() + '/', true);
                    }
                }
                if (file != null && file.Length == 0)
                {
                    file = null;
                }

                // save history state
                int index = SaveState();
                string popSubmitCommand = (Page as ILPStepProc).GetRedirectAddressForReturn(0, index, 2);

                // Image conversions let the user pick or name a .png file, while the HTML
                // conversions open the chooser in folder mode.
                if ((EConvertType)ddlConvertType.SelectedIndex == EConvertType.ChartToImage || (EConvertType)ddlConvertType.SelectedIndex == EConvertType.RangeToImage)
                {
                    HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressExt("*.png", null, file, popSubmitCommand));
                }
                else
                {
                    HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.folder, null, file, popSubmitCommand));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// These four properties read the chooser's return values from the hosting page, which must
        /// implement ILPStepProc; Tag carries the 0, 1 or 2 passed to GetRedirectAddressForReturn
        /// by the browse handlers.
        /// </summary>
        private string Path
        {
            get
            {
                return (Page as ILPStepProc).Path;
            }
        }

        private int? Index
        {
            get
            {
                return (Page as ILPStepProc).Index;
            }
        }

        private int? StepIndex
        {
            get
            {
                return (Page as ILPStepProc).StepIndex;
            }
        }

        private int? Tag
        {
            get
            {
                return (Page as ILPStepProc).Tag;
            }
        }

        /// <summary>
        /// Public entry point for binding the control: it loads the local state, applies a chooser
        /// result if one came back, reloads sheet and chart lists that are flagged as stale, and
        /// then binds the controls. On any exception it shows an alert, hides all five panels and
        /// returns false.
        /// </summary>
        public bool MyDataBind()
        {
            try
            {
                ParamStateConvert paramState = LocalState;
                if (Path != null && Tag.HasValue)
                {
                    if (Tag.Value == 1) // destination path changed callback
                    {
                        // The chooser path arrives URL-encoded; backslashes are turned into
                        // forward slashes so that the stored folder compares equal to paths built
                        // elsewhere in this control.
                        string destFolder = HttpUtility.UrlDecode(Path);
                        destFolder = destFolder.Replace('\\', '/');
                        if (paramState.data.destinationPath != destFolder)
                        {
                            paramState.data.destinationPath = destFolder;
                        }
                    }
                    else if (Tag.Value == 2) // dest file change callback
                    {
                        // For example "reports/out/Sales.htm" gives the folder "reports/out", the
                        // name "Sales" and the extension ".htm"; a path with no file name part is
                        // ignored.
                        string path = HttpUtility.UrlDecode(Path);
                        string destFolder = System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
                        string destFilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(path);

                        if ((paramState.data.destinationPath != destFolder || paramState.data.fileName != destFilenameWithoutExtension) && destFilenameWithoutExtension.Length > 0)
                        {
                            paramState.data.destinationPath = destFolder;
                            paramState.data.fileName = destFilenameWithoutExtension;

                            string[] extensionArray = GetExtensionArray(paramState.data.convertType);

                            string destFileExt = System.IO.Path.GetExtension(path);
                            // chose the first extension if the selected ext is not of the same category of what current selection is      
                            if (Array.IndexOf(extensionArray, destFileExt.ToLower()) < 0)
                            {
                                destFileExt = extensionArray[0];
                            }
                            paramState.data.fileName += destFileExt;
                        }
                    }
                    else if (Tag.Value == 0) // workbook changed callback
                    {
                        // Picking a workbook, or returning while a list is flagged stale, reloads
                        // both the chart list and the sheet list from the file and clears both
                        // selections, because indexes from another workbook are meaningless.
                        if (paramState.data.workbookPath != Path || paramState.data.needsSheetListRefreshing || paramState.data.needsChartListRefreshing)
                        {
                            paramState.data.workbookPath = Path;
                            // The stored path is resolved through FolderUtils for the current user
                            // name before ExcelUtils opens the file.
                            paramState.data.chartArray = eXPorter2Worker.reportExport.ExcelUtils.GetCharts(FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)).ToArray();
                            paramState.data.selectedChartIndex = -1;
                            paramState.data.needsChartListRefreshing = false;

                            paramState.data.sheetArray = eXPorter2Worker.reportExport.ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)).ToArray();
                            paramState.data.selectedSheetIndex = -1;
                            paramState.data.needsSheetListRefreshing = false;

                            // Only the whole-file conversion gets its destination filled in at
                            // once; the other types derive it later from the chosen sheet or
                            // chart.
                            if (paramState.data.convertType == EConvertType.FileToHtml)
                            {
                                GenerateDestLocation(paramState, paramState.data.workbookPath, null);
                            }
                        }
                    }
                }

                // Reloads stale lists while keeping the user's selection: the old chart is found
                // again by comparing all three identifying fields, and the old sheet by its name.
                if (paramState.data.workbookPath != null && (paramState.data.needsSheetListRefreshing || paramState.data.needsChartListRefreshing))
                {
                    CChart selectedChart = null;
                    if (paramState.data.chartArray != null && paramState.data.selectedChartIndex >= 0 && paramState.data.selectedChartIndex < paramState.data.chartArray.Length)
                    {
                        selectedChart = paramState.data.chartArray[paramState.data.selectedChartIndex];
                    }

                    paramState.data.chartArray = eXPorter2Worker.reportExport.ExcelUtils.GetCharts(FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName)).ToArray();
                    paramState.data.selectedChartIndex = -1;
                    paramState.data.needsChartListRefreshing = false;

                    if (selectedChart != null)
                    {
                        for (int i = 0; i < paramState.data.chartArray.Length; i++)
                        {
                            if (paramState.data.chartArray[i].chartAsObject_sheetName == selectedChart.chartAsObject_sheetName
                                && paramState.data.chartArray[i].chartAsObject_chartIndexWithinSheet == selectedChart.chartAsObject_chartIndexWithinSheet
                                && paramState.data.chartArray[i].chartAsSheet_chartName == selectedChart.chartAsSheet_chartName)
                            {
                                paramState.data.selectedChartIndex = i;
                                break;
                            }
                        }
                    }


                    // refresh sheet list
                    string oldSheet = null;
                    if (paramState.data.sheetArray != null && paramState.data.selectedSheetIndex >= 0 && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length)
                    {
                        oldSheet = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                    }

                    paramState.data.sheetArray = eXPorter2Worker.reportExport.ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName)).ToArray();
                    paramState.data.selectedSheetIndex = -1;
                    paramState.data.needsSheetListRefreshing = false;

                    if (oldSheet != null)
                    {
                        // Array.IndexOf returns -1 when the sheet no longer exists, which leaves
                        // nothing selected.
                        paramState.data.selectedSheetIndex = Array.IndexOf(paramState.data.sheetArray, oldSheet);
                    }
                }

                MyDataBind(paramState);
                return true;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "errorConvert", this as Control);
                PanelChartToImage.Visible = false;
                PanelFileToHtml.Visible = false;
                PanelRangeToHtml.Visible = false;
                PanelRangeToImage.Visible = false;
                PanelSheetToHtml.Visible = false;
                return false;
            }
        }

        /// <summary>
        /// Binds a state into the controls. The dropdown index is set first, because every Current*
        /// property resolves its control through it; LastConvertType is stored so that a later type
        /// change knows which panel to gather from.
        /// </summary>
        private void MyDataBind(ParamStateConvert paramState)
        {
            ddlConvertType.SelectedIndex = (int)paramState.data.convertType;
            LastConvertType = paramState.data.convertType;
            // Paths are shown in display form; GatherState turns them back into relative dirs with
            // DisplayTextToRelativeDir.
            CurrentTextBoxSrc.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(paramState.data.workbookPath, true);
            CurrentTextBoxDest.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
            CurrentTextBoxFileName.Text = paramState.data.fileName;

            if (paramState.data.workbookPath != null)
            {
                // A non-null sheet dropdown means a range or sheet conversion; the range lists are
                // rebuilt by MyDataBindRange before the saved values are selected, so those values
                // must be present in the new lists.
                if (CurrentDDLSheet != null)
                {
                    CurrentDDLSheet.Items.Clear();
                    CurrentDDLSheet.DataSource = paramState.data.sheetArray;
                    CurrentDDLSheet.DataBind();

                    if (paramState.data.selectedSheetIndex >= 0)
                    {
                        CurrentDDLSheet.SelectedIndex = paramState.data.selectedSheetIndex;

                        // DataBindRange
                        MyDataBindRange(paramState);

                        if (CurrentDDLRangeFromColumn != null)
                        {
                            if (paramState.data.rangeFromColumn.HasValue)
                                CurrentDDLRangeFromColumn.SelectedValue = paramState.data.rangeFromColumn.Value.GenerateExcelColumnCaption();
                            if (paramState.data.rangeFromRow.HasValue)
                            {
                                CurrentDDLRangeFromRow.SelectedValue = paramState.data.rangeFromRow.Value.ToString();
                                // OnDDLRangeRowChange returns at once for a plain number and only
                                // expands a list when the selected entry is a "N+" group marker.
                                OnDDLRangeRowChange(CurrentDDLRangeFromRow);
                            }
                            if (paramState.data.rangeToColumn.HasValue)
                                CurrentDDLRangeToColumn.SelectedValue = paramState.data.rangeToColumn.Value.GenerateExcelColumnCaption();
                            if (paramState.data.rangeToRow.HasValue)
                            {
                                CurrentDDLRangeToRow.SelectedValue = paramState.data.rangeToRow.Value.ToString();
                                OnDDLRangeRowChange(CurrentDDLRangeToRow);
                            }
                        }
                    }
                }
                else if (paramState.data.convertType == EConvertType.ChartToImage)
                {
                    // The chart dropdown shows each chart's Print text, and its value is the
                    // chart's position in the array; LastChartArray keeps the same array in
                    // session so that GatherState can map that value back to a CChart.
                    ddlCharts.Items.Clear();
                    if (paramState.data.chartArray != null)
                    {
                        DataTable table = new DataTable();
                        table.Columns.Add("text");
                        table.Columns.Add("value", typeof(int));

                        int i = 0;
                        foreach (CChart chart in paramState.data.chartArray)
                        {
                            DataRow row = table.NewRow();
                            row["text"] = chart.Print();
                            row["value"] = i++;
                            table.Rows.Add(row);
                        }
                        LastChartArray = paramState.data.chartArray;
                        ddlCharts.DataSource = table;
                        ddlCharts.DataTextField = "text";
                        ddlCharts.DataValueField = "value";
                        ddlCharts.DataBind();
                    }

                    if (paramState.data.selectedChartIndex >= 0)
                    {
                        ddlCharts.SelectedIndex = paramState.data.selectedChartIndex;
                    }
                }
            }

            if (paramState.data.convertType == EConvertType.ChartToImage)
            {
                MyDataBindChartSize(paramState);
            }

            // Panel visibility uses raw dropdown indexes: 0 range to image, 1 chart to image, 2
            // file to HTML, 3 range to HTML, 4 sheet to HTML. These must stay in step with the
            // enum order used by the Get* methods.
            PanelChartToImage.Visible = ddlConvertType.SelectedIndex == 1;
            PanelFileToHtml.Visible = ddlConvertType.SelectedIndex == 2;
            PanelRangeToHtml.Visible = ddlConvertType.SelectedIndex == 3;
            PanelRangeToImage.Visible = ddlConvertType.SelectedIndex == 0;
            PanelSheetToHtml.Visible = ddlConvertType.SelectedIndex == 4;

            MyDataBindPreview(paramState);
            // Kept in ViewState as the base that GatherState merges the next postback's control
            // values onto.
            LastParamState = paramState;
        }

        /// <summary>
        /// Fills the width box from the state and shows the chosen chart's original size. The
        /// height is derived only when both a width and the chart's size are known; otherwise all
        /// three size boxes are blanked.
        /// </summary>
        private void MyDataBindChartSize(ParamStateConvert paramState)
        {
            TextBoxWidth.Text = paramState.data.width.HasValue ? paramState.data.width.Value.ToString() : string.Empty;

            CChart chart = GetCurrentChart(paramState);
            if (chart != null && chart.width.HasValue && chart.height.HasValue)
            {
                TextBoxOrgWidth.Text = chart.width.Value.ToString();
                TextBoxOrgHeight.Text = chart.height.Value.ToString();
                TextBoxHeight.Text = paramState.data.width.HasValue ? CalculateChartHeight(chart.width.Value, chart.height.Value, paramState.data.width.Value).ToString() : null;
            }
            else
            {
                TextBoxOrgWidth.Text = null;
                TextBoxOrgHeight.Text = null;
                TextBoxHeight.Text = null;
            }
        }

        /// <summary>
        /// Held in session under a fixed key, so it is shared by every instance of this control
        /// within the same session and is overwritten on each chart bind.
        /// </summary>
        private CChart[] LastChartArray
        {
            get
            {
                return Session[oldWSKeys.LPStepConvert_LastChartArr] as CChart[];
            }
            set
            {
                Session[oldWSKeys.LPStepConvert_LastChartArr] = value;
            }
        }

        /// <summary>
        /// Lives in ViewState, so the stored ParamStateConvert must be serializable and travels
        /// with the page rather than the session.
        /// </summary>
        private ParamStateConvert LastParamState
        {
            get
            {
                return ViewState[oldWSKeys.LPStepConvert_LastParamState] as ParamStateConvert;
            }
            set
            {
                ViewState[oldWSKeys.LPStepConvert_LastParamState] = value;
            }
        }

        #region savestate

        /// <summary>
        /// Uses a random int as the key; a key that is already in use overwrites the older entry in
        /// the session dictionary.
        /// </summary>
        private int SaveState()
        {
            ParamStateConvert state = GatherState();
            int index = Utils.random.Next();
            SetStateToSession(index, state);
            return index;
        }

        #endregion savestate

        #region gether state


        private ParamStateConvert GatherState()
        {
            // Reads the controls of the panel currently selected;
            // ddlConvertType_SelectedIndexChanged uses the overload instead, to read the panel
            // that was shown before.
            EConvertType convertType = (EConvertType)ddlConvertType.SelectedIndex;
            return GatherState(convertType);
        }

        private ParamStateConvert GatherState(EConvertType convertType)
        {
            // Reads the given type's controls into a state, then merges them onto LastParamState,
            // or builds a fresh state when nothing is in ViewState.
            string workbookpath = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(GetTextBoxSrc(convertType).Text.Trim(), true);

            eDropDownList ddlSheets = GetDDLSheet(convertType);
            string sheet = null;
            if (ddlSheets != null && ddlSheets.SelectedIndex >= 0)
                sheet = ddlSheets.SelectedValue;

            string[] sheetArray = null;
            int? selectedSheetIndex = null;
            if (ddlSheets != null)
            {
                // Sheet names are copied from the second item on, skipping the first, and only
                // when there are at least two items; otherwise sheetArray stays null and the merge
                // below keeps the stored list and selection.
                if (ddlSheets.Items.Count > 1)
                {
                    sheetArray = new string[ddlSheets.Items.Count - 1];
                    for (int i = 1; i < ddlSheets.Items.Count; i++)
                    {
                        sheetArray[i - 1] = ddlSheets.Items[i].Value;
                    }
                }
                selectedSheetIndex = ddlSheets.SelectedIndex;
            }
            
            string destinationpath = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(GetTextBoxDest(convertType).Text.Trim(), true);

            string filename = GetTextBoxFileName(convertType).Text.Trim();

            // Each range end is null when the panel has no range dropdowns or nothing is selected;
            // column captions are turned back into numbers, and row values go through int.Parse,
            // so a "N+" group entry must be expanded before this runs.
            int? rangeFromColumn = GetDDLRangeFromColumn(convertType) == null || GetDDLRangeFromColumn(convertType).SelectedIndex < 0 ? (int?)null : GetDDLRangeFromColumn(convertType).SelectedValue.ExcelColumnCaptionToColumnNumber();
            int? rangeFromRow = GetDDLRangeFromRow(convertType) == null || GetDDLRangeFromRow(convertType).SelectedIndex < 0 ? (int?)null : int.Parse(GetDDLRangeFromRow(convertType).SelectedValue);
            int? rangeToColumn = GetDDLRangeToColumn(convertType) == null || GetDDLRangeToColumn(convertType).SelectedIndex < 0 ? (int?)null : GetDDLRangeToColumn(convertType).SelectedValue.ExcelColumnCaptionToColumnNumber();
            int? rangeToRow = GetDDLRangeToRow(convertType) == null || GetDDLRangeToRow(convertType).SelectedIndex < 0 ? (int?)null : int.Parse(GetDDLRangeToRow(convertType).SelectedValue);

            int? width = null;
            CChart[] chartArray = null;
            int? selectedChartIndex = null;
            CChart chart = null;

            if (convertType == EConvertType.ChartToImage)
            {
                {
                    int res;
                    // A width that is not a valid integer is left null rather than raising an
                    // error.
                    if (int.TryParse(TextBoxWidth.Text.Trim(), out res))
                    {
                        width = res;
                    }
                }
                // if there is only 1 chart, no drop down list. must keep the chart information.
                int o;
                // The dropdown value is bounds-checked against LastChartArray, because the session
                // array may have been replaced since the list was bound.
                if (ddlCharts.SelectedIndex >= 0 && LastChartArray != null && int.TryParse(ddlCharts.SelectedValue, out o) && o >= 0 && o < LastChartArray.Length)
                {
                    chart = LastChartArray[o];
                }
                if (ddlCharts.Items.Count > 1 && LastChartArray != null)
                {
                    chartArray = LastChartArray;
                }

                // The position in the dropdown equals the chart's array index, because MyDataBind
                // used that position as each item's value.
                selectedChartIndex = ddlCharts.SelectedIndex;
            }

            // Overwrite it is it comes from the information generated by webuserinput
            ParamStateConvert paramState = LastParamState;
            // In the merge, a gathered value replaces the stored one only when it is present, so
            // fields belonging to other panels survive; the type and, for charts, the width are
            // always overwritten, even when the width is null.
            if (paramState != null)
            {
                paramState.data.convertType = convertType;

                if (workbookpath != null) paramState.data.workbookPath = workbookpath;
                if (destinationpath != null) paramState.data.destinationPath = destinationpath;
                if (filename != null) paramState.data.fileName = filename;
                if (sheetArray != null)
                {
                    paramState.data.sheetArray = sheetArray;
                    paramState.data.selectedSheetIndex = selectedSheetIndex.HasValue ? selectedSheetIndex.Value : -1;
                }
                if (chartArray != null)
                {
                    paramState.data.chartArray = chartArray;
                    paramState.data.selectedChartIndex = selectedChartIndex.HasValue ? selectedChartIndex.Value : -1;
                }

                if (rangeFromColumn.HasValue) paramState.data.rangeFromColumn = rangeFromColumn;
                if (rangeFromRow.HasValue) paramState.data.rangeFromRow = rangeFromRow;
                if (rangeToColumn.HasValue) paramState.data.rangeToColumn = rangeToColumn;
                if (rangeToRow.HasValue) paramState.data.rangeToRow = rangeToRow;

                if (convertType == EConvertType.ChartToImage)
                {
                    paramState.data.width = width;
                }
            }
            else
            {
                // Without a stored state, the constructor receives only the selected sheet name
                // and chart instead of the full lists.
                paramState = new ParamStateConvert(
                convertType,
                workbookpath,
                destinationpath,
                filename,
                sheet,
                chart,
                rangeFromColumn,
                rangeFromRow,
                rangeToColumn,
                rangeToRow,
                width
                );
            }

            return paramState;
        }

        #endregion gether state

        #region local state

        /// <summary>
        /// Looks up the state in three places, in this order: a state parked in session by a browse
        /// button (found through Index), a copy of the existing line at StepIndex, and finally a
        /// new empty state.
        /// </summary>
        private ParamStateConvert LocalState
        {
            get
            {
                // store in session
                if (Index.HasValue)
                {
                    ParamStateConvert ret = GetStateFromSession(Index.Value);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                // from working line
                if (StepIndex.HasValue && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
                {
                    // The line is copied through the constructor, so edits on this page do not
                    // touch the stored line until ApplyUpdate runs.
                    LPLineProcessConvert line = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessConvert;
                    if (line != null)
                    {
                        return new ParamStateConvert(line.paramState);
                    }
                }

                // new page
                return new ParamStateConvert();
            }
        }

        /// <summary>
        /// Static and read through HttpContext.Current, so it needs a live request with session
        /// state; entries stay in the dictionary until ClearSessionParamState drops all of them at
        /// once.
        /// </summary>
        private static ParamStateConvert GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateConvert> tempDict = session[oldWSKeys.LPStepConvert_TempParamConvertDict] as Dictionary<int, ParamStateConvert>;
            if (tempDict != null && tempDict.ContainsKey(index))
            {
                return tempDict[index];
            }
            return null;
        }

        private static void SetStateToSession(int index, ParamStateConvert paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateConvert> tempDict = session[oldWSKeys.LPStepConvert_TempParamConvertDict] as Dictionary<int, ParamStateConvert>;
            if (tempDict == null)
            {
                tempDict = new Dictionary<int, ParamStateConvert>();
                session[oldWSKeys.LPStepConvert_TempParamConvertDict] = tempDict;
            }
            tempDict[index] = paramState;
        }

        public void ClearSessionParamState()
        {
            Session[oldWSKeys.LPStepConvert_TempParamConvertDict] = null;
        }

        #endregion local state

        #region onbuttonok

        /// <summary>
        /// Accepts unconditionally; the control itself does no extra checks before the step is
        /// saved.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }    

        /// <summary>
        /// Builds a new line from the controls as they currently are.
        /// </summary>
        public LPLine GetLine()
        {
            ParamStateConvert paramState = GatherState();
            return new LPLineProcessConvert(paramState);
        }

        /// <summary>
        /// Replaces the state of the line at StepIndex; the page must have a StepIndex, and the
        /// line there must be an LPLineProcessConvert, or the cast throws.
        /// </summary>
        public void ApplyUpdate()
        {
            LPLineProcessConvert line = (LPLineProcessConvert)LPManager.LPLines.GetLine((Page as ILPStepProc).StepIndex.Value);
            line.paramState = GatherState();
        }

        #endregion onbuttonok

        /// <summary>
        /// Caches the selected sheet's bounds in ViewState, so that expanding a row group does not
        /// have to reopen the workbook.
        /// </summary>
        private CSheetSize LastSheetSize
        {
            get
            {
                return ViewState["LastSheetSize"] as CSheetSize;
            }
            set
            {
                ViewState["LastSheetSize"] = value;
            }
        }

        private CSheetSize GatherSheetSize()
        {
            ParamStateConvert paramState = GatherState();
            return GatherSheetSize(paramState);
        }

        /// <summary>
        /// Returns null unless a workbook is set and the selected sheet index lies inside the sheet
        /// list; otherwise ExcelUtils fills the first and last column and row through out
        /// parameters.
        /// </summary>
        private CSheetSize GatherSheetSize(ParamStateConvert paramState)
        {
            if (paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length && paramState.data.workbookPath != null)
            {
                string selectedSheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                CSheetSize sheetSize = new CSheetSize();
                string absWorkbookPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                eXPorter2Worker.reportExport.ExcelUtils.GetSheetSize(absWorkbookPath, selectedSheetName, out sheetSize.firstCol, out sheetSize.firstRow, out sheetSize.lastCol, out sheetSize.lastRow);
                return sheetSize;
            }
            return null;
        }

        private void MyDataBindPreview()
        {
            ParamStateConvert paramState = GatherState();
            MyDataBindPreview(paramState);
        }

        /// <summary>
        /// Only the range conversions get a preview, rendered by ExcelUtils at a fixed 563px width
        /// over the stored range; a null result shows the label instead of the HTML.
        /// </summary>
        private void MyDataBindPreview(ParamStateConvert paramState)
        {
            if (paramState.data.convertType == EConvertType.RangeToHtml
                || paramState.data.convertType == EConvertType.RangeToImage)
            {
                if (paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null
                        && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length && paramState.data.workbookPath != null)
                {
                    string absWorkbookPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                    const string width = "563px";
                    string html = ExcelUtils.ExportToHtmlPreview(
                        absWorkbookPath,
                        paramState.data.sheetArray[paramState.data.selectedSheetIndex],
                        paramState.data.rangeFromColumn,
                        paramState.data.rangeFromRow,
                        paramState.data.rangeToColumn,
                        paramState.data.rangeToRow,
                        true,
                        width);

                    if (html == null)
                    {
                        LiteralPreview.Visible = false;
                        LabelPreviewNooLarge.Visible = true;
                    }
                    else
                    {
                        LiteralPreview.Text = html;
                        LiteralPreview.Visible = true;
                        LabelPreviewNooLarge.Visible = false;
                    }
                    PanelPreview.Visible = true;
                }
                else
                {
                    PanelPreview.Visible = false;
                }
            }
            else
            {
                PanelPreview.Visible = false;
            }
        }

        /// <summary>
        /// Falls back to RangeToImage when nothing is stored, which matches the default in
        /// GetExtensionArray's image group and panel index 0.
        /// </summary>
        private EConvertType LastConvertType
        {
            get
            {
                object objConvertTye = ViewState["LastConvertType"];
                if (objConvertTye != null)
                {
                    return (EConvertType)objConvertTye;
                }
                else
                {
                    return EConvertType.RangeToImage;
                }
            }
            set
            {
                ViewState["LastConvertType"] = value;
            }
        }

        /// <summary>
        /// By the time this runs the dropdown already shows the new type, so the state is gathered
        /// from the previous type's panel, and only then retyped, so that paths and names carry
        /// over to the new panel.
        /// </summary>
        protected void ddlConvertType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ParamStateConvert paramState = GatherState(LastConvertType);
                paramState.data.convertType = (EConvertType)ddlConvertType.SelectedIndex;


                // The extension is changed only when crossing between the image and HTML groups;
                // switching from range to chart image keeps ".png", while "Sales.png" moving to an
                // HTML type gets the first HTML extension.
                if (((LastConvertType == EConvertType.ChartToImage || LastConvertType == EConvertType.RangeToImage)
                    && (paramState.data.convertType == EConvertType.FileToHtml || paramState.data.convertType == EConvertType.RangeToHtml || paramState.data.convertType == EConvertType.SheetToHtml))
                    ||
                    ((paramState.data.convertType == EConvertType.ChartToImage || paramState.data.convertType == EConvertType.RangeToImage)
                    && (LastConvertType == EConvertType.FileToHtml || LastConvertType == EConvertType.RangeToHtml || LastConvertType == EConvertType.SheetToHtml))
                    )
                {
                    ChangeExtension(paramState);
                }

                MyDataBind(paramState);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }


        /// <summary>
        /// Puts the output next to the workbook: "data/Book1.xlsx" with sheet "Q1" for range to
        /// image gives the folder "data" and the file "Book1-Q1.png"; a null sheet gives "Book1"
        /// plus the extension.
        /// </summary>
        private void GenerateDestLocation(ParamStateConvert paramState, string workbookPath, string sheetName)
        {
            paramState.data.destinationPath = System.IO.Path.GetDirectoryName(workbookPath).Replace('\\', '/');
            paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(workbookPath);
            if (sheetName != null)
            {
                paramState.data.fileName += string.Format("-{0}", sheetName);
            }

            paramState.data.fileName += GetExtensionArray(paramState.data.convertType)[0];
        }

        /// <summary>
        /// A chart on its own sheet is named after that sheet; an embedded chart uses its sheet and
        /// index, so chart 2 on "Sheet1" of Book1 gives "Book1-Sheet1-chartNo2.png".
        /// </summary>
        private void GenerateDestLocationByChart(ParamStateConvert paramState, string workbookPath, CChart chart)
        {
            paramState.data.destinationPath = System.IO.Path.GetDirectoryName(workbookPath).Replace('\\', '/');
            paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(workbookPath);
            if (chart != null)
            {
                if (!string.IsNullOrEmpty(chart.chartAsSheet_chartName))
                {
                    paramState.data.fileName += string.Format("-{0}", chart.chartAsSheet_chartName);
                }
                else
                {
                    paramState.data.fileName += string.Format("-{0}-chartNo{1}", chart.chartAsObject_sheetName, chart.chartAsObject_chartIndexWithinSheet);
                }
            }
            paramState.data.fileName += GetExtensionArray(paramState.data.convertType)[0];
        }

        /// <summary>
        /// An empty or null name is left alone. A name with no extension gets the first valid one
        /// appended, since GetExtension returns an empty string that matches nothing in the list.
        /// </summary>
        private void ChangeExtension(ParamStateConvert paramState)
        {
            if (paramState.data.fileName != null && paramState.data.fileName.Length > 0)
            {
                string fileExt = System.IO.Path.GetExtension(paramState.data.fileName);
                string[] extensionArray = GetExtensionArray(paramState.data.convertType);
                // chose the first extension if the selected ext is not of the same category of what current selection is      
                if (Array.IndexOf(extensionArray, fileExt.ToLower()) < 0)
                {
                    paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(paramState.data.fileName) + extensionArray[0];
                }
            }
        }

        /// <summary>
        /// The first element of the returned array is the default extension used whenever one must
        /// be chosen.
        /// </summary>
        private string[] GetExtensionArray(EConvertType convertType)
        {
            switch (convertType)
            {
                case EConvertType.RangeToImage:
                case EConvertType.ChartToImage:
                    return new string[] { ".png" };
                default:
                    return eXPorter2Common.Constants.htmlExtensions;
            }
        }

        /// <summary>
        /// Choosing a chart updates the size boxes and regenerates the destination from the chart's
        /// identity; clearing the choice blanks the destination folder and file name.
        /// </summary>
        protected void ddlCharts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ParamStateConvert paramState = GatherState();
                MyDataBindChartSize(paramState);

                if (paramState.data.selectedChartIndex >= 0)
                {
                    CChart selectedChart = paramState.data.chartArray[paramState.data.selectedChartIndex];
                    GenerateDestLocationByChart(paramState, paramState.data.workbookPath, selectedChart);
                    if (CurrentTextBoxDest != null)
                    {
                        CurrentTextBoxDest.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
                        CurrentTextBoxFileName.Text = paramState.data.fileName;
                    }

                }
                else
                {
                    if (CurrentTextBoxDest != null)
                    {
                        CurrentTextBoxDest.Text = null;
                        CurrentTextBoxFileName.Text = null;
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }


        /// <summary>
        /// Choosing a sheet regenerates the destination name from the sheet, then rebuilds the
        /// range lists and the preview for it.
        /// </summary>
        protected void ddlSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ParamStateConvert paramState = GatherState();

                string selectedSheetName = null;
                if (paramState.data.selectedSheetIndex >= 0)
                {
                    selectedSheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                    GenerateDestLocation(paramState, paramState.data.workbookPath, selectedSheetName);
                    if (CurrentTextBoxDest != null)
                    {
                        CurrentTextBoxDest.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
                        CurrentTextBoxFileName.Text = paramState.data.fileName;
                    }
                }
                else
                {
                    if (CurrentTextBoxDest != null)
                    {
                        CurrentTextBoxDest.Text = null;
                        CurrentTextBoxFileName.Text = null;
                    }
                }
                MyDataBindRange(paramState);
                MyDataBindPreview(paramState);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Rebuilds the four range dropdowns from the sheet's real bounds. The sheet size comes
        /// from GatherSheetSize(), which reads the controls again rather than using paramState, and
        /// the result is cached for row group expansion.
        /// </summary>
        private void MyDataBindRange(ParamStateConvert paramState)
        {
            if (CurrentDDLRangeFromColumn != null)
            {
                CurrentDDLRangeFromColumn.Items.Clear();
                CurrentDDLRangeFromRow.Items.Clear();

                CurrentDDLRangeToColumn.Items.Clear();
                CurrentDDLRangeToRow.Items.Clear();
            }

            CSheetSize sheetSize = GatherSheetSize();
            LastSheetSize = sheetSize;
            if (sheetSize != null && sheetSize.IsSet())
            {
                // Each saved end is clamped into the sheet bounds, and a missing end defaults to
                // the full sheet: with rows 1 to 250, a saved start row of 300 becomes 250 and a
                // missing end row becomes 250. A start that lies after the end is not reordered.
                int FromRow = paramState.data.rangeFromRow.HasValue ? Math.Min(Math.Max(paramState.data.rangeFromRow.Value, sheetSize.firstRow.Value), sheetSize.lastRow.Value) : sheetSize.firstRow.Value;
                int ToRow = paramState.data.rangeToRow.HasValue ? Math.Max(Math.Min(paramState.data.rangeToRow.Value, sheetSize.lastRow.Value), sheetSize.firstRow.Value) : sheetSize.lastRow.Value;

                int FromColumn = paramState.data.rangeFromColumn.HasValue ? Math.Min(Math.Max(paramState.data.rangeFromColumn.Value, sheetSize.firstCol.Value), sheetSize.lastCol.Value) : sheetSize.firstCol.Value;
                int ToColumn = paramState.data.rangeToColumn.HasValue ? Math.Max(Math.Min(paramState.data.rangeToColumn.Value, sheetSize.lastCol.Value), sheetSize.firstCol.Value) : sheetSize.lastCol.Value;

                paramState.data.rangeFromRow = FromRow;
                paramState.data.rangeToRow = ToRow;
                paramState.data.rangeFromColumn = FromColumn;
                paramState.data.rangeToColumn = ToColumn;


                string[] colArray = GenColumnArray(sheetSize.firstCol.Value, sheetSize.lastCol.Value);

                // The two row lists are built separately, because each one fully expands only the
                // 100-row group that holds its own selected row.
                string[] rowArrayFrom = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, FromRow);
                string[] rowArrayTo = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, ToRow);

                if (CurrentDDLRangeFromColumn != null)
                {
                    CurrentDDLRangeFromColumn.DataSource = colArray;
                    CurrentDDLRangeFromColumn.DataBind();
                    CurrentDDLRangeFromColumn.SelectedValue = FromColumn.GenerateExcelColumnCaption();

                    CurrentDDLRangeFromRow.DataSource = rowArrayFrom;
                    CurrentDDLRangeFromRow.DataBind();
                    CurrentDDLRangeFromRow.SelectedValue = FromRow.ToString();


                    CurrentDDLRangeToColumn.DataSource = colArray;
                    CurrentDDLRangeToColumn.DataBind();
                    CurrentDDLRangeToColumn.SelectedValue = ToColumn.GenerateExcelColumnCaption();

                    CurrentDDLRangeToRow.DataSource = rowArrayTo;
                    CurrentDDLRangeToRow.DataBind();
                    CurrentDDLRangeToRow.SelectedValue = ToRow.ToString();
                }
            }
        }

        protected void ddlRangeFromColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MyDataBindPreview();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// A plain row number needs nothing. A "N+" group marker is replaced by a list expanded
        /// around row N, and N is selected; for example "200+" lists rows 200 to 299 individually.
        /// </summary>
        private void OnDDLRangeRowChange(DropDownList ddl)
        {
            string strNumber = ddl.SelectedValue;
            int targetNumber;
            if (int.TryParse(strNumber, out targetNumber))
            {
                return;
            }
            else if (strNumber.EndsWith("+") && int.TryParse(strNumber.Substring(0, strNumber.Length - 1), out targetNumber))
            {
                ddl.Items.Clear();
                // The cached sheet size is reloaded only when it is missing or incomplete, which
                // avoids opening the workbook on each expansion.
                if (LastSheetSize == null || !LastSheetSize.IsSet())
                {
                    LastSheetSize = GatherSheetSize();
                }
                if (LastSheetSize != null && LastSheetSize.IsSet())
                {
                    string[] rowArray = GenRowArray(LastSheetSize.firstRow.Value, LastSheetSize.lastRow.Value, targetNumber);

                    ddl.DataSource = rowArray;
                    ddl.DataBind();
                    ddl.SelectedValue = targetNumber.ToString();
                }
            }
        }

        protected void ddlRangeFromRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Expansion must run before MyDataBindPreview, because that calls GatherState,
                // which parses the row with int.Parse and would fail on a "N+" entry.
                OnDDLRangeRowChange(CurrentDDLRangeFromRow);
                MyDataBindPreview();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ddlRangeToColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MyDataBindPreview();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ddlRangeToRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                OnDDLRangeRowChange(CurrentDDLRangeToRow);
                MyDataBindPreview();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Lists the column caption for each column number from first to last inclusive, in order;
        /// the list is used for both the "from" and "to" column dropdowns.
        /// </summary>
        private string[] GenColumnArray(int firstColNumber, int lastColNumber)
        {
            string[] colArray = new string[lastColNumber - firstColNumber + 1];
            int index = 0;
            for (int i = firstColNumber; i <= lastColNumber; i++)
            {
                colArray[index++] = Utils.GenerateExcelColumnCaption(i);
            }
            return colArray;
        }

        /// <summary>
        /// Groups rows by number / 100. The group holding the chosen row is listed row by row,
        /// clipped to the sheet, and every other group is a single "start+" entry. For rows 1 to
        /// 250 with 120 chosen, the result is "1+", then "100" to "199", then "200+".
        /// </summary>
        private static string[] GenRowArray(int firstRowNumber, int lastRowNumber, int chosenRowNumber)
        {
            int firstGroupIndex = (int)Math.Floor((double)firstRowNumber / 100);
            int lastGroupIndex = (int)Math.Floor((double)lastRowNumber / 100);
            int chosenGroupIndex = (int)Math.Floor((double)chosenRowNumber / 100);

            List<string> rowList = new List<string>();

            for (int i = firstGroupIndex; i <= lastGroupIndex; i++)
            {
                if (i == chosenGroupIndex)
                {
                    int firstRow;
                    if (i == firstGroupIndex)
                        firstRow = firstRowNumber;
                    else
                        firstRow = i * 100;

                    int lastRow;
                    if (i == lastGroupIndex)
                        lastRow = lastRowNumber;
                    else
                        lastRow = (i + 1) * 100 - 1;

                    for (int j = firstRow; j <= lastRow; j++)
                    {
                        rowList.Add(j.ToString());
                    }
                }
                else if (i == firstGroupIndex)
                {
                    rowList.Add(firstRowNumber + "+");
                }
                else
                {
                    rowList.Add(Math.Max(i * 100, 1) + "+");
                }
            }

            return rowList.ToArray();
        }
    }
}
