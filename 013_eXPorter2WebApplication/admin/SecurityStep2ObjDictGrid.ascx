<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjDictGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjDicts.ashx",
    ["Dictionary", "Owner", "Created"],
    [{ name: "DictName", index: "DictName" }, { name: "OwnershipDict.UserName", index: "OwnershipDict.UserName" }, { name: "DateCreated", index: "DateCreated", search: false }],
    "DictName", "Rights", "SecurityStep3ObjDict.aspx?dictName=");
});
</script>
