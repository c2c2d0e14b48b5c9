<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AutoUpdateHelp" MasterPageFile="~/eXPorter2Admin.Master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="The application asks the update site for the latest version every 15 minutes. When the check fails, make sure this server can reach the update site over HTTPS (proxy, firewall, name resolution), then press Auto Update on the main panel to check again." />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
</asp:Content>
