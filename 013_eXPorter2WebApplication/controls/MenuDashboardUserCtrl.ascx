<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuDashboardUserCtrl" %>
<asp:Label ID="Label1" runat="server" Text="Dashboards" />
<asp:Repeater ID="RepeaterDashboards" runat="server">
<ItemTemplate>
<asp:LinkButton ID="LinkButtonDashboard" runat="server" OnClick="LinkButtonDashboard_Click" Text='<%# Eval("DashboardName") %>' />
</ItemTemplate>
</asp:Repeater>
