<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariablesUserProcessCtrl" %>
<%@ Register Src="~/controls/RuntimeVariableList.ascx" TagName="RuntimeVariableList" TagPrefix="uc" %>
<uc:RuntimeVariableList ID="RuntimeVariableList1" runat="server" />
