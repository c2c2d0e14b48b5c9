<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChangePassword" MasterPageFile="~/eXPorter2Install.Master" Title="Change password" %>
<%@ Register Src="~/ChangePasswordCtrl.ascx" TagName="ChangePasswordCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChangePasswordCtrl ID="ChangePassword1" runat="server" />
</asp:Content>
