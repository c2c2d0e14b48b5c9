/*
 * A page that only sets its browser title and its menu title from its local resources PageTitle
 * and MenuTitle.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;

using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class _DashboardPattern : eXPorter2Page<_DashboardPatternParams>
	{
		protected void Page_Load( object sender, EventArgs e )
		{
			this.SetTitle( this.GetLocalResourceObject( "PageTitle" ) );
		}

		public override string GetMenuTitle()
		{
			// Falls back to an empty string when the MenuTitle resource is missing, so callers
			// never receive null.
			string titleFromRes = string.Empty;
			object objTitleFromRes = this.GetLocalResourceObject( "MenuTitle" );
			if( ( objTitleFromRes != null ) )
			{
				titleFromRes = objTitleFromRes.ToString();
			}
			return titleFromRes;
		}
	}
}
