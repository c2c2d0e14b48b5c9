<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep2ObjScorecardGrid" %>
<table id="grid" runat="server"><tr><td></td></tr></table>
<div id="pager" runat="server"></div>
<script type="text/javascript">
$(function () {
  EXP_SecObjGrid("<%= grid.ClientID %>", "<%= pager.ClientID %>", "JsonSecurityObjScorecards.ashx",
    ["Scorecard", "Owner", "Created"],
    [{ name: "Name", index: "Name" }, { name: "Owner", index: "Owner" }, { name: "DateCreated", index: "DateCreated", search: false }],
    "Name", "Rights", "SecurityStep3ObjScorecard.aspx?idScorecard=");
});
</script>
