<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.FileManagementDashboards" MasterPageFile="~/eXPorter2Dashboard.master" %>
<%@ Register Src="~/dashboards/FileManagementDashboardsCtrl.ascx" TagName="FileManagementDashboardsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:FileManagementDashboardsCtrl ID="FileManagementDashboards1" runat="server" />
</asp:Content>
