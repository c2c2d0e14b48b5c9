<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardDetails" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashboard details" %>
<%@ Register Src="~/dashboards/DashboardDetailsCtrl.ascx" TagName="DashboardDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphHead" runat="server">
<script type="text/javascript" src="DashboardDetails.js"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashboardDetailsCtrl ID="DashboardDetails1" runat="server" />
</asp:Content>
