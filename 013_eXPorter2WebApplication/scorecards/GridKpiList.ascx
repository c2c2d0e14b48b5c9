<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.GridKpiList" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:Label ID="lblKpiDetailsUrlFormat" runat="server" style="display:none" />
<asp:Label ID="lblKpiHistoryUrlFormat" runat="server" style="display:none" />
<asp:HyperLink ID="lnkJsonKpiListUrl" runat="server" style="display:none" />
<script type="text/javascript">
$(function () { sc_kpiList('<%= grid.ClientID %>', '<%= pager.ClientID %>', '<%= lblKpiDetailsUrlFormat.ClientID %>', '<%= lblKpiHistoryUrlFormat.ClientID %>', '<%= lnkJsonKpiListUrl.ClientID %>'); });
</script>
