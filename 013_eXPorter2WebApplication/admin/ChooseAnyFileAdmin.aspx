<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseAnyFileAdmin" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ChooseAnyFileAdminCtrl.ascx" TagName="ChooseAnyFileAdminCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChooseAnyFileAdminCtrl ID="ChooseAnyFileAdmin1" runat="server" />
</asp:Content>
