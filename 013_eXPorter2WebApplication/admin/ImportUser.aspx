<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUser" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportUserCtrlController.ascx" TagName="ImportUserCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportUserCtrl ID="ImportUser1" runat="server" />
</asp:Content>
