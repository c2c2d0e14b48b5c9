using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using lp = eXPorter2Logic.lp;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// Step editor for a flow control step: wait a number of seconds, wait until a clock time, or
    /// go to another step. The chosen settings are gathered as a ParamStateProcControl_data.
    /// </summary>
    public partial class AddLPStep_ProcControl : eXPorter2Controls.eControl, ILPStepControl
    {
        protected RadioButton RadioWait;
        protected RadioButton RadioGoto;
        protected RadioButton RadioWaitSeconds;
        protected RadioButton RadioWaitUntil;
        protected TextBox TextBoxSeconds;
        protected TextBox TextBoxHour;
        protected TextBox TextBoxMin;
        protected TextBox TextBoxSec;
        protected DropDownList ddlAmPm;
        protected DropDownList ddlGotoStep;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index of the step being edited; null when a new step is added. Kept in ViewState so
        /// ApplyUpdate still finds it on the postback.
        /// </summary>
        public int? StepIndex
        {
            get { return ViewState["StepIndex"] as int?; }
            set { ViewState["StepIndex"] = value; }
        }

        /// <summary>
        /// Lists the process's steps as go-to targets and, when editing, shows the step's settings.
        /// The kind of an edited step cannot change, since Update takes only the same line type.
        /// </summary>
        public void MyDataBind()
        {
            ddlAmPm.Items.Clear();
            ddlAmPm.Items.Add(new ListItem("AM", "1"));
            ddlAmPm.Items.Add(new ListItem("PM", "0"));
            ddlGotoStep.Items.Clear();
            for (int i = 0; i < lp.LPManager.LPLines.Count; i++)
            {
                ddlGotoStep.Items.Add(new ListItem(string.Format("{0}. {1}", i + 1, lp.LPManager.LPLines.GetLine(i).PrintTitle()), i.ToString()));
            }

            ParamStateProcControl_data data = new ParamStateProcControl_data() { actionWait = true, waitSeconds = true };
            if (StepIndex.HasValue && StepIndex.Value >= 0 && StepIndex.Value < lp.LPManager.LPLines.Count)
            {
                data = GetState(lp.LPManager.LPLines.GetLine(StepIndex.Value));
                RadioWait.Enabled = RadioGoto.Enabled = RadioWaitSeconds.Enabled = RadioWaitUntil.Enabled = false;
            }

            RadioWait.Checked = data.actionWait;
            RadioGoto.Checked = data.actionGoto;
            RadioWaitSeconds.Checked = data.waitSeconds;
            RadioWaitUntil.Checked = data.actionWait && !data.waitSeconds;
            TextBoxSeconds.Text = data.seconds.HasValue ? data.seconds.Value.ToString() : string.Empty;
            TextBoxHour.Text = data.hour.HasValue ? data.hour.Value.ToString() : string.Empty;
            TextBoxMin.Text = data.min.HasValue ? data.min.Value.ToString() : string.Empty;
            TextBoxSec.Text = data.sec.HasValue ? data.sec.Value.ToString() : string.Empty;
            if (data.am.HasValue) ddlAmPm.SelectedValue = data.am.Value ? "1" : "0";
            if (data.stepNumber.HasValue) ddlGotoStep.SelectedValue = data.stepNumber.Value.ToString();
        }

        private static ParamStateProcControl_data GetState(lp.LPLine line)
        {
            if (line is lp.LPLineProcControlWaitFor)
                return ParamStateProcControl_data.CreateForWaitFor(((lp.LPLineProcControlWaitFor)line).seconds);
            if (line is lp.LPLineProcControlWaitUntil)
            {
                lp.LPLineProcControlWaitUntil w = (lp.LPLineProcControlWaitUntil)line;
                return ParamStateProcControl_data.CreateForWaitUntil(w.hour, w.minute, w.second, w.am);
            }
            if (line is lp.LPLineProcControlGoTo)
                return ParamStateProcControl_data.CreateForGoto(((lp.LPLineProcControlGoTo)line).gotoLine.LPLineIndex);
            return new ParamStateProcControl_data() { actionEnd = true };
        }

        private ParamStateProcControl_data GatherState()
        {
            if (RadioGoto.Checked)
                return ParamStateProcControl_data.CreateForGoto(int.Parse(ddlGotoStep.SelectedValue));
            if (RadioWaitUntil.Checked)
                return ParamStateProcControl_data.CreateForWaitUntil(short.Parse(TextBoxHour.Text.Trim()), short.Parse(TextBoxMin.Text.Trim()), short.Parse(TextBoxSec.Text.Trim()), ddlAmPm.SelectedValue == "1");
            return ParamStateProcControl_data.CreateForWaitFor(int.Parse(TextBoxSeconds.Text.Trim()));
        }

        #region control implementation: ILPStepControl
        public lp.LPLine GetLine()
        {
            ParamStateProcControl_data data = GatherState();
            if (data.actionGoto)
                return new lp.LPLineProcControlGoTo(data.stepNumber.Value);
            if (data.waitSeconds)
                return new lp.LPLineProcControlWaitFor(data.seconds.Value);
            return new lp.LPLineProcControlWaitUntil(data.hour.Value, data.min.Value, data.sec.Value, data.am.Value);
        }

        /// <summary>
        /// Nothing of this step is parked in session: it has no file chooser to return from.
        /// </summary>
        public void ClearSessionParamState()
        {
        }

        public bool OnButtonOKClick()
        {
            return true;
        }

        public void ApplyUpdate()
        {
            lp.LPLineProcControl step = (lp.LPLineProcControl)lp.LPManager.LPLines.GetLine(StepIndex.Value);
            step.Update((lp.LPLineProcControl)GetLine());
        }
        #endregion control implementation: ILPStepControl
    }
}
