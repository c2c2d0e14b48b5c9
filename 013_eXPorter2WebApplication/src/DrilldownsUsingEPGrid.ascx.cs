/*
 * Reads the row selection of a client-side jqGrid from two hidden fields.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class DrilldownsUsingEPGrid : eXPorter2Controls.eControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
		{
			var hf_allSelected_Value = hfAllSelected.Value;
			var hf_rowSelectionInfo_Value = hfRowSelectionInfo.Value;
			// JqGrid_Chk_Parse turns the raw hidden-field text into a nullable all-selected flag
			// and a per-row selection map with int keys.
			JqGridHelper.JqGrid_Chk_Parse(hf_allSelected_Value, hf_rowSelectionInfo_Value, out allSelected, out rowSelectionInfo);
		}
	}
}
