/*
 * Builds a ten-row table that compares, for each user category, how many users exist with how many
 * the installed licence allows, and binds it to the limits grid. MyDataBind creates the rows
 * first. It then fills the Licensed column only from a licence that checks out as usable, and
 * fills the Existing column in every case from the licence manager's user tally. The same licence
 * also decides whether the client-name and build-version panels are shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
	public partial class LicenceLimitations : eXPorter2Controls.eControl
	{

		protected void Page_Load(object sender, EventArgs e)
		{

		}

		public void MyDataBind()
		{
			// Rows are added in a fixed order that must match both the order of the ten out
			// parameters of GatherExistingUsers and the licence counts assigned below; reordering
			// one without the others puts numbers on the wrong category.
			DataTable dt = new DataTable();

			dt.Columns.Add("UserType");

			dt.Columns.Add("Existing", typeof(int));
			dt.Columns.Add("Licensed", typeof(int));

			// 1 designers
			DataRow dr1 = dt.NewRow();
			dr1["UserType"] = "Designers";
			dt.Rows.Add(dr1);

			// 2 non-designers
			DataRow dr2 = dt.NewRow();
			dr2["UserType"] = "Non-designers";
			dt.Rows.Add(dr2);

			// 3 dash designers
			DataRow dr3 = dt.NewRow();
			dr3["UserType"] = "Dashboard designers";
			dt.Rows.Add(dr3);

			// 4 dash users
			DataRow dr4 = dt.NewRow();
			dr4["UserType"] = "Dashboard users";
			dt.Rows.Add(dr4);

			// 5 drill designers
			DataRow dr5 = dt.NewRow();
			dr5["UserType"] = "Drilldown designers";
			dt.Rows.Add(dr5);

			// 6 drill users
			DataRow dr6 = dt.NewRow();
			dr6["UserType"] = "Drilldown users";
			dt.Rows.Add(dr6);

			// 7 kpi designers
			DataRow dr7 = dt.NewRow();
            dr7["UserType"] = "KPI designers";
			dt.Rows.Add(dr7);

			// 8 kpi users
			DataRow dr8 = dt.NewRow();
            dr8["UserType"] = "KPI users";
			dt.Rows.Add(dr8);

			// 9 pro designers
			DataRow dr9 = dt.NewRow();
            dr9["UserType"] = "Professional designers";
			dt.Rows.Add(dr9);

			// 10 pro users
			DataRow dr10 = dt.NewRow();
            dr10["UserType"] = "Professional users";
			dt.Rows.Add(dr10);


			// get licence info
			eXPorter2Logic.LicenseManager licenceManager = new eXPorter2Logic.LicenseManager();
			string serial = licenceManager.GetLicenseKey();

			int? numDays;
            eXPorter2Logic.CLicense license;
            eXPorter2Common.ELicenseStatus licenceState;

			// If there is no stored key, or the check reports Invalid, NotFound or Expired, or it
			// returns no licence, the Licensed cells stay DBNull and both panels keep their markup
			// visibility.
			if (!string.IsNullOrEmpty(serial))
			{
				licenceState = licenceManager.CheckLic(serial, out numDays, out license);
                if (licenceState != eXPorter2Common.ELicenseStatus.Invalid && licenceState != eXPorter2Common.ELicenseStatus.NotFound && licenceState != eXPorter2Common.ELicenseStatus.Expired && license != null)
				{
					// licensed info
					dr1["Licensed"] = license.designersCount;
					dr2["Licensed"] = license.nonDesignersCount;
					dr3["Licensed"] = license.dashDesignersCount;
					dr4["Licensed"] = license.dashUsersCount;
					dr5["Licensed"] = license.drillDesignersCount;
					dr6["Licensed"] = license.drillUsersCount;
					dr7["Licensed"] = license.kpiDesignersCount;
					dr8["Licensed"] = license.kpiUsersCount;
					dr9["Licensed"] = license.proDesignersCount;
					dr10["Licensed"] = license.proUsersCount;

					// client info
					if (!string.IsNullOrEmpty(license.clientName))
					{
						this.pnlClientName.Visible = true;
						this.lblClientName.Text = license.clientName;
					}

					// maintenance and buildver info
					if (license.onMaintenance == false && !string.IsNullOrEmpty(license.buildVer))
					{
						this.pnlBuildVer.Visible = true;
						this.lblBuildVer.Text = license.buildVer;
					}
				}
			}

			// existing info
			int existing1 = 0, existing2 = 0, existing3 = 0, existing4 = 0, existing5 = 0, existing6 = 0, existing7 = 0, existing8 = 0, existing9 = 0, existing10 = 0;
            // Existing counts are gathered even when no licence is present, so the grid always
            // shows current usage.
            licenceManager.GatherExistingUsers(out existing1, out existing2, out existing3, out existing4, out existing5, out existing6, out existing7, out existing8, out existing9, out existing10);

			dr1["Existing"] = existing1;
			dr2["Existing"] = existing2;
			dr3["Existing"] = existing3;
			dr4["Existing"] = existing4;
			dr5["Existing"] = existing5;
			dr6["Existing"] = existing6;
			dr7["Existing"] = existing7;
			dr8["Existing"] = existing8;
			dr9["Existing"] = existing9;
			dr10["Existing"] = existing10;

			this.GridViewLimits.DataSource = dt;
			this.GridViewLimits.DataBind();
		}

	}
}
