/*
 * Code-behind for the security dictionary-group page. Its title and menu title come from the
 * embedded SecurityDictGroup1 control. SecurityDictGroupParams is an empty subclass of
 * SecurityStep1DictParams, so the page receives the same parameters as that step.
 */
using System;
using Flan.Controls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
	public class SecurityDictGroup : eXPorter2Page<SecurityDictGroupParams>
	{
		#region CONTROLS

		protected SecurityDictGroupCtrl SecurityDictGroup1;

		#endregion

		#region EVENTS

		#region Page Load

		protected void Page_Load(object sender, EventArgs e)
		{
			SetTitle(this.SecurityDictGroup1.GetPageTitle());
		}

		#endregion

		#endregion

		#region METHODS

		/// <summary>
		/// Takes the base SecurityStep1DictParams, so any subclass instance can be passed, and
		/// appends its Print() output to the page path.
		/// </summary>
		public static string GetRedirectAddress(SecurityStep1DictParams pars)
		{
			return "~/admin/SecurityDictGroup.aspx" + pars.Print();
		}
		public override string GetMenuTitle()
		{
			return SecurityDictGroup1.GetMenuTitle();
		}
		#endregion
	}

	public class SecurityDictGroupParams : SecurityStep1DictParams
	{}
}
