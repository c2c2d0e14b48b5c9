<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationSyncUsersGrid" %>
<table id="grid" runat="server"></table>
<div id="pager" runat="server"></div>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<script type="text/javascript">
$(function () {
  EXP_SecChkGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfAllSelected.ClientID %>", "<%= hfRowSelectionInfo.ClientID %>", "JsonADSyncUsers.aspx",
    { storeIdx: function () { return $(".adStoreIdx").text(); } },
    ["Name", "Login", "E-mail"], [{ name: "name", index: "name", width: 200 }, { name: "login", index: "login", width: 120 }, { name: "email", index: "email", width: 220 }], "name");
});
</script>
