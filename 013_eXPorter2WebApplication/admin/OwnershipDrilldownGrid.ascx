<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipDrilldownGrid" %>
<asp:HiddenField ID="hfData" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecOwnerGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfData.ClientID %>", "JsonDrilldownOwnership.aspx", "Drilldown", "Name");
});
</script>
