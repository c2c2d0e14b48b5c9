<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsSummary" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsSumm.ascx" TagName="ProposeRelationsSumm" TagPrefix="uc" %>
<%@ Register Src="~/designer/ProposeRelationsSummaryAddedRelationsGrid.ascx" TagName="ProposeRelationsSummaryAddedRelationsGrid" TagPrefix="uc" %>
<%@ Register Src="~/designer/ProposeRelationsSummaryAddedTablesGrid.ascx" TagName="ProposeRelationsSummaryAddedTablesGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations: done" />
<asp:Panel ID="pnlChangesMade" runat="server">
<asp:Label ID="Label1" runat="server" Text="The report was changed:" />
<asp:Panel ID="pnlAddedTables" runat="server">Tables added<uc:ProposeRelationsSummaryAddedTablesGrid ID="ProposeRelationsSummaryAddedTablesGrid1" runat="server" /></asp:Panel>
<asp:Panel ID="pnlAddedRelations" runat="server">Relations added<uc:ProposeRelationsSummaryAddedRelationsGrid ID="ProposeRelationsSummaryAddedRelationsGrid1" runat="server" /></asp:Panel>
<asp:Panel ID="pnlDeletedRelations" runat="server">Relations removed<uc:ProposeRelationsSumm ID="ProposeRelationsSummaryDeletedRelationsGrid1" runat="server" /></asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlNoChanges" runat="server"><asp:Label ID="Label2" runat="server" Text="Nothing was changed." /></asp:Panel>
<asp:Label ID="lblError" runat="server" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" OnClick="ButtonDone_Click" />
<div style="display:none"><asp:Label ID="lblAddedTablesUrl" runat="server" /><asp:Label ID="lblAddedRelationsUrl" runat="server" /><asp:Label ID="lblDeletedRelationsUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
var has = function (id) { return document.getElementById(id) != null; };
  if (has('<%= ProposeRelationsSummaryAddedTablesGrid1.FindControl("grid").ClientID %>')) exp_proposeGrid({ grid: '<%= ProposeRelationsSummaryAddedTablesGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsSummaryAddedTablesGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblAddedTablesUrl.ClientID %>').text(), hfAll: '', hfRows: '', search: false, sortname: 'dictTableDesc', colNames: ['Schema', 'Table'], colModel: [{ name: 'dictTableSchema', index: 'dictTableSchema' }, { name: 'dictTableDesc', index: 'dictTableDesc' }] });
  if (has('<%= ProposeRelationsSummaryAddedRelationsGrid1.FindControl("grid").ClientID %>')) exp_proposeGrid({ grid: '<%= ProposeRelationsSummaryAddedRelationsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsSummaryAddedRelationsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblAddedRelationsUrl.ClientID %>').text(), hfAll: '', hfRows: '', search: false, sortname: 'tableDesc1', colNames: ['Table 1', 'Column 1', 'Operator', 'Table 2', 'Column 2', 'Join'], colModel: [{ name: 'tableDesc1', index: 'tableDesc1' }, { name: 'columnDesc1', index: 'columnDesc1' }, { name: 'relOperator', index: 'relOperator', sortable: false, search: false }, { name: 'tableDesc2', index: 'tableDesc2' }, { name: 'columnDesc2', index: 'columnDesc2' }, { name: 'relationType', index: 'relationType', sortable: false, search: false }] });
  if (has('<%= ProposeRelationsSummaryDeletedRelationsGrid1.FindControl("grid").ClientID %>')) exp_proposeGrid({ grid: '<%= ProposeRelationsSummaryDeletedRelationsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsSummaryDeletedRelationsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDeletedRelationsUrl.ClientID %>').text(), hfAll: '', hfRows: '', search: false, sortname: 'tableDesc1', colNames: ['Table 1', 'Column 1', 'Operator', 'Table 2', 'Column 2', 'Join'], colModel: [{ name: 'tableDesc1', index: 'tableDesc1' }, { name: 'columnDesc1', index: 'columnDesc1' }, { name: 'relOperator', index: 'relOperator', sortable: false, search: false }, { name: 'tableDesc2', index: 'tableDesc2' }, { name: 'columnDesc2', index: 'columnDesc2' }, { name: 'relationType', index: 'relationType', sortable: false, search: false }] });
});
</script>
</asp:Content>
