<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjDashGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjDashes.aspx",
    ["Dashboard", "Owner", "Created"],
    [{ name: "DashboardName", index: "DashboardName" }, { name: "OwnershipDashboard.UserName", index: "OwnershipDashboard.UserName" }, { name: "DateCreated", index: "DateCreated", search: false }],
    "DashboardName", "Rights", "SecurityStep3ObjDash.aspx?dashName=");
});
</script>
