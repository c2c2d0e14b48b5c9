<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjKpiGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjKpis.ashx",
    ["KPI", "Owner", "Created"],
    [{ name: "Name", index: "Name" }, { name: "Owner", index: "Owner" }, { name: "DateCreated", index: "DateCreated", search: false }],
    "Name", "Rights", "SecurityStep3ObjKpi.aspx?idKpi=");
});
</script>
