<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Dashboard" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashboard" %>
<%@ Register Src="~/dashboards/DashboardCtrl.ascx" TagName="DashboardCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashboardCtrl ID="Dashboard1" runat="server" />
</asp:Content>
