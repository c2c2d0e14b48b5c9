<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.VariableValueListInPopup" %>
<%@ Register Src="~/controls/VaribleValueListCtrl.ascx" TagName="VariableValueList" TagPrefix="uc" %>
<uc:VariableValueList ID="VariableValueList1" runat="server" />
