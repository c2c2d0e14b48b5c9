<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VariableList" MasterPageFile="~/eXPorter2Designer.Master" Title="Variables" %>
<%@ Register Src="~/designer/VariableListCtrl.ascx" TagName="VariableListCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VariableListCtrl ID="VariableList1" runat="server" />
</asp:Content>
