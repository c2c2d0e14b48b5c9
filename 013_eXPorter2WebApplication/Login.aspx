<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Login" MasterPageFile="~/eXPorter2Install.Master" Title="Login" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/LoginCtrl.ascx" TagName="LoginCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LoginCtrl ID="Login1" runat="server" />
</asp:Content>
