<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallCancelledCtrl" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="lblChangeDefDict" runat="server" />
<asp:Label ID="LabelCancelled" runat="server" />
<div ID="DivClose" runat="server"></div>
<asp:HyperLink ID="LinkInstall" runat="server" Text="Install" />
