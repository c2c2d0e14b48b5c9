<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPTypes" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/EPTypesCtrl.ascx" TagName="EPTypesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EPTypesCtrl ID="EPTypes1" runat="server" />
</asp:Content>
