<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPsUsingEP" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/LPsUsingEPCtrl.ascx" TagName="LPsUsingEPCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPsUsingEPCtrl ID="LPsUsingEP1" runat="server" />
</asp:Content>
