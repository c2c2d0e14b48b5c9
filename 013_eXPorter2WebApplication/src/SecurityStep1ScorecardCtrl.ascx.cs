/*
 * User control that wraps SecurityStep1Ctrl for scorecard security. It does nothing on load, and
 * it returns the fixed text "Scorecard Security" as both its menu title and page title instead of
 * reading resources.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2Logic;
using eXPorter2DataSources;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
	public partial class SecurityStep1ScorecardCtrl : eControl
	{
		protected SecurityStep1Ctrl SecurityStep1Ctrl1;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public string GetMenuTitle()
		{
			return "Scorecard Security";
		}
		public object GetPageTitle()
		{
			return "Scorecard Security";
		}
	}
}
