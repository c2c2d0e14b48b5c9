<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariablesDashboards" MasterPageFile="~/eXPorter2Dashboard.master" Title="Runtime variables" %>
<%@ Register Src="~/dashboards/RuntimeVariablesDashboardsCtrl.ascx" TagName="RuntimeVariablesDashboardsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:RuntimeVariablesDashboardsCtrl ID="RuntimeVariablesDashboards1" runat="server" />
</asp:Content>
