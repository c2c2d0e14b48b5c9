<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExportResultsUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/ExportResultsUserProcessCtrl.ascx" TagName="ExportResultsUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ExportResultsUserProcessCtrl ID="ExportResultsUserProcess1" runat="server" />
</asp:Content>
