<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportEPResultCtrl" %>
<asp:Label ID="lblSelectDSN" runat="server" Text="Export EPs: result" />
<asp:Label ID="Label1" runat="server" Text="EPs exported:" />
<asp:Repeater ID="RepeaterEPs" runat="server"><HeaderTemplate><ul></HeaderTemplate><ItemTemplate><li><%# Server.HtmlEncode(Eval("EPName").ToString()) %> (dictionary <%# Server.HtmlEncode(Eval("DictName").ToString()) %>)</li></ItemTemplate><FooterTemplate></ul></FooterTemplate></asp:Repeater>
<asp:Label ID="Label3" runat="server" Text="They are in the file" />
<asp:Label ID="Label4" runat="server" Text="(click to download):" />
<asp:HyperLink ID="HyperLinkImg" runat="server"><asp:Image ID="ImageDownload" runat="server" AlternateText="Download" /></asp:HyperLink>
<asp:HyperLink ID="LinkDownload" runat="server" />
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonDone_Click" Text="Done" />
