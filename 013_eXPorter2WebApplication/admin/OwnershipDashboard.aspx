<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OwnershipDashboard" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/OwnershipDashboardCtrl.ascx" TagName="Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:Ctrl ID="OwnershipDashboard1" runat="server" />
</asp:Content>
