<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuDashboardLevelCtrl" %>
<asp:LinkButton ID="LinkPrevious" runat="server" OnClick="LinkPrevious_Click" Text="Previous" />
<asp:LinkButton ID="LinkDetails" runat="server" OnClick="LinkDetails_Click" Text="Details" />
