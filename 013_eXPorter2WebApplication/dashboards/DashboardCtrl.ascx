<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashboardCtrl" %>
<%@ Register Src="~/controls/DashboardCtrl.ascx" TagName="DashboardCtrl" TagPrefix="uc" %>
<uc:DashboardCtrl ID="DashboardCtrl1" runat="server" />
