<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddRelationsToDict" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/AddRelationsToDictCtrl.ascx" TagName="AddRelationsToDictCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:AddRelationsToDictCtrl ID="AddRelationsToDict1" runat="server" />
</asp:Content>
