/*
 * Admin page for creating or editing a monthly KPI LP schedule, made of hour, minute and day of
 * month, and optionally making it the system default. Loading binds the hour and minute lists and,
 * in edit mode, selects the stored values. Saving converts the 12-hour choice back to a 24-hour
 * value. New definitions also get a newly named system LP. Saving can point the Settings row at
 * the definition, and it commits before creating or updating the task-scheduler entry. Errors at
 * any step are shown in the error panel instead of leaving the page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.kpiLP;
using eXPorter2Logic.lp;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class KpiLPMonthlyEdit : eXPorter2Page<KpiLPMonthlyEditParams>
    {
        protected Label lblTitleNew;
        protected Label lblTitleEdit;
        protected Label lbl1;
        protected bDropDownList ddlHours;
        protected bDropDownList ddlMin;
        protected bDropDownList ddlAMPM;
        protected Label lbl2;
        protected bDropDownList ddlDayOfMonth;
        protected CheckBox chkIsDefault;
        protected Button btnBack;
        protected Button btnSave;
        protected Panel pnlError;
        protected Label lblError;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("KPI LPs");

            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Returns a format string whose {0} is meant to be filled with a definition id.
        /// </summary>
        public static string GetRedirectAddressJS()
        {
            return "KpiLPMonthlyEdit.aspx?id={0}";
        }

        public static string GetRedirectAddressNew()
        {
            string redirect = "~/admin/KpiLPMonthlyEdit.aspx?new=1";
            return redirect;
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
        /// Parameters.addNew picks the title. In edit mode Parameters.id must identify an existing
        /// definition; otherwise the message shows in the error panel.
        /// </summary>
        private void MyDataBind()
        {
            try
            {
                lblTitleNew.Visible = Parameters.addNew;
                lblTitleEdit.Visible = !Parameters.addNew;

                MyDataBindCommon();

                if (!Parameters.addNew)
                {
                    RepoBasic repo = new RepoBasic();

                    KpiLPMonthlyDef report = repo.db.KpiLPMonthlyDefs.Where(d => d.KpiLPMonthlyDefId == Parameters.id.Value).SingleOrDefault();
                    if (report == null)
                        throw new Exception("KPI LP not found");
                    MyDataBind(report);
                }

            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void MyDataBindCommon()
        {
            // Hour of day
            int[] hdataSource = new int[] { 12, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            ddlHours.DataSource = hdataSource;
            ddlHours.DataBind();

            // Minute of hour
            int[] mdataSource = new int[60];
            for (int i = 0; i < 60; i++)
                mdataSource[i] = i;

            ddlMin.DataSource = mdataSource;
            ddlMin.DataBind();
        }

        private void MyDataBind(KpiLPMonthlyDef kpiLPMonthlyDef)
        {
            int min = kpiLPMonthlyDef.Minute;
            int h24 = kpiLPMonthlyDef.Hour24;

            int h12;
            bool isam;
            // The stored 24-hour value is split into a 12-hour value and an AM flag; AM is list
            // index 0 and PM index 1.
            Utils.ConvertHour24To12ForDisplay(h24, out h12, out isam);

            ddlHours.SelectedValue = h12.ToString();
            ddlMin.SelectedValue = min.ToString();
            ddlAMPM.SelectedIndex = isam ? 0 : 1;

            ddlDayOfMonth.SelectedValue = kpiLPMonthlyDef.DayOfMonth.ToString();

            // A definition already referenced by a Settings row is shown as default and locked,
            // since the checkbox can't take that status away.
            bool isDefault = kpiLPMonthlyDef.Settings.Any();
            if (isDefault)
            {
                chkIsDefault.Checked = true;
                chkIsDefault.Enabled = false;
            }
        }

        private void GoBack()
        {
            Response.Redirect(GlobalSettings.GetRedirectAddress(GlobalSettings.ETab.sysLP));
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool isam = ddlAMPM.SelectedIndex == 0;
                // SelectedIndex is used instead of the displayed value. For example, "12" at index
                // 0 gives 0 for AM (midnight) and 12 for PM, and "5" at index 5 gives 5 or 17.
                int h12 = ddlHours.SelectedIndex;
                int h24 = h12 + (isam ? 0 : 12);

                int min = Int32.Parse(ddlMin.SelectedValue);
                int dom = Int32.Parse(ddlDayOfMonth.SelectedValue);

                bool isDefault = chkIsDefault.Checked;

                RepoBasic repo = new RepoBasic();

                KpiLPMonthlyDef kpiLPMonthlyDef;

                if (Parameters.addNew)
                {
                    // New system LPs get a generated name with the "sys_lp_monthly_" prefix.
                    string newLPName = KpiLPManager.GenNewLPName(repo, "sys_lp_monthly_");

                    LP lp = new LP()
                    {
                        AllowModify = false,
                        CreatorName = Current.user.UserName,
                        DateCreated = DateTime.Now,
                        Description = "System LP run once a week",
                        IsSystemLP = true,
                        LPName = newLPName
                    };

                    // The ownership object is linked to the LP through its LP property and is not
                    // inserted separately here.
                    eXPorter2DataRepo.models.OwnershipLP os = new eXPorter2DataRepo.models.OwnershipLP()
                    {
                        LP = lp,
                        UserName = Current.user.UserName
                    };

                    kpiLPMonthlyDef = new KpiLPMonthlyDef()
                    {
                        Hour24 = h24,
                        Minute = min,
                        LP = lp,
                        DayOfMonth = dom,
                    };
                    repo.db.KpiLPMonthlyDefs.InsertOnSubmit(kpiLPMonthlyDef);
                }
                else
                {
                    kpiLPMonthlyDef = repo.db.KpiLPMonthlyDefs.Where(d => d.KpiLPMonthlyDefId == Parameters.id.Value).SingleOrDefault();
                    if (kpiLPMonthlyDef == null)
                        throw new Exception("KPI LP not found");

                    // A definition that is already the default needs no reassignment, so the
                    // checkbox is ignored for it.
                    bool disableDefault = kpiLPMonthlyDef.Settings.Any();
                    if (disableDefault)
                    {
                        isDefault = false;
                    }

                    kpiLPMonthlyDef.Hour24 = h24;
                    kpiLPMonthlyDef.Minute = min;
                    kpiLPMonthlyDef.DayOfMonth = dom;
                }

                if (isDefault)
                {
                    // The default is stored on the first Settings row. An empty Settings table
                    // aborts the save before anything is committed.
                    Setting setting = repo.db.Settings.FirstOrDefault();
                    if (setting == null)
                        throw new Exception("Settings table is empty.");

                    setting.KpiLPMonthlyDef = kpiLPMonthlyDef;
                }

                // Committed before the schedule call, so the scheduler works from the saved
                // definition.
                repo.Save();

                // TaskScheduler
                string retError = CManagerLPSchedules.CreateUpdateSysLPScheduleMonthly(kpiLPMonthlyDef);
                // A scheduler error keeps the user on the page with the message, but the database
                // changes are already saved.
                if (!string.IsNullOrEmpty(retError))
                {
                    ShowError(retError);
                    return;
                }

                // back
                GoBack();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
