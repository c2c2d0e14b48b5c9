<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep3ObjDrilldownSet" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep3ObjDrilldownSetUsersGrid.ascx" TagName="UsersGrid" TagPrefix="uc" %>
<%@ Register Src="~/admin/SecurityStep3ObjDrilldownSetUserGroupsGrid.ascx" TagName="UserGroupsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblEdit" runat="server" Text="Tick the users and user groups that may use the drilldown set, then press Save." />
<asp:Label ID="lblJsDrilldownSetId" runat="server" CssClass="secObjKey" style="display:none" />
<p>Drilldown set: <asp:Label ID="lblDrilldownSetName" runat="server" /> Owner: <asp:Label ID="lblOwner" runat="server" /></p>
<h3>Users</h3>
<uc:UsersGrid ID="SecurityStep3ObjDrilldownSetUsersGrid1" runat="server" />
<h3>User groups</h3>
<uc:UserGroupsGrid ID="SecurityStep3ObjDrilldownSetUserGroupsGrid1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Text="Back" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
</asp:Content>
