<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ADIntegrationFull" MasterPageFile="~/eXPorter2Admin.Master" Title="Full synchronization" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
Full synchronization: users and groups are read from the whole directory, at the Active Directory path of the global settings.
</asp:Content>
