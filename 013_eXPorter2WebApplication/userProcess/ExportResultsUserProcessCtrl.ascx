<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportResultsUserProcessCtrl" %>
<%@ Register Src="~/controls/EPExportResultsCtrl.ascx" TagName="EPExportResultsCtrl" TagPrefix="uc" %>
<uc:EPExportResultsCtrl ID="EPExportResultsCtrl1" runat="server" />
