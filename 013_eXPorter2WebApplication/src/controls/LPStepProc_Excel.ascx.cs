/*
 * Edits one Excel processing step of the LP line list, where the user picks a file path and a
 * sheet from that workbook. The step's state (file path, sheet names, selected index) is a
 * ParamStateExcel. It is taken from a session dictionary keyed by a random number, else from the
 * existing step line, else it starts empty. Browsing saves the current state to the session and
 * redirects to a folder chooser whose return address carries that key. MyDataBind then reloads the
 * sheet names when the path changed or a refresh is flagged. GetLine and ApplyUpdate turn the
 * gathered state into a new or updated LPLineProcessExcel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.lp;
using eXPorter2Logic.reportExport;
using eXPorter2Worker.reportExport;
using eXPorter2Utils;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_Excel : eControl, ILPStepControl
    {
        #region Page Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.Page.SetFocus(this.TextBoxFilePath);
            }
        }

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string relDir = CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
                // An empty relative folder is turned into null, so the chooser gets null rather
                // than an empty string.
                if (relDir != null && relDir.Length == 0) relDir = null;

                // The state is stored before leaving so the sheet list and selection survive the
                // round trip; its key goes into the return address as the second argument.
                int tempIndex = SaveState();
                string returnPath = (this.Page as ILPStepProc).GetRedirectAddressForReturn(0, tempIndex, 0);
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.folder, null, relDir,
                    returnPath));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion

        #region Properties
        private string Path
        {
            get { return (this.Page as ILPStepProc).Path; }
        }

        /// <summary>
        /// Index is the session key of a saved state and StepIndex the position of the step in
        /// LPManager.LPLines; both come from the hosting page.
        /// </summary>
        private int? Index
        {
            get { return (this.Page as ILPStepProc).Index; }
        }

        private int? StepIndex
        {
            get { return (this.Page as ILPStepProc).StepIndex; }
        }
        #endregion

        #region Data fill/update
        /// <summary>
        /// Actualiza el control en función del estado actual
        /// </summary>
        public void MyDataBind()
        {
            try
            {
                // LocalState never returns null, so state can be used without a check.
                ParamStateExcel state = LocalState as ParamStateExcel;
                if (this.Path != null)
                {
                    // A page path that differs from the stored one, or a pending refresh flag,
                    // reloads the sheet names from that workbook and clears the selection to -1.
                    if (state.data.filePath != this.Path || state.data.needsSheetListRefreshing)
                    {
                        state.data.filePath = this.Path;
                        // The path is resolved through GetRelFilePathAtAnotherUser with the
                        // current user name before the sheet names are read.
                        state.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(
                            this.Path, Current.user.UserName)).ToArray();
                        state.data.selectedSheetIndex = -1;
                        state.data.needsSheetListRefreshing = false;
                    }
                }
                else if (state.data.filePath != null && state.data.needsSheetListRefreshing)
                {
                    // With no new path, a refresh keeps the file and tries to keep the sheet by
                    // name: with sheets [A,B,C] and index 1, B is remembered; if the reload gives
                    // [B,C], the index becomes 0; if B is gone, IndexOf gives -1.
                    string sheet = null;
                    if (state.data.sheetArray != null && state.data.selectedSheetIndex >= 0 && state.data.selectedSheetIndex < state.data.sheetArray.Length)
                    {
                        sheet = state.data.sheetArray[state.data.selectedSheetIndex];
                    }

                    state.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(
                        state.data.filePath, Current.user.UserName)).ToArray();
                    state.data.selectedSheetIndex = -1;
                    state.data.needsSheetListRefreshing = false;

                    if (sheet != null)
                    {
                        state.data.selectedSheetIndex = Array.IndexOf(state.data.sheetArray, sheet);
                    }
                }

                // The drop-down is rebound from the state on each call, and -1 leaves no sheet
                // selected.
                TextBoxFilePath.Text = CExportReportManager.GenerateDisplayFolder(state.data.filePath, true);
                this.ddlSheet.DataSource = state.data.sheetArray;
                this.ddlSheet.DataBind();
                this.ddlSheet.SelectedIndex = state.data.selectedSheetIndex;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "errorExcel", this);
            }
        }
        #endregion

        #region Logic
        private int SaveState()
        {
            ParamStateExcel paramState = GatherState();

            // A random int becomes the session key; an entry that already has the same key is
            // overwritten.
            int randomValue = Utils.random.Next();
            SetStateToSession(randomValue, paramState);

            return randomValue;
        }

        private ParamStateExcel GatherState()
        {
            string[] sheetArray = null;
            int selectedSheetIndex = -1;
            // Item 0 is skipped when reading names, so items ['', A, B] give [A, B]; with one item
            // or fewer, no sheets are kept and the index stays -1.
            if (ddlSheet.Items.Count > 1)
            {
                sheetArray = new string[ddlSheet.Items.Count - 1];
                for (int i = 1; i < ddlSheet.Items.Count; i++)
                {
                    sheetArray[i-1] = ddlSheet.Items[i].Text;
                }
                // The stored index is the drop-down's SelectedIndex unchanged.
                selectedSheetIndex = ddlSheet.SelectedIndex;
            }
            // The file path is rebuilt from the text box, not taken from the earlier state.
            string filePath = CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
            return new ParamStateExcel(filePath, sheetArray, selectedSheetIndex);
        }

        private ParamStateExcel LocalState
        {
            get
            {
                ParamStateExcel paramState = null;

                // Lookup order: the session entry for Index, then the existing step at StepIndex
                // if it is an Excel step, else an empty state.
                if (this.Index.HasValue)
                {
                    paramState = GetStateFromSession(this.Index.Value);
                    if (paramState != null)
                    {
                        return paramState;
                    }
                }

                if (this.StepIndex.HasValue && this.StepIndex.Value >= 0 && this.StepIndex.Value < LPManager.LPLines.Count)
                {
                    LPLineProcessExcel lpe = LPManager.LPLines.GetLine(this.StepIndex.Value) as LPLineProcessExcel;
                    if (lpe != null)
                    {
                        // The step's state is returned as a new ParamStateExcel built from it.
                        return new ParamStateExcel(lpe.paramState);
                    }
                }

                return new ParamStateExcel(null, null, -1);
            }
        }

        private static ParamStateExcel GetStateFromSession(int index)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            // One session dictionary holds every saved Excel step state; a missing dictionary or
            // key gives null.
            Dictionary<int, ParamStateExcel> tempParamExcelDict = session[oldWSKeys.LPStepExcel_TempParamExcelDict] as Dictionary<int, ParamStateExcel>;
            if (tempParamExcelDict != null && tempParamExcelDict.ContainsKey(index))
            {
                return tempParamExcelDict[index];
            }
            else
            {   
                return null;
            }
           
        }

        private static void SetStateToSession(int index, ParamStateExcel paramState)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            Dictionary<int, ParamStateExcel> tempParamExcelDict = session[oldWSKeys.LPStepExcel_TempParamExcelDict] as Dictionary<int, ParamStateExcel>;
            // The dictionary is created on the first save and put in the session; later saves add
            // to that same instance.
            if (tempParamExcelDict == null)
            {
                tempParamExcelDict = new Dictionary<int, ParamStateExcel>();
                session[oldWSKeys.LPStepExcel_TempParamExcelDict] = tempParamExcelDict;
            }
            tempParamExcelDict[index] = paramState;
        }
        #endregion

        #region Session Operations
        /// <summary>
        /// Limpia la session de variables relacionadas con esta página
        /// </summary>
        public void ClearSessionParamState()
        {
            // Clearing the key discards the saved states for every key at once.
            this.Session[oldWSKeys.LPStepExcel_TempParamExcelDict] = null;
        }
        #endregion

        #region ILPStepControl implementation
        public bool OnButtonOKClick()
        {
            // Nothing is checked, so OK always proceeds.
            return true;
        }

        public LPLine GetLine()
        {
            ParamStateExcel paramState = GatherState();
            LPLineProcessExcel lp = new LPLineProcessExcel(paramState);
            return lp;
        }

        public void ApplyUpdate()
        {
            // Requires StepIndex to have a value that points at an Excel step; otherwise the cast
            // or .Value throws.
            LPLineProcessExcel lp = (LPLineProcessExcel)LPManager.LPLines.GetLine(this.StepIndex.Value);
            lp.paramState = GatherState();
        }
        #endregion
    }
}
