using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Principal;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
	public partial class DictionaryTableDeleteError : eXPorter2Page<DictionaryTableDeleteErrorParams>
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			this.SetTitle(DictionaryTableDeleteError1.GetPageTitle());
		}

		/// <summary>
		/// The page takes no query parameters, so the address is fixed.
		/// </summary>
		public static string GetRedirectAddress()
		{
			return "~/admin/DictionaryTableDeleteError.aspx";
		}
	}

	//this is not used, but we keep it because we need to have a TParams for the page...
	[Serializable]
	public class DictionaryTableDeleteErrorParams : IGather
	{
		public bool Gather()
		{
			return true;
		}
	}
}
