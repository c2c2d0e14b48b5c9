<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPTypes" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPTypesCtrl.ascx" TagName="LPTypesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPTypesCtrl ID="LPTypes1" runat="server" />
</asp:Content>
