<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardLevel" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashlet" %>
<%@ Register Src="~/controls/MenuDashboardLevelCtrl.ascx" TagName="MenuDashboardLevelCtrl" TagPrefix="uc" %>
<%@ Register Src="~/dashboards/DashboardLevelCtrl.ascx" TagName="DashboardLevelCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuDashboardLevelCtrl ID="MenuDashboardLevelCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashboardLevelCtrl ID="DashboardLevel1" runat="server" />
</asp:Content>
