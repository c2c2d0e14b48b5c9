<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SafePassword" %>
<asp:Label ID="lblScope" runat="server"><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></asp:Label>
<asp:HiddenField ID="hfPasswordOrRandom" runat="server" />
<asp:HiddenField ID="hfRandom" runat="server" />
<asp:HiddenField ID="hfLblScopeId" runat="server" />
<script type="text/javascript" src="<%= ResolveUrl("~/controls/SafePassword.js") %>"></script>
