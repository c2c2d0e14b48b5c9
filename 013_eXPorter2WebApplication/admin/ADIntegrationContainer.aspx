<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationContainer" MasterPageFile="~/eXPorter2Admin.Master" Title="Container based synchronization" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
Container based synchronization: users and groups are read from the Active Directory container given by the LDAP path on the Active Directory integration settings page.
</asp:Content>
