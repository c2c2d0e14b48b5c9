<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.ExportResultsSc" MasterPageFile="~/eXPorter2Scorecard.master" Title="Initialize KPI" %>
<%@ Register Src="~/scorecards/ExportResultsScCtrl.ascx" TagName="ExportResultsScCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:ExportResultsScCtrl ID="ExportResultsSc1" runat="server" />
</asp:Content>
