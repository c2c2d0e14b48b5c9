<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationSync" MasterPageFile="~/eXPorter2Admin.Master" Title="Active Directory synchronization" %>
<%@ Register Src="~/admin/ADIntegrationSyncUsersGrid.ascx" TagName="ADIntegrationSyncUsersGrid" TagPrefix="uc" %>
<%@ Register Src="~/admin/ADIntegrationSyncGroupsGrid.ascx" TagName="ADIntegrationSyncGroupsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jquery/jquery.min.js"></script>
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Tick the Active Directory users and groups to add, then press Synchronize." />
<asp:Label ID="lblStoreIdx" runat="server" CssClass="adStoreIdx" style="display:none" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<h3>Users</h3>
<uc:ADIntegrationSyncUsersGrid ID="ADIntegrationSyncUsersGrid1" runat="server" />
<h3>Groups</h3>
<uc:ADIntegrationSyncGroupsGrid ID="ADIntegrationSyncGroupsGrid1" runat="server" />
<asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
<asp:Button ID="btnSave" runat="server" Text="Synchronize" OnClick="btnSave_Click" />
</asp:Content>
