<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjEPGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjEPs.ashx",
    ["EP", "Dictionary", "Owner", "Created"],
    [{ name: "EPName", index: "EPName" }, { name: "Report.DictName", index: "Report.DictName" }, { name: "Report.OwnershipEP.UserName", index: "Report.OwnershipEP.UserName" }, { name: "Report.DateCreated", index: "Report.DateCreated", search: false }],
    "EPName", "Rights", "SecurityStep3ObjEP.aspx?idReport=");
});
</script>
