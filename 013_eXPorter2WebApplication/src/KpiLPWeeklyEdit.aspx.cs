/*
 * Admin page that creates or edits a weekly KPI LP schedule definition. The parameters choose the
 * mode from the query string: new=1 for creation or a numeric id for editing, and Gather fails if
 * neither is present. On first load the page fills the hour and minute lists and, in edit mode,
 * shows the stored time in 12-hour form. On save the page converts that time back to 24-hour form
 * and inserts or updates the definition. It can also make the definition the default in the
 * Settings table, then saves and builds the matching schedule. Errors from any step go to the
 * error panel instead of redirecting.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

//don't remove eXPorter2Controls, eXPorter2Utils
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.kpiLP;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using Flan;
using eXPorter2Logic.lp;
using eXPorter2Configuration;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
	public class KpiLPWeeklyEditParams : IGather
	{
		public int? id = null;
		public bool addNew;
		public bool Gather()
		{
			string tmp = WebUtils.Request("id");
			int val;
			if (tmp != null && tmp.Trim() != string.Empty && int.TryParse(tmp, out val))
			{
				id = val;
			}
			addNew = WebUtils.Request("new") == "1";
			// A request with both new=1 and an id is accepted, and addNew then decides the mode
			// everywhere in the page.
			return addNew || id != null;
		}
	}
	public partial class KpiLPWeeklyEdit : eXPorter2Page<KpiLPWeeklyEditParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			SetTitle("KPI LPs");
			// Binding only on the first load keeps the user's choices across postbacks.
			if (!IsPostBack)
			{
				MyDataBind();
			}
		}
		public static string GetRedirectAddressJS()
		{
			return "KpiLPWeeklyEdit.aspx?id={0}";
		}
		public static string GetRedirectAddressNew()
		{
			return "~/admin/KpiLPWeeklyEdit.aspx?new=1";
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
					KpiLPWeeklyDef kpiLPWeeklyDef = repo.db.KpiLPWeeklyDefs.Where(d => d.KpiLPWeeklyDefId == Parameters.id.Value).SingleOrDefault();
					if (kpiLPWeeklyDef == null)
					{
						throw new Exception("KPI LP not found");
					}
					MyDataBind(kpiLPWeeklyDef);
				}
			}
			catch (Exception exception)
			{
				ShowError(exception.Message);
			}
		}
		private void MyDataBindCommon()
		{
			// 12 is listed first so that a list position equals the hour modulo 12; btnSave_Click
			// relies on this when it uses SelectedIndex as the hour.
			int[] arrHours = 
			{
				12, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11
			};

			int[] arrMinutes = new int[60];
			for (int i = 0; i < 60; i++)
			{
				arrMinutes[i] = i;
			}

			ddlHours.DataSource = arrHours;
			ddlHours.DataBind();
			ddlMin.DataSource = arrMinutes;
			ddlMin.DataBind();


		}
		private void MyDataBind(KpiLPWeeklyDef kpiLPWeeklyDef)
		{
			int min = kpiLPWeeklyDef.Minute;
			int hour24 = kpiLPWeeklyDef.Hour24;
			int hour;
			bool am;
			Utils.ConvertHour24To12ForDisplay(hour24, out hour, out am);
			ddlHours.SelectedValue = hour.ToString();
			ddlMin.SelectedValue = min.ToString();
			// The AM/PM list is read by position: index 0 means AM, any other index means PM.
			ddlAMPM.SelectedIndex = am ? 0 : 1;

			ddlDayOfWeek.SelectedValue = kpiLPWeeklyDef.DayOfWeek.ToString();
			// A definition already referenced by a Settings row is the default, so the checkbox is
			// shown checked and locked.
			bool hasSetting = kpiLPWeeklyDef.Settings.Any();
			if (hasSetting)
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
			catch (Exception exception)
			{
				ShowError(exception.Message);
			}
		}
		protected void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				bool am = ddlAMPM.SelectedIndex == 0;
				// Example: "12" PM is index 0, giving 12; "3" PM gives 3 + 12 = 15; "12" AM gives
				// 0 (midnight).
				int hour = ddlHours.SelectedIndex;
				int hour24 = hour + (am ? 0 : 12);

				int min = int.Parse(ddlMin.SelectedValue);
				int dayOfWeek = int.Parse(ddlDayOfWeek.SelectedValue);
				bool becomeDefault = chkIsDefault.Checked;

				RepoBasic repo = new RepoBasic();
				KpiLPWeeklyDef kpiLPWeeklyDef;
				if (Parameters.addNew)
				{
					string lpName = KpiLPManager.GenNewLPName(repo, "sys_lp_weekly_");
					
					LP lp = new LP
						{
							AllowModify = false,
							CreatorName = Current.user.UserName,
							DateCreated = DateTime.Now,
							Description = "System LP run once a week",
							IsSystemLP = true,
							LPName = lpName
						};

					new eXPorter2DataRepo.models.OwnershipLP { LP = lp, UserName = Current.user.UserName };

					// The definition is linked to the new LP through its LP property; only the
					// definition is queued for insertion below.
					kpiLPWeeklyDef = new KpiLPWeeklyDef
						{
							Hour24 = hour24,
							Minute = min,
							LP = lp,
							DayOfWeek = dayOfWeek
						};

					repo.db.KpiLPWeeklyDefs.InsertOnSubmit(kpiLPWeeklyDef);
				}
				else
				{
					kpiLPWeeklyDef = repo.db.KpiLPWeeklyDefs.Where(d => d.KpiLPWeeklyDefId == Parameters.id.Value).SingleOrDefault();
					if (kpiLPWeeklyDef == null)
					{
						throw new Exception("KPI LP not found");
					}
					//can not uncheck field IsDefault if it is already default
					bool hasSetting = kpiLPWeeklyDef.Settings.Any();
					// When it is already the default, the Settings row is left as it is rather
					// than reassigned.
					if (hasSetting)
					{
						becomeDefault = false;
					}
					kpiLPWeeklyDef.Hour24 = hour24;
					kpiLPWeeklyDef.Minute = min;
					kpiLPWeeklyDef.DayOfWeek = dayOfWeek;
				}

				if (becomeDefault)
				{
					// Only the first Settings row is updated; an empty table aborts the save
					// before anything is written.
					var setting = repo.db.Settings.FirstOrDefault();
					if (setting == null)
					{
						throw new Exception("Settings table is empty.");
					}
					setting.KpiLPWeeklyDef = kpiLPWeeklyDef;
				}

				// The save comes first, so a new definition has been written before the schedule
				// is created from it.
				repo.Save();

				string error = CManagerLPSchedules.CreateUpdateSysLPScheduleWeekly(kpiLPWeeklyDef);

				// A non-empty result means the schedule step failed after the definition was
				// already saved; the page stays open to show the message.
				if (!string.IsNullOrEmpty(error))
				{
					ShowError(error);
					return;
				}

				GoBack();
			}
			catch (Exception exception)
			{
				ShowError(exception.Message);
			}
		}
	}
}
