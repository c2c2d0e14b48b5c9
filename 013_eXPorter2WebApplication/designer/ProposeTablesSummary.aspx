<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeTablesSummary" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeTablesSummaryGrid.ascx" TagName="ProposeTablesSummaryGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest tables: done" />
<asp:Panel ID="pnlChangesMade" runat="server">
<asp:Label ID="Label1" runat="server" Text="These tables were added to the report:" />
<asp:Panel ID="pnlAddedTables" runat="server"><uc:ProposeTablesSummaryGrid ID="ProposeTablesSummaryGrid1" runat="server" /></asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlNoChanges" runat="server"><asp:Label ID="Label2" runat="server" Text="Nothing was changed." /></asp:Panel>
<asp:Label ID="lblError" runat="server" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" OnClick="ButtonDone_Click" />
<div style="display:none"><asp:Label ID="lblAddedTablesUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
if (document.getElementById('<%= ProposeTablesSummaryGrid1.FindControl("grid").ClientID %>')) exp_proposeGrid({ grid: '<%= ProposeTablesSummaryGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeTablesSummaryGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblAddedTablesUrl.ClientID %>').text(), hfAll: '', hfRows: '', search: false, sortname: 'dictTableDesc',
    colNames: ['Schema', 'Table'], colModel: [{ name: 'dictTableSchema', index: 'dictTableSchema' }, { name: 'dictTableDesc', index: 'dictTableDesc' }] });
});
</script>
</asp:Content>
