<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ColumnSearch" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/ColumnSearchGrid.ascx" TagName="ColumnSearchGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="ColumnSearch.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Column search" />
<asp:Label ID="Label1" runat="server" Text="Find the report's columns by name, description, table or type; tick the columns the report shows (in the order you tick them) and click a description to rename the column in the report." />
<uc:ColumnSearchGrid ID="ColumnSearchGrid1" runat="server" />
<input type="button" value="Select all" onclick="exp_columnSearchGrid.all(true);" />
<input type="button" value="Select none" onclick="exp_columnSearchGrid.all(false);" />
<input type="button" value="Show ticked" onclick="exp_columnSearchGrid.only('1');" />
<input type="button" value="Show all" onclick="exp_columnSearchGrid.only('');" />
<asp:Label ID="lblNote" runat="server" />
<asp:Label ID="lblError" runat="server" />
<div id="pnlNotes" runat="server">
<asp:Label ID="Label2" runat="server" Text="Notes:" />
<asp:Label ID="lblNoteDisDesel" runat="server" Text="Greyed out: the column can't be chosen here." />
<asp:Label ID="lblNoteUsed" runat="server" Text="Taking off a column that criteria, sorting, subtotals or relations use changes the report." />
<asp:Label ID="lblNoteExcluded" runat="server" Text="Excluded columns are fetched but not shown." />
</div>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonDone" runat="server" Text="Done" OnClick="ButtonDone_Click" />
<div style="display:none">
<asp:Label ID="lblDataUrl" runat="server" />
<asp:Label ID="lblEditUrl" runat="server" />
<asp:DropDownList ID="ddlTableSchema" runat="server" />
<asp:DropDownList ID="ddlTableReportDesc" runat="server" />
<asp:DropDownList ID="ddlDataType" runat="server" />
</div>
<script type="text/javascript">
jQuery(function () {
  window.exp_columnSearchGrid = exp_columnSearch({
    grid: '<%= ColumnSearchGrid1.FindControl("grid").ClientID %>', pager: '<%= ColumnSearchGrid1.FindControl("pager").ClientID %>',
    hfAll: '<%= ColumnSearchGrid1.FindControl("hfAllSelected").ClientID %>', hfRows: '<%= ColumnSearchGrid1.FindControl("hfRowSelectionInfo").ClientID %>',
    dataUrl: '<%= lblDataUrl.ClientID %>', editUrl: '<%= lblEditUrl.ClientID %>',
    schemas: '<%= ddlTableSchema.ClientID %>', tables: '<%= ddlTableReportDesc.ClientID %>', types: '<%= ddlDataType.ClientID %>'
  });
});
</script>
</asp:Content>
