<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjLPGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjLPs.aspx",
    ["LP", "Owner", "Created"],
    [{ name: "LPName", index: "LPName" }, { name: "OwnershipLP.UserName", index: "OwnershipLP.UserName" }, { name: "DateCreated", index: "DateCreated", search: false }],
    "LPName", "Rights", "SecurityStep3ObjLP.aspx?lpName=");
});
</script>
