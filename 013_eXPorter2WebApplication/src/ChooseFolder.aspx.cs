/*
 * A page that hosts ChooseFolderCtrl and takes both its browser title and its menu title from that
 * control. It also builds the URL that opens the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
	public partial class ChooseFolder : eXPorter2Page<ChooseFolderParams>, ICustomIECompatibility
	{
		protected ChooseFolderCtrl ChooseFolder1;

		protected void Page_Load( object sender, EventArgs e )
		{
			this.SetTitle( this.ChooseFolder1.GetPageTitle() );
		}

		public static string GetRedirectAddress( SaveEPParams pars, int index, string folder )
		{
			// pars.Print() must already open the query string, because index and folder are
			// appended after it with "&".
			return String.Format( "~/designer/ChooseFolder.aspx{0}&index={1}&folder={2}", pars.Print(), index, folder );
		}

		public override string GetMenuTitle()
		{
			return this.ChooseFolder1.GetMenuTitle();
		}

		public string Get_X_UA_Compatible()
		{
			// Supplies the X-UA-Compatible value for ICustomIECompatibility.
			return "IE=edge";
		}
	}
}
