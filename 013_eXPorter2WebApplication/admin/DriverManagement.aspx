<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DriverManagement" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DriverManagementCtrl.ascx" TagName="DriverManagementCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DriverManagementCtrl ID="DriverManagement1" runat="server" />
</asp:Content>
