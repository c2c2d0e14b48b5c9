<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.MainPanel" MasterPageFile="~/eXPorter2Admin.Master" Title="Administration" %>
<%@ Register Src="~/admin/MainPanelCtrl.ascx" TagName="MainPanelCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:MainPanelCtrl ID="MainPanel1" runat="server" />
</asp:Content>
