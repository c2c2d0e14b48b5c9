/*
 * Lets the user reorder the runtime variables found in the current report; the list is shown and
 * reordered in the browser by a localized script. On first load, MyDataBind sorts the variables
 * and emits a startup script. That script passes the list box and hidden field client IDs to
 * exp_varSequenceManager and adds each variable. With no variables, the page shows a no-data label
 * and disables Save. Save reads the hidden field as one variable ID per line and stores the result
 * as the runtime variable sequence before returning to the designer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class VarSequenceCtrl : eXPorter2Controls.eControl
    {
        protected HiddenField HiddenFieldSequence;
        protected Label lblSelectColumn;
        protected HtmlTable TableVariables;
        protected Label LabelHeader;
        protected eXPorter2Controls.bListBox ListBoxVariables;
        protected HtmlInputButton coltabbtnUp;
        protected HtmlInputButton coltabbtnDown;
        protected Label LabelNoData;
        protected Button ButtonClose;
        protected Button ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no designer state to return to, so the user goes to the
            // designer for their default dictionary.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            // Added on every load, postbacks included, so the client-side manager is present
            // whenever the page renders.
            eXPorter2Utils.ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/VarSequence.js");

            if (!IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(this.ButtonClose);
                this.Translate();
            }
        }

        private VarSequenceParams Parameters { get { return (this.Page as VarSequence).Parameters; } }

        private void Translate()
        {
            // The client buttons' captions come from shared resources instead of local ones.
            this.coltabbtnUp.Value = Resources.WebResources.Up;
            this.coltabbtnDown.Value = Resources.WebResources.Down;
        }

        private void MyDataBind()
        {
            List<eXPorter2Common.RunVarValueDataItem> vars = eXPorter2Logic.variables.VariableSearch.FindRuntimeVariablesInCurrentReport(false, false);

            if (vars != null && vars.Count > 0)
            {
                // Sorting happens before the script is emitted, so the initial order shown is the
                // one returned by SortVariables.
                vars = eXPorter2Logic.variables.ManagerVariables.SortVariables(vars);
                //build js code to  add rows
                StringBuilder sjs = new StringBuilder();
                // The client IDs are given first, because the later calls act on those elements.
                sjs.AppendLine(string.Format("exp_varSequenceManager.ListBoxVariables_Id = '{0}';", this.ListBoxVariables.ClientID));
                sjs.AppendLine(string.Format("exp_varSequenceManager.HiddenFieldSequence_Id = '{0}';", this.HiddenFieldSequence.ClientID));
                sjs.AppendLine("exp_varSequenceManager.ClearVariables();");
                foreach (RunVarValueDataItem var in vars)
                {
                    // Looks up the full runtime variable by ID to get its description and name for
                    // display.
                    CVariableRuntime v = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(var.IDVarRuntime);
                    string text = string.Format("{0} (name: {1})", v.Description, v.Name);
                    // JavaScriptStringEncode escapes the display text for the single-quoted
                    // literal; the ID is written as a bare number.
                    sjs.AppendLine(string.Format("exp_varSequenceManager.AddVariable({0}, '{1}');", v.IDVarRuntime, HttpUtility.JavaScriptStringEncode(text)));
                }
                sjs.AppendLine("exp_varSequenceManager.DisplayVariables();");
                ScriptManager.RegisterStartupScript(
                    this as Control,
                    typeof(string),
                    "EXP_startVariables",
                    sjs.ToString(),
                    true);
            }
            else
            {
                //no vars
                this.TableVariables.Visible = false;
                this.LabelNoData.Visible = true;
                this.ButtonSave.Enabled = false;
            }


        }

        private void Save()
        {

            // Normalizes CRLF to LF, then splits and drops empty lines. For example,
            // "3\r\n1\n\nx\n2" gives "3", "1", "x", "2".
            string[] strs = this.HiddenFieldSequence.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<int> newList = new List<int>(strs.Length);
            int i;
            foreach (string s in strs)
            {
                // Lines that are not integers are skipped, so the example above yields [3, 1, 2].
                if(int.TryParse(s,out i))
                {
                    newList.Add(i);
                }
            }

            // Replaces the whole sequence; an empty hidden field stores an empty list.
            eXPorter2Logic.variables.ManagerVariables.RunVarSequence = newList;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Both Save and Close leave through here after telling the history manager it is a
        /// cancel-style navigation.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            //redirect
            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o;
            if ((o = this.GetLocalResourceObject("MenuTitle")) != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
