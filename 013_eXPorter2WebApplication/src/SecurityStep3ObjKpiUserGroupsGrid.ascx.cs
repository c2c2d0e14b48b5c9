/*
 * User control for a grid whose row checkbox state is posted back in two hidden fields. FetchData
 * reads their raw values and hands them to JqGridHelper.JqGrid_Chk_Parse. That call returns an
 * optional all-selected flag and a per-row selection map keyed by string.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataRepo;
using eXPorter2Utils;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
	public class SecurityStep3ObjKpiUserGroupsGrid : eControl
{
    protected HtmlTable grid;
    protected HtmlGenericControl pager;
    protected HiddenField hfRowSelectionInfo;
    protected HiddenField hfAllSelected;

    protected void Page_Load(object sender, EventArgs e)
	{
        
	}

    /// <summary>
    /// Both outputs come only from the parser. The hidden fields hold whatever the page posted, so
    /// the result reflects the client's last selection state.
    /// </summary>
    public void FetchData(out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo)
    {
        string strAllSelected = hfAllSelected.Value;
        string strRowSelectionInfo = hfRowSelectionInfo.Value;
        JqGridHelper.JqGrid_Chk_Parse(strAllSelected, strRowSelectionInfo, out allSelected, out rowSelectionInfo);
    }
}
}
