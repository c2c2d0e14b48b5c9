/*
 * Lists the schedules of one LP in a grid and lets the user refresh, delete, add or edit them. The
 * control serves two host pages, LPScheduler and LPSchedulerUserProcess; each handler tests or
 * casts Page to choose the parameters and redirect targets. The grid gets its rows from
 * GetDataTable, which reads the schedules stored for DesignerParamsManager.lpName and joins each
 * one with the state and run times that the Windows Task Scheduler reports for its task.
 * GenerateScheduleSummary and PrintShortDayOfWeek build localized text from the control's resource
 * strings. A missing resource gives empty text rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Win32.TaskScheduler;

using System.Data;
using eXPorter2DataSets;
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using System.Text;
using System.Linq;


using eXPorter2Controls;

namespace eXPorter2WebApplication.controls
{
    public partial class LPSchedulerCtrl : eControl
    {

        /// <summary>
        /// The grid reads its rows through this delegate, so it is set on every request, postbacks
        /// included, before any handler calls MyDataBind.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            GridViewSchedule.GetDataTableDelegate = this.GetDataTable;

            if (!IsPostBack)
            {
                if (Page is LPScheduler)
                {
                    // On the designer host, an empty LP name or unsaved steps with run variables
                    // send the user back to the designer. The return skips binding and setting
                    // focus.
                    if (DesignerParamsManager.lpName == null || DesignerParamsManager.lpName.Length == 0 ||
                        LPDesignerCtrl.CheckForUnsavedEPStepsWithRunVars())
                    {
                        WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(((LPScheduler)Page).Parameters), true);
                        return;
                    }
                }
                MyDataBind();
                Page.SetFocus(TextBoxLPName);
            }
        }

        private void MyDataBind()
        {
            // The designer host takes the name from DesignerParamsManager and the user-process
            // host from the page's parameters; any other Page type makes the cast throw
            // InvalidCastException.
            TextBoxLPName.Text = Page is LPScheduler ? DesignerParamsManager.lpName : ((LPSchedulerUserProcess)Page).Parameters.lp;
            GridViewSchedule.MyDataBind();
            // With no rows there is nothing to refresh, delete or update, so these three buttons
            // are disabled while Back and Add stay usable.
            if (GridViewSchedule.IsTableEmpty)
            {
                ButtonRefresh.Enabled = false;
                ButtonDelete.Enabled = false;
                ButtonUpdate.Enabled = false;
            }
        }


        /// <summary>
        /// Returns a table of string columns with one row per stored schedule of
        /// DesignerParamsManager.lpName, whichever page hosts the control. Returns null when that
        /// name is null or empty. IDSchedule is kept as a column so the selected row's ID can be
        /// read back later.
        /// </summary>
        private DataTable GetDataTable()
        {
            if (DesignerParamsManager.lpName != null && DesignerParamsManager.lpName.Length > 0)
            {
                ScheduleDataTable schedules = CManagerLPSchedules.GetLPSchedules(DesignerParamsManager.lpName);
                DataTable dt = new DataTable();
                dt.Columns.Add("Summary");
                dt.Columns.Add("NextRunDate");
                dt.Columns.Add("LastRunDate");
                dt.Columns.Add("Status");
                dt.Columns.Add("Creator");
                dt.Columns.Add("IDSchedule");
                foreach (ScheduleRow row in schedules)
                {
                    DataRow dr = dt.NewRow();
                    DateTime? nextRunDate;
                    DateTime? lastRunDate;
                    // Status and the last and next run times come from the Windows task named in
                    // the row, not from the database. A null state leaves Status empty.
                    TaskState? taskState = CManagerLPSchedules.GetWindowsSchedulerTaskDetails(row.TaskName, out lastRunDate, out nextRunDate);
                    string status = string.Empty;
                    if (taskState != null)
                    {
                        string resObjStr = string.Empty;
                        // Disabled, Ready and Running map to resource keys, while Queued and
                        // Unknown use fixed English words. Any other state leaves Status empty.
                        if (taskState == TaskState.Disabled)
                            resObjStr = "StatusDisabled";
                        else if (taskState == TaskState.Queued)
                            status = "queued";
                        else if (taskState == TaskState.Ready)
                            resObjStr = "StatusReady";
                        else if (taskState == TaskState.Running)
                            resObjStr = "StatusRunning";
                        else if (taskState == TaskState.Unknown)
                            status = "unknown";
                        if (resObjStr != string.Empty)
                        {
                            object resObj = GetLocalResourceObject(resObjStr);
                            if (resObj != null)
                                status = resObj.ToString();
                        }
                    }

                    // The invariant culture with hh and tt gives a 12-hour clock, so a run at
                    // 14:05 prints as 02:05 PM after the day, month and four-digit year. A missing
                    // date gives an empty string.
                    string dateFormat = "dd/MM/yyyy hh:mm tt";
                    IFormatProvider iProvider = System.Globalization.CultureInfo.InvariantCulture;
                    string nextRunDateStr = nextRunDate.HasValue ? nextRunDate.Value.ToString(dateFormat, iProvider) : "";
                    string lastRunDateStr = lastRunDate.HasValue ? lastRunDate.Value.ToString(dateFormat, iProvider) : "";

                    dr["Summary"] = GenerateScheduleSummary(row);
                    dr["NextRunDate"] = nextRunDateStr;
                    dr["LastRunDate"] = lastRunDateStr;
                    dr["Status"] = status;
                    dr["Creator"] = row.UserName;
                    dr["IDSchedule"] = row.IDSchedule;
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            else
                return null;

        }

        /// <summary>
        /// Picks one of four resource format strings in this order: no end date, then weekday bits,
        /// then month-day index, and otherwise a plain start-to-end range. Every pattern gets the
        /// start time as the 12-hour hour in {0}, the minute in {1} and "am" or "pm" in {2},
        /// followed by the extra values of its case.
        /// </summary>
        private string GenerateScheduleSummary(ScheduleRow drSchedule)
        {
            int h12;
            bool am;

            DateTime dt = drSchedule.StartDate;
            int h24 = dt.Hour;

            Utils.ConvertHour24To12ForDisplay(h24, out h12, out am);

            // A schedule with no end date is summarised from its start alone, even when weekday or
            // month-day columns are also set.
            if (drSchedule.IsEndDateNull())
            {
                string str = string.Empty;
                object resObj = GetLocalResourceObject("DateFormatString1");
                if (resObj != null)
                    str = resObj.ToString();
                return string.Format(str, h12, drSchedule.StartDate.Minute, am ? "am" : "pm", drSchedule.StartDate);
            }
            else if (!drSchedule.IsWDaysNull())
            {
                // Weekdays
                StringBuilder strDays = new StringBuilder();
                // WDays stores the chosen days as bits, and BitsToListOfDays turns them into a
                // DaysOfTheWeek flag set.
                DaysOfTheWeek daysOfTheWeek = CManagerLPSchedules.BitsToListOfDays((int)drSchedule.WDays);

                string daySeparator = ", ";
                // Days are always listed Monday first, whatever order the flags have.
                DaysOfTheWeek[] daysOfTheWeeks = new DaysOfTheWeek[] 
                { 
                    DaysOfTheWeek.Monday, DaysOfTheWeek.Tuesday, DaysOfTheWeek.Wednesday, DaysOfTheWeek.Thursday,
                    DaysOfTheWeek.Friday, DaysOfTheWeek.Saturday, DaysOfTheWeek.Sunday
                };
                foreach (DaysOfTheWeek day in daysOfTheWeeks)
                {
                    if ((daysOfTheWeek & day) > 0)
                    {
                        strDays.Append(PrintShortDayOfWeek(day));
                        strDays.Append(daySeparator);
                    }
                }
                // Removes the separator left after the last day; for Monday and Friday the text
                // goes from the two short names with a trailing ", " to just the two joined by ",
                // ". At least one day must be set, or the builder is empty and Remove throws
                // ArgumentOutOfRangeException.
                strDays.Remove(strDays.Length - daySeparator.Length, daySeparator.Length);

                string str = string.Empty;
                object resObj = GetLocalResourceObject("DateFormatString2");
                if (resObj != null)
                    str = resObj.ToString();
                return string.Format(str, h12, drSchedule.StartDate.Minute, am ? "am" : "pm", strDays.ToString(), drSchedule.StartDate,
                    drSchedule.EndDate);
            }
            else if (!drSchedule.IsMDayIndexNull())
            {
                // Monthday
                string str = string.Empty;
                object resObj = GetLocalResourceObject("DateFormatString3");
                if (resObj != null)
                    str = resObj.ToString();
                // MDayIndex is zero-based, so 1 is added for display: index 0 appears as 1.
                return string.Format(str, h12, drSchedule.StartDate.Minute, am ? "am" : "pm", drSchedule.MDayIndex + 1, drSchedule.StartDate, drSchedule.EndDate);
            }
            else
            {
                // Normal
                string str = string.Empty;
                object resObj = GetLocalResourceObject("DateFormatString4");
                if (resObj != null)
                    str = resObj.ToString();
                // Here the start and end dates fill {3} and {4}; in the weekday case they come
                // after the day list, in {4} and {5}.
                return string.Format(str, h12, drSchedule.StartDate.Minute, am ? "am" : "pm", drSchedule.StartDate, drSchedule.EndDate);
            }
        }

        // This method assumes that day is a DaysOfTheWeek but not a combination of them
        private string PrintShortDayOfWeek(DaysOfTheWeek day)
        {
            string resStr = string.Empty;
            switch (day)
            {
                case DaysOfTheWeek.Monday:
                    resStr = "ShortMonday";
                    break;
                case DaysOfTheWeek.Tuesday:
                    resStr = "ShortTuesday";
                    break;
                case DaysOfTheWeek.Wednesday:
                    resStr = "ShortWednesday";
                    break;
                case DaysOfTheWeek.Thursday:
                    resStr = "ShortThursday";
                    break;
                case DaysOfTheWeek.Friday:
                    resStr = "ShortFriday";
                    break;
                case DaysOfTheWeek.Saturday:
                    resStr = "ShortSaturday";
                    break;
                // Any value other than Monday through Saturday, including a combined flag, falls
                // through to the Sunday resource.
                default:
                    resStr = "ShortSunday";
                    break;
            }

            // A missing resource gives an empty day name, and it is still followed by a separator
            // in the summary.
            string res = string.Empty;
            object resObj = GetLocalResourceObject(resStr);
            if (resObj != null)
                res = resObj.ToString();
            return res;
        }

        /// <summary>
        /// Returns null when no row is selected or the stored value is not an integer, and in that
        /// case Delete and Update do nothing.
        /// </summary>
        private int? GetSelectedIDSchedule()
        {
            string strIDSchedule = GridViewSchedule.GetSelectedRowIDValue;
            int idSchedule;
            if (strIDSchedule != null && int.TryParse(strIDSchedule, out idSchedule))
                return idSchedule;
            return null;
        }

        /// <summary>
        /// Records the cancel with the history manager, then goes back to the designer or, for the
        /// user-process host, to the LP details page; parameters.copy must have a value, or reading
        /// .Value throws InvalidOperationException.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                WebLogic.HistoryManager.OnCancelButtonClick();
                if (Page is LPScheduler)
                    Response.Redirect(LPDesigner.GetRedirectAddress(((LPScheduler)Page).Parameters));
                else
                {
                    LPSchedulerUserProcessParams parameters = ((LPSchedulerUserProcess)Page).Parameters;
                    Response.Redirect(LPDetails.GetRedirectAddress(parameters.lp, parameters.copy.Value));
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
        protected void ButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebinding reruns GetDataTable, which queries the Task Scheduler again for fresh
                // states and run times.
                MyDataBind();
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
        protected void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int? selectedIDSchedule = GetSelectedIDSchedule();
                if (selectedIDSchedule != null)
                {
                    // DeleteSchedule reports failure by returning a MyError instead of throwing. A
                    // non-null result is printed into the localized DeletingScheduleError pattern
                    // at {0}, and the grid is left unchanged.
                    MyError myerror = CManagerLPSchedules.DeleteSchedule(selectedIDSchedule.Value);
                    if (myerror != null)
                    {
                        string str = string.Empty;
                        object resObj = GetLocalResourceObject("DeletingScheduleError");
                        if (resObj != null)
                            str = resObj.ToString();
                        str = string.Format(str, myerror.Print());

                        WebUtils.Alert(str, "errorDeleting", ButtonDelete);
                    }
                    else
                    {
                        // Rebinds only after a successful delete, so the removed row disappears
                        // and the buttons are disabled if no rows are left.
                        MyDataBind();
                    }
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
        /// <summary>
        /// Opens the details page through the history manager without a schedule ID, passing the
        /// same host-specific parameters as Back.
        /// </summary>
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page is LPScheduler)
                    WebLogic.HistoryManager.Redirect(LPSchedulerDetails.GetRedirectAddress(((LPScheduler)Page).Parameters));
                else
                {
                    LPSchedulerUserProcessParams parameters = ((LPSchedulerUserProcess)Page).Parameters;
                    WebLogic.HistoryManager.Redirect(LPSchedulerDetailsUserProcess.GetRedirectAddress(parameters.lp, parameters.copy.Value));
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }
        /// <summary>
        /// Opens the details page for the selected schedule; the user-process overload takes the ID
        /// first and then lp and copy.
        /// </summary>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                int? selectedIDSchedule = GetSelectedIDSchedule();
                if (selectedIDSchedule != null)
                {
                    if (Page is LPScheduler)
                        WebLogic.HistoryManager.Redirect(LPSchedulerDetails.GetRedirectAddress(((LPScheduler)Page).Parameters,
                            selectedIDSchedule.Value));
                    else
                    {
                        LPSchedulerUserProcessParams parameters = ((LPSchedulerUserProcess)Page).Parameters;
                        WebLogic.HistoryManager.Redirect(LPSchedulerDetailsUserProcess.GetRedirectAddress(selectedIDSchedule.Value, parameters.lp,
                            parameters.copy.Value));
                    }
                }
            }
            catch (Exception error)
            {
                WebUtils.Alert(MyError.Print(error), "error", (Control)sender);
            }
        }

    }
}
