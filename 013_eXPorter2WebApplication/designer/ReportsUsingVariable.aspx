<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ReportsUsingVariable" MasterPageFile="~/eXPorter2Designer.Master" Title="Reports using the variable" %>
<%@ Register Src="~/designer/ReportsUsingVariableCtrl.ascx" TagName="ReportsUsingVariableCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ReportsUsingVariableCtrl ID="ReportsUsingVariable1" runat="server" />
</asp:Content>
