/*
 * Thin page that takes its title and menu title from the embedded DefaultDict1 control;
 * GetRedirectAddress appends the printed designer parameters to its URL.
 */
using System;

namespace eXPorter2WebApplication
{
	public partial class DefaultDict : eXPorter2Page<DefaultDictParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			SetTitle(DefaultDict1.GetPageTitle());
		}

		public static string GetRedirectAddress(EPDesignerParams pars)
		{
			return string.Format("~/designer/DefaultDict.aspx{0}",
				pars.Print());
		}

		public override string GetMenuTitle()
		{
			return DefaultDict1.GetMenuTitle();
		}
	}
}
