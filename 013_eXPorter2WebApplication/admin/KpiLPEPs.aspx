<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.KpiLPEPs" MasterPageFile="~/eXPorter2Admin.Master" Title="KPI LPs" %>
<%@ Register Src="~/admin/KpiLPEPsGrid.ascx" TagName="KpiLPEPsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" href="<%= ResolveUrl("~/scripts/jqgrid/ui.jqgrid.min.css") %>" />
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"></script>
<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jqgrid/jquery.jqgrid.min.js") %>"></script>
<script type="text/javascript" src="<%= ResolveUrl("~/scorecards/scorecards.js") %>"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitleDaily" runat="server" Text="EPs of the daily KPI LPs" /><asp:Label ID="lblTitleWeekly" runat="server" Text="EPs of the weekly KPI LPs" /><asp:Label ID="lblTitleMonthly" runat="server" Text="EPs of the monthly KPI LPs" /></h2>
<p><input type="checkbox" id="chkOnlyThisKpiLP" checked="checked" /> Only the EPs of this KPI LP</p>
<uc:KpiLPEPsGrid ID="KpiLPEPsGrid1" runat="server" />
<p><asp:Label ID="lbl1" runat="server" Text="Move the ticked EPs to the KPI LP" /> <asp:DropDownList ID="ddlKPILPs" runat="server" />
  <input type="button" id="btnAssign" value="Move" /> <span id="lblAssignMsg"></span></p>
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" ForeColor="Red" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<div style="display:none"><asp:Label ID="lblKpiLPFilterValue" runat="server" /><asp:Label ID="lblGridUrl" runat="server" /><asp:Label ID="lblAssignUrl" runat="server" /></div>
<script type="text/javascript">
$(function () {
    sc_kpiLPEPs({ grid: '<%= KpiLPEPsGrid1.FindControl("grid").ClientID %>', pager: '<%= KpiLPEPsGrid1.FindControl("pager").ClientID %>',
        hfData: '<%= KpiLPEPsGrid1.FindControl("hfData").ClientID %>', url: '<%= lblGridUrl.ClientID %>', assignUrl: '<%= lblAssignUrl.ClientID %>',
        kpiLPId: '<%= lblKpiLPFilterValue.ClientID %>', filter: 'chkOnlyThisKpiLP', ddl: '<%= ddlKPILPs.ClientID %>', assign: 'btnAssign', msg: 'lblAssignMsg' });
});
</script>
</asp:Content>
