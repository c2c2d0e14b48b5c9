/*
 * Grid control whose checkbox state is held in two hidden fields. FetchData parses them on
 * postback into an all-selected flag and a per-row dictionary, which pages pass into their
 * selection filters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
	public class ProposeTablesGrid : eXPorter2Controls.eControl {
		protected System.Web.UI.HtmlControls.HtmlTable grid;
		protected System.Web.UI.HtmlControls.HtmlGenericControl pager;
		protected System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
		protected System.Web.UI.WebControls.HiddenField hfAllSelected;

		protected void Page_Load(object sender, EventArgs e) {
		}

		public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo) {
			string jqGridAllSelected = hfAllSelected.Value;
			string jqGridRowSelectionInfo = hfRowSelectionInfo.Value;
			// Both values are read as posted, and parsing is left entirely to JqGridHelper.
			JqGridHelper.JqGrid_Chk_Parse(jqGridAllSelected, jqGridRowSelectionInfo, out allSelected, out rowSelectionInfo);
		}
	}
}
