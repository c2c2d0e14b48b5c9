<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPFileManagement" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPFileManagementCtrl.ascx" TagName="LPFileManagementCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPFileManagementCtrl ID="LPFileManagement1" runat="server" />
</asp:Content>
