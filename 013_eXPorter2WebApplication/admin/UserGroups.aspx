<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UserGroups" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/UserGroupsCtrl.ascx" TagName="UserGroupsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:UserGroupsCtrl ID="UserGroups1" runat="server" />
</asp:Content>
