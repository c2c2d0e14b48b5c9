<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationSyncGroupsGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<script type="text/javascript">
$(function () {
  EXP_SecChkGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfAllSelected.ClientID %>", "<%= hfRowSelectionInfo.ClientID %>", "JsonADSync.aspx",
    { storeIdx: function () { return $(".adStoreIdx").text(); } },
    ["Group"], [{ name: "groupName", index: "groupName", width: 300 }], "groupName");
});
</script>
