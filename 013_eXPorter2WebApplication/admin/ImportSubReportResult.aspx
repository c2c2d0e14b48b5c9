<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportSubReportResult" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/ImportSubReportResultCtrl.ascx" TagName="ImportSubReportResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportSubReportResultCtrl ID="ImportSubReportResult1" runat="server" />
</asp:Content>
