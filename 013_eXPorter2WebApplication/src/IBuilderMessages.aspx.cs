/*
 * Picks which message label to show from the "message" query-string value, covering authorization,
 * licence and standalone-exporter cases. Page_Load holds all of the logic. Each recognised value
 * sets Visible on exactly one label, and every other control is left as the markup declares it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication
{
	public class IBuilderMessages : eXPorter2Controls.ePage
	{
		/// <summary>
		/// phCSSJS, form1 and Panel1 are neither read nor changed by this class.
		/// </summary>
		protected System.Web.UI.WebControls.PlaceHolder phCSSJS;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		/// <summary>
		/// Shown for the message value "0" rather than for a named code.
		/// </summary>
		protected System.Web.UI.WebControls.Label LblStandaloneExporterMessage;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label LblNotAuthorizedUser;
		protected System.Web.UI.WebControls.Label LabelLicenseExpired;
		protected System.Web.UI.WebControls.Label LabelLicenseInvalid;
		protected System.Web.UI.WebControls.Label LabelLicenseWin2003HotFixRequired;
		protected System.Web.UI.WebControls.Label LabelLicenseNIC;
		protected System.Web.UI.WebControls.Label LabelLicenseBlank;
		protected System.Web.UI.WebControls.Label LabelLicenseDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseNonDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseDashDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseDashUsers;
		protected System.Web.UI.WebControls.Label LabelLicenseDrillDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseDrillUsers;
		protected System.Web.UI.WebControls.Label LabelLicenseKpiDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseKpiUsers;
		protected System.Web.UI.WebControls.Label LabelLicenseProDesigners;
		protected System.Web.UI.WebControls.Label LabelLicenseProUsers;
		/// <summary>
		/// No case in Page_Load refers to LabelLicenseEnter, so its visibility comes only from the
		/// markup.
		/// </summary>
		protected System.Web.UI.WebControls.Label LabelLicenseEnter;
		protected System.Web.UI.WebControls.Label LabelLicenseBuildVer;
		protected System.Web.UI.WebControls.Label LabelLicenseAccountsCount;
		protected System.Web.UI.WebControls.Label LabelLicenseDesignerAccountsCount;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Request.QueryString returns null when the key is absent. The check below then skips
			// the switch entirely and leaves every label as declared.
			string iMessage = Request.QueryString["message"];
			if (iMessage != null)
			{
				// The match is exact and case-sensitive, so "ExpiredLicense", or a value with
				// surrounding spaces, falls through to default. Each case breaks right after its
				// one assignment, so a request shows at most one extra label.
				switch(iMessage)
				{
					case "0":
						LblStandaloneExporterMessage.Visible = true;
						break;
					case "notAuthorized":
						LblNotAuthorizedUser.Visible = true;
						break;
					case "blankLicense":
						LabelLicenseBlank.Visible = true;
						break;
					case "expiredLicense":
						LabelLicenseExpired.Visible = true;
						break;
					case "invalidLicense":
						LabelLicenseInvalid.Visible = true;
						break;
					case "win2003HotFixRequired":
						LabelLicenseWin2003HotFixRequired.Visible = true;
						break;
					case "invalidNIC":
						LabelLicenseNIC.Visible = true;
						break;
					// Each "invalidNumberOf..." case below maps one role count to its own label.
					// For example, "invalidNumberOfKpiUsers" shows LabelLicenseKpiUsers.
					case "invalidNumberOfDesigners" :
						LabelLicenseDesigners.Visible = true;
						break;
					case "invalidNumberOfNonDesigners":
						LabelLicenseNonDesigners.Visible = true;
						break;
					case "invalidNumberOfDashDesigners":
						LabelLicenseDashDesigners.Visible = true;
						break;
					case "invalidNumberOfDashUsers":
						LabelLicenseDashUsers.Visible = true;
						break;
					case "invalidNumberOfDrillDesigners":
						LabelLicenseDrillDesigners.Visible = true;
						break;
					case "invalidNumberOfDrillUsers":
						LabelLicenseDrillUsers.Visible = true;
						break;
					case "invalidNumberOfKpiDesigners":
						LabelLicenseKpiDesigners.Visible = true;
						break;
					case "invalidNumberOfKpiUsers":
						LabelLicenseKpiUsers.Visible = true;
						break;
					case "invalidNumberOfProDesigners":
						LabelLicenseProDesigners.Visible = true;
						break;
					case "invalidNumberOfProUsers":
						LabelLicenseProUsers.Visible = true;
						break;
					case "invalidBuildVer":
						LabelLicenseBuildVer.Visible = true;
						break;
					case "invalidAccountsCount":
						LabelLicenseAccountsCount.Visible = true;
						break;
					case "invalidDesignerAccountsCount":
						LabelLicenseDesignerAccountsCount.Visible = true;
						break;
					// Unknown values are ignored silently: no label is made visible and no error
					// is raised.
					default: 
						break;					
				}
			}
		}
	}
}
