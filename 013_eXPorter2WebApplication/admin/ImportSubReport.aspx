<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportSubReport" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/ImportSubReportCtrl.ascx" TagName="ImportSubReportCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportSubReportCtrl ID="ImportSubReport1" runat="server" />
</asp:Content>
