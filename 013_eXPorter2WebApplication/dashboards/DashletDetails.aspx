<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DashletDetails" MasterPageFile="~/eXPorter2Dashboard.master" Title="Dashlet details" %>
<%@ Register Src="~/dashboards/DashletDetailsCtrl.ascx" TagName="DashletDetailsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DashletDetailsCtrl ID="DashletDetails1" runat="server" />
</asp:Content>
