<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipKpiGrid" %>
<asp:HiddenField ID="hfData" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecOwnerGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfData.ClientID %>", "JsonKpiOwnership.ashx", "KPI", "Name");
});
</script>
