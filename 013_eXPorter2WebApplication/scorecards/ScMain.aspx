<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.ScMain" MasterPageFile="~/eXPorter2Scorecard.master" Title="Scorecards" %>
<%@ Register Src="~/scorecards/GridScorecardList.ascx" TagName="GridScorecardList" TagPrefix="uc" %>
<%@ Register Src="~/scorecards/GridKpiList.ascx" TagName="GridKpiList" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Scorecards and KPIs" /></h2>
<asp:Panel ID="pnlIE6NotSupported" runat="server" Visible="false">This browser is not supported.</asp:Panel>
<asp:Panel ID="tabs" runat="server">
  <a href="#" onclick="return sc_tab('tabScorecards', 'tabKpis');">Scorecards</a> |
  <a href="#" onclick="return sc_tab('tabKpis', 'tabScorecards');">KPIs</a>
  <div id="tabScorecards">
    <uc:GridScorecardList ID="GridScorecardList1" runat="server" />
    <asp:Button ID="btnCreateScorecard" runat="server" Text="Create Scorecard" OnClick="btnCreateScorecard_Click" />
  </div>
  <div id="tabKpis" style="display:none">
    <uc:GridKpiList ID="GridKpiList1" runat="server" />
    <asp:Button ID="btnCreateKpi" runat="server" Text="Create KPI" OnClick="btnCreateKpi_Click" />
  </div>
</asp:Panel>
<asp:Label ID="lblStartOnKpisTab" runat="server" style="display:none" />
<script type="text/javascript">
$(function () { if ($.trim($('#<%= lblStartOnKpisTab.ClientID %>').text()) === '1') sc_tab('tabKpis', 'tabScorecards'); });
</script>
</asp:Content>
