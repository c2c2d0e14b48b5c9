<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.FileManagement" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/FileManagementCtrl.ascx" TagName="FileManagementCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:FileManagementCtrl ID="FileManagement1" runat="server" />
</asp:Content>
