<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportUserResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" Text="Export users: result" />
<asp:Panel ID="PanelUsers" runat="server">
<asp:Label ID="LabelUsers1" runat="server" Text="Users exported:" />
<asp:Repeater ID="RepeaterUsers" runat="server"><HeaderTemplate><ul></HeaderTemplate><ItemTemplate><li><%# Server.HtmlEncode(Container.DataItem.ToString()) %></li></ItemTemplate><FooterTemplate></ul></FooterTemplate></asp:Repeater>
<asp:Label ID="LabelUsers2" runat="server" />
</asp:Panel>
<asp:Panel ID="PanelGroups" runat="server">
<asp:Label ID="LabelGroups1" runat="server" Text="User groups exported:" />
<asp:Repeater ID="RepeaterGroups" runat="server"><HeaderTemplate><ul></HeaderTemplate><ItemTemplate><li><%# Server.HtmlEncode(Container.DataItem.ToString()) %></li></ItemTemplate><FooterTemplate></ul></FooterTemplate></asp:Repeater>
<asp:Label ID="LabelGroups2" runat="server" />
</asp:Panel>
<asp:Label ID="LabelDownload" runat="server" Text="Download the file:" />
<asp:HyperLink ID="HyperLinkImg" runat="server"><asp:Image ID="ImageDownload" runat="server" AlternateText="Download" /></asp:HyperLink>
<asp:HyperLink ID="LinkDownload" runat="server" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonDone_Click" Text="Done" />
