<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SysLPConfigurationCtrl" %>
<%@ Register Src="~/controls/KpiLPDailyDefGrid.ascx" TagName="KpiLPDailyDefGrid" TagPrefix="uc" %>
<%@ Register Src="~/controls/KpiLPWeeklyDefGrid.ascx" TagName="KpiLPWeeklyDefGrid" TagPrefix="uc" %>
<%@ Register Src="~/controls/KpiLPMonthlyDefGrid.ascx" TagName="KpiLPMonthlyDefGrid" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="Label11" runat="server" Text="KPI LPs: system LPs that run the EPs KPIs are based on" /></td></tr>
<tr><td><asp:Label ID="lbl1" runat="server" Text="Daily KPI LPs" /><uc:KpiLPDailyDefGrid ID="KpiLPDailyDefGrid1" runat="server" />
  <asp:HyperLink ID="lnkAddDaily" runat="server" Text="Add a daily KPI LP" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Weekly KPI LPs" /><uc:KpiLPWeeklyDefGrid ID="KpiLPWeeklyDefGrid1" runat="server" />
  <asp:HyperLink ID="lnkAddWeekly" runat="server" Text="Add a weekly KPI LP" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="Monthly KPI LPs" /><uc:KpiLPMonthlyDefGrid ID="KpiLPMonthlyDefGrid1" runat="server" />
  <asp:HyperLink ID="lnkAddMonthly" runat="server" Text="Add a monthly KPI LP" /></td></tr>
</table>
<div style="display:none">
<asp:Label ID="lblDailyEditUrl" runat="server" /><asp:Label ID="lblWeeklyEditUrl" runat="server" /><asp:Label ID="lblMonthlyEditUrl" runat="server" />
<asp:Label ID="lblDailyEPsUrl" runat="server" /><asp:Label ID="lblWeeklyEPsUrl" runat="server" /><asp:Label ID="lblMonthlyEPsUrl" runat="server" />
</div>
<link rel="stylesheet" href="<%= ResolveUrl("~/scripts/jqgrid/ui.jqgrid.min.css") %>" />
<script type="text/javascript">window.jQuery || document.write('<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"><\/script>');</script>
<script type="text/javascript">(window.jQuery && jQuery.fn.jqGrid) || document.write('<script type="text/javascript" src="<%= ResolveUrl("~/scripts/jqgrid/jquery.jqgrid.min.js") %>"><\/script>');</script>
<script type="text/javascript" src="<%= ResolveUrl("~/scorecards/scorecards.js") %>"></script>
<script type="text/javascript">$(function () { CreateKpiLPGrids(); });</script>
