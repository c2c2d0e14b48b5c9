<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelationsSum" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsSumGrid.ascx" TagName="ProposeRelationsSumGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations" />
<asp:Label ID="Label1" runat="server" Text="Step 3 of 3: the relations of the chosen routes" />
<asp:Label ID="Label2" runat="server" Text="Tick the relations to add to the report, then save." />
<uc:ProposeRelationsSumGrid ID="ProposeRelationsSumGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeRelationsSumGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeRelationsSumGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeRelationsSumGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeRelationsSumGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="lblNote" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out and not ticked: it can't be reached with the tables of the dictionary." />
<asp:Label ID="lblNoteDisSel" runat="server" Text="Greyed out and ticked: the report has it already." />
<asp:Label ID="lblNoteEnab" runat="server" Text="The others can be ticked." />
</div>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeRelationsSumGrid = exp_proposeGrid({ grid: '<%= ProposeRelationsSumGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsSumGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeRelationsSumGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeRelationsSumGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, id: 'i', sortname: 'tableDesc1',
    colNames: ['Id', 'Schema 1', 'Table 1', 'Column 1', 'Operator', 'Schema 2', 'Table 2', 'Column 2', 'Join'],
    colModel: [{ name: 'id', index: 'id', hidden: true, search: false }, { name: 'tableSchema1', index: 'tableSchema1' }, { name: 'tableDesc1', index: 'tableDesc1' }, { name: 'column1', index: 'column1' }, { name: 'relOperator', index: 'relOperator', search: false }, { name: 'tableSchema2', index: 'tableSchema2' }, { name: 'tableDesc2', index: 'tableDesc2' }, { name: 'column2', index: 'column2' }, { name: 'relJoin', index: 'relJoin', search: false }] });
});
</script>
</asp:Content>
