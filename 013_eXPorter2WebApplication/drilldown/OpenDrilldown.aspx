<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.OpenDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" Title="Drilldowns" %>
<%@ Register Src="~/drilldown/DrilldownSetGrid.ascx" TagName="DrilldownSetGrid" TagPrefix="uc" %>
<%@ Register Src="~/drilldown/DrilldownGrid.ascx" TagName="DrilldownGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<h2><asp:Label ID="lblTitle" runat="server" Text="Open a drilldown or a drilldown set" /></h2>
<asp:Label ID="lblSelectedTab" runat="server" CssClass="js_selectedTab" style="display:none" />
<p><a href="#" onclick="return dd_showTab(0);">Drilldown sets</a> | <a href="#" onclick="return dd_showTab(1);">Drilldowns</a></p>
<div class="js_tab js_tab_0">
<h3>Drilldown sets</h3>
<uc:DrilldownSetGrid ID="DrilldownSetGrid1" runat="server" />
<asp:Button ID="btnCreateDrilldownSet" runat="server" Text="Create drilldown set" OnClick="btnCreateDrilldownSet_Click" />
</div>
<div class="js_tab js_tab_1">
<h3>Drilldowns</h3>
<uc:DrilldownGrid ID="DrilldownGrid1" runat="server" />
<asp:Button ID="btnCreateDrilldown" runat="server" Text="Create drilldown" OnClick="btnCreateDrilldown_Click" />
</div>
<script type="text/javascript">$(function () { dd_showTab(parseInt($('.js_selectedTab').text(), 10) || 0); });</script>
</asp:Content>
