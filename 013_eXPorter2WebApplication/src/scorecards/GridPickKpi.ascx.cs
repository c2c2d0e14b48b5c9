/*
 * Client-side KPI grid wrapper. MyDataBind writes the JSON source URL into a label, optionally for
 * one scorecard. FetchData reads the selection posted back in two hidden fields and parses it into
 * an all-selected flag and per-row choices.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using eXPorter2DataAccess;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Worker;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.scorecards
{
    public partial class GridPickKpi : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void MyDataBind(int? scorecardId)
        {
            // Without a scorecard the URL keeps a bare ?; with one, for example scorecard 5, it
            // becomes JsonKPIs.ashx?scId=5.
            lblGridPickKpiUrl.Text = "JsonKPIs.ashx?";
            if(scorecardId.HasValue)
                lblGridPickKpiUrl.Text = String.Format("JsonKPIs.ashx?scId={0}", scorecardId.Value);
        }

        public void FetchData(out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            String strAllSelected = hfAllSelected.Value;
            String strRowInfo = hfRowSelectionInfo.Value;

            // Both hidden values are parsed together, since the all-selected flag and the per-row
            // dictionary describe the same selection.
            Utils.JqGrid_Chk_Parse(strAllSelected, strRowInfo, out allSelected, out rowSelectionInfo);

        }
    }
}
