<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeTablesResults" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsTablesResultsGrid.ascx" TagName="ProposeRelationsTablesResultsGrid" TagPrefix="uc" %>
<%@ Register Src="~/controls/VaribleValueListCtrl.ascx" TagName="VariableValueList" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest tables" />
<asp:Label ID="Label1" runat="server" Text="Step 2 of 2: tables related to the report's tables" />
<asp:Label ID="Label2" runat="server" Text="Tick the tables to add to the report." />
<uc:ProposeRelationsTablesResultsGrid ID="ProposeTablesResultsGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeTablesResultsGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeTablesResultsGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeTablesResultsGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeTablesResultsGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: it can't be reached with the tables of the dictionary." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the report has it already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<uc:VariableValueList ID="VariableValueList1" runat="server" Visible="false" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonSave" runat="server" Text="Add the ticked tables" OnClick="ButtonSave_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeTablesResultsGrid = exp_proposeGrid({ grid: '<%= ProposeTablesResultsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeTablesResultsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeTablesResultsGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeTablesResultsGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, sortname: 'dictTableName',
    colNames: ['Id', 'Schema', 'Table', 'Related to'],
    colModel: [{ name: 'idDictTable', index: 'idDictTable', hidden: true, search: false }, { name: 'dictTableSchema', index: 'dictTableSchema' }, { name: 'dictTableName', index: 'dictTableName' }, { name: 'related', index: 'related' }] });
});
</script>
</asp:Content>
