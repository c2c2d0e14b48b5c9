/*
 * Code-behind for a grid control. Its Page_Load does nothing, so the grid table and pager come
 * only from the markup.
 */
using System;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication {
	public partial class EPFileCopyVarGrid : eControl {
		protected void Page_Load(object sender, EventArgs e) {

		}
	}
}
