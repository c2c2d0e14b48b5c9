<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuDashboardDesignerCtrl" %>
<asp:Panel ID="PanelRefresh" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="pnlRefresh" runat="server">
<asp:LinkButton ID="LinkRefresh" runat="server" OnClick="LinkRefresh_Click" Text="Refresh" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress1" />
</asp:Panel>
<asp:Label ID="Label1" runat="server" Text="Dashboards" />
<asp:Repeater ID="RepeaterDashboards" runat="server">
<ItemTemplate>
<asp:LinkButton ID="LinkButtonDashboard" runat="server" OnClick="LinkButtonDashboard_Click" Text='<%# Eval("DashboardName") %>' />
</ItemTemplate>
</asp:Repeater>
<asp:Label ID="Label2" runat="server" Text="Configuration" />
<asp:LinkButton ID="LinkButtonConfigure" runat="server" OnClick="LinkButtonConfigure_Click" Text="Configure dashboards" />
<asp:LinkButton ID="LinkButtonFileManagement" runat="server" OnClick="LinkButtonFileManagement_Click" Text="File management" />
