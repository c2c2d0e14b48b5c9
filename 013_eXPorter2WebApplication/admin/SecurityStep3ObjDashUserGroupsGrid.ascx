<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep3ObjDashUserGroupsGrid" %>
<asp:HiddenField ID="hfRowSelectionInfo" runat="server" />
<asp:HiddenField ID="hfAllSelected" runat="server" />
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecChkGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "<%= hfAllSelected.ClientID %>", "<%= hfRowSelectionInfo.ClientID %>",
    "JsonSecurityObjDashUserGroups.aspx", { dashName: function () { return $(".secObjKey").text(); } },
    ["User group"], [{ name: "UsergroupName", index: "UsergroupName" }], "UsergroupName");
});
</script>
