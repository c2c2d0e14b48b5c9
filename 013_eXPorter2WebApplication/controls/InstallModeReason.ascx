<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.InstallModeReason" %>
<asp:Label ID="LabelSeparator" runat="server" />
<asp:LinkButton ID="LinkRestart" runat="server" OnClick="LinkRestart_Click" Text="Restart" />
<asp:Label ID="LabelReason" runat="server" />
