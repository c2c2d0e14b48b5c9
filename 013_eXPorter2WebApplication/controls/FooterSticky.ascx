<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.FooterSticky" %>
<asp:HyperLink ID="lnkLicence" runat="server" Text="Licence" />
<asp:HyperLink ID="HlContactUs" runat="server" Text="Hl Contact Us" />
<asp:HyperLink ID="lnkManual" runat="server" Text="Manual" />
<asp:Image ID="imgHelp" runat="server" />
