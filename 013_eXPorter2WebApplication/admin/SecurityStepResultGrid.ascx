<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStepResultGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecListGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityResult.aspx", { storeIdx: function () { return $(".secStoreIdx").text(); } },
    ["Object type", "Object", "User", "User group", "Change", "Because of", "Not done because"],
    [{ name: "objType", index: "objType" }, { name: "objName", index: "objName" }, { name: "username", index: "username" }, { name: "groupname", index: "groupname" },
     { name: "action", index: "action" }, { name: "parentRow", index: "parentRow" }, { name: "msgCannot", index: "msgCannot" }], "");
});
</script>
