<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveReportDep" MasterPageFile="~/eXPorter2Designer.Master" Title="Report dependencies" %>
<%@ Register Src="~/designer/SaveReportDepCtrl.ascx" TagName="SaveReportDepCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SaveReportDepCtrl ID="SaveReportDep1" runat="server" />
</asp:Content>
