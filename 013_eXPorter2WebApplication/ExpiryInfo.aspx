<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExpiryInfo" MasterPageFile="~/eXPorter2Install.Master" Title="Licence" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/ExpiryInfoCtrl.ascx" TagName="ExpiryInfoCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExpiryInfoCtrl ID="ExpiryInfo1" runat="server" />
</asp:Content>
