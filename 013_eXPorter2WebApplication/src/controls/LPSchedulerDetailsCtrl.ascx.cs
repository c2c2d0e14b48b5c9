/*
 * Edits the timing of a schedule as daily, weekly, monthly or one-time, each with optional repeat
 * settings. On first load MyDataBind fills the hour, minute and AM/PM lists and sets every start
 * date to fifteen minutes from now. When an idSchedule parameter is present, it reloads the stored
 * row and locks the schedule type. OnPreRender hands the controls' client IDs to the
 * exp_lpSchedulerDetailsManager script. On save, server validators and the Gather methods turn the
 * visible panel's inputs into a CSchedulerDetails object, which is parked in Session under a
 * random key before redirecting to the runtime-variables step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;
using System.Globalization;
using eXPorter2Common;
using eXPorter2Logic.lp;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using System.Data;
using eXPorter2Utils;
using Microsoft.Win32.TaskScheduler;

namespace eXPorter2WebApplication.controls
{
/// <summary>
/// Hosted by two pages, LPSchedulerDetails and LPSchedulerDetailsUserProcess. Code that needs
/// parameters tests "Page is LPSchedulerDetails" and otherwise casts to
/// LPSchedulerDetailsUserProcess, so any other host page would fail with an InvalidCastException.
/// </summary>
public class LPSchedulerDetailsCtrl : eXPorter2Controls.eControl
{
    /// <summary>
    /// The Gather methods parse the start and end dates from these hidden fields rather than from
    /// the visible text boxes. Their client IDs are passed to the page script in OnPreRender, so
    /// the two stay linked only through that script.
    /// </summary>
    protected HiddenField HiddenFieldDStartDate;
    protected HiddenField HiddenFieldDEndDate;
    protected HiddenField HiddenFieldWStartDate;
    protected HiddenField HiddenFieldWEndDate;
    protected HiddenField HiddenFieldMStartDate;
    protected HiddenField HiddenFieldMEndDate;
    protected HiddenField HiddenFieldOStartDate;
    protected System.Web.UI.HtmlControls.HtmlTable TableMain;
    protected Label lblSchedulerDetails;
    protected Label lblLPName;
    protected eXPorter2Controls.eTextBox TextBoxLPName;
    protected Label lblPerformTask;
    /// <summary>
    /// Schedule type by index, as used by every handler here: 0 daily, 1 weekly, 2 monthly, 3
    /// one-time. MyDataBind relies on the same order when it reselects an existing schedule.
    /// </summary>
    protected eXPorter2Controls.bDropDownList ddlTask;
    protected Label lblSelectTimeDay;
    protected Panel PanelDaily;
    protected Label lblDStartTime;
    /// <summary>
    /// Each hour list is bound to 12, 1, 2 … 11, so an item's index equals the hours past midnight
    /// (or past noon when PM), which the Gather methods add directly.
    /// </summary>
    protected eXPorter2Controls.bDropDownList ddlDHours;
    protected eXPorter2Controls.bDropDownList ddlDMin;
    protected eXPorter2Controls.bDropDownList ddlDAMPM;
    protected Label lblDEg;
    protected Label lblDStartDate;
    protected eXPorter2Controls.eTextBox TextBoxDStartDate;
    protected System.Web.UI.WebControls.Image ImagePickDateDStart;
    protected Label lblDEndDate;
    protected eXPorter2Controls.eTextBox TextBoxDEndDate;
    protected System.Web.UI.WebControls.Image ImagePickDateDEnd;
    protected Panel PanelWeekly;
    protected Label lblWStartTime;
    protected eXPorter2Controls.bDropDownList ddlWHours;
    protected eXPorter2Controls.bDropDownList ddlWMin;
    protected eXPorter2Controls.bDropDownList ddlWAMPM;
    protected Label lblWEg;
    protected Label lblWStartDate;
    protected eXPorter2Controls.eTextBox TextBoxWStartDate;
    protected System.Web.UI.WebControls.Image ImagePickDateWStart;
    protected Label lblWEndDate;
    protected eXPorter2Controls.eTextBox TextBoxWEndDate;
    protected System.Web.UI.WebControls.Image ImagePickDateWEnd;
    protected Label lblSelectWeekDays;
    protected CheckBox chkMonday;
    protected CheckBox chkTuesday;
    protected CheckBox chkWednesday;
    protected CheckBox chkThursday;
    protected CheckBox chkFriday;
    protected CheckBox chkSaturday;
    protected CheckBox chkSunday;
    protected Panel PanelMonthly;
    protected Label lblRunOn;
    /// <summary>
    /// The selected index is stored as MDayIndex. The monthly validator treats index + 1 as the day
    /// of the month, so index 0 means day 1.
    /// </summary>
    protected eXPorter2Controls.bDropDownList ddlMonthDate;
    protected Label lblEveryMonth;
    protected Label lblMStartTime;
    protected eXPorter2Controls.bDropDownList ddlMHours;
    protected eXPorter2Controls.bDropDownList ddlMMin;
    protected eXPorter2Controls.bDropDownList ddlMAMPM;
    protected Label lblMEg;
    protected Label lblMStartDate;
    protected eXPorter2Controls.eTextBox TextBoxMStartDate;
    protected System.Web.UI.WebControls.Image ImagePickDateMStart;
    protected Label lblMEndDate;
    protected eXPorter2Controls.eTextBox TextBoxMEndDate;
    protected System.Web.UI.WebControls.Image ImagePickDateMEnd;
    protected Panel PanelOneTimeOnly;
    protected Label lblOStartTime;
    protected eXPorter2Controls.bDropDownList ddlOHours;
    protected eXPorter2Controls.bDropDownList ddlOMin;
    protected eXPorter2Controls.bDropDownList ddlOAMPM;
    protected Label lblOEg;
    protected Label lblOStartDate;
    protected eXPorter2Controls.eTextBox TextBoxOStartDate;
    protected System.Web.UI.WebControls.Image ImagePickDateOStart;
    protected Panel PanelRepeat;
    /// <summary>
    /// The repeat controls are shared by all four schedule types. GatherRepeatOpt reads them
    /// whatever panel is shown, and MyDataBind restores them from the stored row.
    /// </summary>
    protected CheckBox chkRepeat;
    protected TextBox txtRepeatTaskEvery;
    protected DropDownList ddlRepeatTaskEveryUnit;
    protected Label lblDuration;
    protected TextBox txtRepeatForADurationOf;
    protected DropDownList ddlRepeatForADurationOfUnit;
    protected CheckBox chkRepeatForever;
    protected UpdatePanel UpdatePanel1;
    protected Panel PanelButtons;
    protected Button ButtonCancel;
    protected Button ButtonDelete;
    protected Button ButtonSave;
    protected CustomValidator CustomValidatorDay;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDay;
    protected CustomValidator CustomValidatorDay3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDay3;
    protected CustomValidator CustomValidatorWeek;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderWeek;
    protected CustomValidator CustomValidatorWeek2;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderWeek2;
    protected CustomValidator CustomValidatorWeek3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderWeek3;
    protected CustomValidator CustomValidatorWeek4;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderWeek4;
    protected CustomValidator CustomValidatorMonth;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderMonth;
    protected CustomValidator CustomValidatorMonth2;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderMonth2;
    protected CustomValidator CustomValidatorMonth3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderMonth3;
    protected CustomValidator CustomValidatorOneTime3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderOneTime3;
    protected UpdateProgress UpdateProgress1;
    protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

	protected void Page_Load(object sender, EventArgs e)
	{
        // Both scripts are registered on every request, postbacks included, because the startup
        // script built in OnPreRender calls into exp_lpSchedulerDetailsManager each time the
        // control renders.
        ResourceHelper.AddLocalizedJavascript(Page, "~/SimpleCalendarWidget.js");
        ResourceHelper.AddLocalizedJavascript(Page, "~/controls/LPSchedulerDetailsCtrl.js");
        if (!IsPostBack)
        {
            // Only the designer-hosted page is checked: with no current name, or with unsaved
            // steps that use run variables, there is nothing valid to schedule, so the user is
            // sent back to the designer before any binding happens.
            if (Page is LPSchedulerDetails)
            {
                if (eXPorter2Logic.DesignerParamsManager.lpName == null || eXPorter2Logic.DesignerParamsManager.lpName.Length == 0 ||
                    LPDesignerCtrl.CheckForUnsavedEPStepsWithRunVars())
                {
                    WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(((LPSchedulerDetails)(Page)).Parameters), true);
                    return;
                }
            }
            // Binding runs only on the first request; later postbacks keep the user's selections
            // through view state.
            MyDataBind();
            Page.SetFocus(TextBoxLPName);
        }
	}

    void MyDataBind()
    {
        // The name shown comes from the designer's shared state when the designer page hosts the
        // control, and from the user-process page's "lp" parameter otherwise.
        TextBoxLPName.Text = (Page is LPSchedulerDetails) ? eXPorter2Logic.DesignerParamsManager.lpName : ((LPSchedulerDetailsUserProcess)Page).Parameters.lp;
        // The order 12, 1 … 11 makes the index match the hour offset. For example 12 AM is index 0
        // (00:00) and 3 PM is index 3 plus 12 hours (15:00).
        int[] h0 = new int[] { 12, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        int[] min = new int[60];
        for (int i = 0; i < 60; i++) min[i] = i;
        // Defaulting to fifteen minutes ahead keeps the prefilled start time in the future, so the
        // "start date not in the past" validators pass if the user saves within that window.
        DateTime now = DateTime.Now.AddMinutes(15);
        int currMinute = now.Minute;
        int currHour = now.Hour;
        int currHour12; 
        bool isAM;
        // Turns the 24-hour value into the display hour and AM flag used to preselect the hour and
        // AM/PM lists. For example 14:05 should show 2 with PM, so SelectedValue "2" and AM/PM
        // index 1.
        Utils.ConvertHour24To12ForDisplay(currHour, out currHour12, out isAM);
        //hour dropdown
        ddlDHours.DataSource = h0;
        ddlDHours.DataBind();
        ddlDHours.SelectedValue = currHour12.ToString();
        ddlWHours.DataSource = h0;
        ddlWHours.DataBind();
        ddlWHours.SelectedValue = currHour12.ToString();
        ddlMHours.DataSource = h0;
        ddlMHours.DataBind();
        ddlMHours.SelectedValue = currHour12.ToString();
        ddlOHours.DataSource = h0;
        ddlOHours.DataBind();
        ddlOHours.SelectedValue = currHour12.ToString();
        //min dropdown
        ddlDMin.DataSource = min;
        ddlDMin.DataBind();
        // The minutes list holds 0 to 59 in order, so selecting by index is the same as selecting
        // the minute value.
        ddlDMin.SelectedIndex = currMinute;
        ddlWMin.DataSource = min;
        ddlWMin.DataBind();
        ddlWMin.SelectedIndex = currMinute;
        ddlMMin.DataSource = min;
        ddlMMin.DataBind();
        ddlMMin.SelectedIndex = currMinute;
        ddlOMin.DataSource = min;
        ddlOMin.DataBind();
        ddlOMin.SelectedIndex = currMinute;
        //AM/PM dropdown
        ddlDAMPM.SelectedIndex = isAM ? 0 : 1;
        ddlWAMPM.SelectedIndex = isAM ? 0 : 1;
        ddlMAMPM.SelectedIndex = isAM ? 0 : 1;
        ddlOAMPM.SelectedIndex = isAM ? 0 : 1;
        //startdate textbox default
        string dt = now.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
        TextBoxDStartDate.Text = dt;
        TextBoxWStartDate.Text = dt;
        TextBoxMStartDate.Text = dt;
        TextBoxOStartDate.Text = dt;

        // Builds one text/value table from ELPSchedulerRepeatUnit: the enum member name is shown
        // and its integer is the value. GatherRepeatOpt casts that value back with int.Parse, and
        // the edit path reselects units by the same integer string.
        DataTable dt1 = new DataTable();
        dt1.Columns.Add("text");
        dt1.Columns.Add("value");
        Array vals = Enum.GetValues(typeof(ELPSchedulerRepeatUnit));
        foreach (ELPSchedulerRepeatUnit x in vals)
        {
            DataRow row = dt1.NewRow();
            row["text"] = Enum.GetName(typeof(ELPSchedulerRepeatUnit), x);
            row["value"] = ((int)x).ToString();
            dt1.Rows.Add(row);
        }
        ddlRepeatTaskEveryUnit.DataTextField = "text";
        ddlRepeatTaskEveryUnit.DataValueField = "value";
        ddlRepeatTaskEveryUnit.DataSource = dt1;
        ddlRepeatTaskEveryUnit.DataBind();
        ddlRepeatForADurationOfUnit.DataTextField = "text";
        ddlRepeatForADurationOfUnit.DataValueField = "value";
        ddlRepeatForADurationOfUnit.DataSource = dt1;
        ddlRepeatForADurationOfUnit.DataBind();
        // A non-null idSchedule marks edit mode; without one the control stays on the defaults set
        // above.
        int? nullIdSchedule = (Page is LPSchedulerDetails) ? ((LPSchedulerDetails)Page).Parameters.idSchedule : ((LPSchedulerDetailsUserProcess)Page).Parameters.idSchedule;
        if (nullIdSchedule != null)// supose que estamos em edit view
        {
            // Schedules are loaded by DesignerParamsManager.lpName for both host pages, then
            // filtered to the one row whose IDSchedule matches, for example the filter
            // "IDSchedule=5".
            var a1 = eXPorter2Logic.lp.CManagerLPSchedules.GetLPSchedules(DesignerParamsManager.lpName);
            var rows = (ds1.ScheduleRow[]) a1.Select(string.Format("{0}={1}", a1.IDScheduleColumn.ColumnName, (int) nullIdSchedule));
            // If no row matches, the defaults from above stay in place and the type list stays
            // enabled.
            if (rows.Length > 0)
            {
                var row = rows[0];
                // The stored StartDate supplies the time for whichever panel is chosen below,
                // replacing the "now + 15 minutes" defaults in that panel only.
                DateTime time = row.StartDate;

                currHour = time.Hour;
                currMinute = time.Minute;
                Utils.ConvertHour24To12ForDisplay(currHour, out currHour12, out isAM);
                // The schedule type is inferred from which columns are filled, in this order. A
                // missing EndDate means one-time, whatever else is set. Then a MDayIndex means
                // monthly, then WDays means weekly, and anything else is daily.
                if (row.IsEndDateNull() /*Estamos em OneTimeOnly*/)
                {
                    ddlTask.SelectedIndex = 3;
                    ddlOHours.SelectedValue = currHour12.ToString();
                    ddlOMin.SelectedIndex = currMinute;
                    ddlOAMPM.SelectedIndex = isAM ? 0 : 1;
                    TextBoxOStartDate.Text = row.StartDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                }
                else if (!row.IsMDayIndexNull() /*Estamos em Monthly*/)
                {
                    ddlTask.SelectedIndex = 2;
                    ddlMHours.SelectedValue = currHour12.ToString();
                    ddlMMin.SelectedIndex = currMinute;
                    ddlMAMPM.SelectedIndex = isAM ? 0 : 1;
                    TextBoxMStartDate.Text = row.StartDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                    TextBoxMEndDate.Text = row.EndDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                    ddlMonthDate.SelectedIndex = row.MDayIndex;
                }
                else if (!row.IsWDaysNull() /*Estamos em Weekly*/)
                {
                    ddlTask.SelectedIndex = 1;
                    ddlWHours.SelectedValue = currHour12.ToString();
                    ddlWMin.SelectedIndex = currMinute;
                    ddlWAMPM.SelectedIndex = isAM ? 0 : 1;
                    TextBoxWStartDate.Text = row.StartDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                    TextBoxWEndDate.Text = row.EndDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                    // WDays is stored as bits and converted to a DaysOfTheWeek flag set; each
                    // checkbox is ticked when its flag is present in the result.
                    var tryme = eXPorter2Logic.lp.CManagerLPSchedules.BitsToListOfDays(row.WDays);
                    chkMonday.Checked = (tryme & DaysOfTheWeek.Monday) > 0;
                    chkTuesday.Checked = (tryme & DaysOfTheWeek.Tuesday) > 0;
                    chkWednesday.Checked = (tryme & DaysOfTheWeek.Wednesday) > 0;
                    chkThursday.Checked = (tryme & DaysOfTheWeek.Thursday) > 0;
                    chkFriday.Checked = (tryme & DaysOfTheWeek.Friday) > 0;
                    chkSaturday.Checked = (tryme & DaysOfTheWeek.Saturday) > 0;
                    chkSunday.Checked = (tryme & DaysOfTheWeek.Sunday) > 0;
                }
                else //Estamos em Daily
                {
                    ddlTask.SelectedIndex = 0;
                    ddlDHours.SelectedValue = currHour12.ToString();
                    ddlDMin.SelectedIndex = currMinute;
                    ddlDAMPM.SelectedIndex = isAM ? 0 : 1;
                    TextBoxDStartDate.Text = row.StartDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                    TextBoxDEndDate.Text = row.EndDate.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
                }

                // The type cannot change while editing, because the stored row's shape, which
                // decides the type on reload, is fixed for that schedule.
                ddlTask.Enabled = false;

                int? repeatTaskEvery = !row.IsRepeatTaskEveryNull() ? row.RepeatTaskEvery : (int?)null;
                int? repeatForADurationOf = !row.IsRepeatForADurationOfNull() ? row.RepeatForADurationOf : (int?)null;
                // Repeat is shown as on only when an interval exists and the schedule either
                // repeats forever or has a duration. An interval with neither leaves the checkbox
                // clear and the repeat fields at their defaults.
                bool repeat = repeatTaskEvery != null && (row.RepeatForever || repeatForADurationOf != null);
                

                chkRepeat.Checked = repeat;
                if (repeat)
                {
                    txtRepeatTaskEvery.Text = repeatTaskEvery.Value.ToString();
                    if (repeatForADurationOf != null)
                        txtRepeatForADurationOf.Text = repeatForADurationOf.Value.ToString();
                    // A missing unit falls back to 0, the integer value of the first enum member
                    // listed in the unit lists when that member is 0.
                    int repeatTaskEveryUnit = row.IsRepeatTaskEveryUnitNull() ? 0 : row.RepeatTaskEveryUnit;
                    int repeatForADurationOfUnit = row.IsRepeatForADurationOfUnitNull() ? 0 : row.RepeatForADurationOfUnit;
                    ddlRepeatTaskEveryUnit.SelectedValue = repeatTaskEveryUnit.ToString();
                    ddlRepeatForADurationOfUnit.SelectedValue = repeatForADurationOfUnit.ToString();
                    chkRepeatForever.Checked = row.RepeatForever;
                }
            }
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        StringBuilder script = new StringBuilder();
        // Each line assigns a control's rendered client ID to a field of the page script object,
        // so the script can find controls whose IDs depend on the naming container.
        script.Append("exp_lpSchedulerDetailsManager.ddlTask_Id = '" + ddlTask.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.chkRepeat_Id = '" + chkRepeat.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.txtRepeatTaskEvery_Id = '" + txtRepeatTaskEvery.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlRepeatTaskEveryUnit_Id = '" + ddlRepeatTaskEveryUnit.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.txtRepeatForADurationOf_Id = '" + txtRepeatForADurationOf.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlRepeatForADurationOfUnit_Id = '" + ddlRepeatForADurationOfUnit.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkRepeatForever_Id = '" + chkRepeatForever.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.PanelDaily_Id = '" + PanelDaily.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.PanelWeekly_Id = '" + PanelWeekly.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.PanelMonthly_Id = '" + PanelMonthly.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.PanelOneTimeOnly_Id = '" + PanelOneTimeOnly.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.TextBoxDStartDate_Id = '" + TextBoxDStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxDEndDate_Id = '" + TextBoxDEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxWStartDate_Id = '" + TextBoxWStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxWEndDate_Id = '" + TextBoxWEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxMStartDate_Id = '" + TextBoxMStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxMEndDate_Id = '" + TextBoxMEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.TextBoxOStartDate_Id = '" + TextBoxOStartDate.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.ddlDHours_Id = '" + ddlDHours.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlDMin_Id = '" + ddlDMin.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlDAMPM_Id = '" + ddlDAMPM.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlWHours_Id = '" + ddlWHours.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlWMin_Id = '" + ddlWMin.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlWAMPM_Id = '" + ddlWAMPM.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlMHours_Id = '" + ddlMHours.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlMMin_Id = '" + ddlMMin.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlMAMPM_Id = '" + ddlMAMPM.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlOHours_Id = '" + ddlOHours.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlOMin_Id = '" + ddlOMin.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.ddlOAMPM_Id = '" + ddlOAMPM.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldDStartDate_Id = '" + HiddenFieldDStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldDEndDate_Id = '" + HiddenFieldDEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldWStartDate_Id = '" + HiddenFieldWStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldWEndDate_Id = '" + HiddenFieldWEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldMStartDate_Id = '" + HiddenFieldMStartDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldMEndDate_Id = '" + HiddenFieldMEndDate.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.HiddenFieldOStartDate_Id = '" + HiddenFieldOStartDate.ClientID + "';\r\n");

        script.Append("exp_lpSchedulerDetailsManager.chkMonday_Id = '" + chkMonday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkTuesday_Id = '" + chkTuesday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkWednesday_Id = '" + chkWednesday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkThursday_Id = '" + chkThursday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkFriday_Id = '" + chkFriday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkSaturday_Id = '" + chkSaturday.ClientID + "';\r\n");
        script.Append("exp_lpSchedulerDetailsManager.chkSunday_Id = '" + chkSunday.ClientID + "';\r\n");
        
        // The array is rebuilt on every render so it lists the validator callouts for this render;
        // the script receives them all in one list.
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray = new Array();\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderDay.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderWeek.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderMonth.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderWeek2.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderMonth2.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderDay3.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderWeek3.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderMonth3.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderOneTime3.ClientID + "');\r\n");
        script.Append("exp_lpSchedulerDetailsManager.vceIdArray.push('" + ValidatorCalloutExtenderWeek4.ClientID + "');\r\n");

        // These calls run after the IDs are assigned. They set panel and repeat-field state from
        // the current server values, including the ones MyDataBind just bound.
        script.Append("exp_lpSchedulerDetailsManager.OnChkRepeatClick();\r\n");
        script.Append("exp_lpSchedulerDetailsManager.OnTaskChange();\r\n"); // isto 'e preciso atendendo ao dataBind que se faz dentro do Page_Load
        script.Append("exp_lpSchedulerDetailsManager.OnSaveClick();\r\n");

        // Registered through ScriptManager under a fixed key, so it also runs after partial
        // postbacks through the update panel and is added at most once per render.
        ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_StartValues", script.ToString(), true);

        //attributes
        ImagePickDateDStart.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxDStartDate.ClientID);
        ImagePickDateDEnd.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxDEndDate.ClientID);
        ImagePickDateWStart.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxWStartDate.ClientID);
        ImagePickDateWEnd.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxWEndDate.ClientID);
        ImagePickDateMStart.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxMStartDate.ClientID);
        ImagePickDateMEnd.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxMEndDate.ClientID);
        ImagePickDateOStart.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxOStartDate.ClientID);

        // The base class pre-render runs last, after the script and attributes are in place.
        base.OnPreRender(e);
    }

    /// <summary>
    /// Weekly only. It checks that the date range contains at least one ticked weekday. Ranges of
    /// seven days or more always contain every weekday, so only shorter ones are walked.
    /// </summary>
    protected void CustomValidatorWeek2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (ddlTask.SelectedIndex == 1)
        {
            var details = GatherDetailsWeek();
            TimeSpan temp = (details.endDate - details.startDate);
            if (Math.Ceiling(temp.TotalDays) < 7)
            {
                // Walks from the start date through the rounded-up span, end included. For
                // example, start Monday 10:00 and end Wednesday 00:00 gives 1.58 days, rounded to
                // 2, so Monday, Tuesday and Wednesday are checked.
                for (int i = 0; i <= Math.Ceiling(temp.TotalDays); i++)
                {
                    DateTime d = details.startDate.AddDays(i);
                    if ((details.days & LPSchedulerDayUtil.GetDayOfTheWeek(d.DayOfWeek)) > 0)
                        return;// hit an enabled day
                }
                // Reached only when no day in the range matched; when the task is not weekly,
                // args.IsValid is left as it was.
                args.IsValid = false;
            }
        }
    }

    /// <summary>
    /// Monthly only. It checks that the chosen day of the month falls inside ranges shorter than 31
    /// days; longer ranges are accepted without a walk.
    /// </summary>
    protected void CustomValidatorMonth2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (ddlTask.SelectedIndex == 2)
        {
            var details = GatherDetailsMonth();
            TimeSpan temp = (details.endDate - details.startDate);
            if (Math.Ceiling(temp.TotalDays) < 31)
            {
                for (int i = 0; i <= Math.Ceiling(temp.TotalDays); i++)
                {
                    DateTime d = details.startDate.AddDays(i);
                    // The list index is zero-based, so index 14 means the 15th. For example, 20
                    // January to 10 February never reaches a 15th and is rejected.
                    if (d.Day == details.dayIndex + 1)
                        return;// hit an enabled day
                }
                args.IsValid = false;
            }
        }
    }

    /// <summary>
    /// Compares the full start date and time of whichever type is selected against the server's
    /// current local time; a start in the past is invalid.
    /// </summary>
    private void ValidateStartDate(ServerValidateEventArgs args)
    {
        var details = GatherDetails();
        if (details.startDate < DateTime.Now)
            args.IsValid = false;
    }

    /// <summary>
    /// Each of the four "3" validators calls the same start-date check but acts only when its own
    /// type is selected, so hidden panels never fail validation.
    /// </summary>
    protected void CustomValidatorDay3_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if(ddlTask.SelectedIndex==0)
            ValidateStartDate(args);
    }

    protected void CustomValidatorWeek3_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (ddlTask.SelectedIndex == 1)
            ValidateStartDate(args);
    }

    protected void CustomValidatorMonth3_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (ddlTask.SelectedIndex == 2)
            ValidateStartDate(args);
    }

    protected void CustomValidatorOneTime3_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (ddlTask.SelectedIndex == 3)
            ValidateStartDate(args);
    }

    /// <summary>
    /// Returns a fresh, default LPSchedulerRepeatOpt when repeat is off or when either number fails
    /// to parse. Partly filled values are dropped rather than returned.
    /// </summary>
    LPSchedulerRepeatOpt GatherRepeatOpt()
    {
        LPSchedulerRepeatOpt temp = new LPSchedulerRepeatOpt();
        if (chkRepeat.Checked)
        {
            LPSchedulerRepeatOpt ret = new LPSchedulerRepeatOpt();
            int value;
            string rep1 = txtRepeatTaskEvery.Text.Trim();
            if (!int.TryParse(rep1, out value))
                return temp;
            ret.repeatTaskEvery = value;
            // The unit lists hold the enum's integer values as strings (see MyDataBind), so
            // parsing and casting recovers the chosen member.
            ret.repeatTaskEveryUnit = (ELPSchedulerRepeatUnit)int.Parse(ddlRepeatTaskEveryUnit.SelectedValue);
            // With "repeat forever" ticked the duration fields are not read, so their text is
            // ignored even if invalid.
            ret.repeatForever = chkRepeatForever.Checked;
            if (!ret.repeatForever)
            {
                string rep2 = txtRepeatForADurationOf.Text.Trim();
                if (!int.TryParse(rep2, out value))
                    return temp;
                ret.repeatForADurationOf = value;
                ret.repeatForADurationOfUnit = (ELPSchedulerRepeatUnit)int.Parse(ddlRepeatForADurationOfUnit.SelectedValue);
            }
            return ret;
        }
        return temp;
    }

    CSchedulerDetailsDay GatherDetailsDay()
    {
        LPSchedulerRepeatOpt repeat = GatherRepeatOpt();
        // The date comes from the hidden field. If ParseDateTime yields no value, .Value throws,
        // which the try/catch in ButtonSave_Click turns into an alert.
        DateTime startDate = HiddenFieldDStartDate.Value.ParseDateTime().Value;
        int h = ddlDHours.SelectedIndex;
        int m = int.Parse(ddlDMin.SelectedValue);
        bool isAM = ddlDAMPM.SelectedIndex == 0;
        // Hour index plus 12 when PM. For example index 0 with PM is 12:00, index 0 with AM is
        // 00:00, and index 7 with PM and minute 45 is 19:45.
        startDate = startDate.AddHours(h);
        if (!isAM)
            startDate = startDate.AddHours(12);
        startDate = startDate.AddMinutes(m);
        // The end date gets no time added, so it stays at whatever time the hidden field's text
        // parses to.
        DateTime endDate = HiddenFieldDEndDate.Value.ParseDateTime().Value;
        return new CSchedulerDetailsDay(startDate, endDate, repeat);
    }

    CSchedulerDetailsWeek GatherDetailsWeek()
    {
        LPSchedulerRepeatOpt repeat = GatherRepeatOpt();
        DateTime startDate = HiddenFieldWStartDate.Value.ParseDateTime().Value;
        int h = ddlWHours.SelectedIndex;
        int m = int.Parse(ddlWMin.SelectedValue);
        bool isAM = ddlWAMPM.SelectedIndex == 0;
        
        startDate = startDate.AddHours(h);
        if (!isAM)
            startDate = startDate.AddHours(12);
        startDate = startDate.AddMinutes(m);
        DateTime endDate = HiddenFieldWEndDate.Value.ParseDateTime().Value;
        // Starts with no days and ORs in one flag per ticked box; nothing ticked leaves None.
        var days = DaysOfTheWeek_common.None;
        if (chkMonday.Checked) days = days | DaysOfTheWeek_common.Monday;
        if (chkTuesday.Checked) days = days | DaysOfTheWeek_common.Tuesday;
        if (chkWednesday.Checked) days = days | DaysOfTheWeek_common.Wednesday;
        if (chkThursday.Checked) days = days | DaysOfTheWeek_common.Thursday;
        if (chkFriday.Checked) days = days | DaysOfTheWeek_common.Friday;
        if (chkSaturday.Checked) days = days | DaysOfTheWeek_common.Saturday;
        if (chkSunday.Checked) days = days | DaysOfTheWeek_common.Sunday;
        return new CSchedulerDetailsWeek(startDate, endDate, days, repeat);
    }

    CSchedulerDetailsMonth GatherDetailsMonth()
    {
        LPSchedulerRepeatOpt repeat = GatherRepeatOpt();
        DateTime startDate = HiddenFieldMStartDate.Value.ParseDateTime().Value;
        int h = ddlMHours.SelectedIndex;
        int m = int.Parse(ddlMMin.SelectedValue);
        bool isAM = ddlMAMPM.SelectedIndex == 0;
        startDate = startDate.AddHours(h);
        if (!isAM)
            startDate = startDate.AddHours(12);
        startDate = startDate.AddMinutes(m);
        DateTime endDate = HiddenFieldMEndDate.Value.ParseDateTime().Value;
        // The index is narrowed to short for the monthly details, so the day is kept zero-based
        // here as well.
        short index = (short)ddlMonthDate.SelectedIndex;
        return new CSchedulerDetailsMonth(startDate, endDate, index, repeat);
    }

    CSchedulerDetailsOneTimeOnly GatherDetailsOneTimeOnly()
    {
        LPSchedulerRepeatOpt repeat = GatherRepeatOpt();
        DateTime startDate = HiddenFieldOStartDate.Value.ParseDateTime().Value;
        int h = ddlOHours.SelectedIndex;
        int m = int.Parse(ddlOMin.SelectedValue);
        bool isAM = ddlOAMPM.SelectedIndex == 0;
        startDate = startDate.AddHours(h);
        if (!isAM)
            startDate = startDate.AddHours(12);
        startDate = startDate.AddMinutes(m);
        // One-time schedules have no end date, which matches the reload rule that a missing
        // EndDate marks one-time.
        return new CSchedulerDetailsOneTimeOnly(startDate, repeat);
    }

    /// <summary>
    /// Any index other than 0, 1 or 2 falls through to one-time, so index 3 and any unexpected
    /// value give a one-time schedule.
    /// </summary>
    CSchedulerDetails GatherDetails()
    {
        if (ddlTask.SelectedIndex == 0)
            return GatherDetailsDay();
        else if (ddlTask.SelectedIndex == 1)
            return GatherDetailsWeek();
        else if (ddlTask.SelectedIndex == 2)
            return GatherDetailsMonth();
        else
            return GatherDetailsOneTimeOnly();
    }

    /// <summary>
    /// Creates a schedule from the gathered details and the run-variable sets, using the designer's
    /// current name, its LPManager.LPLines and the signed-in user's name, and returns the string
    /// CreateSchedule gives back.
    /// </summary>
    public static string ActualSaveSchedule(CSchedulerDetails schedulerDetails, List<LPVariableSet> lpVariableSetList)
    {
        return eXPorter2Logic.lp.CManagerLPSchedules.CreateSchedule(schedulerDetails, lpVariableSetList, DesignerParamsManager.lpName, LPManager.LPLines, Current.user.UserName);
    }

    /// <summary>
    /// Same inputs as ActualSaveSchedule plus the schedule id. No user name is passed when
    /// updating.
    /// </summary>
    public static string ActualUpdateSchedule(CSchedulerDetails schedulerDetails, List<LPVariableSet> lpVariableSetList, int idSchedule)
    {
        return eXPorter2Logic.lp.CManagerLPSchedules.UpdateSchedule(schedulerDetails, lpVariableSetList, idSchedule, DesignerParamsManager.lpName, LPManager.LPLines);
    }

    protected void ButtonSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Page.IsValid covers the server validators above, which have already run for this
            // postback. When it is false nothing is saved and the page re-renders with the
            // callouts.
            if (Page.IsValid)
            {
                CSchedulerDetails details = GatherDetails();

                // The details are handed to the next page through Session under a key made from a
                // random number. That number goes in the redirect address so the next step can
                // find the details.
                int rid = Utils.random.Next();
                Session[WebLogic.oldWSKeys.LPSchedulerDetails + rid.ToString()] = details;
                if (Page is LPSchedulerDetails)
                {
                    var Params = ((LPSchedulerDetails)Page).Parameters;
                    var currlocation = LPScheduler.GetRedirectAddress(Params);
                    // The designer host passes its parameters, the scheduler list address to
                    // return to, the session key and the schedule id (null when creating).
                    WebLogic.HistoryManager.Redirect(RuntimeVariables.GetRedirectAddress_SchedulerDetails(Params, currlocation, rid, Params.idSchedule));
                }
                else
                {
                    var userParams = ((LPSchedulerDetailsUserProcess)Page).Parameters;
                    LPSchedulerUserProcess.GetRedirectAddress(userParams.lp, userParams.copy.Value);
                    // The user-process host builds the same hand-off from its lp name, its copy
                    // flag (which must have a value, or .Value throws) and the schedule id.
                    WebLogic.HistoryManager.Redirect(RuntimeVariablesUserProcess.GetRedirectAddress_SchedulerDetails(userParams.lp, userParams.copy.Value, rid, userParams.idSchedule));
                }
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
	}

	protected void ButtonCancel_Click(object sender, EventArgs e)
	{
        try
        {
            // Tells the history manager about the cancel before leaving, then returns to the
            // schedule list for the hosting page.
            WebLogic.HistoryManager.OnCancelButtonClick();
            if (Page is LPSchedulerDetails)
            {
                Response.Redirect(LPScheduler.GetRedirectAddress(((LPSchedulerDetails)Page).Parameters));
            }
            else
            {
                LPSchedulerDetailsUserProcessParams Parameters = ((LPSchedulerDetailsUserProcess)Page).Parameters;
                Response.Redirect(LPSchedulerUserProcess.GetRedirectAddress(Parameters.lp, Parameters.copy.Value));
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
	}

	/// <summary>
	/// Does no deleting itself; it only returns to the schedule list for whichever page hosts the
	/// control.
	/// </summary>
	protected void ButtonDelete_Click(object sender, EventArgs e)
	{
        try
        {
            if (Page is LPSchedulerDetails)
            {
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPScheduler.GetRedirectAddress(((LPSchedulerDetails)Page).Parameters));
            }
            else
            {
                LPSchedulerDetailsUserProcessParams Parameters = ((LPSchedulerDetailsUserProcess)Page).Parameters;
                eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPSchedulerUserProcess.GetRedirectAddress(Parameters.lp, Parameters.copy.Value));
            }
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
	}
}
}
