<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.RuntimeVariablesSc" MasterPageFile="~/eXPorter2Scorecard.master" Title="Initialize KPI" %>
<%@ Register Src="~/scorecards/RuntimeVariablesScCtrl.ascx" TagName="RuntimeVariablesScCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<uc:RuntimeVariablesScCtrl ID="RuntimeVariablesSc1" runat="server" />
</asp:Content>
