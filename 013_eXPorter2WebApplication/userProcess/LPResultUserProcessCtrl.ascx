<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPResultUserProcessCtrl" %>
<%@ Register Src="~/controls/LPExportResultsCtrl.ascx" TagName="LPExportResultsCtrl" TagPrefix="uc" %>
<uc:LPExportResultsCtrl ID="LPExportResultsCtrl1" runat="server" />
