<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeRelations" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeRelationsGrid.ascx" TagName="ProposeRelationsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest relations" />
<asp:Label ID="Label2" runat="server" Text="Step 1 of 3: the report's tables" />
<asp:Label ID="Label1" runat="server" Text="Tick the tables of the report that relations should join; routes between them are looked for through the dictionary's relations." />
<asp:Label ID="lblInfo" runat="server" />
<uc:ProposeRelationsGrid ID="ProposeRelationsGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeRelationsGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeRelationsGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeRelationsGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeRelationsGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" OnClick="ButtonNext_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeRelationsGrid = exp_proposeGrid({ grid: '<%= ProposeRelationsGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeRelationsGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeRelationsGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeRelationsGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, sortname: 'dictTableDesc',
    colNames: ['Id', 'Schema', 'Dictionary table', 'Table of the report'],
    colModel: [{ name: 'idDictTable', index: 'idDictTable', hidden: true, search: false }, { name: 'dictTableSchema', index: 'dictTableSchema' }, { name: 'dictTableDesc', index: 'dictTableDesc' }, { name: 'repTableDesc', index: 'repTableDesc', search: false }] });
});
</script>
</asp:Content>
