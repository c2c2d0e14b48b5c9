<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.PreviewDashboardCtrl" %>
<%@ Register Src="~/controls/DashboardCtrl.ascx" TagName="DashboardCtrl" TagPrefix="uc" %>
<asp:Panel ID="PanelMain" runat="server">
<uc:DashboardCtrl ID="DashboardCtrl1" runat="server" PreviewMode="true" />
</asp:Panel>
