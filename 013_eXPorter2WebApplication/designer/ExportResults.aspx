<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportResults" MasterPageFile="~/eXPorter2Designer.Master" Title="Export" %>
<%@ Register Src="~/designer/ExportResultsCtrl.ascx" TagName="ExportResultsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportResultsCtrl ID="ExportResults1" runat="server" />
</asp:Content>
