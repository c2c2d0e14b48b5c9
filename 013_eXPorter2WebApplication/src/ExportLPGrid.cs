/*
 * Reads a grid's check-box selection posted back in two hidden fields. FetchData passes the
 * all-selected value and the per-row selection string to JqGridHelper.JqGrid_Chk_Parse. It returns
 * that parser's outputs: a nullable all-selected flag and a string-to-bool map. Page_Load does
 * nothing, so the control only acts when a caller asks for the data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.OleDb;

using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2Controls;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public class ExportLPGrid : eControl
	{
		protected HtmlTable grid;
		protected HtmlGenericControl pager;
		protected HiddenField hfRowSelectionInfo;
		protected HiddenField hfAllSelected;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
		{
			string jq_GridAllSelected = hfAllSelected.Value;
			string jq_GridSelectedRows = hfRowSelectionInfo.Value;

			JqGridHelper.JqGrid_Chk_Parse(jq_GridAllSelected, jq_GridSelectedRows, out allSelected, out rowSelectionInfo);
		}
	}
}
