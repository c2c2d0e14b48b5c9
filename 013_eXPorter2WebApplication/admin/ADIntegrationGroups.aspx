<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationGroups" MasterPageFile="~/eXPorter2Admin.Master" Title="Active Directory groups" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
Active Directory groups: a synchronization adds each group of the directory that the repository does not have yet as a user group of the same name.
</asp:Content>
