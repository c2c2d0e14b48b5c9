<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsDetails" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsDetailsGrid.ascx" TagName="ProposeRelationsDetailsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations: the relations of a route" />
<asp:Label ID="Label2" runat="server" Text="The relations that join the tables along the route." />
<asp:Label ID="Label1" runat="server" Text="Tick the relations to use." />
<uc:ProposeRelationsDetailsGrid ID="ProposeRelationsDetailsGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeRelationsDetailsGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeRelationsDetailsGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeRelationsDetailsGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeRelationsDetailsGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: it can't be reached with the tables of the dictionary." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the report has it already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" OnClick="ButtonDone_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeRelationsDetailsGrid = exp_proposeGrid({ grid: '<%= ProposeRelationsDetailsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsDetailsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeRelationsDetailsGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeRelationsDetailsGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, sortname: 'posInRoute',
    colNames: ['Id', 'Schema 1', 'Table 1', 'Column 1', 'Operator', 'Schema 2', 'Table 2', 'Column 2', 'Join', 'Place in the route'],
    colModel: [{ name: 'id', index: 'id', hidden: true, search: false }, { name: 'tableSchema1', index: 'tableSchema1' }, { name: 'tableDesc1', index: 'tableDesc1' }, { name: 'column1', index: 'column1' }, { name: 'relOperator', index: 'relOperator', search: false }, { name: 'tableSchema2', index: 'tableSchema2' }, { name: 'tableDesc2', index: 'tableDesc2' }, { name: 'column2', index: 'column2' }, { name: 'relJoin', index: 'relJoin', search: false }, { name: 'posInRoute', index: 'posInRoute', search: false }] });
});
</script>
</asp:Content>
