<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.ChartCtrl" %>
<asp:Panel ID="pnlWholeChart" runat="server" CssClass="js_wholeChart">
<div class="js_chartHead"><b><asp:Label ID="lblTitle" runat="server" /></b>
<asp:HyperLink ID="lnkDownload" runat="server"><asp:Image ID="imgDownload" runat="server" ImageUrl="~/images/blank.gif" />Excel file</asp:HyperLink>
<asp:Image ID="imgCategoryFilter" runat="server" Visible="false" />
<asp:Image ID="imgChartType" runat="server" Visible="false" />
<select class="js_chartTypeMenu"><option value="">chart type</option><option value="1">Area</option><option value="2">Area spline</option><option value="3">Bar</option><option value="4">Column</option><option value="5">Line</option><option value="6">Donut</option><option value="7">Scatter</option><option value="8">Spline</option><option value="9">Pie</option></select>
<a href="#" class="js_up" onclick="return dd_up(this);">Up</a>
<a href="#" class="js_legendToggle" onclick="return dd_toggleLegend(this);">Legend</a>
<a href="#" class="js_colorsLink" onclick="return dd_editColors(this);">Colours</a>
<a href="#" class="js_resetLink" onclick="return dd_resetCust(this);">Reset</a>
<asp:Panel ID="pnlSideRight" runat="server" CssClass="js_sideRight">
<a href="#" onclick="return dd_moveChart(this, -1);"><asp:Image ID="imgMax" runat="server" ImageUrl="~/images/blank.gif" />Move left</a>
<a href="#" onclick="return dd_moveChart(this, 1);"><asp:Image ID="imgMin" runat="server" ImageUrl="~/images/blank.gif" />Move right</a>
<a href="#" onclick="return dd_closeChart(this);"><asp:Image ID="imgClose" runat="server" ImageUrl="~/images/blank.gif" />Close</a>
</asp:Panel>
<asp:Panel ID="pnlSideRightDisabled" runat="server" Visible="false"><asp:Image ID="imgMinDisabled" runat="server" Visible="false" /><asp:Image ID="imgCloseDisabled" runat="server" Visible="false" /></asp:Panel>
</div>
<div class="js_message"></div>
<div class="js_chart" style="min-width:400px;height:400px"></div>
<span style="display:none"><asp:Label ID="lblChartDataUrl" runat="server" CssClass="js_chartDataUrl" /><asp:Label ID="lblIdDrilldown" runat="server" CssClass="js_idDrilldown" /><asp:Label ID="lblOrderSeq" runat="server" CssClass="js_orderSeq" /></span>
</asp:Panel>
