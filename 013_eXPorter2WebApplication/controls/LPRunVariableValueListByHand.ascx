<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariableValueListByHand" %>
<%@ Register Src="~/controls/VariableValueListByHand.ascx" TagName="VariableValueListByHand" TagPrefix="uc" %>
<uc:VariableValueListByHand ID="VariableValueListByHand1" runat="server" />
