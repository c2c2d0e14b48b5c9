<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridPickBaseKpi" %>
<table id="<%= ClientID %>_grid"></table>
<div id="<%= ClientID %>_pager"></div>
<asp:HyperLink ID="lnkJsonGetBaseKpis" runat="server" style="display:none" />
<asp:Label ID="lblKpiHistoryUrlFormat" runat="server" style="display:none" />
<asp:Label ID="lblKpiPropertiesUrlFormat" runat="server" style="display:none" />
