<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DisplayDrilldown" %>
<%@ Register Src="~/controls/DisplayDrilldownToolMenu.ascx" TagName="DisplayDrilldownToolMenu" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/ChartCtrl.ascx" TagName="ChartCtrl" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <title>Drilldown</title>
  <asp:PlaceHolder ID="phCSSJS" runat="server">
    <script type="text/javascript" src="<%= ResolveUrl("~/scripts/jquery/jquery.min.js") %>"></script>
    <script type="text/javascript" charset="utf-8" src="<%= ResolveUrl("~/scripts/highcharts/highcharts.js") %>"></script>
    <script type="text/javascript" src="<%= ResolveUrl("~/drilldown/drilldown.js") %>"></script>
  </asp:PlaceHolder>
</head>
<body>
<form id="form1" runat="server">
<uc:DisplayDrilldownToolMenu ID="DisplayDrilldownToolMenu1" runat="server" />
<h2><asp:Label ID="lblTitle" runat="server" /></h2>
<div class="js_charts">
<asp:Repeater ID="RepeaterCharts" runat="server"><ItemTemplate><div class="js_chartCell"><uc:ChartCtrl ID="ChartCtrl1" runat="server" /></div></ItemTemplate></asp:Repeater>
</div>
<span style="display:none">
<asp:Label ID="lblIdDrilldownSet" runat="server" CssClass="js_idDrilldownSet" />
<asp:Label ID="lblSaveCustUrl" runat="server" CssClass="js_saveCustUrl" />
<asp:Label ID="lblSaveSerieVisibilityUrl" runat="server" CssClass="js_saveSerieVisibilityUrl" />
<asp:Label ID="lblSaveSerieColorUrl" runat="server" CssClass="js_saveSerieColorUrl" />
<asp:Label ID="lblSaveLegendVisibilityUrl" runat="server" CssClass="js_saveLegendVisibilityUrl" />
<asp:Label ID="lblResetCustUrl" runat="server" CssClass="js_resetCustUrl" />
</span>
<script type="text/javascript">$(function () { dd_display(); });</script>
</form>
</body>
</html>
