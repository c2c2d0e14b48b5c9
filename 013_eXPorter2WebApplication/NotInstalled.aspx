<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.NotInstalled" MasterPageFile="~/eXPorter2Install.Master" Title="Not installed" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelInProgress" runat="server" />
<asp:Label ID="LabelNotLocal" runat="server" />
</asp:Content>
