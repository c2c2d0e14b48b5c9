/*
 * Edits one macro step of an LP: the user picks a workbook or database file and then a macro
 * inside it. The step's state comes first from a session slot named by the page's Index, then from
 * the existing line at StepIndex, and otherwise starts empty. Browse saves the form into a session
 * slot under a random number and redirects to the file chooser with a return address built from
 * that number. GetLine turns the form into a new line, while ApplyUpdate overwrites the line at
 * StepIndex.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;

using lp = eXPorter2Logic.lp;
using reportExport = eXPorter2Logic.reportExport;

namespace eXPorter2WebApplication.controls
{
     public partial class AddLPStep_Macros : eXPorter2Controls.eControl, ILPStepControl
    {
        #region eventos
        #region autonomos de pagina
        protected void Page_Load(object sender, EventArgs e)
        {
            // The message is cleared on every request, so an error from GetMacroNames shows only
            // on the request that raised it.
            SetMessage(null);
        }
        #endregion eventos autonomos de pagina

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
                // An empty converted path becomes null, so the chooser gets no start path instead
                // of an empty one.
                if (filePath!=null && filePath.Length == 0) filePath = null;

                int h = SaveState();
                string args_r = ((ILPStepProc)(Page)).GetRedirectAddressForReturn(0, h, 0);
                // The chooser is limited to .xlsm, .mdb and .accdb files.
                WebLogic.HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressExt("*.xlsm;*.mdb;*.accdb", null, filePath, args_r));
            }
            catch (Exception eb) { WebUtils.Alert(eXPorter2Common.MyError.Print(eb), "error", sender as Control); }
        }

        public void MyDataBind()
        {
            try
            {
                lp.ParamStateMacro localState = LocalState;

                // A non-null Path from the page replaces the stored file path before anything is
                // displayed.
                if (Path != null) localState.data.filePath = Path;
                if (localState.data.filePath!=null)
                {
                    TextBoxFilePath.Text = reportExport.CExportReportManager.GenerateDisplayFolder(localState.data.filePath, true);

                    // Macro names are re-read from the file only when a macro is chosen but no
                    // list is stored. The path is first resolved for the current user.
                    if (localState.data.macroName != null && localState.data.macroNames == null)
                    {
                        string relFilePath = FolderUtils.GetRelFilePathAtAnotherUser(localState.data.filePath, Current.user.UserName);
                        localState.data.macroNames = GetMacroNames(relFilePath).ToArray();
                    }

                    if (localState.data.macroNames != null)
                    {
                        ddlMacros.DataSource = localState.data.macroNames;
                        ddlMacros.DataBind();
                        if (localState.data.macroName != null)
                        {
                            // Setting SelectedValue after DataBind throws if the saved macro is
                            // not in the list, and the catch turns that into an alert.
                            ddlMacros.SelectedValue = localState.data.macroName;
                        }
                    }
                }
            }
            catch (Exception e) { WebUtils.Alert(eXPorter2Common.MyError.Print(e), "errorMacros", this); }
        }
        #endregion eventos

        #region control implementation: ILPStepControl
        #region region sesion para la pagina
        /// <summary>
        /// The random number names the session key and is also the key inside that slot's
        /// dictionary; the caller puts it into the return address.
        /// </summary>
        private int SaveState()
        {
            lp.ParamStateMacro paramState = GatherState();

            int ht = Utils.random.Next();
            SetStateToSession(ht, paramState);

            return ht;
        }
        /// <summary>
        /// Item 0 of the dropdown is skipped when collecting names, so items [blank, M1, M2] give
        /// macroNames [M1, M2]. With one item or none, both the names and the selection stay null.
        /// </summary>
        private lp.ParamStateMacro GatherState()
        {
            string filePath = reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(),true);
            string[] macroNames = null;
            string selMacroName = null;
            if (ddlMacros.Items.Count>1)
            {
                macroNames = new string[ddlMacros.Items.Count-1];
                for (int i=1; i<ddlMacros.Items.Count;i++)
                {
                    macroNames[i-1] = ddlMacros.Items[i].Value;
                }
                if (ddlMacros.SelectedIndex >= 0)
                {
                    selMacroName = ddlMacros.SelectedValue;
                }
            }

            return new lp.ParamStateMacro(filePath, selMacroName, macroNames);
        }
        /// <summary>
        /// A session entry takes priority over the stored line. An out-of-range StepIndex, or a
        /// line of another type, falls through to an empty state.
        /// </summary>
        private lp.ParamStateMacro LocalState
        {
            get
            {
                lp.ParamStateMacro paramState;
                if (Index != null)
                {
                    paramState = this.GetStateFromSession(this.Index.Value);
                    if (paramState != null) return paramState;
                }
                if (StepIndex.HasValue && StepIndex.Value >= 0 && StepIndex.Value < lp.LPManager.LPLines.Count)
                {
                    lp.LPLineMacro lp_step = lp.LPManager.LPLines.GetLine(StepIndex.Value) as lp.LPLineMacro;
                    if (lp_step != null)
                    {
                        return new lp.ParamStateMacro(lp_step.paramState);
                    }
                }

                return new eXPorter2Logic.lp.ParamStateMacro(null, null, null);
            }
        }

        private string Path { get { return ((ILPStepProc)(this.Page)).Path; } }
        private int? Index { get { return ((ILPStepProc)(this.Page)).Index; } }
        private int? StepIndex { get { return ((ILPStepProc)(this.Page)).StepIndex; } }

        /// <summary>
        /// Each slot has its own session key built from the index, and it holds a dictionary keyed
        /// by that same index.
        /// </summary>
        private string GetKey(int index) { return WebLogic.oldWSKeys.LPLineMacroDict_Temp + index.ToString(); }
        private lp.ParamStateMacro GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, lp.ParamStateMacro> dict = session[GetKey(index)] as Dictionary<int, lp.ParamStateMacro>;
            if (dict != null && dict.ContainsKey(index))
            {
                return dict[index];
            }

            return null;
        }
        private void SetStateToSession(int index, lp.ParamStateMacro paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, lp.ParamStateMacro> dict = session[GetKey(index)] as Dictionary<int, lp.ParamStateMacro>;
            if (dict == null)
            {
                dict = new Dictionary<int, lp.ParamStateMacro>();
                session[GetKey(index)] = dict;
            }
            dict[index] = paramState;
        }

        /// <summary>
        /// Only the slot named by the page's Index is set to null; without an Index nothing
        /// changes.
        /// </summary>
        public void ClearSessionParamState()
        {
            if (Index.HasValue)
            {
                base.Session[GetKey(this.Index.Value)] = null;
            }
        }
        #endregion region sesion para la pagina

        /// <summary>
        /// Builds a new macro line from the current form and leaves LPLines untouched.
        /// </summary>
        public lp.LPLine GetLine()
        {
            lp.ParamStateMacro paramState = GatherState();
            return new lp.LPLineMacro(paramState);
        }
        /// <summary>
        /// Requires StepIndex to have a value and the line at that index to be an LPLineMacro;
        /// otherwise .Value or the cast throws.
        /// </summary>
        public void ApplyUpdate()
        {
            lp.LPLineMacro step = (lp.LPLineMacro)lp.LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);
            step.paramState = this.GatherState();
        }
        #endregion control implementation: ILPStepControl

        /// <summary>
        /// Hands the validation group and both callout extender client IDs to the client-side
        /// manager object. Registering through ScriptManager emits the script on partial postbacks
        /// as well.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("exp_addLPStep_MacrosManager.ValidationGroup = '"+RequiredFieldValidatorFilePath.ValidationGroup+"';"+"\r\n");
            sb.Append("exp_addLPStep_MacrosManager.vce_IdArray.push('" + ValidatorCalloutExtenderFilePath.ClientID + "');"+"\r\n");
            sb.Append("exp_addLPStep_MacrosManager.vce_IdArray.push('" + ValidatorCalloutExtenderMacro.ClientID + "');" + "\r\n");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesMacros", sb.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// Reads the macros from the typed path on demand. If reading fails, the list is emptied
        /// and the error stays in the message label.
        /// </summary>
        protected void ButtonLoadMacros_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text.Trim(), true);
                string relFilePath = FolderUtils.GetRelFilePathAtAnotherUser(filePath, Current.user.UserName);
                
                List<string> macroNames = GetMacroNames(relFilePath);

                if (macroNames != null)
                {
                    ddlMacros.DataSource = macroNames;
                    ddlMacros.DataBind();
                }
                else
                {
                    ddlMacros.Items.Clear();
                }
            }
            catch (Exception eb) { WebUtils.Alert(eXPorter2Common.MyError.Print(eb), "error", sender as Control); }
        }
        /// <summary>
        /// Exceptions from the Excel reader are put into the message label and null is returned, so
        /// every caller must check for null.
        /// </summary>
        private List<string> GetMacroNames(string relFilePath)
        {
            List<string> macroNames = null;
            try
            {
                macroNames = eXPorter2Worker.reportExport.ExcelUtils.GetMacroNames(relFilePath);
            }
            catch (Exception eb) { SetMessage(eb.Message); }
            return macroNames;
        }
        private void SetMessage(string message)
        {
            LabelMessage.Text = message;
        }

        /// <summary>
        /// Empties only the form; any state saved in session is left as it is.
        /// </summary>
        protected void ImageButtonClear_Click(object sender, ImageClickEventArgs e)
        {
            TextBoxFilePath.Text = null;
            ddlMacros.Items.Clear();
        }
        #region external vitems
        /// <summary>
        /// Always lets OK proceed, because this step adds no extra check.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }        
        #endregion external items
}
}
