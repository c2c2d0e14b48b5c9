/*
 * User control that hosts a MaintainSchedulesCtrl on a MaintainSchedulesUserProcess page. When the
 * page has no parameters, it redirects to the LP list through HistoryManager and ends the
 * response. Its titles come from local resources.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSources;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class MaintainSchedulesUserProcessCtrl : eControl
	{
		protected MaintainSchedulesCtrl MaintainSchedulesCtrl1;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (Parameters == null)
			{
				HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
			}
		}

		private MaintainSchedulesUserProcessParams Parameters
		{
			get
			{
				// This is an InvalidCastException if the host page is not a
				// MaintainSchedulesUserProcess.
				return ((MaintainSchedulesUserProcess)Page).Parameters;
			}
		}

		public string GetMenuTitle()
		{
			string title = string.Empty;
			// The menu title is an empty string when the resource is missing; the page title is
			// returned unconverted and may be null.
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null)
			{
				title = o.ToString();
			}
			return title;
		}
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
