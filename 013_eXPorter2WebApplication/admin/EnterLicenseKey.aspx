<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EnterLicenseKey" MasterPageFile="~/eXPorter2Install.Master" %>
<%@ Register Src="~/controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/admin/EnterLicenseKeyCtrl.ascx" TagName="EnterLicenseKeyCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHeader" runat="server">
<uc:Header ID="Header1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EnterLicenseKeyCtrl ID="EnterLicenseKey1" runat="server" />
</asp:Content>
