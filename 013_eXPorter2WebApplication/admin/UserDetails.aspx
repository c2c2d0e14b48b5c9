<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.UserDetails" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/UserDetails.ascx" TagName="UserDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:UserDetailsCtrl ID="UserDetails1" runat="server" />
</asp:Content>
