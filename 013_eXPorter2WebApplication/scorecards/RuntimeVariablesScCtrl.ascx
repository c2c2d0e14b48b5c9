<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.scorecards.RuntimeVariablesScCtrl" %>
<%@ Register Src="~/controls/RuntimeVariableList.ascx" TagName="RuntimeVariableList" TagPrefix="uc" %>
<h2>Initialize KPI: runtime variables</h2>
<uc:RuntimeVariableList ID="RuntimeVariableList1" runat="server" />
