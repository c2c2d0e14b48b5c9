/*
 * A search form for LP schedules, with an LP name and optional start and end dates picked on a
 * client-side calendar. On the first load it fills the fields from the page parameters. Each
 * render it hands the client IDs of the date controls to a JavaScript manager object, which drives
 * the calendars and hidden fields. The buttons redirect: one to an LP picker, carrying the current
 * form values so they are restored afterwards; OK to the schedule listing with the chosen filters;
 * Cancel back to the caller. Every handler branches on whether the host is a MaintainSchedules
 * page or a MaintainSchedulesUserProcess page, because each carries its own parameter class and
 * target pages.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Logic.lp;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Configuration;
using Microsoft.Win32.TaskScheduler;
using eXPorter2WebApplication.WebLogic;

using eXPorter2DataRepo.models;



namespace eXPorter2WebApplication.controls
{
    public partial class MaintainSchedulesCtrl : eControl
    {
        #region page load

        protected void Page_Load(object sender, EventArgs e)
        {
            // The calendar widget script is added on every request, postbacks included, because
            // the date-picker click handlers set in OnPreRender call into it.
            ResourceHelper.AddLocalizedJavascript(Page, "~/SimpleCalendarWidget.js");

            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(TextBoxLPName);
            }
        }

        #endregion
        #region mydatabind

        private void MyDataBind()
        {
            MaintainSchedulesParams p;
            // Both parameter classes expose the same fields: selLPName, c1 and d1 for the start
            // date, c2 and d2 for the end date. They are copied straight into the form.
            if (Page is MaintainSchedules)
            {
                p = (Page as MaintainSchedules).Parameters;
                TextBoxLPName.Text = p.selLPName;
                this.CheckBoxStartDate.Checked = p.c1;
                this.TextBoxStartDate.Text = p.d1;
                this.CheckBoxEndDate.Checked = p.c2;
                this.TextBoxEndDate.Text = p.d2;
                return;
            }
            MaintainSchedulesUserProcessParams up = (Page as MaintainSchedulesUserProcess).Parameters;
            TextBoxLPName.Text = up.selLPName;
            this.CheckBoxStartDate.Checked = up.c1;
            this.TextBoxStartDate.Text = up.d1;
            this.CheckBoxEndDate.Checked = up.c2;
            this.TextBoxEndDate.Text = up.d2;
        }

        #endregion
        #region OnPreRender

        /// <summary>
        /// Client IDs are only final once the control tree is built, so the script that passes them
        /// to the JavaScript manager is assembled here on every request and ends by calling its
        /// OnLoad.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder strB = new StringBuilder();
            strB.Append("exp_maintainSchedulesManager.CheckBoxStartDate_Id = '" + this.CheckBoxStartDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.CheckBoxEndDate_Id = '" + this.CheckBoxEndDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.TextBoxStartDate_Id = '" + this.TextBoxStartDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.TextBoxEndDate_Id = '" + this.TextBoxEndDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.ImagePickDateStart_Id = '" + this.ImagePickDateStart.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.ImagePickDateEnd_Id = '" + this.ImagePickDateEnd.ClientID + "';\r\n");
            // The current date is written as two-digit day and month followed by the four-digit
            // year, using the invariant culture, so the client sees the same format whatever the
            // server's culture is.
            strB.Append("exp_maintainSchedulesManager.CurrentDate = '" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.HiddenFieldStartDate_Id = '" + this.HiddenFieldStartDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.HiddenFieldEndDate_Id = '" + this.HiddenFieldEndDate.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.vceStart_Id = '" + this.ValidatorCalloutExtenderStart.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.vceEnd_Id = '" + this.ValidatorCalloutExtenderEnd.ClientID + "';\r\n");
            strB.Append("exp_maintainSchedulesManager.OnLoad();\r\n");

            //include all of the client script.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", strB.ToString(), true);
            // scwNextAction is set before scwShow opens the calendar, so the manager's close
            // handler runs after the user picks a date for that text box.
            ImagePickDateStart.Attributes["onclick"] =
                    "scwNextAction=exp_maintainSchedulesManager.OnStartCalClose.runsAfterSCW(this); scwShow(scwID('"
                        + this.TextBoxStartDate.ClientID + "'),event);";
            ImagePickDateEnd.Attributes["onclick"] =
                    "scwNextAction=exp_maintainSchedulesManager.OnEndCalClose.runsAfterSCW(this); scwShow(scwID('"
                        + this.TextBoxEndDate.ClientID + "'),event);";

            base.OnPreRender(e);
        }

        #endregion

        protected void ButtonOpenLP_Click(object sender, EventArgs e)
        {
            try
            {
                string selLPName = this.TextBoxLPName.Text.Trim();
                bool startDateChecked = this.CheckBoxStartDate.Checked;
                // The dates are read from the hidden fields and the checkbox states are passed
                // separately, so the picker can hand the whole form back unchanged.
                string startDate = this.HiddenFieldStartDate.Value;
                bool endDateChecked = this.CheckBoxEndDate.Checked;
                string endDate = this.HiddenFieldEndDate.Value;

                if (Page is MaintainSchedules)
                {
                    HistoryManager.Redirect(SchedulesSelectLP.GetRedirectAddress((Page as MaintainSchedules).Parameters, selLPName, startDateChecked, startDate, endDateChecked, endDate));
                    return;
                }
                HistoryManager.Redirect(SchedulesSelectLPUserProcess.GetRedirectAddress((Page as MaintainSchedulesUserProcess).Parameters, selLPName, startDateChecked, startDate, endDateChecked, endDate));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                string selLPName = this.TextBoxLPName.Text.Trim();
                // A date is sent only when its checkbox is ticked; an unticked box sends null.
                string startDate = (this.CheckBoxStartDate.Checked)? this.TextBoxStartDate.Text.Trim(): null;
                string endDate = (this.CheckBoxEndDate.Checked) ? this.TextBoxEndDate.Text.Trim() : null;

                if (Page is MaintainSchedules)
                {
                    HistoryManager.Redirect(SchedulesListing.GetRedirectAddress((Page as MaintainSchedules).Parameters, selLPName, startDate, endDate));
                    return;
                }
                HistoryManager.Redirect(SchedulesListingUserProcess.GetRedirectAddress((Page as MaintainSchedulesUserProcess).Parameters, selLPName, startDate, endDate));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The cancel history step runs before the redirect is chosen.
                HistoryManager.OnCancelButtonClick();

                if (Page is MaintainSchedules)
                {
                    MaintainSchedulesParams pr = (Page as MaintainSchedules).Parameters;
                    // A goBackIdx of 0 returns to the designer and 1 returns to the scheduler. Any
                    // other value triggers no redirect here, and the page simply renders again.
                    if (pr.goBackIdx == 0)
                    {
                        Response.Redirect(LPDesigner.GetRedirectAddress(pr));
                    }
                    else if (pr.goBackIdx == 1)
                    {
                        Response.Redirect(LPScheduler.GetRedirectAddress(pr));
                    }
                }
                else
                {
                    MaintainSchedulesUserProcessParams pr = (Page as MaintainSchedulesUserProcess).Parameters;
                    // The user-process parameters must carry a copy number, because .Value throws
                    // when copy is null.
                    Response.Redirect(LPSchedulerUserProcess.GetRedirectAddress(pr.lp, pr.copy.Value));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
    }
}
