<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipDrilldownSummary" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStepResultGrid.ascx" TagName="SecurityStepResultGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblEdit" runat="server" Text="The owners changed as follows." />
<asp:Label ID="lblStoreId" runat="server" CssClass="secStoreIdx" style="display:none" />
<asp:Label ID="Label1" runat="server" Text="Owners:" />
<ex:EmptyGridView ID="GridViewSummary" runat="server" AutoGenerateColumns="false">
<Columns><asp:BoundField DataField="name" HeaderText="drilldown" /><asp:BoundField DataField="oldOwner" HeaderText="Previous owner" /><asp:BoundField DataField="newOwner" HeaderText="New owner" /></Columns>
</ex:EmptyGridView>
<asp:Label ID="Label2" runat="server" Text="Rights given or kept with the change:" />
<uc:SecurityStepResultGrid ID="SecurityStepResultGrid1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<asp:Button ID="btnDone" runat="server" OnClick="btnDone_Click" Text="Done" />
</asp:Content>
