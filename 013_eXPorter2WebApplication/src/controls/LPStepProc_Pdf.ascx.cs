/*
 * Edits one "process to PDF" step of an LP line list. The user picks a convert type (FileToHtml,
 * RangeToHtml or SheetToHtml), a source workbook, a sheet, a cell range, and a destination folder
 * and file name. The form's values live in a ParamStatePdf, which LocalState takes from a session
 * snapshot, from the edited LP line, or creates fresh. MyDataBind merges any path returned from
 * the file chooser, as selected by Tag, then binds the controls and keeps the state in ViewState.
 * GatherState later reads the controls back into that ViewState copy. The browse buttons save a
 * snapshot to session under a random key and redirect to the chooser, which returns with Path,
 * Index and Tag. The row dropdowns list rows in groups of 100 and expand a collapsed "N+" entry
 * when it is chosen.
 */
using System;
using System.Collections.Generic;
using eXPorter2WebApplication.WebLogic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.fileManager;
using System.Web.Security;
using System.Security.Principal;
using System.Security.AccessControl;



namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_Pdf : eXPorter2Controls.eControl, ILPStepControl
    {
        /// <summary>
        /// Rows per group in the row dropdowns. GenRowArray lists every row only in the group
        /// holding the chosen row and shows a single "N+" entry for each other group.
        /// </summary>
        private const int GROUPING_NUMBER = 100;
        /// <summary>
        /// Maximum width passed to ExcelUtils.ExportToHtmlPreview for the range preview HTML.
        /// </summary>
        private const string PREVIEW_STYLE_MAX_WIDTH = "563px";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Focus is set only on the first load, so postbacks leave focus where the user put it.
            if (!IsPostBack)
            {
                Page.SetFocus(ddlConvertType);
            }
        }

        #region Common Intefrace items
        /// <summary>
        /// The Current* properties return the control for the type selected in ddlConvertType. The
        /// array lookups assume that the numeric EPdfType values index the arrays in FileToHtml,
        /// RangeToHtml, SheetToHtml order; a value outside 0..2 throws IndexOutOfRangeException.
        /// </summary>
        private TextBox CurrentTextBoxSrc { get { return GetTextBoxSrc((EPdfType)ddlConvertType.SelectedIndex); } }
        private TextBox GetTextBoxSrc(EPdfType convertType)
        {
            TextBox[] a = new TextBox[] {
                TextBoxSrc_FTH, TextBoxSrc_RTH ,
                TextBoxSrc_STH 
            };
            return a[(int)convertType];
        }
        private eXPorter2Controls.eDropDownList CurrentDDLSheet { get { return GetDDLSheet((EPdfType)ddlConvertType.SelectedIndex); } }
        private eXPorter2Controls.eDropDownList GetDDLSheet(EPdfType convertType)
        {
            // The first slot is null because the file type has no sheet list, so callers such as
            // MyDataBind and GatherState test the result for null before using it.
            eXPorter2Controls.eDropDownList[] a = new eXPorter2Controls.eDropDownList[] {
                null, ddlSheets_RTH, ddlSheets_STH 
            };
            return a[(int)convertType];
        }
        private TextBox CurrentTextBoxDest { get { return GetTextBoxDest((EPdfType)ddlConvertType.SelectedIndex); } }
        private TextBox GetTextBoxDest(EPdfType convertType)
        {
            TextBox[] a = new TextBox[] {
                TextBoxDest_FTH, TextBoxDest_RTH,
                TextBoxDest_STH
            };
            return a[(int)convertType];
        }
        private TextBox CurrentTextBoxFileName { get { return GetTextBoxFileName((EPdfType)ddlConvertType.SelectedIndex); } }
        private TextBox GetTextBoxFileName(EPdfType convertType)
        {
            TextBox[] a = new TextBox[] {
                TextBoxFilename_FTH, TextBoxFilename_RTH,
                TextBoxFilename_STH
            };
            return a[(int)convertType];
        }
        private DropDownList CurrentDDLRangeFromColumn { get { return GetDDLRangeFromColumn((EPdfType)ddlConvertType.SelectedIndex); } }
        private DropDownList GetDDLRangeFromColumn(EPdfType convertType)
        {
            // Only RangeToHtml has range dropdowns. For any other type all four range getters
            // return null, so callers test CurrentDDLRangeFromColumn before touching the other
            // three.
            if (convertType == EPdfType.RangeToHtml)
            {
                return ddlRangeFromColumn_RTH;
            }
            return null;
        }
        private DropDownList CurrentDDLRangeFromRow { get { return GetDDLRangeFromRow((EPdfType)ddlConvertType.SelectedIndex); } }
        private DropDownList GetDDLRangeFromRow(EPdfType convertType)
        {
            if (convertType == EPdfType.RangeToHtml)
            {
                return ddlRangeFromRow_RTH;
            }
            return null;
        }
        private DropDownList CurrentDDLRangeToColumn { get { return GetDDLRangeToColumn((EPdfType)ddlConvertType.SelectedIndex); } }
        private DropDownList GetDDLRangeToColumn(EPdfType convertType)
        {
            if (convertType == EPdfType.RangeToHtml)
            {
                return ddlRangeToColumn_RTH;
            }
            return null;
        }
        private DropDownList CurrentDDLRangeToRow { get { return GetDDLRangeToRow((EPdfType)ddlConvertType.SelectedIndex); } }
        private DropDownList GetDDLRangeToRow(EPdfType convertType)
        {
            if (convertType == EPdfType.RangeToHtml)
            {
                return ddlRangeToRow_RTH;
            }
            return null;
        }
        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The display text is turned into a relative path. An empty result becomes null,
                // so the chooser starts at its own default location rather than at an empty path.
                string initPath = CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxSrc.Text.Trim(), true);
                if (initPath != null && initPath.Length == 0)
                {
                    initPath = null;
                }
                // The form is saved to session before leaving the page. The return address carries
                // the session key and tag 0, so MyDataBind can restore the form and treat the
                // returned Path as the source workbook.
                int index = SaveState();
                string name = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, index, 0);
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.unknown, null, initPath, name));
            }
            catch (Exception ex)
            {
                // Failures are shown as a page alert instead of escaping the event handler.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        protected void ButtonBrowseDestFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string initPath = CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim(), true);
                if (initPath != null && initPath.Length == 0)
                {
                    initPath = null;
                }
                int index = SaveState();
                // Tag 1 tells MyDataBind that the returned path is the destination folder.
                string name = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, index, 1);
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddress(initPath, name, true));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonBrowseDestFile_Click(object sender, EventArgs e)
        {

            try
            {
                string initPath = null;
                // A start location is built only when a source is set; otherwise the chooser opens
                // with null. Example: destination "reports" and file name "a.pdf" give
                // "reports/a.pdf", which is then passed to DisplayTextToRelativeDir.
                if (CurrentTextBoxSrc.Text.Trim().Length > 0)
                {
                    if (CurrentTextBoxFileName.Text.Trim().Length > 0)
                    {
                        initPath = CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim()
                            + '/' + CurrentTextBoxFileName.Text.Trim(), true);
                    }
                    else
                    {
                        // With no file name, a trailing slash points the chooser at the
                        // destination folder itself.
                        initPath = CExportReportManager.DisplayTextToRelativeDir(CurrentTextBoxDest.Text.Trim()+'/', true);
                    }
                }
                if (initPath != null && initPath.Length == 0)
                {
                    initPath = null;
                }
                int index = SaveState();
                // Tag 2 tells MyDataBind to split the returned path into a destination folder and
                // a file name.
                string name = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, index, 2);

                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.pdf, null, initPath, name));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion
        #region ILPStepControl Members
        /// <summary>
        /// These read the page's request values. Path is the entry picked in the chooser, Index is
        /// the session snapshot key, StepIndex is the LP line being edited, and Tag is the browse
        /// button that started the round trip.
        /// </summary>
        private string Path { get { return ((ILPStepProc)Page).Path; } }
        private int? Index { get { return ((ILPStepProc)Page).Index; } }
        private int? StepIndex { get { return ((ILPStepProc)Page).StepIndex; } }
        private int? Tag { get { return ((ILPStepProc)Page).Tag; } }
        /// <summary>
        /// Loads the state, applies any path returned from the chooser as selected by Tag, rereads
        /// the sheet list if it is flagged for refreshing, then binds all controls. Returns false
        /// after an alert when anything throws.
        /// </summary>
        public bool MyDataBind()
        {
            try
            {
                #region Main
                ParamStatePdf localState = LocalState;
                #region PathUpdate
                if (Path != null)
                {
                    if (Tag != null)
                    {
                        string path;
                        if (Tag.Value == 1)
                        {
                            #region Destination
                            // The returned folder is URL-decoded and its backslashes become
                            // slashes, the same form used for stored destination paths.
                            path = HttpUtility.UrlDecode(Path);
                            path = path.Replace('\\', '/');
                            if (localState.data.destinationPath != path)
                            {
                                localState.data.destinationPath = path;
                            }
                            #endregion
                        }
                        else if (Tag.Value == 2)
                        {
                            #region DestinationFile
                            path = HttpUtility.UrlDecode(Path);
                            // Example: "dir/sub/out.txt" gives folder "dir/sub" and name "out",
                            // and since ".txt" is not in the extension list the name becomes
                            // "out.pdf". "dir/out.PDF" keeps ".PDF", because only the lowered
                            // extension is compared.
                            string newDestinationPath = System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(path);
                            // Nothing changes when the returned path has an empty file name (for
                            // example, one ending in a slash) or names the same folder and file as
                            // before.
                            if ((localState.data.destinationPath != newDestinationPath || localState.data.fileName != newFileName) && newFileName.Length > 0)
                            {
                                localState.data.destinationPath = newDestinationPath;
                                localState.data.fileName = newFileName;
                                //Add extension
                                string[] exts = GetExtensionArray(localState.data.convertType);
                                string ext = System.IO.Path.GetExtension(path);
                                if (Array.IndexOf(exts, ext.ToLower()) < 0)
                                {
                                    ext = exts[0];
                                }
                                localState.data.fileName += ext;
                            }

                            #endregion
                        }
                        else if (Tag.Value == 0)
                        {
                            #region Source
                            // The sheet list is reread when a different workbook comes back or a
                            // refresh is pending. The selection is reset to -1 because the old
                            // index has no meaning in the new list.
                            if (localState.data.workbookPath != Path || localState.data.needsSheetListRefreshing)
                            {
                                localState.data.workbookPath = Path;
                                localState.data.sheetArray = ExcelUtils.GetSheetNames(
                       FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)).ToArray();
                                localState.data.selectedSheetIndex = -1;

                                localState.data.needsSheetListRefreshing = false;
                                // Only FileToHtml takes its destination from the workbook right
                                // away, for example "data/book.xlsx" gives folder "data" and file
                                // "book.pdf". The sheet types derive their destination when a
                                // sheet is picked in ddlSheet_SelectedIndexChanged.
                                if (localState.data.convertType == EPdfType.FileToHtml)
                                {
                                    GenerateDestLocation(localState, localState.data.workbookPath, null);
                                }
                            }
                            #endregion
                        }

                    }
                }
                #endregion
                #region Refreshing
                // This handles a pending refresh when no new source came back, and it keeps the
                // selected sheet by name. Example: [A,B,C] with index 1 (B) reread as [X,B] gives
                // index 1 again; if B is gone, IndexOf gives -1 and nothing is selected.
                if (localState.data.workbookPath != null && localState.data.needsSheetListRefreshing)
                {
                    string previousSheetName = null;
                    if (localState.data.sheetArray != null && localState.data.selectedSheetIndex >= 0 && localState.data.selectedSheetIndex < localState.data.sheetArray.Length)
                    {
                        previousSheetName = localState.data.sheetArray[localState.data.selectedSheetIndex];
                    }
                    localState.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(localState.data.workbookPath, Current.user.UserName)).ToArray();
                    localState.data.selectedSheetIndex = -1;
                    localState.data.needsSheetListRefreshing = false;
                    if (previousSheetName != null)
                    {
                        localState.data.selectedSheetIndex = Array.IndexOf(localState.data.sheetArray, previousSheetName);
                    }
                }
                #endregion
                MyDataBind(localState);
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                // All three panels are hidden so a partly bound form is not shown after an error.
                WebUtils.Alert(MyError.Print(ex), "errorPdf", this);
                PanelFileToPdf.Visible = false;
                PanelRangeToPdf.Visible = false;
                PanelSheetToPdf.Visible = false;
                return false;
            }
        }
        /// <summary>
        /// Pushes a state into the controls. The type is set first so the Current* properties
        /// resolve to the right panel's controls. The sheet list is bound before the range so
        /// MyDataBindRange sees the sheet. The state is stored in LastParamState last, so the next
        /// postback's GatherState merges into it.
        /// </summary>
        private void MyDataBind(ParamStatePdf paramState)
        {
            ddlConvertType.SelectedIndex = (int)paramState.data.convertType;
            LastConvertType = paramState.data.convertType;

            CurrentTextBoxSrc.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.workbookPath, true);
            CurrentTextBoxDest.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
            CurrentTextBoxFileName.Text = paramState.data.fileName;
            // The sheet list is bound only when a workbook is set and the selected type has a
            // sheet dropdown.
            if (paramState.data.workbookPath != null && CurrentDDLSheet!=null)
            {
                CurrentDDLSheet.Items.Clear();
                CurrentDDLSheet.DataSource = paramState.data.sheetArray;
                CurrentDDLSheet.DataBind();
                if (paramState.data.selectedSheetIndex >= 0)
                {
                    CurrentDDLSheet.SelectedIndex = paramState.data.selectedSheetIndex;
                    // MyDataBindRange rebuilds the range lists clamped to the sheet's bounds; the
                    // stored range values are then selected on top of them.
                    MyDataBindRange(paramState);
                    if (CurrentDDLRangeFromColumn != null)
                    {
                        if (paramState.data.rangeFromColumn != null)
                        {
                            CurrentDDLRangeFromColumn.SelectedValue = Utils.GenerateExcelColumnCaption(
                                paramState.data.rangeFromColumn.Value);
                        }
                        if (paramState.data.rangeFromRow != null)
                        {
                            CurrentDDLRangeFromRow.SelectedValue = paramState.data.rangeFromRow.Value.ToString();
                            // OnDDLRangeRowChange returns at once for a plain row number and only
                            // rebuilds the list when the selected entry is a collapsed "N+" group.
                            OnDDLRangeRowChange(CurrentDDLRangeFromRow);
                        }
                        if (paramState.data.rangeToColumn != null)
                        {
                            CurrentDDLRangeToColumn.SelectedValue = Utils.GenerateExcelColumnCaption(
                                paramState.data.rangeToColumn.Value);
                        }
                        if (paramState.data.rangeToRow != null)
                        {
                            CurrentDDLRangeToRow.SelectedValue = paramState.data.rangeToRow.Value.ToString();
                            OnDDLRangeRowChange(CurrentDDLRangeToRow);
                        }
                    }
                }
            }
            // Exactly one of the three panels is visible, the one matching the selected type.
            PanelFileToPdf.Visible = ddlConvertType.SelectedIndex == (int)EPdfType.FileToHtml;
            PanelRangeToPdf.Visible = ddlConvertType.SelectedIndex == (int)EPdfType.RangeToHtml;
            PanelSheetToPdf.Visible = ddlConvertType.SelectedIndex == (int)EPdfType.SheetToHtml;
            MyDataBindPreview(paramState);
            LastParamState = paramState;
        }
        /// <summary>
        /// ViewState copy of the last bound state. GatherState starts from it, so fields the
        /// current controls cannot supply, such as values that belong to another type's panel,
        /// survive across postbacks.
        /// </summary>
        private ParamStatePdf LastParamState
        {
            get { return ViewState["LastParamState"] as ParamStatePdf; }
            set { ViewState["LastParamState"] = value; }
        }
        /// <summary>
        /// Stores a snapshot of the form in the session dictionary under a random non-negative key
        /// and returns that key for the chooser's return address.
        /// </summary>
        private int SaveState()
        {
            ParamStatePdf paramState = GatherState();
            int index = Utils.random.Next();
            SetStateToSession(index, paramState);
            return index;
        }
        private ParamStatePdf GatherState()
        {
            EPdfType convertType = (EPdfType)ddlConvertType.SelectedIndex;
            return GatherState(convertType);
        }
        /// <summary>
        /// Reads the controls of the given type, which need not be the selected one. Non-null
        /// values overwrite the fields of LastParamState in place, and null values keep the earlier
        /// ones, so a type without range dropdowns leaves the stored range alone. The file name is
        /// always copied because Trim never returns null.
        /// </summary>
        private ParamStatePdf GatherState(EPdfType convertType)
        {
            string workbookPath = CExportReportManager.DisplayTextToRelativeDir(GetTextBoxSrc(convertType).Text.Trim(), true);
            eXPorter2Controls.eDropDownList ddlSheet = GetDDLSheet(convertType);
            string sheetName = ddlSheet != null && ddlSheet.SelectedIndex >= 0 ? ddlSheet.SelectedValue : null;
            string[] sheetArray = null;
            int? selectedSheetIndex = null;
            if (ddlSheet != null)
            {
                // Item 0 is left out of sheetArray; only items from index 1 onward are taken as
                // sheet names.
                if (ddlSheet.Items.Count > 1)
                { //Not Empty
                    sheetArray = new string[ddlSheet.Items.Count - 1];
                    for (int i = 1; i < ddlSheet.Items.Count; i++)
                    {
                        sheetArray[i - 1] = ddlSheet.Items[i].Value;
                    }
                }
                selectedSheetIndex = ddlSheet.SelectedIndex;
            }
            string destinationPath = CExportReportManager.DisplayTextToRelativeDir(GetTextBoxDest(convertType).Text.Trim(), true);
            string fileName = GetTextBoxFileName(convertType).Text.Trim();
            // A column caption is turned into a number by Utils.ExcelColumnCaptionToColumnNumber
            // and a row is read with int.Parse. Each is null when the type has no range dropdowns
            // or nothing is selected.
            int? rangeFromColumn = GetDDLRangeFromColumn(convertType) == null || GetDDLRangeFromColumn(convertType).SelectedIndex < 0
                ? null : (int?)Utils.ExcelColumnCaptionToColumnNumber(GetDDLRangeFromColumn(convertType).SelectedValue);
            int? rangeFromRow = GetDDLRangeFromRow(convertType) == null || GetDDLRangeFromRow(convertType).SelectedIndex < 0
                ? null : (int?)int.Parse(GetDDLRangeFromRow(convertType).SelectedValue);
            int? rangeToColumn = GetDDLRangeToColumn(convertType) == null || GetDDLRangeToColumn(convertType).SelectedIndex < 0
                ? null : (int?)Utils.ExcelColumnCaptionToColumnNumber(GetDDLRangeToColumn(convertType).SelectedValue);
            int? rangeToRow = GetDDLRangeToRow(convertType) == null || GetDDLRangeToRow(convertType).SelectedIndex < 0
                ? null : (int?)int.Parse(GetDDLRangeToRow(convertType).SelectedValue);


            // No control supplies this value; it is only passed to the constructor when a fresh
            // state is built.
            int? repeatedRowCount = null;

            ParamStatePdf paramState = LastParamState;
            if (paramState != null)
            {
                paramState.data.convertType = convertType;
                if (workbookPath != null)
                {
                    paramState.data.workbookPath = workbookPath;
                }
                if (destinationPath != null)
                {
                    paramState.data.destinationPath = destinationPath;
                }
                if (fileName != null)
                {
                    paramState.data.fileName = fileName;
                }
                if (sheetArray != null)
                {
                    paramState.data.sheetArray = sheetArray;
                    // The selected index is copied only together with a new sheet list, so the
                    // index and the list it points into stay paired.
                    paramState.data.selectedSheetIndex = selectedSheetIndex == null ? -1 : selectedSheetIndex.Value;
                }
                if (rangeFromColumn != null)
                {
                    paramState.data.rangeFromColumn = rangeFromColumn;
                }
                if (rangeFromRow != null)
                {
                    paramState.data.rangeFromRow = rangeFromRow;
                }
                if (rangeToColumn != null)
                {
                    paramState.data.rangeToColumn = rangeToColumn;
                }
                if (rangeToRow != null)
                {
                    paramState.data.rangeToRow = rangeToRow;
                }
            }
            else
            {
                // With no earlier state in ViewState, a fresh state is built from the control
                // values alone.
                paramState = new ParamStatePdf(convertType, workbookPath, destinationPath, fileName, sheetName,
                rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow, repeatedRowCount);
            }
            return paramState;
        }
        /// <summary>
        /// Looks for a session snapshot keyed by Index first, which is how the form returns from
        /// the chooser. Next it tries the state of the edited line, passed through the
        /// ParamStatePdf constructor, and otherwise it creates a default state.
        /// </summary>
        private ParamStatePdf LocalState
        {
            get
            {
                ParamStatePdf paramState;
                if (Index != null)
                {
                    paramState = GetStateFromSession(Index.Value);
                    if (paramState != null)
                    {
                        return paramState;
                    }
                }
                // StepIndex is checked against the line count. A line of another class yields null
                // through "as" and falls through to the default state.
                if (StepIndex != null && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
                {
                    LPLineProcessPdf line = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessPdf;
                    if (line != null)
                    {
                        return new ParamStatePdf((line.paramState));
                    }
                }
                return new ParamStatePdf();
            }
        }
        private static ParamStatePdf GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            // A missing dictionary or a missing key both give null, which makes LocalState fall
            // back to the line or the default state.
            Dictionary<int, ParamStatePdf> tempParamPdfDict
                = session[oldWSKeys.LPStepPdf_TempParamPdfDict] as Dictionary<int, ParamStatePdf>;
            if (tempParamPdfDict != null)
            {
                return tempParamPdfDict.ContainsKey(index) ? tempParamPdfDict[index] : null;
            }
            return null;
        }
        private static void SetStateToSession(int index, ParamStatePdf paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStatePdf> tempParamPdfDict
                = session[oldWSKeys.LPStepPdf_TempParamPdfDict] as Dictionary<int, ParamStatePdf>;
            // The dictionary is created on the first save and then reused for every later snapshot
            // in this session.
            if (tempParamPdfDict == null)
            {
                tempParamPdfDict = new Dictionary<int, ParamStatePdf>();
                session[oldWSKeys.LPStepPdf_TempParamPdfDict] = tempParamPdfDict;
            }
            tempParamPdfDict[index] = paramState;
        }
        /// <summary>
        /// Drops every saved snapshot at once by clearing the session entry.
        /// </summary>
        public void ClearSessionParamState()
        {
            Session[oldWSKeys.LPStepPdf_TempParamPdfDict] = null;
        }
        #endregion
        #region ILPStepControl Members
        /// <summary>
        /// Always accepts; this control performs no extra check on OK.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }
        /// <summary>
        /// Builds a new line from the current form values.
        /// </summary>
        public LPLine GetLine()
        {
            ParamStatePdf paramState = GatherState();
            return new LPLineProcessPdf(paramState);
        }
        /// <summary>
        /// Replaces the edited line's state with the current form. The page must have a StepIndex,
        /// because .Value on a null int? throws InvalidOperationException.
        /// </summary>
        public void ApplyUpdate()
        {
            LPLineProcessPdf line = (LPLineProcessPdf)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);
            line.paramState = GatherState();
        }
        #endregion

        /// <summary>
        /// ViewState cache of the selected sheet's used bounds. OnDDLRangeRowChange reuses it
        /// instead of opening the workbook again.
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
            ParamStatePdf paramState = GatherState();
            return GatherSheetSize(paramState);
        }
        /// <summary>
        /// Returns null unless the sheet index lies inside the sheet list and a workbook is set.
        /// Otherwise ExcelUtils.GetSheetSize fills the first and last column and row through out
        /// parameters.
        /// </summary>
        private CSheetSize GatherSheetSize(ParamStatePdf paramState)
        {
            if (paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null
                && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length
                && paramState.data.workbookPath != null)
            {
                string sheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                CSheetSize sheetSize = new CSheetSize();
                string relWorkbookPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                ExcelUtils.GetSheetSize(relWorkbookPath,
                    sheetName, out sheetSize.firstCol, out sheetSize.firstRow, out sheetSize.lastCol, out sheetSize.lastRow);
                return sheetSize;
            }
            else
            {
                return null;
            }
        }
        private void MyDataBindPreview()
        {
            ParamStatePdf paramState = GatherState();
            MyDataBindPreview(paramState);
        }

        /// <summary>
        /// Shows an HTML preview only for RangeToHtml with a valid sheet. When ExcelUtils returns
        /// null, the LabelPreviewNooLarge label is shown instead of the literal.
        /// </summary>
        private void MyDataBindPreview(ParamStatePdf paramState)
        {
            if (paramState.data.convertType == EPdfType.RangeToHtml)
            {
                if (paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null
                && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length
                && paramState.data.workbookPath != null)
                {
                    string relWorkbookPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                    string preview = ExcelUtils.ExportToHtmlPreview(relWorkbookPath,
                        paramState.data.sheetArray[paramState.data.selectedSheetIndex],
                        paramState.data.rangeFromColumn, paramState.data.rangeFromRow,
                        paramState.data.rangeToColumn, paramState.data.rangeToRow, true, PREVIEW_STYLE_MAX_WIDTH);
                    if (preview == null)
                    {
                        LiteralPreview.Visible = false;
                        LabelPreviewNooLarge.Visible = true;
                    }
                    else
                    {
                        LiteralPreview.Text = preview;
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
        /// The type that was last bound, defaulting to FileToHtml. When the type change handler
        /// runs, ddlConvertType already holds the new value while the controls still hold values
        /// entered under the old type, so this property supplies the old one.
        /// </summary>
        private EPdfType LastConvertType
        {
            get
            {
                object o = ViewState["LastConvertType"];
                if (o != null)
                {
                    return (EPdfType)o;
                }
                return EPdfType.FileToHtml;
            }
            set
            {
                ViewState["LastConvertType"] = value;
            }
        }

        #region Events
        protected void ddlConvertType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The state is gathered under the old type so it comes from the old panel's
                // controls, and only then is the type switched to the new selection.
                ParamStatePdf paramState = GatherState(LastConvertType);
                paramState.data.convertType = (EPdfType)ddlConvertType.SelectedIndex;
                // ChangeExtension runs when either the new or the previous type is one of the
                // three listed types.
                if (paramState.data.convertType == EPdfType.FileToHtml
                    || paramState.data.convertType == EPdfType.RangeToHtml
                    || paramState.data.convertType == EPdfType.SheetToHtml
                    || LastConvertType == EPdfType.FileToHtml
                    || LastConvertType == EPdfType.RangeToHtml
                    || LastConvertType == EPdfType.SheetToHtml)
                {
                    // The file name's extension is brought in line with the new type's extension
                    // list.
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
        /// Derives the destination from the workbook path and an optional sheet. Example:
        /// "in/book.xlsx" with sheet "Q1" gives folder "in" and file "book-Q1.pdf".
        /// </summary>
        private void GenerateDestLocation(ParamStatePdf paramState, string workbookPath, string sheetName)
        {
            paramState.data.destinationPath = System.IO.Path.GetDirectoryName(workbookPath).Replace('\\', '/');
            paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(workbookPath);
            if (sheetName != null)
            {
                paramState.data.fileName += String.Format("-{0}", sheetName);
            }
            paramState.data.fileName += GetExtensionArray(paramState.data.convertType)[0];
        }
        private void ChangeExtension(ParamStatePdf paramState)
        {
            // Empty or null names are left as they are. "report.txt" becomes "report.pdf",
            // "report" (no extension, so GetExtension gives "") becomes "report.pdf", and
            // "report.PDF" is kept because the comparison lowers the extension.
            if (paramState.data.fileName != null && paramState.data.fileName.Length > 0)
            {
                //Add extension
                string ext = System.IO.Path.GetExtension(paramState.data.fileName);
                string[] exts = GetExtensionArray(paramState.data.convertType);
                if (Array.IndexOf(exts, ext.ToLower()) < 0)
                {
                    paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(paramState.data.fileName) + exts[0];
                }
            }
        }
        /// <summary>
        /// Every type gets the same one-entry list; the first entry is used as the default
        /// extension.
        /// </summary>
        private string[] GetExtensionArray(EPdfType convertType)
        {
            return new string[]{".pdf"};
        }
        /// <summary>
        /// Picking a sheet names the destination after the workbook and sheet, while clearing the
        /// selection empties the destination fields. The range lists and preview are then rebuilt
        /// for the new sheet.
        /// </summary>
        protected void ddlSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ParamStatePdf paramState = GatherState();
                string sheetName = null;
                if (paramState.data.selectedSheetIndex >= 0)
                {
                    sheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                    GenerateDestLocation(paramState, paramState.data.workbookPath, sheetName);
                    if (CurrentTextBoxDest != null)
                    {
                        CurrentTextBoxDest.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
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
        /// Clears the range lists, reads the sheet bounds, caches them in LastSheetSize, then
        /// clamps the stored range into those bounds. Example: rows 3..250 with a stored from-row
        /// of 1 and to-row of 400 give 3 and 250, and a null value takes the sheet's full extent.
        /// </summary>
        private void MyDataBindRange(ParamStatePdf paramState)
        {
            if (CurrentDDLRangeFromColumn != null)
            {
                CurrentDDLRangeFromColumn.Items.Clear();
                CurrentDDLRangeFromRow.Items.Clear();
                CurrentDDLRangeToColumn.Items.Clear();
                CurrentDDLRangeToRow.Items.Clear();
            }
            // The sheet size comes from GatherSheetSize(), which gathers state from the controls
            // again rather than using the paramState argument.
            CSheetSize sheetSize = GatherSheetSize();
            LastSheetSize = sheetSize;
            if (sheetSize != null && sheetSize.IsSet())
            {
                //Calc proper range
                int rangeFromRow = paramState.data.rangeFromRow != null ? Math.Min(Math.Max(paramState.data.rangeFromRow.Value, sheetSize.firstRow.Value), sheetSize.lastRow.Value) : sheetSize.firstRow.Value;
                int rangeToRow = paramState.data.rangeToRow != null ? Math.Max(Math.Min(paramState.data.rangeToRow.Value, sheetSize.lastRow.Value), sheetSize.firstRow.Value) : sheetSize.lastRow.Value;
                int rangeFromCol = paramState.data.rangeFromColumn != null ? Math.Min(Math.Max(paramState.data.rangeFromColumn.Value, sheetSize.firstCol.Value), sheetSize.lastCol.Value) : sheetSize.firstCol.Value;
                int rangeToCol = paramState.data.rangeToColumn != null ? Math.Max(Math.Min(paramState.data.rangeToColumn.Value, sheetSize.lastCol.Value), sheetSize.firstCol.Value) : sheetSize.lastCol.Value;
                // All columns are listed, while each row list expands the group around its own
                // selected row, so the from-row and to-row lists can differ.
                string[] columnArray = GenColumnArray(sheetSize.firstCol.Value, sheetSize.lastCol.Value);
                string[] rowArrayA = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, rangeFromRow);
                string[] rowArrayB = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, rangeToRow);
                //Set datasource
                if (CurrentDDLRangeFromColumn != null)
                {
                    CurrentDDLRangeFromColumn.DataSource = columnArray;
                    CurrentDDLRangeFromColumn.DataBind();
                    CurrentDDLRangeFromColumn.SelectedValue = Utils.GenerateExcelColumnCaption(rangeFromCol);


                    CurrentDDLRangeFromRow.DataSource = rowArrayA;
                    CurrentDDLRangeFromRow.DataBind();
                    CurrentDDLRangeFromRow.SelectedValue = rangeFromRow.ToString();

                    CurrentDDLRangeToColumn.DataSource = columnArray;
                    CurrentDDLRangeToColumn.DataBind();
                    CurrentDDLRangeToColumn.SelectedValue = Utils.GenerateExcelColumnCaption(rangeToCol);


                    CurrentDDLRangeToRow.DataSource = rowArrayB;
                    CurrentDDLRangeToRow.DataBind();
                    CurrentDDLRangeToRow.SelectedValue = rangeToRow.ToString();

                }
            }
        }
        /// <summary>
        /// Columns are not grouped, so a column change only refreshes the preview.
        /// </summary>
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
        /// A plain row number needs no work. An "N+" entry rebuilds the list with N's group
        /// expanded and selects N. Example: rows 1..350 listed as 1..99, "100+", "200+", "300+";
        /// choosing "200+" gives "1+", "100+", 200..299, "300+" with 200 selected.
        /// </summary>
        private void OnDDLRangeRowChange(DropDownList ddl)
        {
            string value = ddl.SelectedValue;
            int intValue;
            if (int.TryParse(value, out intValue))
            {
                return;
            }
            if (value.EndsWith("+"))
            {
                if (int.TryParse(value.Substring(0, value.Length - 1), out intValue))
                {
                    ddl.Items.Clear();
                    // The sheet size is recomputed only when the cache is empty or incomplete.
                    if (LastSheetSize == null || !LastSheetSize.IsSet())
                    {
                        LastSheetSize = GatherSheetSize();
                    }
                    if (LastSheetSize != null && LastSheetSize.IsSet())
                    {
                        string[] rowArray = GenRowArray(LastSheetSize.firstRow.Value, LastSheetSize.lastRow.Value, intValue);
                        ddl.DataSource = rowArray;
                        ddl.DataBind();
                        ddl.SelectedValue = intValue.ToString();
                    }
                    return;
                }
            }
        }
        protected void ddlRangeFromRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The group is expanded before the preview because GatherState reads the row with
                // int.Parse, which needs a plain number instead of an "N+" entry.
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
                // Same order as for the from-row: expand a chosen "N+" group first, then gather
                // and preview.
                OnDDLRangeRowChange(CurrentDDLRangeToRow);
                MyDataBindPreview();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Returns a caption from Utils.GenerateExcelColumnCaption for every column from first to
        /// last inclusive, so columns 2..4 give three entries.
        /// </summary>
        private string[] GenColumnArray(int firstColNumber, int lastColNumber)
        {
            string[] columnArray = new string[lastColNumber - firstColNumber + 1];
            int index = 0;
            for (int i = firstColNumber; i <= lastColNumber; i++)
            {
                columnArray[index++] = Utils.GenerateExcelColumnCaption(i);
            }
            return columnArray;
        }
        /// <summary>
        /// Row r belongs to group floor(r / 100). The chosen group lists each of its rows, clipped
        /// to the sheet bounds, and each other group adds one "N+" entry. Example: rows 5..120 with
        /// chosen row 5 give 5..99 then "100+". A chosen row outside the bounds expands no group.
        /// </summary>
        private static string[] GenRowArray(int firstRowNumber, int lastRowNumber, int chosenRowNumber)
        {
            int firstGroup = (int)Math.Floor(firstRowNumber / (double)GROUPING_NUMBER);
            int lastGroup = (int)Math.Floor(lastRowNumber / (double)GROUPING_NUMBER);
            int chosenGroup = (int)Math.Floor(chosenRowNumber / (double)GROUPING_NUMBER);
            List<string> row = new List<string>();
            for (int group = firstGroup; group <= lastGroup; group++)
            {
                if (group == chosenGroup)
                {
                    int groupFirstRowNumber;
                    if (group == firstGroup)
                    {
                        groupFirstRowNumber = firstRowNumber;
                    }
                    else
                    {
                        groupFirstRowNumber = group * GROUPING_NUMBER;
                    }
                    int groupLastRowNumber;
                    if (group == lastGroup)
                    {
                        groupLastRowNumber = lastRowNumber;
                    }
                    else
                    {
                        groupLastRowNumber = (group + 1) * GROUPING_NUMBER - 1;
                    }
                    for (int j = groupFirstRowNumber; j <= groupLastRowNumber; j++)
                    {
                        row.Add(j.ToString());
                    }
                }
                else
                {
                    // The collapsed label uses the group's first real row: firstRowNumber for the
                    // first group (for example "5+") and the group's start, at least 1, for the
                    // others.
                    if (group == firstGroup)
                    {
                        row.Add(String.Format("{0}+", firstRowNumber));
                    }
                    else
                    {
                        row.Add(String.Format("{0}+", Math.Max(group * GROUPING_NUMBER, 1)));
                    }
                }
            }
            return row.ToArray();
        }
        #endregion
    }
}
