<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.ExportResultsScCtrl" %>
<%@ Register Src="~/controls/EPExportResultsCtrl.ascx" TagName="EPExportResultsCtrl" TagPrefix="uc" %>
<h2>Initialize KPI: running the EP</h2>
<uc:EPExportResultsCtrl ID="EPExportResultsCtrl1" runat="server" />
