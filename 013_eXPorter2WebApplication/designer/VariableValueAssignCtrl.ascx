<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableValueAssignCtrl" %>
<%@ Register Src="~/controls/VaribleValueListCtrl.ascx" TagName="VariableValueList" TagPrefix="uc" %>
<uc:VariableValueList ID="VariableValueList1" runat="server" />
