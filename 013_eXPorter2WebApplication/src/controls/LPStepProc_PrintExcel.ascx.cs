/*
 * Edits one LP step that prints a chosen sheet of an Excel file on a chosen printer. The step's
 * settings travel through the page in a ParamStatePrintExcel. LocalState decides where they come
 * from: a session snapshot keyed by the page's Index, the existing line at StepIndex, or an empty
 * state. Browsing for a file first saves the current form into the session under a random key and
 * passes that key in the return address. When the file chooser comes back, MyDataBind finds the
 * snapshot and the new Path, reloads the sheet list and refills the controls. GetLine and
 * ApplyUpdate read the form back into a line for the step list.
 */
using System;
using System.Data.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using System.Web.SessionState;
using AjaxControlToolkit;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2Worker.reportExport;
using eXPorter2WebApplication.WebLogic;
using System.Data.SqlTypes;
using System.Data.Common;

namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_PrintExcel : eXPorter2Controls.eControl, ILPStepControl
    {
        #region page load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.SetFocus(TextBoxFilePath);
            }
        }
        #endregion
        #region buttons

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The typed display text is turned into a relative folder for the file chooser. An
                // empty result becomes null, so the chooser is opened without a starting folder
                // rather than with an empty one.
                string displayFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
                if (displayFolder != null && displayFolder.Length == 0)
                {
                    displayFolder = null;
                }

                // The form is saved before leaving, so that its values survive the round trip to
                // the chooser page. The returned key is the Index that LocalState will look up
                // when the page is shown again.
                int index = SaveState();
                string returnAddress = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, index, 0);

                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.excel, null, displayFolder, returnAddress));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion
        #region private properties

        /// <summary>
        /// Path, Index and StepIndex all come from the host page, which must implement ILPStepProc.
        /// Path holds the file picked in the chooser, when there is one.
        /// </summary>
        private string Path { get { return ((ILPStepProc)Page).Path; } }

        private int? Index { get { return ((ILPStepProc)Page).Index; } }

        private int? StepIndex { get { return ((ILPStepProc)Page).StepIndex; } }

        #endregion
        #region mydatabind (public/private)

        public void MyDataBind()
        {
            try
            {
                ParamStatePrintExcel paramState = LocalState;
                if (Path != null)
                {
                    // A newly picked file, or a state marked for refresh, reloads the sheet names
                    // and clears the selection. The previous sheet choice belongs to the old file,
                    // so it is not kept.
                    if (paramState.data.filePath != Path || paramState.data.needsSheetListRefreshing)
                    {
                        paramState.data.filePath = Path;
                        paramState.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)).ToArray();
                        paramState.data.selectedSheetIndex = -1;
                        paramState.data.needsSheetListRefreshing = false;
                    }
                }

                // This block runs only when Path is null, because the block above clears the flag
                // whenever it runs. It reloads the sheets of the stored file and keeps the
                // selection by name. For example, with old sheets [A, B, C], index 1 and a new
                // list [B, C], "B" is found again at index 0. A name that is no longer present
                // gives -1, which leaves nothing selected.
                if (paramState.data.filePath != null && paramState.data.needsSheetListRefreshing)
                {
                    string selectedSheetName = null;
                    if (paramState.data.sheetArray != null && paramState.data.selectedSheetIndex >= 0 && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length)
                    {
                        selectedSheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                    }

                    paramState.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.filePath, Current.user.UserName)).ToArray();
                    paramState.data.selectedSheetIndex = -1;
                    paramState.data.needsSheetListRefreshing = false;

                    if (selectedSheetName != null)
                    {
                        paramState.data.selectedSheetIndex = Array.IndexOf(paramState.data.sheetArray, selectedSheetName);
                    }
                }

                // The stored relative path is turned back into the text the user sees.
                TextBoxFilePath.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.filePath, true);
                ddlSheet.DataSource = paramState.data.sheetArray;
                ddlSheet.DataBind();
                ddlSheet.SelectedIndex = paramState.data.selectedSheetIndex;

                ddlPrinter.DataSource = PrinterUtils.GetPrinterNames();
                ddlPrinter.DataBind();
                // The printer list is read fresh on every bind. The stored printer name is then
                // selected by value.
                ddlPrinter.SelectedValue = paramState.data.printerName;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "errorExcel", this);
            }
        }



        #endregion
        #region session paramState (private)

        private int SaveState()
        {
            ParamStatePrintExcel p = GatherState();
            // The key is random, so a new snapshot does not collide with others saved earlier in
            // the same session. If the same number does come up again, the older snapshot is
            // overwritten.
            int random = Utils.random.Next();
            SetStateToSession(random, p);
            return random;
        }

        private ParamStatePrintExcel GatherState()
        {
            string[] sheetArray = null;
            int selectedSheetIndex = -1;
            // Item 0 of the sheet dropdown is left out of the gathered array. A list with one item
            // or none yields a null array and index -1. The selected index is taken as the
            // dropdown's own index.
            if (ddlSheet.Items.Count > 1)
            {
                sheetArray = new string[ddlSheet.Items.Count - 1];
                for (int i = 1; i < ddlSheet.Items.Count; i++)
                {
                    sheetArray[i - 1] = ddlSheet.Items[i].Text;
                }
                selectedSheetIndex = ddlSheet.SelectedIndex;
            }

            string printerName = ddlPrinter.SelectedValue;
            string relFolder = CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
            return new ParamStatePrintExcel(relFolder, sheetArray, selectedSheetIndex, printerName);
        }


        private ParamStatePrintExcel LocalState
        {
            get
            {
                // A session snapshot takes precedence, because it holds edits made before the user
                // went to the file chooser.
                if (Index != null)
                {
                    ParamStatePrintExcel p = GetStateFromSession(Index.Value);
                    if (p != null)
                    {
                        return p;
                    }
                }

                // StepIndex is range-checked against the line count, and the line must be a
                // print-Excel line. Otherwise the control falls back to an empty state.
                if (StepIndex != null && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
                {
                    var line = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessPrintExcel;
                    if (line != null)
                    {
                        // The state is built from the stored line's state, not returned directly,
                        // so edits to the form state happen on a separate ParamStatePrintExcel
                        // object.
                        return new ParamStatePrintExcel(line.paramState);
                    }
                }
                return new ParamStatePrintExcel(null, null, -1, null);
            }
        }


        private static ParamStatePrintExcel GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            // All snapshots for this step type share one session dictionary. A missing dictionary
            // or an unknown key yields null, so LocalState falls through to the stored line.
            Dictionary<int, ParamStatePrintExcel> dict =
                session[oldWSKeys.LPStepExcel_TempParamPrintExcelDict] as Dictionary<int, ParamStatePrintExcel>;
            if (dict != null && dict.ContainsKey(index))
            {
                return dict[index];
            }
            return null;
        }


        private static void SetStateToSession(int index, ParamStatePrintExcel paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStatePrintExcel> dict =
                session[oldWSKeys.LPStepExcel_TempParamPrintExcelDict] as Dictionary<int, ParamStatePrintExcel>;
            // The dictionary is created lazily on the first save and stored in the session, so
            // later lookups find it.
            if (dict == null)
            {
                dict = new Dictionary<int, ParamStatePrintExcel>();
                session[oldWSKeys.LPStepExcel_TempParamPrintExcelDict] = dict;
            }
            dict[index] = paramState;
        }

        #endregion
        #region ILPStepControl Members

        public void ClearSessionParamState()
        {
            // The whole dictionary is discarded, not just this step's entry, so every pending
            // snapshot of this kind is dropped.
            Session[oldWSKeys.LPStepExcel_TempParamPrintExcelDict] = null;
        }

        public bool OnButtonOKClick()
        {
            // OK is always accepted here; this control makes no checks of its own at that point.
            return true;
        }

        public LPLine GetLine()
        {
            ParamStatePrintExcel p = GatherState();

            return new LPLineProcessPrintExcel(p);
        }

        public void ApplyUpdate()
        {
            // StepIndex must be set and must point at a print-Excel line. Otherwise .Value or the
            // cast throws. The line's state is replaced with the current form values.
            var line = (LPLineProcessPrintExcel)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);
            line.paramState = GatherState();
        }

        #endregion
    }
}
