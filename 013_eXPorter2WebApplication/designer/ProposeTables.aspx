<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProposeTables" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ProposeTablesGrid.ascx" TagName="ProposeTablesGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ProposeGrid.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Suggest tables" />
<asp:Label ID="Label2" runat="server" Text="Step 1 of 2: the report's tables" />
<asp:Label ID="Label1" runat="server" Text="Tick the report's tables from which tables related to them are looked for." />
<asp:Label ID="lblInfo" runat="server" />
<uc:ProposeTablesGrid ID="ProposeTablesGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_proposeTablesGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_proposeTablesGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_proposeTablesGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_proposeTablesGrid.only('');" />
<asp:Label ID="lblError" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" OnClick="ButtonNext_Click" />
<div style="display:none"><asp:Label ID="lblDataUrl" runat="server" /></div>
<script type="text/javascript">
jQuery(function () {
window.exp_proposeTablesGrid = exp_proposeGrid({ grid: '<%= ProposeTablesGrid1.FindControl("grid").ClientID %>', pager: '<%= ProposeTablesGrid1.FindControl("pager").ClientID %>', url: jQuery('#<%= lblDataUrl.ClientID %>').text(), hfAll: '<%= ProposeTablesGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ProposeTablesGrid1.FindControl("hfRowSelectionInfo").ClientID %>', chk: true, sortname: 'repTableDesc',
    colNames: ['Id', 'Table of the report'],
    colModel: [{ name: 'idDictTable', index: 'idDictTable', hidden: true, search: false }, { name: 'repTableDesc', index: 'repTableDesc' }] });
});
</script>
</asp:Content>
