<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardList" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashboards" %>
<%@ Register Src="~/dashboards/DashboardListCtrl.ascx" TagName="DashboardListCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashboardListCtrl ID="DashboardList1" runat="server" />
</asp:Content>
