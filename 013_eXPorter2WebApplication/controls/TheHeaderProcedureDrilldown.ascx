<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.HeaderDrilldown" %>
<asp:Image ID="ImageLogo" runat="server" />
<asp:Label ID="LabelPageTitle" runat="server" />
<asp:Label ID="LabelVersion" runat="server" Text="Version {0}" />
<asp:Label ID="LabelUsername" runat="server" />
<asp:Image ID="imgDropMenu" runat="server" />
<ex:bDropDownList ID="DDLSelectedRole" runat="server" OnSelectedIndexChanged="DDLSelectedRole_SelectedIndexChanged" AutoPostBack="true">
<asp:ListItem Value="0" Text="User" />
<asp:ListItem Value="1" Text="Dashboard designer" />
<asp:ListItem Value="2" Text="Designer" />
<asp:ListItem Value="3" Text="Administrator" />
<asp:ListItem Value="4" Text="Drilldown designer" />
<asp:ListItem Value="5" Text="Scorecard designer" />
</ex:bDropDownList>
<asp:LinkButton ID="LinkButtonChangePassword" runat="server" OnClick="LinkButtonChangePassword_Click" Text="Change Password" />
<asp:LinkButton ID="LinkLogout" runat="server" OnClick="LinkLogout_Click" Text="Logout" />
<hr />
