<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableDetails" MasterPageFile="~/eXPorter2Designer.Master" Title="Variable" %>
<%@ Register Src="~/designer/VariableDetailsCtrl.ascx" TagName="VariableDetailsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuComputedFields.ascx" TagName="MenuComputedFields" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuComputedFields ID="MenuComputedFieldsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VariableDetailsCtrl ID="VariableDetails1" runat="server" />
</asp:Content>
