<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep3ObjLP" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SecurityStep3ObjLPUsersGrid.ascx" TagName="UsersGrid" TagPrefix="uc" %>
<%@ Register Src="~/admin/SecurityStep3ObjLPUserGroupsGrid.ascx" TagName="UserGroupsGrid" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<link rel="stylesheet" type="text/css" href="../scripts/jqgrid/ui.jqgrid.min.css" />
<script type="text/javascript" src="../scripts/jqgrid/jquery.jqgrid.min.js"></script>
<script type="text/javascript" src="Security.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="lblEdit" runat="server" Text="Tick the users and user groups that may use the LP, then press Save." />
<asp:Label ID="lblJsLPName" runat="server" CssClass="secObjKey" style="display:none" />
<p>LP: <asp:Label ID="lblLPName" runat="server" /> Owner: <asp:Label ID="lblOwner" runat="server" /></p>
<h3>Users</h3>
<uc:UsersGrid ID="SecurityStep3ObjLPUsersGrid1" runat="server" />
<h3>User groups</h3>
<uc:UserGroupsGrid ID="SecurityStep3ObjLPUserGroupsGrid1" runat="server" />
<asp:Panel ID="pnlError" runat="server" Visible="false"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Text="Back" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
</asp:Content>
