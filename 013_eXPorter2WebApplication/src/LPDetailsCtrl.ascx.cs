/*
 * Shows the stored details of one LP, found by the name in the hosting page's parameters among the
 * LPs listed for the current user, and lets the user run or schedule it. The copy-files checkbox
 * starts from the user's saved preference for that LP, then the URL value, then true. Running
 * writes the checkbox back as the new preference. A step grid is built only when requested. Basic
 * users do not see the step view, the checkbox or the schedule button.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Common;
using Resources;


namespace eXPorter2WebApplication
{
    public partial class LPDetailsCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the user is sent back to the LP list.
            if (this.Parameters == null)
                WebLogic.HistoryManager.Redirect(LPList.GetRedirectAddress(), true);

            // Binding only on the first GET keeps checkbox changes across postbacks.
            if (!IsPostBack)
            {
                this.MyDataBind();

                Page.SetFocus(this.ButtonRun);
            }
        }

        /// <summary>
        /// The cast with as yields null on any page other than LPDetails, and reading Parameters
        /// from it then throws NullReferenceException.
        /// </summary>
        private LPDetailsParams Parameters
        {
            get
            {
                return (this.Page as LPDetails).Parameters;
            }
        }

        /// <summary>
        /// Returns the first row of the user's LP list whose name equals lpName, or null. Quotes in
        /// the name are escaped so the name fits inside the quoted DataTable.Select filter.
        /// </summary>
        private dsViewLP.ViewLPListRow GetLPRow(string userName, string lpName)
        {
            dsViewLP.ViewLPListDataTable u = eXPorter2DataAccess.CManagerLP.GetLPList(userName);
            dsViewLP.ViewLPListRow[] urs = (dsViewLP.ViewLPListRow[])u.Select(string.Format("{0}='{1}'", u.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(lpName)));
            if (urs.Length > 0)
                return urs[0];

            return null;
        }

        private void MyDataBind()
        {
            dsViewLP.ViewLPListRow row = this.GetLPRow(Current.user.UserName, this.Parameters.lp);

            if (row != null)
            {
                this.LabelName.Text = row.LPName;

                if (!row.IsLPTypeNameNull())
                    this.LabelLPType.Text = row.LPTypeName;
                if (!row.IsDescriptionNull())
                    this.LabelDescription.Text = row.Description;
                if (!row.IsOwnerNull())
                    this.LabelOwner.Text = row.Owner;
                // Invariant culture with hh and tt gives a 12-hour clock with an AM or PM suffix,
                // whatever the server culture is.
                this.LabelDateCreated.Text = row.DateCreated.ToString("dd/MM/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);

                if (Current.user.IsBasic)
                {
                    LinkButtonAdvancedView.Visible = false;
                    CheckBoxCopyFiles.Visible = false;
                    ButtonSchedule.Visible = false;
                }

                // The saved preference wins, then the copy URL parameter, then true.
                bool? copy = WantToCopyFiles(Current.user.UserName, row.LPName);
                if (copy != null)
                    this.CheckBoxCopyFiles.Checked = copy.Value;
                else
                {
                    if (this.Parameters.copy != null)
                        this.CheckBoxCopyFiles.Checked = this.Parameters.copy.Value;
                    else
                        this.CheckBoxCopyFiles.Checked = true;
                }
            }
            else
            {
                // An LP missing from the current user's list sends the user to the LP list instead
                // of showing details.
                WebLogic.HistoryManager.Redirect(LPList.GetRedirectAddress());
            }
        }

        /// <summary>
        /// Builds a four-column table from the LP's lines. StepNumber is the zero-based line index
        /// plus one.
        /// </summary>
        private void MyDataBindSteps()
        {
            LPLineSet set = LPLineSet.Create(this.Parameters.lp, false);
            DataTable dt = new DataTable();

            dt.Columns.Add("StepNumber", typeof(int));
            dt.Columns.Add("StepName");
            dt.Columns.Add("StepType");
            dt.Columns.Add("Time");

            bool column3hasTime = false;
            for (int k = 0; k < set.Count; ++k)
            {
                LPLine lline = set.GetLine(k);

                DataRow dr = dt.NewRow();
                dr["StepNumber"] = lline.LPLineIndex + 1;
                dr["StepName"] = lline.LPLineName;
                dr["StepType"] = lline.LPLineType;

                // Only wait-for and wait-until lines fill Time. Wait-for shows its seconds.
                // Wait-until pads each part to two digits, so hour 9, minute 5, second 0 with am
                // set gives 09:05:00 AM.
                LPLineProcControlWaitFor lWaitFor = lline as LPLineProcControlWaitFor;
                if (lWaitFor != null)
                {
                    dr["Time"] = lWaitFor.seconds.ToString();
                    column3hasTime = true;
                }
                else
                {
                    LPLineProcControlWaitUntil lWaitUntil = lline as LPLineProcControlWaitUntil;           
                    if (lWaitUntil != null)
                    {
                        dr["Time"] = string.Format("{0:0#}:{1:0#}:{2:0#} {3}", lWaitUntil.hour, lWaitUntil.minute, lWaitUntil.second, lWaitUntil.am ? "AM" : "PM");
                        column3hasTime = true;
                    }
                }

                dt.Rows.Add(dr);
            }

            // Grid column index 3 is hidden when no line produced a time value.
            if (!column3hasTime)
                this.GridViewSteps.Columns[3].Visible = false;

            this.GridViewSteps.DataSource = dt;
            this.GridViewSteps.DataBind();
        }

        /// <summary>
        /// Returns the copy flag of the first stored preference row for this user and LP, or null
        /// when there is none. The adapter is disposed in both cases.
        /// </summary>
        private static bool? WantToCopyFiles(string userName, string lpName)
        {
            using (eXPorter2DataSets.ds1TableAdapters.UserLPPreferencesTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserLPPreferencesTableAdapter>())
            {
                ds1.UserLPPreferencesDataTable t = ta.GetData(userName, lpName);
                if (t.Count > 0)
                    return t[0].copy;
            }

            return null;
        }

        /// <summary>
        /// Overwrites the user's stored preference with the checkbox value, but only while the LP
        /// is still in the user's list.
        /// </summary>
        private void SaveSetting()
        {
            dsViewLP.ViewLPListRow row = this.GetLPRow(Current.user.UserName, this.Parameters.lp);

            if (row != null)
            {
                string userName = Current.user.UserName;
                string lpName = row.LPName;
                bool copy = this.CheckBoxCopyFiles.Checked;

                using (eXPorter2DataSets.ds1TableAdapters.UserLPPreferencesTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserLPPreferencesTableAdapter>())
                {
                    ta.OverwriteQuery(userName, lpName, copy);
                }
            }
        }

        protected void ButtonSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                // The checkbox value is passed as shown, whether visible or not, and is not saved
                // as a preference.
                bool copy = this.CheckBoxCopyFiles.Checked;

                WebLogic.HistoryManager.Redirect(LPSchedulerUserProcess.GetRedirectAddress(this.Parameters.lp, copy));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void ButtonRun_Click(object sender, EventArgs e)
        {
            try
            {
                // A hidden checkbox, as for basic users, always sends copy as true.
                bool copy = this.CheckBoxCopyFiles.Visible ? this.CheckBoxCopyFiles.Checked : true;

                // Saving before the redirect means the next visit to this LP starts from this
                // choice.
                this.SaveSetting();

                WebLogic.HistoryManager.Redirect(RuntimeVariablesUserProcess.GetRedirectAddress_LP(this.Parameters.lp, copy));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                WebLogic.HistoryManager.OnCancelButtonClick();
                Response.Redirect(LPList.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonAdvancedView_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips the step panel. The steps are rebuilt from the LP only when the
                // panel becomes visible.
                this.PanelSteps.Visible = !this.PanelSteps.Visible;
                this.LinkButtonAdvancedView.Text = this.PanelSteps.Visible ? WebResources.SimpleView : WebResources.AdvancedView;
                if (this.PanelSteps.Visible)
                    this.MyDataBindSteps();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Returns an empty string when the local resource MenuTitle is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;

            object res = this.GetLocalResourceObject("MenuTitle");
            if (res != null)
                title = res.ToString();

            return title;
        }

        /// <summary>
        /// Unlike GetMenuTitle, this returns the raw resource object, which may be null.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
