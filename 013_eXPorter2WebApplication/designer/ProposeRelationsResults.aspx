<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsResults" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsResultsGrid.ascx" TagName="ProposeRelationsResultsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations" />
<asp:Label ID="Label1" runat="server" Text="Step 2 of 3: routes between the tables" />
<asp:Label ID="lblInfo" runat="server" Text="Each pair of tables is joined by the route proposed; tick the pairs to join." />
<asp:Label ID="Label3" runat="server" Text="Another route: open the pair's alternatives." />
<asp:Label ID="Label2" runat="server" Text="The relations of a route: open its details." />
<uc:ProposeRelationsResultsGrid ID="ProposeRelationsResultsGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeRelationsResultsGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeRelationsResultsGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeRelationsResultsGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeRelationsResultsGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: it can't be reached with the tables of the dictionary." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the report has it already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" OnClick="ButtonNext_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /><asp:Label ID="lblAltUrl" runat="server" /><asp:Label ID="lblDetailsUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeRelationsResultsGrid = exp_proposeGrid({ grid: '<%= ProposeRelationsResultsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsResultsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeRelationsResultsGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeRelationsResultsGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, id: 'i', sortname: 'dictTable1',
    colNames: ['Id', 'Table 1', 'Table 2', 'Via', 'Alternatives', 'Details', 'Reachable'],
    colModel: [{ name: 'id', index: 'id', hidden: true, search: false }, { name: 'dictTable1', index: 'dictTable1' }, { name: 'dictTable2', index: 'dictTable2' }, { name: 'via', index: 'via' },
      { name: 'alt', index: 'alt', sortable: false, search: false, formatter: exp_proposeLink('alternatives', jQuery('#<%= lblAltUrl.ClientID %>').text()) },
      { name: 'det', index: 'det', sortable: false, search: false, formatter: exp_proposeLink('details', jQuery('#<%= lblDetailsUrl.ClientID %>').text()) },
      { name: 'isAchievable', index: 'isAchievable', sortable: false, search: false, formatter: function (c) { return c == '1' ? 'yes' : 'no'; } }] });
});
</script>
</asp:Content>
