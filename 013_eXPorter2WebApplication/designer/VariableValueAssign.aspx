<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableValueAssign" MasterPageFile="~/eXPorter2Designer.Master" Title="Variable values" %>
<%@ Register Src="~/designer/VariableValueAssignCtrl.ascx" TagName="VariableValueAssignCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VariableValueAssignCtrl ID="VariableValueAssign1" runat="server" />
</asp:Content>
