<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ViewNICs" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ViewNICsCtrl.ascx" TagName="ViewNICsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ViewNICsCtrl ID="ViewNICs1" runat="server" />
</asp:Content>
