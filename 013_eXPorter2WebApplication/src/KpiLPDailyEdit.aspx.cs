/*
 * Page that creates or edits the daily schedule definition of a system LP. The parameters choose
 * between new and edit mode. The first load fills the hour, minute and AM/PM drop-downs and, when
 * editing, selects the stored values. Save converts the 12-hour selection to a 24-hour value and
 * requires at least one weekday. It then inserts a new LP with its ownership and definition, or
 * updates the existing definition and rescales dependent KPI targets when the number of days
 * changes. It can also make the definition the default in the settings row, commits, and creates
 * or updates the schedule before returning to the LP tab.
 */
using System;
using System.Linq;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic.kpiLP;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class KpiLPDailyEditParams : IGather
    {
        /// <summary>
        /// Stays null when the id is missing, blank or not an integer.
        /// </summary>
        public int? id = null;
        public bool addNew;
        public bool Gather()
        {
            string strTmp = WebUtils.Request("id");
            int tmpInt;
            if (strTmp != null && strTmp.Trim() != string.Empty &&
                int.TryParse(strTmp, out tmpInt))
            {
                id = tmpInt;
            }

            // Only the exact value "1" turns on add mode.
            addNew = (WebUtils.Request("new") == "1");

            // Gathering succeeds when either mode can be served: new=1 without an id passes, while
            // a request with neither fails.
            return (addNew || id.HasValue);
        }
    }
    public partial class KpiLPDailyEdit : eXPorter2Page<KpiLPDailyEditParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("KPI LPs");
            // Binding only on the first request lets postbacks keep the user's selections for the
            // save handler.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        public static string GetRedirectAddressJS()
        {
            // The format string has a {0} placeholder for the definition id and is relative to the
            // current folder, unlike the app-rooted address for a new item.
            return "KpiLPDailyEdit.aspx?id={0}";
        }
        public static string GetRedirectAddressNew()
        {
            return "~/admin/KpiLPDailyEdit.aspx?new=1";
        }

        public override string GetMenuTitle()
        {
            return "KPI LPs";
        }

        private void ShowError(string errorMsg)
        {
            pnlError.Visible = true;
            lblError.Text = errorMsg;
        }
        
        /// <summary>
        /// Any failure, including a missing row in edit mode, is shown in the error panel instead
        /// of escaping the page.
        /// </summary>
        private void MyDataBind()
        {
            try
            {
                lblTitleNew.Visible = Parameters.addNew;
                lblTitleEdit.Visible = !Parameters.addNew;

                // The drop-downs must be filled before MyDataBind(def) sets SelectedValue, because
                // a value can only be selected once its item exists.
                MyDataBindCommon();
                // In edit mode a successful Gather means id has a value, so id.Value is read
                // without a check.
                if (!Parameters.addNew)
                {
                    RepoBasic repo = new RepoBasic();
                    var def = repo.db.KpiLPDailyDefs
                        .Where(d => d.KpiLPDailyDefId == Parameters.id.Value)
                        .SingleOrDefault();

                    if (def == null)
                    {
                        throw new Exception("KPI LP not found");
                    }

                    MyDataBind(def);
                }
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }
        private void MyDataBindCommon()
        {
            // hours.
            // bind with a custom list
            int[] hours = {12, 1, 2,3,4,5,6,7,8,9,10,11};            

            // bind with a range
            int[] mins = new int[60];
            // Minutes 0 through 59, so each item's text equals its minute and SelectedValue parses
            // straight back to the number.
            for (int i = 0; i < 60; i++)
            {
                mins[i] = i;
            }

            // Hours are listed as 12 followed by 1 to 11, so index n means hour n and index 0
            // means 12. btnSave_Click relies on this order when it reads SelectedIndex.
            ddlHours.DataSource = hours;
            ddlHours.DataBind();

            ddlMin.DataSource = mins;
            ddlMin.DataBind();
        }
        private void MyDataBind(KpiLPDailyDef kpiLPDailyDef)
        {
            int min = kpiLPDailyDef.Minute;
            int hour24 = kpiLPDailyDef.Hour24;

            int hour;
            bool isAm;
            // The stored 24-hour value is split into a 12-hour number and an AM flag so it matches
            // the hour list text and the AM/PM list.
            eXPorter2Utils.Utils.ConvertHour24To12ForDisplay(hour24, out hour, out isAm);

            ddlHours.SelectedValue = hour.ToString();
            ddlMin.SelectedValue = min.ToString();
            // AM is taken as index 0 and PM as index 1, the same mapping btnSave_Click reads back.
            ddlAMPM.SelectedIndex = isAm ? 0 : 1;

            chkMonday.Checked = kpiLPDailyDef.Monday;
            chkTuesday.Checked = kpiLPDailyDef.Tuesday;
            chkWednesday.Checked = kpiLPDailyDef.Wednesday;
            chkThursday.Checked = kpiLPDailyDef.Thursday;
            chkFriday.Checked = kpiLPDailyDef.Friday;
            chkSaturday.Checked = kpiLPDailyDef.Saturday;
            chkSunday.Checked = kpiLPDailyDef.Sunday;
            

            // A definition already referenced by any settings row is treated as the default. Its
            // box is shown checked and locked, and btnSave_Click does not reassign it. Otherwise
            // the box keeps its unchecked, enabled state.
            bool isSetDefault = kpiLPDailyDef.Settings.Any();
            if (isSetDefault)
            {
                chkIsDefault.Checked = true;
                chkIsDefault.Enabled = false;
            }
        }

        private void GoBack()
        {
            // Returns to the system LP tab; with the default Response.Redirect overload the rest
            // of the request is ended.
            Response.Redirect(GlobalSettings.GetRedirectAddress(GlobalSettings.ETab.sysLP));                     
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }   
        }

        /// <summary>
        /// Validates the form, writes all changes through one repository, commits once, then syncs
        /// the schedule. Errors at any step are shown in the error panel.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool isAm = (ddlAMPM.SelectedIndex == 0);
                int hour12 = ddlHours.SelectedIndex; // index 0 --> 12; index 1 --> 1; ...

                // The index counts from 12 as 0, so 7 PM gives 7 + 12 = 19, 12 AM gives 0, and 12
                // PM gives 12.
                int hour24 = hour12 + (isAm ? 0 : 12);
                int min = int.Parse(ddlMin.SelectedValue);

                bool monday = chkMonday.Checked;
                bool tuesday = chkTuesday.Checked;
                bool wednesday = chkWednesday.Checked;
                bool thursday = chkThursday.Checked;
                bool friday = chkFriday.Checked;
                bool saturday = chkSaturday.Checked;
                bool sunday = chkSunday.Checked;
                bool isSetDefault = chkIsDefault.Checked;
                // With no day checked, the save stops before anything in the database is touched.
                if (!monday && !tuesday && !wednesday &&
                    !thursday && !friday && !saturday && !sunday)
                {
                    ShowError("Please select at least one day.");
                    return;
                }

                // One repository context holds the LP, ownership, definition, KPI target changes
                // and settings link, so repo.Save commits them together.
                RepoBasic repo = new RepoBasic();
                KpiLPDailyDef kpiLPDailyDef;
                if (Parameters.addNew)
                {
                    // The new LP gets a generated name built from the "sys_lp_daily_" prefix.
                    string lpName = KpiLPManager.GenNewLPName(repo, "sys_lp_daily_");

                    LP newLP = new LP
                    {
                        AllowModify = false,
                        CreatorName = eXPorter2Logic.Current.user.UserName,
                        DateCreated = DateTime.Now,
                        Description = "System LP run once a day",
                        IsSystemLP = true,
                        LPName = lpName
                    };

                    eXPorter2DataRepo.models.OwnershipLP ownership = new eXPorter2DataRepo.models.OwnershipLP
                    {
                        LP = newLP,
                        UserName = eXPorter2Logic.Current.user.UserName
                    };

                    kpiLPDailyDef = new KpiLPDailyDef
                    {
                        Hour24 = hour24,
                        Minute = min,
                        Monday = monday,
                        Tuesday = tuesday,
                        Wednesday = wednesday,
                        Thursday = thursday,
                        Friday = friday,
                        Saturday = saturday,
                        Sunday = sunday,
                        LP = newLP
                    };
                    repo.db.KpiLPDailyDefs.InsertOnSubmit(kpiLPDailyDef);
                }
                else
                {
                    // Same lookup as in MyDataBind; the row may have been removed since the page
                    // was shown.
                    kpiLPDailyDef = repo.db.KpiLPDailyDefs
                        .Where(d => d.KpiLPDailyDefId == Parameters.id.Value)
                        .SingleOrDefault();

                    if (kpiLPDailyDef == null)
                    {
                        throw new Exception("KPI LP not found");
                    }

                    // A definition that is already the default is not assigned again, whatever the
                    // checkbox says.
                    bool isSetDefault2 = kpiLPDailyDef.Settings.Any();
                    if (isSetDefault2)
                    {
                        isSetDefault = false;
                    }

                    // The old day count is taken before the fields are overwritten. Only a change
                    // in the count triggers recalculation: swapping Monday for Tuesday keeps the
                    // targets, while going from 5 to 7 days rescales them.
                    int oldCantDays = (kpiLPDailyDef.Monday ? 1 : 0) +
                            (kpiLPDailyDef.Tuesday ? 1 : 0) +
                            (kpiLPDailyDef.Wednesday ? 1 : 0) +
                            (kpiLPDailyDef.Thursday ? 1 : 0) +
                            (kpiLPDailyDef.Friday ? 1 : 0) +
                            (kpiLPDailyDef.Saturday ? 1 : 0) +
                            (kpiLPDailyDef.Sunday ? 1 : 0);
                    int newCantDays = (monday ? 1 : 0) +
                            (tuesday ? 1 : 0) +
                            (wednesday ? 1 : 0) +
                            (thursday ? 1 : 0) +
                            (friday ? 1 : 0) +
                            (saturday ? 1 : 0) +
                            (sunday ? 1 : 0);
                                
                    bool cantDaysChanged = (oldCantDays != newCantDays);

                    kpiLPDailyDef.Hour24 = hour24;
                    kpiLPDailyDef.Minute = min;
                    kpiLPDailyDef.Monday = monday;
                    kpiLPDailyDef.Tuesday = tuesday;
                    kpiLPDailyDef.Wednesday = wednesday;
                    kpiLPDailyDef.Thursday = thursday;
                    kpiLPDailyDef.Friday = friday;
                    kpiLPDailyDef.Saturday = saturday;
                    kpiLPDailyDef.Sunday = sunday;
                    if (cantDaysChanged)
                    {
                        // The recalculation runs once the entity has the new days, as
                        // RecalcKpiTargetValues counts days from the entity.
                        RecalcKpiTargetValues(kpiLPDailyDef, repo);
                    }
                }                
                

                // A new definition, or an existing one that is not yet the default, becomes the
                // default by pointing the first settings row at it. An empty settings table aborts
                // the save before anything is committed.
                if (isSetDefault)
                {
                    Setting settings = repo.db.Settings.FirstOrDefault();
                    
                    if (settings == null)
                    {
                        throw new Exception("Settings table is empty.");
                    }

                    settings.KpiLPDailyDef = kpiLPDailyDef;
                }

                // The schedule is synced only after the commit, so it works with the saved
                // definition. If it reports an error, the data stays saved and the page shows the
                // message instead of navigating away.
                repo.Save();

                string err = eXPorter2Logic.lp.CManagerLPSchedules.CreateUpdateSysLPScheduleDaily(kpiLPDailyDef);
                if (!string.IsNullOrEmpty(err))
                {
                    ShowError(err);
                }
                else
                {
                    GoBack();
                }
            }
            catch (Exception exc)
            {
                ShowError(exc.Message);
            }
        }

        /// <summary>
        /// Walks each EP reached through the LP's lines. For every KPI using that EP that has a
        /// target, it rescales the targets of the simple and advanced family members, using a
        /// multiplier from the EP's time period and the day count. Members with a fixed target are
        /// skipped. Changes are tracked by the given repository and committed by the caller's save.
        /// </summary>
        private void RecalcKpiTargetValues(KpiLPDailyDef kpiLPDailyDef, RepoBasic repoBasic)
        {
            // Counted from the entity, which by now holds the new day flags.
            int newCantDays = (kpiLPDailyDef.Monday ? 1 : 0) +
                            (kpiLPDailyDef.Tuesday ? 1 : 0) +
                            (kpiLPDailyDef.Wednesday ? 1 : 0) +
                            (kpiLPDailyDef.Thursday ? 1 : 0) +
                            (kpiLPDailyDef.Friday ? 1 : 0) +
                            (kpiLPDailyDef.Saturday ? 1 : 0) +
                            (kpiLPDailyDef.Sunday ? 1 : 0);

            // An EP appears once for each line that reaches it, so a shared EP is processed more
            // than once. The result is unchanged, because each target is recomputed from the base
            // target rather than from its current value.
            var eps = kpiLPDailyDef.LP.LPLines
                .Select(lpLine => lpLine.LPLineParamEP.Report.EP )
                .ToList();
            foreach (var ep in eps)
            {
                var epBasedKpis = ep.GetKpisUsingEP();
                foreach (var epBasedKpi in epBasedKpis)
                {
                    if (epBasedKpi.TargetValue.HasValue)
                    {
                        // SingleOrDefault expects at most one family member of each kind; when
                        // there is none, the variable is null and that member is skipped.
                        Kpi simpleKpi =
                            repoBasic.db.KpiOnKpis
                                .Where(d => d.FamilyEPBasedKpiId == epBasedKpi.KpiId && d.FamilySimpleAF == (int)ESimpleKpiAF.Simple)
                                .Select(d => d.Kpi)
                                .SingleOrDefault();

                        Kpi advancedKpi =
                            repoBasic.db.KpiOnKpis
                                .Where(d => d.FamilyEPBasedKpiId == epBasedKpi.KpiId && d.FamilySimpleAF == (int)ESimpleKpiAF.Advanced)
                                .Select(d => d.Kpi)
                                .SingleOrDefault();

                        ESimpleTimePeriod period = (ESimpleTimePeriod) ep.SimpleTimePeriod;

                        if (simpleKpi != null && !simpleKpi.TargetValueIsFixed)
                        {
                            int multipyBy = eXPorter2Logic.scorecards.ScorecardManager.GetTargetMultiplier(period, 
                                newCantDays, ESimpleKpiAF.Simple);
                            // For example, a base target of 10 with a multiplier of 5 sets the
                            // target to 50.
                            simpleKpi.TargetValue = epBasedKpi.TargetValue.Value*multipyBy;
                        }

                        if (advancedKpi != null && !advancedKpi.TargetValueIsFixed)
                        {
                            int multipyBy = eXPorter2Logic.scorecards.ScorecardManager.GetTargetMultiplier(period, 
                                newCantDays, ESimpleKpiAF.Advanced);
                            advancedKpi.TargetValue = epBasedKpi.TargetValue.Value*multipyBy;
                        }
                    }
                }
            }
        }
    }
}
