<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.Header" %>
<asp:Panel ID="PanelTopBar" runat="server"></asp:Panel>
<asp:Panel ID="PanelMidleBar" runat="server"></asp:Panel>
<asp:Image ID="ImageLogo" runat="server" />
<asp:Label ID="LabelPageTitle" runat="server" />
<asp:Label ID="LabelVersion" runat="server" />
<asp:Panel ID="pnl123" runat="server"></asp:Panel>
<asp:Panel ID="PanelRight" runat="server"></asp:Panel>
<asp:Label ID="lblLoggedAs" runat="server" />
<asp:Label ID="LabelUsername" runat="server" />
<asp:LinkButton ID="LinkButtonChangePassword" runat="server" OnClick="LinkButtonChangePassword_Click" Text="Button Change Password" />
<asp:Label ID="LabelMenuTitle" runat="server" />
<asp:Panel ID="PanelBottomCenter" runat="server"></asp:Panel>
<asp:Label ID="LabelSelectRole" runat="server" />
<asp:Label ID="LabelSelectedRole" runat="server" />
<asp:Label ID="LabelRole" runat="server" />
<asp:Label ID="LabelToChangeYourRole" runat="server" />
<ex:bDropDownList ID="DDLSelectedRole" runat="server" OnSelectedIndexChanged="DDLSelectedRole_SelectedIndexChanged" AutoPostBack="true">
<asp:ListItem Value="0" Text="User" />
<asp:ListItem Value="1" Text="Dashboard designer" />
<asp:ListItem Value="2" Text="Designer" />
<asp:ListItem Value="3" Text="Administrator" />
<asp:ListItem Value="4" Text="Drilldown designer" />
<asp:ListItem Value="5" Text="Scorecard designer" />
</ex:bDropDownList>
<asp:Panel ID="PanelBottomRight" runat="server"></asp:Panel>
<asp:LinkButton ID="LinkBack" runat="server" OnClick="LinkBack_Click" Text="Back" />
<asp:LinkButton ID="LinkLogout" runat="server" OnClick="LinkLogout_Click" Text="Logout" />
