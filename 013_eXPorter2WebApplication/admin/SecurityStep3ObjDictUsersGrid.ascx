<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep3ObjDictUsersGrid" %>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecChkGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfAllSelected.ClientID %>", "<%= hfRowSelectionInfo.ClientID %>",
    "JsonSecurityObjDictUsers.aspx", { dictName: function () { return $(".secObjKey").text(); } },
    ["User", "User group"], [{ name: "UserName", index: "UserName" }, { name: "UsergroupName", index: "UsergroupName" }], "UserName");
});
</script>
