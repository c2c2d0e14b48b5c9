/*
 * User control for the schedule-maintenance page: it redirects to the designer when the host page
 * has no parameters, and it serves titles from its local resources.
 */
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

using System;

namespace eXPorter2WebApplication
{

public class MaintainSchedulesCtrl : eXPorter2Controls.eControl
{
	protected global::eXPorter2WebApplication.controls.MaintainSchedulesCtrl MaintainSchedulesCtrl1;

	/// <summary>
	/// P a g e    Load event handler 
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		//Page parameters control
		if (Parameters == null)
			HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);

	}


	/// <summary>
	/// Page parameters
	/// </summary>
	private MaintainSchedulesParams Parameters
	{
		get
		{
			return (Page as MaintainSchedules).Parameters;
		}
	}

	/// <summary>
	/// Falls back to an empty string when the MenuTitle resource is missing, whereas GetPageTitle
	/// returns the raw resource object.
	/// </summary>
	public string GetMenuTitle()
	{
		string text = string.Empty;
		object resource = GetLocalResourceObject("MenuTitle");
		if (resource != null)
			text = resource.ToString();
		return text;
	}

	public object GetPageTitle()
	{
		return GetLocalResourceObject("PageTitle");
	}
}

}
