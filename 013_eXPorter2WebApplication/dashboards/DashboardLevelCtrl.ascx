<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardLevelCtrl" %>
<table width="100%">
<tr id="TrHeader" runat="server"><td><asp:Label ID="LabelTitle1" runat="server" Text="Dashlet:" /> <asp:Label ID="LabelTitle2" runat="server" /></td></tr>
<tr><td><asp:Panel ID="PanelContent" runat="server">
<iframe id="IFrameContent" runat="server" width="100%" height="600" frameborder="0"></iframe>
<asp:ImageButton ID="ImageButtonContent" runat="server" OnClick="ImageButtonContent_Click" />
<asp:Image ID="ImageContent" runat="server" />
</asp:Panel></td></tr>
</table>
<asp:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" Text="Close" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonDetails" runat="server" OnClick="ButtonDetails_Click" Text="Details" />
