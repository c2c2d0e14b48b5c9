/*
 * Code-behind for a user control that only exposes a grid table and a pager element; Page_Load
 * does no server-side work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Controls;

namespace eXPorter2WebApplication {
	public class ProposeRelationsAltGrid : eXPorter2Controls.eControl {
		protected System.Web.UI.HtmlControls.HtmlTable grid;
		protected System.Web.UI.HtmlControls.HtmlGenericControl pager;

		protected void Page_Load(object sender, EventArgs e) {
		}
	}
}
