/*
 * Reads back the row selection made in the client-side grid: browser script keeps it in two hidden
 * fields, and FetchData passes their raw strings to JqGridHelper, which parses them into a
 * nullable all-selected flag and a row map.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class ColumnSearchGrid : eXPorter2Controls.eControl
	{
		#region Event Methods

		protected void Page_Load(object sender, EventArgs e)
		{

		}

		#endregion

		public void FetchData(out bool? allSelected, out Dictionary<int, int> rowSelectionInfo)
		{
			string hfAllSelectedVal = hfAllSelected.Value;
			string hfRowSelectionInfoVal = hfRowSelectionInfo.Value;

			WebLogic.JqGridHelper.JqGrid_ChkWithOrder_Parse(hfAllSelectedVal, hfRowSelectionInfoVal, out allSelected, out rowSelectionInfo);
		}
	}
}
